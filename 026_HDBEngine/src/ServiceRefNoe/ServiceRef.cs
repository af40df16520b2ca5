using System;
using System.Xml.Serialization;

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", ConfigurationName="ServiceRefNoe.HeizungsDatenbankApiRfkPortType")]
    public interface HeizungsDatenbankApiRfkPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#anlage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefNoe.anlageResponse1 anlage(HDB.Engine.ServiceRefNoe.anlage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#anlage", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefNoe.anlageResponse1> anlageAsync(HDB.Engine.ServiceRefNoe.anlage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#anlageSpeichern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefNoe.anlageSpeichernResponse1 anlageSpeichern(HDB.Engine.ServiceRefNoe.anlageSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#anlageSpeichern", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefNoe.anlageSpeichernResponse1> anlageSpeichernAsync(HDB.Engine.ServiceRefNoe.anlageSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#anlageDatenblatt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefNoe.anlageDatenblattResponse1 anlageDatenblatt(HDB.Engine.ServiceRefNoe.anlageDatenblatt request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#anlageDatenblatt", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefNoe.anlageDatenblattResponse1> anlageDatenblattAsync(HDB.Engine.ServiceRefNoe.anlageDatenblatt request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#anlageDatenblattSpeichern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse1 anlageDatenblattSpeichern(HDB.Engine.ServiceRefNoe.anlageDatenblattSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#anlageDatenblattSpeichern", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse1> anlageDatenblattSpeichernAsync(HDB.Engine.ServiceRefNoe.anlageDatenblattSpeichern request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#abgasmessung", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefNoe.abgasmessungResponse1 abgasmessung(HDB.Engine.ServiceRefNoe.abgasmessung request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#abgasmessung", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefNoe.abgasmessungResponse1> abgasmessungAsync(HDB.Engine.ServiceRefNoe.abgasmessung request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#updates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefNoe.updatesResponse1 updates(HDB.Engine.ServiceRefNoe.updates request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#updates", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefNoe.updatesResponse1> updatesAsync(HDB.Engine.ServiceRefNoe.updates request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#nogis", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefNoe.nogisResponse1 nogis(HDB.Engine.ServiceRefNoe.nogis request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#nogis", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefNoe.nogisResponse1> nogisAsync(HDB.Engine.ServiceRefNoe.nogis request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#agwr", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HDB.Engine.ServiceRefNoe.agwrResponse1 agwr(HDB.Engine.ServiceRefNoe.agwr request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://noe.anlagendatenbank.net/api/rfk/3.0/#agwr", ReplyAction="*")]
        System.Threading.Tasks.Task<HDB.Engine.ServiceRefNoe.agwrResponse1> agwrAsync(HDB.Engine.ServiceRefNoe.agwr request);
    }
}

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum anlageDatenblattTypeBrennerArt {
        
        atmosphaerisch,
        
        geblaese,
    }
}

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum anlassType {
        
        inbetriebnahme,
        
        wiederkehrend,
        
        maengel,
        
        behoerdlich,
        
        ausserordentlich,
    }
}

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum boolean_nichtzutreffend {
        
        @true,
        
        @false,
        
        nichtzutreffend,
    }
}

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum brennstoffType {
        
        fest,
        
        fluessig,
        
        gasfoermig,
    }
}

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum brennstoffverbrauchTypeBrennstoff {
        
        heizoelleicht,
        
        heizoelextraleichtschwefelfrei,
        
        fluessiggas,
        
        erdgas,
        
        scheitholz,
        
        pellets,
        
        hackschnitzel,
        
        kohle,
        
        sonstiges,
    }
}

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum bundeslandType {
        
        bgld,
        
        ktn,
        
        noe,
        
        ooe,
        
        sbg,
        
        stmk,
        
        tirol,
        
        vbg,
        
        wien,
    }
}

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum energietraegerType {
        
        heizoelleicht,
        
        heizoelextraleichtschwefelfrei,
        
        fluessiggas,
        
        erdgas,
        
        scheitholz,
        
        pellets,
        
        hackschnitzel,
        
        kohle,
        
        sonstiges,
    }
}

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum heizkesselType {
        
        standardkessel,
        
        niedertemperatur,
        
        brennwert,
        
        wechselbrand,
        
        zweikammer,
        
        sonstiges,
        
        bhkw,
    }
}

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum staatType {
        
        AT,
    }
}

namespace HDB.Engine.ServiceRefNoe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/")]
    public enum statusType {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
}
