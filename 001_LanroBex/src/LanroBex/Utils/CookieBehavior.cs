/*
 * Adds a fixed Cookie header to the requests sent by a WCF client endpoint. CookieBehavior goes
 * into the endpoint's behaviors and, when the client runtime is built, registers a
 * CookieMessageInspector holding the same cookie text. That inspector then writes the text into
 * the HTTP request property of each outgoing message.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace LanroBex.Utils
{
    public class CookieBehavior : IEndpointBehavior
    {
        private string cookie;

        public CookieBehavior(string cookie)
        {
            this.cookie = cookie;
        }

        public void AddBindingParameters(ServiceEndpoint serviceEndpoint, BindingParameterCollection bindingParameters) { }

        /// <summary>
        /// Only the client side is hooked, and the other interface members do nothing.
        /// </summary>
        public void ApplyClientBehavior(ServiceEndpoint serviceEndpoint, ClientRuntime behavior)
        { behavior.MessageInspectors.Add(new CookieMessageInspector(cookie)); }

        public void ApplyDispatchBehavior(ServiceEndpoint serviceEndpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint serviceEndpoint) { }
    }

    public class CookieMessageInspector : IClientMessageInspector
    {
        private string cookie;

        public CookieMessageInspector(string cookie)
        {
            this.cookie = cookie;
        }

        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState){}

        /// <summary>
        /// A Cookie header already present and non-empty on the message is kept as it is. With no
        /// HTTP request property yet, a new one is created carrying the cookie. Returns null as the
        /// correlation state, which AfterReceiveReply ignores.
        /// </summary>
        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel)
        {
            System.ServiceModel.Channels.HttpRequestMessageProperty httpRequestMessage;
            object httpRequestMessageObject;

            if (request.Properties.TryGetValue(System.ServiceModel.Channels.HttpRequestMessageProperty.Name, out httpRequestMessageObject))
            {
                httpRequestMessage = httpRequestMessageObject as System.ServiceModel.Channels.HttpRequestMessageProperty;
                if (string.IsNullOrEmpty(httpRequestMessage.Headers["Cookie"]))
                    httpRequestMessage.Headers["Cookie"] = cookie;
            }
            else
            {
                httpRequestMessage = new System.ServiceModel.Channels.HttpRequestMessageProperty();
                httpRequestMessage.Headers.Add("Cookie", cookie);
                request.Properties.Add(System.ServiceModel.Channels.HttpRequestMessageProperty.Name, httpRequestMessage);
            }
            return null;
        }
    }
}
