using System;
using System.Xml.Serialization;

namespace HDB.Engine.ServiceRefSbg {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", ConfigurationName="ServiceRefSbg.HeizungsDatenbankApiRfkPortType")]
    public interface HeizungsDatenbankApiRfkPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#anlage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefSbg.anlageResponse1 anlage(HDB.Engine.ServiceRefSbg.anlage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#anlage", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefSbg.anlageResponse1> anlageAsync(HDB.Engine.ServiceRefSbg.anlage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#anlageSpeichern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefSbg.anlageSpeichernResponse1 anlageSpeichern(HDB.Engine.ServiceRefSbg.anlageSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#anlageSpeichern", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefSbg.anlageSpeichernResponse1> anlageSpeichernAsync(HDB.Engine.ServiceRefSbg.anlageSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#anlageDatenblatt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefSbg.anlageDatenblattResponse1 anlageDatenblatt(HDB.Engine.ServiceRefSbg.anlageDatenblatt request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#anlageDatenblatt", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefSbg.anlageDatenblattResponse1> anlageDatenblattAsync(HDB.Engine.ServiceRefSbg.anlageDatenblatt request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#anlageDatenblattSpeichern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefSbg.anlageDatenblattSpeichernResponse1 anlageDatenblattSpeichern(HDB.Engine.ServiceRefSbg.anlageDatenblattSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#anlageDatenblattSpeichern", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefSbg.anlageDatenblattSpeichernResponse1> anlageDatenblattSpeichernAsync(HDB.Engine.ServiceRefSbg.anlageDatenblattSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#abgasmessung", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefSbg.abgasmessungResponse1 abgasmessung(HDB.Engine.ServiceRefSbg.abgasmessung request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#abgasmessung", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefSbg.abgasmessungResponse1> abgasmessungAsync(HDB.Engine.ServiceRefSbg.abgasmessung request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#updates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefSbg.updatesResponse1 updates(HDB.Engine.ServiceRefSbg.updates request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#updates", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefSbg.updatesResponse1> updatesAsync(HDB.Engine.ServiceRefSbg.updates request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#nogis", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefSbg.nogisResponse1 nogis(HDB.Engine.ServiceRefSbg.nogis request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://sbg.heizungsdatenbank.net/api/rfk/2.0/#nogis", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefSbg.nogisResponse1> nogisAsync(HDB.Engine.ServiceRefSbg.nogis request);
    }
}
