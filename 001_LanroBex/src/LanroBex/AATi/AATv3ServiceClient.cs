#pragma warning disable 1591

namespace LanroBex.AATi {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class AATv3ServiceClient : System.ServiceModel.ClientBase<AATv3Service>, AATv3Service {
        
        /// <remarks/>
        public AATv3ServiceClient() : 
                base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.AATv3Service.ToString();
        }
        
        /// <remarks/>
        public AATv3ServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <remarks/>
        public AATv3ServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <remarks/>
        public AATv3ServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <remarks/>
        public AATv3ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
 CreerFluxAATResponse AATv3Service.CreerFluxAAT(CreerFluxAAT request) {
            return base.Channel.CreerFluxAAT(request);
        }
        
        /// <remarks/>
        public CreerFluxAATv3Response CreerFluxAAT(
                    AssertionType[] Security,
                    ContexteLPS ContexteLPS,
                    AttributedURIType MessageID,
                    ContexteBAM ContexteBAM,
                    CreerFluxAATv3Request CreerFluxAATv3Request) {
            CreerFluxAAT inValue = new CreerFluxAAT();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.ContexteBAM = ContexteBAM;
            inValue.CreerFluxAATv3Request = CreerFluxAATv3Request;
            CreerFluxAATResponse retVal = ((AATv3Service)(this)).CreerFluxAAT(inValue);
            return retVal.CreerFluxAATv3Response;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreerFluxAATResponse> LanroBex.AATi.AATv3Service.CreerFluxAATAsync(CreerFluxAAT request) {
            return base.Channel.CreerFluxAATAsync(request);
        }

        /// <remarks/>
        public System.Threading.Tasks.Task<CreerFluxAATResponse> CreerFluxAATAsync(
                    AssertionType[] Security,
                    ContexteLPS ContexteLPS,
                    AttributedURIType MessageID,
                    ContexteBAM ContexteBAM,
                    CreerFluxAATv3Request CreerFluxAATv3Request) {
            CreerFluxAAT inValue = new CreerFluxAAT();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.ContexteBAM = ContexteBAM;
            inValue.CreerFluxAATv3Request = CreerFluxAATv3Request;
            return ((AATv3Service)(this)).CreerFluxAATAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  GetListeMotifsResponse1 AATv3Service.GetListeMotifs(GetListeMotifs request) {
            return base.Channel.GetListeMotifs(request);
        }
        
        /// <remarks/>
        public GetListeMotifsResponse GetListeMotifs(
                    AssertionType[] Security, 
                    ContexteLPS ContexteLPS, 
                    AttributedURIType MessageID, 
                    GetListeMotifsRequest GetListeMotifsRequest) {
            GetListeMotifs inValue = new GetListeMotifs();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.GetListeMotifsRequest = GetListeMotifsRequest;
            GetListeMotifsResponse1 retVal = ((AATv3Service)(this)).GetListeMotifs(inValue);
            return retVal.GetListeMotifsResponse;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetListeMotifsResponse1> LanroBex.AATi.AATv3Service.GetListeMotifsAsync(GetListeMotifs request) {
            return base.Channel.GetListeMotifsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetListeMotifsResponse1> GetListeMotifsAsync(
                    AssertionType[] Security, 
                    ContexteLPS ContexteLPS, 
                    AttributedURIType MessageID, 
                    GetListeMotifsRequest GetListeMotifsRequest) {
            GetListeMotifs inValue = new GetListeMotifs();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.GetListeMotifsRequest = GetListeMotifsRequest;
            return ((AATv3Service)(this)).GetListeMotifsAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
      GetDureesIndicativesResponse1 AATv3Service.GetDureesIndicatives(GetDureesIndicatives request) {
            return base.Channel.GetDureesIndicatives(request);
        }
        
        /// <remarks/>
        public GetDureesIndicativesResponse GetDureesIndicatives(
                    AssertionType[] Security, 
                    ContexteLPS ContexteLPS, 
                    AttributedURIType MessageID, 
                    GetDureesIndicativesRequest GetDureesIndicativesRequest) {
            GetDureesIndicatives inValue = new GetDureesIndicatives();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.GetDureesIndicativesRequest = GetDureesIndicativesRequest;
            GetDureesIndicativesResponse1 retVal = ((AATv3Service)(this)).GetDureesIndicatives(inValue);
            return retVal.GetDureesIndicativesResponse;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDureesIndicativesResponse1> LanroBex.AATi.AATv3Service.GetDureesIndicativesAsync(GetDureesIndicatives request) {
            return base.Channel.GetDureesIndicativesAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetDureesIndicativesResponse1> GetDureesIndicativesAsync(
                    AssertionType[] Security, 
                    ContexteLPS ContexteLPS, 
                    AttributedURIType MessageID, 
                    GetDureesIndicativesRequest GetDureesIndicativesRequest) {
            GetDureesIndicatives inValue = new GetDureesIndicatives();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.GetDureesIndicativesRequest = GetDureesIndicativesRequest;
            return ((AATv3Service)(this)).GetDureesIndicativesAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
       GetVersionsReferentielResponse1 AATv3Service.GetVersionsReferentiel(GetVersionsReferentiel request) {
            return base.Channel.GetVersionsReferentiel(request);
        }
        
        /// <remarks/>
        public GetVersionsReferentielResponse GetVersionsReferentiel(
                    AssertionType[] Security, 
                    ContexteLPS ContexteLPS, 
                    AttributedURIType MessageID, 
                    GetVersionsReferentielRequest GetVersionsReferentielRequest) {
            GetVersionsReferentiel inValue = new GetVersionsReferentiel();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.GetVersionsReferentielRequest = GetVersionsReferentielRequest;
            GetVersionsReferentielResponse1 retVal = ((AATv3Service)(this)).GetVersionsReferentiel(inValue);
            return retVal.GetVersionsReferentielResponse;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetVersionsReferentielResponse1> LanroBex.AATi.AATv3Service.GetVersionsReferentielAsync(GetVersionsReferentiel request) {
            return base.Channel.GetVersionsReferentielAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetVersionsReferentielResponse1> GetVersionsReferentielAsync(
                    AssertionType[] Security, 
                    ContexteLPS ContexteLPS, 
                    AttributedURIType MessageID, 
                    GetVersionsReferentielRequest GetVersionsReferentielRequest) {
            GetVersionsReferentiel inValue = new GetVersionsReferentiel();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.GetVersionsReferentielRequest = GetVersionsReferentielRequest;
            return ((AATv3Service)(this)).GetVersionsReferentielAsync(inValue);
        }
        
        /// <remarks/>
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        /// <remarks/>
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.AATv3Service)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement customBindingElement1 = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                customBindingElement1.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(customBindingElement1);
                System.ServiceModel.Channels.HttpsTransportBindingElement customBindingElement2 = new System.ServiceModel.Channels.HttpsTransportBindingElement();
                customBindingElement2.AllowCookies = true;
                customBindingElement2.MaxBufferSize = int.MaxValue;
                customBindingElement2.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(customBindingElement2);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.AATv3Service)) {
                return new System.ServiceModel.EndpointAddress("https://qualiflps.services-ps.ameli.fr/lps");
            }
            throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return AATv3ServiceClient.GetBindingForEndpoint(EndpointConfiguration.AATv3Service);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return AATv3ServiceClient.GetEndpointAddress(EndpointConfiguration.AATv3Service);
        }
        
        /// <remarks/>
        public enum EndpointConfiguration {
            
            /// <remarks/>
            AATv3Service,
        }
    }
}
#pragma warning restore 1591
