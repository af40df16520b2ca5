namespace HDB.Engine.ServiceRefSbg {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.anlageRequest anlageRequest;
        
        public anlage() {
        }
        
        public anlage(HDB.Engine.ServiceRefSbg.anlageRequest anlageRequest) {
            this.anlageRequest = anlageRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.anlageResponse anlageResponse;
        
        public anlageResponse1() {
        }
        
        public anlageResponse1(HDB.Engine.ServiceRefSbg.anlageResponse anlageResponse) {
            this.anlageResponse = anlageResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageSpeichern {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.anlageSpeichernRequest anlageSpeichernRequest;
        
        public anlageSpeichern() {
        }
        
        public anlageSpeichern(HDB.Engine.ServiceRefSbg.anlageSpeichernRequest anlageSpeichernRequest) {
            this.anlageSpeichernRequest = anlageSpeichernRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageSpeichernResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.anlageSpeichernResponse anlageSpeichernResponse;
        
        public anlageSpeichernResponse1() {
        }
        
        public anlageSpeichernResponse1(HDB.Engine.ServiceRefSbg.anlageSpeichernResponse anlageSpeichernResponse) {
            this.anlageSpeichernResponse = anlageSpeichernResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblatt {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.anlageDatenblattRequest anlageDatenblattRequest;
        
        public anlageDatenblatt() {
        }
        
        public anlageDatenblatt(HDB.Engine.ServiceRefSbg.anlageDatenblattRequest anlageDatenblattRequest) {
            this.anlageDatenblattRequest = anlageDatenblattRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.anlageDatenblattResponse anlageDatenblattResponse;
        
        public anlageDatenblattResponse1() {
        }
        
        public anlageDatenblattResponse1(HDB.Engine.ServiceRefSbg.anlageDatenblattResponse anlageDatenblattResponse) {
            this.anlageDatenblattResponse = anlageDatenblattResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattSpeichern {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest;
        
        public anlageDatenblattSpeichern() {
        }
        
        public anlageDatenblattSpeichern(HDB.Engine.ServiceRefSbg.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            this.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattSpeichernResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.anlageDatenblattSpeichernResponse anlageDatenblattSpeichernResponse;
        
        public anlageDatenblattSpeichernResponse1() {
        }
        
        public anlageDatenblattSpeichernResponse1(HDB.Engine.ServiceRefSbg.anlageDatenblattSpeichernResponse anlageDatenblattSpeichernResponse) {
            this.anlageDatenblattSpeichernResponse = anlageDatenblattSpeichernResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class abgasmessung {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.abgasmessungRequest abgasmessungRequest;
        
        public abgasmessung() {
        }
        
        public abgasmessung(HDB.Engine.ServiceRefSbg.abgasmessungRequest abgasmessungRequest) {
            this.abgasmessungRequest = abgasmessungRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class abgasmessungResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.abgasmessungResponse abgasmessungResponse;
        
        public abgasmessungResponse1() {
        }
        
        public abgasmessungResponse1(HDB.Engine.ServiceRefSbg.abgasmessungResponse abgasmessungResponse) {
            this.abgasmessungResponse = abgasmessungResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updates {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.updatesRequest updatesRequest;
        
        public updates() {
        }
        
        public updates(HDB.Engine.ServiceRefSbg.updatesRequest updatesRequest) {
            this.updatesRequest = updatesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updatesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.updatesResponse updatesResponse;
        
        public updatesResponse1() {
        }
        
        public updatesResponse1(HDB.Engine.ServiceRefSbg.updatesResponse updatesResponse) {
            this.updatesResponse = updatesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class nogis {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.nogisRequest nogisRequest;
        
        public nogis() {
        }
        
        public nogis(HDB.Engine.ServiceRefSbg.nogisRequest nogisRequest) {
            this.nogisRequest = nogisRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class nogisResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://sbg.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.ServiceRefSbg.nogisResponse nogisResponse;
        
        public nogisResponse1() {
        }
        
        public nogisResponse1(HDB.Engine.ServiceRefSbg.nogisResponse nogisResponse) {
            this.nogisResponse = nogisResponse;
        }
    }
}
