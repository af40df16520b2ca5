namespace HDB.Engine.hdbServiceReference {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.anlageRequest anlageRequest;
        
        public anlage() {
        }
        
        public anlage(HDB.Engine.hdbServiceReference.anlageRequest anlageRequest) {
            this.anlageRequest = anlageRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.anlageResponse anlageResponse;
        
        public anlageResponse1() {
        }
        
        public anlageResponse1(HDB.Engine.hdbServiceReference.anlageResponse anlageResponse) {
            this.anlageResponse = anlageResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageSpeichern {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.anlageSpeichernRequest anlageSpeichernRequest;
        
        public anlageSpeichern() {
        }
        
        public anlageSpeichern(HDB.Engine.hdbServiceReference.anlageSpeichernRequest anlageSpeichernRequest) {
            this.anlageSpeichernRequest = anlageSpeichernRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageSpeichernResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.anlageSpeichernResponse anlageSpeichernResponse;
        
        public anlageSpeichernResponse1() {
        }
        
        public anlageSpeichernResponse1(HDB.Engine.hdbServiceReference.anlageSpeichernResponse anlageSpeichernResponse) {
            this.anlageSpeichernResponse = anlageSpeichernResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblatt {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.anlageDatenblattRequest anlageDatenblattRequest;
        
        public anlageDatenblatt() {
        }
        
        public anlageDatenblatt(HDB.Engine.hdbServiceReference.anlageDatenblattRequest anlageDatenblattRequest) {
            this.anlageDatenblattRequest = anlageDatenblattRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.anlageDatenblattResponse anlageDatenblattResponse;
        
        public anlageDatenblattResponse1() {
        }
        
        public anlageDatenblattResponse1(HDB.Engine.hdbServiceReference.anlageDatenblattResponse anlageDatenblattResponse) {
            this.anlageDatenblattResponse = anlageDatenblattResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattSpeichern {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest;
        
        public anlageDatenblattSpeichern() {
        }
        
        public anlageDatenblattSpeichern(HDB.Engine.hdbServiceReference.anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            this.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class anlageDatenblattSpeichernResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.anlageDatenblattSpeichernResponse anlageDatenblattSpeichernResponse;
        
        public anlageDatenblattSpeichernResponse1() {
        }
        
        public anlageDatenblattSpeichernResponse1(HDB.Engine.hdbServiceReference.anlageDatenblattSpeichernResponse anlageDatenblattSpeichernResponse) {
            this.anlageDatenblattSpeichernResponse = anlageDatenblattSpeichernResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class abgasmessung {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.abgasmessungRequest abgasmessungRequest;
        
        public abgasmessung() {
        }
        
        public abgasmessung(HDB.Engine.hdbServiceReference.abgasmessungRequest abgasmessungRequest) {
            this.abgasmessungRequest = abgasmessungRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class abgasmessungResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.abgasmessungResponse abgasmessungResponse;
        
        public abgasmessungResponse1() {
        }
        
        public abgasmessungResponse1(HDB.Engine.hdbServiceReference.abgasmessungResponse abgasmessungResponse) {
            this.abgasmessungResponse = abgasmessungResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updates {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.updatesRequest updatesRequest;
        
        public updates() {
        }
        
        public updates(HDB.Engine.hdbServiceReference.updatesRequest updatesRequest) {
            this.updatesRequest = updatesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class updatesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.updatesResponse updatesResponse;
        
        public updatesResponse1() {
        }
        
        public updatesResponse1(HDB.Engine.hdbServiceReference.updatesResponse updatesResponse) {
            this.updatesResponse = updatesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class nogis {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.nogisRequest nogisRequest;
        
        public nogis() {
        }
        
        public nogis(HDB.Engine.hdbServiceReference.nogisRequest nogisRequest) {
            this.nogisRequest = nogisRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class nogisResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://stmk.heizungsdatenbank.net/api/rfk/2.0/", Order=0)]
        public HDB.Engine.hdbServiceReference.nogisResponse nogisResponse;
        
        public nogisResponse1() {
        }
        
        public nogisResponse1(HDB.Engine.hdbServiceReference.nogisResponse nogisResponse) {
            this.nogisResponse = nogisResponse;
        }
    }
}
