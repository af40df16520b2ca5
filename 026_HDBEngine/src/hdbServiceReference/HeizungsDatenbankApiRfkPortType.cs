using System;
using System.Xml.Serialization;

namespace HDB.Engine.hdbServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", ConfigurationName="hdbServiceReference.HeizungsDatenbankApiRfkPortType")]
    public interface HeizungsDatenbankApiRfkPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#anlage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.hdbServiceReference.anlageResponse1 anlage(HDB.Engine.hdbServiceReference.anlage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#anlage", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.hdbServiceReference.anlageResponse1> anlageAsync(HDB.Engine.hdbServiceReference.anlage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#anlageSpeichern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.hdbServiceReference.anlageSpeichernResponse1 anlageSpeichern(HDB.Engine.hdbServiceReference.anlageSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#anlageSpeichern", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.hdbServiceReference.anlageSpeichernResponse1> anlageSpeichernAsync(HDB.Engine.hdbServiceReference.anlageSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#anlageDatenblatt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.hdbServiceReference.anlageDatenblattResponse1 anlageDatenblatt(HDB.Engine.hdbServiceReference.anlageDatenblatt request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#anlageDatenblatt", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.hdbServiceReference.anlageDatenblattResponse1> anlageDatenblattAsync(HDB.Engine.hdbServiceReference.anlageDatenblatt request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#anlageDatenblattSpeichern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.hdbServiceReference.anlageDatenblattSpeichernResponse1 anlageDatenblattSpeichern(HDB.Engine.hdbServiceReference.anlageDatenblattSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#anlageDatenblattSpeichern", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.hdbServiceReference.anlageDatenblattSpeichernResponse1> anlageDatenblattSpeichernAsync(HDB.Engine.hdbServiceReference.anlageDatenblattSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#abgasmessung", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.hdbServiceReference.abgasmessungResponse1 abgasmessung(HDB.Engine.hdbServiceReference.abgasmessung request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#abgasmessung", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.hdbServiceReference.abgasmessungResponse1> abgasmessungAsync(HDB.Engine.hdbServiceReference.abgasmessung request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#updates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.hdbServiceReference.updatesResponse1 updates(HDB.Engine.hdbServiceReference.updates request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#updates", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.hdbServiceReference.updatesResponse1> updatesAsync(HDB.Engine.hdbServiceReference.updates request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#nogis", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.hdbServiceReference.nogisResponse1 nogis(HDB.Engine.hdbServiceReference.nogis request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://stmk.heizungsdatenbank.net/api/rfk/2.0/#nogis", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.hdbServiceReference.nogisResponse1> nogisAsync(HDB.Engine.hdbServiceReference.nogis request);
    }
}
