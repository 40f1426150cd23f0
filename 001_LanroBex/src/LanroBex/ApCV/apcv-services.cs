#pragma warning disable 1591

namespace LanroBex.ApCV {
    
    
    /// <summary>
    ///Requête de destruction du contexte ApCV
    ///</summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class detruireContexteApCVRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
        public global::LanroBex.ApCV.SecurityHeaderType Security;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:siram:lps:ctxlps")]
        public global::LanroBex.ApCV.ContexteLPS ContexteLPS;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public global::LanroBex.ApCV.AttributedURIType MessageID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0", Order=0)]
        public global::LanroBex.ApCV.DetruireContexteApCVReqType DetruireContexteApCVReq;
        
        public detruireContexteApCVRequest() {
        }
        
        public detruireContexteApCVRequest(global::LanroBex.ApCV.SecurityHeaderType Security, global::LanroBex.ApCV.ContexteLPS ContexteLPS, global::LanroBex.ApCV.AttributedURIType MessageID, global::LanroBex.ApCV.DetruireContexteApCVReqType DetruireContexteApCVReq) {
            this.Security = Security;
            this.ContexteLPS = ContexteLPS;
            this.MessageID = MessageID;
            this.DetruireContexteApCVReq = DetruireContexteApCVReq;
        }
    }
    
    /// <summary>
    ///Retourne le statut de la requête de destruction du contexte ApCV
    ///</summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class detruireContexteApCVResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.w3.org/2005/08/addressing")]
        public global::LanroBex.ApCV.AttributedURIType MessageID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0", Order=0)]
        public global::LanroBex.ApCV.DetruireContexteApCVRepType DetruireContexteApCVRep;
        
        public detruireContexteApCVResponse() {
        }
        
        public detruireContexteApCVResponse(global::LanroBex.ApCV.AttributedURIType MessageID, global::LanroBex.ApCV.DetruireContexteApCVRepType DetruireContexteApCVRep) {
            this.MessageID = MessageID;
            this.DetruireContexteApCVRep = DetruireContexteApCVRep;
        }
    }
}
#pragma warning restore 1591

namespace LanroBex.ApCV {
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class ServiceAUTHClient : System.ServiceModel.ClientBase<ServiceAUTH>, ServiceAUTH {
        
        public ServiceAUTHClient() : 
                base(ServiceAUTHClient.GetDefaultBinding(), ServiceAUTHClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.ServiceAUTHPort.ToString();
        }
        
        public ServiceAUTHClient(EndpointConfiguration endpointConfiguration) : 
                base(ServiceAUTHClient.GetBindingForEndpoint(endpointConfiguration), ServiceAUTHClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceAUTHClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ServiceAUTHClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceAUTHClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ServiceAUTHClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceAUTHClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        authentifierUtilisateurProximiteResponse ServiceAUTH.authentifierUtilisateurProximite(authentifierUtilisateurProximiteRequest request) {
            return base.Channel.authentifierUtilisateurProximite(request);
        }
        
        /// <summary>
        ///Requête de demande d'authentification de l'utilisateur via ApCV
        ///</summary>
        public LanroBex.ApCV.AuthentifierUtilisateurProximiteRepType authentifierUtilisateurProximite(LanroBex.ApCV.SecurityHeaderType Security, LanroBex.ApCV.ContexteLPS ContexteLPS, ref LanroBex.ApCV.AttributedURIType MessageID, LanroBex.ApCV.AuthentifierUtilisateurProximiteReqType AuthentifierUtilisateurProximiteReq) {
            LanroBex.ApCV.authentifierUtilisateurProximiteRequest inValue = new LanroBex.ApCV.authentifierUtilisateurProximiteRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.AuthentifierUtilisateurProximiteReq = AuthentifierUtilisateurProximiteReq;
            LanroBex.ApCV.authentifierUtilisateurProximiteResponse retVal = ((LanroBex.ApCV.ServiceAUTH)(this)).authentifierUtilisateurProximite(inValue);
            MessageID = retVal.MessageID;
            return retVal.AuthentifierUtilisateurProximiteRep;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<authentifierUtilisateurProximiteResponse> ServiceAUTH.authentifierUtilisateurProximiteAsync(authentifierUtilisateurProximiteRequest request) {
            return base.Channel.authentifierUtilisateurProximiteAsync(request);
        }
        
        /// <summary>
        ///Requête de demande d'authentification de l'utilisateur via ApCV
        ///</summary>
        public System.Threading.Tasks.Task<authentifierUtilisateurProximiteResponse> authentifierUtilisateurProximiteAsync(LanroBex.ApCV.SecurityHeaderType Security, LanroBex.ApCV.ContexteLPS ContexteLPS, LanroBex.ApCV.AttributedURIType MessageID, LanroBex.ApCV.AuthentifierUtilisateurProximiteReqType AuthentifierUtilisateurProximiteReq) {
            LanroBex.ApCV.authentifierUtilisateurProximiteRequest inValue = new LanroBex.ApCV.authentifierUtilisateurProximiteRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.AuthentifierUtilisateurProximiteReq = AuthentifierUtilisateurProximiteReq;
            return ((LanroBex.ApCV.ServiceAUTH)(this)).authentifierUtilisateurProximiteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        restituerContexteApCVResponse ServiceAUTH.restituerContexteApCV(restituerContexteApCVRequest request) {
            return base.Channel.restituerContexteApCV(request);
        }
        
        public LanroBex.ApCV.RestituerContexteApCVRepType restituerContexteApCV(LanroBex.ApCV.SecurityHeaderType Security, LanroBex.ApCV.ContexteLPS ContexteLPS, ref LanroBex.ApCV.AttributedURIType MessageID, LanroBex.ApCV.RestituerContexteApCVReqType RestituerContexteApCVReq) {
            LanroBex.ApCV.restituerContexteApCVRequest inValue = new LanroBex.ApCV.restituerContexteApCVRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.RestituerContexteApCVReq = RestituerContexteApCVReq;
            LanroBex.ApCV.restituerContexteApCVResponse retVal = ((LanroBex.ApCV.ServiceAUTH)(this)).restituerContexteApCV(inValue);
            MessageID = retVal.MessageID;
            return retVal.RestituerContexteApCVRep;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<restituerContexteApCVResponse> ServiceAUTH.restituerContexteApCVAsync(restituerContexteApCVRequest request) {
            return base.Channel.restituerContexteApCVAsync(request);
        }
        
        public System.Threading.Tasks.Task<restituerContexteApCVResponse> restituerContexteApCVAsync(LanroBex.ApCV.SecurityHeaderType Security, LanroBex.ApCV.ContexteLPS ContexteLPS, LanroBex.ApCV.AttributedURIType MessageID, LanroBex.ApCV.RestituerContexteApCVReqType RestituerContexteApCVReq) {
            LanroBex.ApCV.restituerContexteApCVRequest inValue = new LanroBex.ApCV.restituerContexteApCVRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.RestituerContexteApCVReq = RestituerContexteApCVReq;
            return ((LanroBex.ApCV.ServiceAUTH)(this)).restituerContexteApCVAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        detruireContexteApCVResponse ServiceAUTH.detruireContexteApCV(detruireContexteApCVRequest request) {
            return base.Channel.detruireContexteApCV(request);
        }
        
        /// <summary>
        ///Requête de destruction du contexte ApCV
        ///</summary>
        public LanroBex.ApCV.DetruireContexteApCVRepType detruireContexteApCV(LanroBex.ApCV.SecurityHeaderType Security, LanroBex.ApCV.ContexteLPS ContexteLPS, ref LanroBex.ApCV.AttributedURIType MessageID, LanroBex.ApCV.DetruireContexteApCVReqType DetruireContexteApCVReq) {
            LanroBex.ApCV.detruireContexteApCVRequest inValue = new LanroBex.ApCV.detruireContexteApCVRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.DetruireContexteApCVReq = DetruireContexteApCVReq;
            LanroBex.ApCV.detruireContexteApCVResponse retVal = ((LanroBex.ApCV.ServiceAUTH)(this)).detruireContexteApCV(inValue);
            MessageID = retVal.MessageID;
            return retVal.DetruireContexteApCVRep;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<detruireContexteApCVResponse> ServiceAUTH.detruireContexteApCVAsync(detruireContexteApCVRequest request) {
            return base.Channel.detruireContexteApCVAsync(request);
        }
        
        /// <summary>
        ///Requête de destruction du contexte ApCV
        ///</summary>
        public System.Threading.Tasks.Task<detruireContexteApCVResponse> detruireContexteApCVAsync(LanroBex.ApCV.SecurityHeaderType Security, LanroBex.ApCV.ContexteLPS ContexteLPS, LanroBex.ApCV.AttributedURIType MessageID, LanroBex.ApCV.DetruireContexteApCVReqType DetruireContexteApCVReq) {
            LanroBex.ApCV.detruireContexteApCVRequest inValue = new LanroBex.ApCV.detruireContexteApCVRequest();
            inValue.Security = Security;
            inValue.ContexteLPS = ContexteLPS;
            inValue.MessageID = MessageID;
            inValue.DetruireContexteApCVReq = DetruireContexteApCVReq;
            return ((LanroBex.ApCV.ServiceAUTH)(this)).detruireContexteApCVAsync(inValue);
        }
        
        /// <summary>
        ///Open the channel asynchronously
        ///</summary>
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        /// <summary>
        ///Close the channel asynchronously
        ///</summary>
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ServiceAUTHPort)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ServiceAUTHPort)) {
                return new System.ServiceModel.EndpointAddress("http://127.0.0.1:8080/wssoap/apcv/auth/1/0");
            }
            throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return ServiceAUTHClient.GetBindingForEndpoint(EndpointConfiguration.ServiceAUTHPort);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return ServiceAUTHClient.GetEndpointAddress(EndpointConfiguration.ServiceAUTHPort);
        }
        
        public enum EndpointConfiguration {
            
            ServiceAUTHPort,
        }
    }
}
