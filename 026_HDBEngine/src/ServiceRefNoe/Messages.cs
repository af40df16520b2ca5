namespace HDB.Engine.ServiceRefNoe {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.anlageRequest anlageRequest;
        
        public anlage() {
        }
        
        public anlage(HDB.Engine.ServiceRefNoe.anlageRequest anlageRequest) {
            this.anlageRequest = anlageRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.anlageResponse anlageResponse;
        
        public anlageResponse1() {
        }
        
        public anlageResponse1(HDB.Engine.ServiceRefNoe.anlageResponse anlageResponse) {
            this.anlageResponse = anlageResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageSpeichern {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.anlageSpeichernRequest anlageSpeichernRequest;
        
        public anlageSpeichern() {
        }
        
        public anlageSpeichern(HDB.Engine.ServiceRefNoe.anlageSpeichernRequest anlageSpeichernRequest) {
            this.anlageSpeichernRequest = anlageSpeichernRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageSpeichernResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.anlageSpeichernResponse anlageSpeichernResponse;
        
        public anlageSpeichernResponse1() {
        }
        
        public anlageSpeichernResponse1(HDB.Engine.ServiceRefNoe.anlageSpeichernResponse anlageSpeichernResponse) {
            this.anlageSpeichernResponse = anlageSpeichernResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblatt {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.anlageDatenblattRequest anlageDatenblattRequest;
        
        public anlageDatenblatt() {
        }
        
        public anlageDatenblatt(HDB.Engine.ServiceRefNoe.anlageDatenblattRequest anlageDatenblattRequest) {
            this.anlageDatenblattRequest = anlageDatenblattRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.anlageDatenblattResponse anlageDatenblattResponse;
        
        public anlageDatenblattResponse1() {
        }
        
        public anlageDatenblattResponse1(HDB.Engine.ServiceRefNoe.anlageDatenblattResponse anlageDatenblattResponse) {
            this.anlageDatenblattResponse = anlageDatenblattResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattSpeichern {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest;
        
        public anlageDatenblattSpeichern() {
        }
        
        public anlageDatenblattSpeichern(HDB.Engine.ServiceRefNoe.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            this.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattSpeichernResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse anlageDatenblattSpeichernResponse;
        
        public anlageDatenblattSpeichernResponse1() {
        }
        
        public anlageDatenblattSpeichernResponse1(HDB.Engine.ServiceRefNoe.anlageDatenblattSpeichernResponse anlageDatenblattSpeichernResponse) {
            this.anlageDatenblattSpeichernResponse = anlageDatenblattSpeichernResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class abgasmessung {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.abgasmessungRequest abgasmessungRequest;
        
        public abgasmessung() {
        }
        
        public abgasmessung(HDB.Engine.ServiceRefNoe.abgasmessungRequest abgasmessungRequest) {
            this.abgasmessungRequest = abgasmessungRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class abgasmessungResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.abgasmessungResponse abgasmessungResponse;
        
        public abgasmessungResponse1() {
        }
        
        public abgasmessungResponse1(HDB.Engine.ServiceRefNoe.abgasmessungResponse abgasmessungResponse) {
            this.abgasmessungResponse = abgasmessungResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updates {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.updatesRequest updatesRequest;
        
        public updates() {
        }
        
        public updates(HDB.Engine.ServiceRefNoe.updatesRequest updatesRequest) {
            this.updatesRequest = updatesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updatesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.updatesResponse updatesResponse;
        
        public updatesResponse1() {
        }
        
        public updatesResponse1(HDB.Engine.ServiceRefNoe.updatesResponse updatesResponse) {
            this.updatesResponse = updatesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class nogis {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.nogisRequest nogisRequest;
        
        public nogis() {
        }
        
        public nogis(HDB.Engine.ServiceRefNoe.nogisRequest nogisRequest) {
            this.nogisRequest = nogisRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class nogisResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.nogisResponse nogisResponse;
        
        public nogisResponse1() {
        }
        
        public nogisResponse1(HDB.Engine.ServiceRefNoe.nogisResponse nogisResponse) {
            this.nogisResponse = nogisResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class agwr {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.agwrRequest agwrRequest;
        
        public agwr() {
        }
        
        public agwr(HDB.Engine.ServiceRefNoe.agwrRequest agwrRequest) {
            this.agwrRequest = agwrRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class agwrResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://noe.anlagendatenbank.net/api/rfk/3.0/", Order=0)]
        public HDB.Engine.ServiceRefNoe.agwrResponse agwrResponse;
        
        public agwrResponse1() {
        }
        
        public agwrResponse1(HDB.Engine.ServiceRefNoe.agwrResponse agwrResponse) {
            this.agwrResponse = agwrResponse;
        }
    }
}
