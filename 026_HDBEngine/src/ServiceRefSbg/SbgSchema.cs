using System;
using System.Xml.Serialization;

namespace HDB.Engine.ServiceRefSbg
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/")]
    public enum anlageDatenblattTypeBrennerArt {
        
        atmosphaerisch,
        
        geblaese,
        
        unbekannt,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/")]
    public enum anlageDatenblattTypeBrennerBetriebsweise {
        
        einstufig,
        
        mehrstufig,
        
        modulierend,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/")]
    public enum anlageTypeMessintervall {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
}
