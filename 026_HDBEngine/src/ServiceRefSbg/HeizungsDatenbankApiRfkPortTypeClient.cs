namespace HDB.Engine.ServiceRefSbg {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HeizungsDatenbankApiRfkPortTypeClient : System.ServiceModel.ClientBase<HeizungsDatenbankApiRfkPortType>, HeizungsDatenbankApiRfkPortType {
        
        public HeizungsDatenbankApiRfkPortTypeClient() {
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HeizungsDatenbankApiRfkPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        anlageResponse1 HeizungsDatenbankApiRfkPortType.anlage(anlage request) {
            return base.Channel.anlage(request);
        }
        
        public anlageResponse anlage(anlageRequest anlageRequest) {
            anlage inValue = new anlage();
            inValue.anlageRequest = anlageRequest;
            anlageResponse1 retVal = ((HeizungsDatenbankApiRfkPortType)(this)).anlage(inValue);
            return retVal.anlageResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<anlageResponse1> HeizungsDatenbankApiRfkPortType.anlageAsync(anlage request) {
            return base.Channel.anlageAsync(request);
        }
        
        public System.Threading.Tasks.Task<anlageResponse1> anlageAsync(anlageRequest anlageRequest) {
            anlage inValue = new anlage();
            inValue.anlageRequest = anlageRequest;
            return ((HeizungsDatenbankApiRfkPortType)(this)).anlageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        anlageSpeichernResponse1 HeizungsDatenbankApiRfkPortType.anlageSpeichern(anlageSpeichern request) {
            return base.Channel.anlageSpeichern(request);
        }
        
        public anlageSpeichernResponse anlageSpeichern(anlageSpeichernRequest anlageSpeichernRequest) {
            anlageSpeichern inValue = new anlageSpeichern();
            inValue.anlageSpeichernRequest = anlageSpeichernRequest;
            anlageSpeichernResponse1 retVal = ((HeizungsDatenbankApiRfkPortType)(this)).anlageSpeichern(inValue);
            return retVal.anlageSpeichernResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<anlageSpeichernResponse1> HeizungsDatenbankApiRfkPortType.anlageSpeichernAsync(anlageSpeichern request) {
            return base.Channel.anlageSpeichernAsync(request);
        }
        
        public System.Threading.Tasks.Task<anlageSpeichernResponse1> anlageSpeichernAsync(anlageSpeichernRequest anlageSpeichernRequest) {
            anlageSpeichern inValue = new anlageSpeichern();
            inValue.anlageSpeichernRequest = anlageSpeichernRequest;
            return ((HeizungsDatenbankApiRfkPortType)(this)).anlageSpeichernAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        anlageDatenblattResponse1 HeizungsDatenbankApiRfkPortType.anlageDatenblatt(anlageDatenblatt request) {
            return base.Channel.anlageDatenblatt(request);
        }
        
        public anlageDatenblattResponse anlageDatenblatt(anlageDatenblattRequest anlageDatenblattRequest) {
            anlageDatenblatt inValue = new anlageDatenblatt();
            inValue.anlageDatenblattRequest = anlageDatenblattRequest;
            anlageDatenblattResponse1 retVal = ((HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblatt(inValue);
            return retVal.anlageDatenblattResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<anlageDatenblattResponse1> HeizungsDatenbankApiRfkPortType.anlageDatenblattAsync(anlageDatenblatt request) {
            return base.Channel.anlageDatenblattAsync(request);
        }
        
        public System.Threading.Tasks.Task<anlageDatenblattResponse1> anlageDatenblattAsync(anlageDatenblattRequest anlageDatenblattRequest) {
            anlageDatenblatt inValue = new anlageDatenblatt();
            inValue.anlageDatenblattRequest = anlageDatenblattRequest;
            return ((HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        anlageDatenblattSpeichernResponse1 HeizungsDatenbankApiRfkPortType.anlageDatenblattSpeichern(anlageDatenblattSpeichern request) {
            return base.Channel.anlageDatenblattSpeichern(request);
        }
        
        public anlageDatenblattSpeichernResponse anlageDatenblattSpeichern(anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            anlageDatenblattSpeichern inValue = new anlageDatenblattSpeichern();
            inValue.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
            anlageDatenblattSpeichernResponse1 retVal = ((HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattSpeichern(inValue);
            return retVal.anlageDatenblattSpeichernResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<anlageDatenblattSpeichernResponse1> HeizungsDatenbankApiRfkPortType.anlageDatenblattSpeichernAsync(anlageDatenblattSpeichern request) {
            return base.Channel.anlageDatenblattSpeichernAsync(request);
        }
        
        public System.Threading.Tasks.Task<anlageDatenblattSpeichernResponse1> anlageDatenblattSpeichernAsync(anlageDatenblattSpeichernRequest anlageDatenblattSpeichernRequest) {
            anlageDatenblattSpeichern inValue = new anlageDatenblattSpeichern();
            inValue.anlageDatenblattSpeichernRequest = anlageDatenblattSpeichernRequest;
            return ((HeizungsDatenbankApiRfkPortType)(this)).anlageDatenblattSpeichernAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        abgasmessungResponse1 HeizungsDatenbankApiRfkPortType.abgasmessung(abgasmessung request) {
            return base.Channel.abgasmessung(request);
        }
        
        public abgasmessungResponse abgasmessung(abgasmessungRequest abgasmessungRequest) {
            abgasmessung inValue = new abgasmessung();
            inValue.abgasmessungRequest = abgasmessungRequest;
            abgasmessungResponse1 retVal = ((HeizungsDatenbankApiRfkPortType)(this)).abgasmessung(inValue);
            return retVal.abgasmessungResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<abgasmessungResponse1> HeizungsDatenbankApiRfkPortType.abgasmessungAsync(abgasmessung request) {
            return base.Channel.abgasmessungAsync(request);
        }
        
        public System.Threading.Tasks.Task<abgasmessungResponse1> abgasmessungAsync(abgasmessungRequest abgasmessungRequest) {
            abgasmessung inValue = new abgasmessung();
            inValue.abgasmessungRequest = abgasmessungRequest;
            return ((HeizungsDatenbankApiRfkPortType)(this)).abgasmessungAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updatesResponse1 HeizungsDatenbankApiRfkPortType.updates(updates request) {
            return base.Channel.updates(request);
        }
        
        public updatesResponse updates(updatesRequest updatesRequest) {
            updates inValue = new updates();
            inValue.updatesRequest = updatesRequest;
            updatesResponse1 retVal = ((HeizungsDatenbankApiRfkPortType)(this)).updates(inValue);
            return retVal.updatesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<updatesResponse1> HeizungsDatenbankApiRfkPortType.updatesAsync(updates request) {
            return base.Channel.updatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<updatesResponse1> updatesAsync(updatesRequest updatesRequest) {
            updates inValue = new updates();
            inValue.updatesRequest = updatesRequest;
            return ((HeizungsDatenbankApiRfkPortType)(this)).updatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        nogisResponse1 HeizungsDatenbankApiRfkPortType.nogis(nogis request) {
            return base.Channel.nogis(request);
        }
        
        public nogisResponse nogis(nogisRequest nogisRequest) {
            nogis inValue = new nogis();
            inValue.nogisRequest = nogisRequest;
            nogisResponse1 retVal = ((HeizungsDatenbankApiRfkPortType)(this)).nogis(inValue);
            return retVal.nogisResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<nogisResponse1> HeizungsDatenbankApiRfkPortType.nogisAsync(nogis request) {
            return base.Channel.nogisAsync(request);
        }
        
        public System.Threading.Tasks.Task<nogisResponse1> nogisAsync(nogisRequest nogisRequest) {
            nogis inValue = new nogis();
            inValue.nogisRequest = nogisRequest;
            return ((HeizungsDatenbankApiRfkPortType)(this)).nogisAsync(inValue);
        }
    }
}
