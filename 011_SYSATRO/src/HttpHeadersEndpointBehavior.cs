/*
 * An endpoint behavior that adds itself as the client's message inspector. Before each request
 * goes out, it copies every pair in its dictionary into the HTTP request headers. The dictionary
 * is held by reference, so later changes to it reach later requests.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace SYSATRO
{
    // Aggiunge a ogni richiesta le intestazioni HTTP ricevute (es. utente e password del servizio di verifica).
    public class HttpHeadersEndpointBehavior : IEndpointBehavior, IClientMessageInspector
    {
        private Dictionary<string, string> m_objIntestazioni;

        public HttpHeadersEndpointBehavior(Dictionary<string, string> parObjIntestazioni)
        {
            m_objIntestazioni = parObjIntestazioni;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            HttpRequestMessageProperty objProprieta;
            // An HTTP property already on the message is reused, so headers set elsewhere survive;
            // a new property is attached only when none exists.
            if (request.Properties.ContainsKey(HttpRequestMessageProperty.Name))
            {
                objProprieta = (HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name];
            }
            else
            {
                objProprieta = new HttpRequestMessageProperty();
                request.Properties.Add(HttpRequestMessageProperty.Name, objProprieta);
            }
            foreach (KeyValuePair<string, string> currIntestazione in m_objIntestazioni)
            {
                // Assigning through the indexer overwrites a header of the same name instead of
                // adding a second one.
                objProprieta.Headers[currIntestazione.Key] = currIntestazione.Value;
            }
            return null;
        }

        /// <summary>
        /// Replies are not inspected, and the null returned above means there is no correlation
        /// state.
        /// </summary>
        public void AfterReceiveReply(ref Message reply, object correlationState) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(this);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }
}
