/*
 * Adds given SOAP headers, such as a WS-Security UsernameToken, to every outgoing client request.
 * InspectorBehavior is attached to an endpoint and registers the ClientInspector it was built
 * with. The inspector then adds each header in its array to every message before sending.
 * SecurityHeader writes a Security element in the WS-Security namespace that holds Username and
 * Password, with the password type marked as plain text.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace SYSATRO
{
    // Registra il ClientInspector sull'endpoint del client.
    public class InspectorBehavior : IEndpointBehavior
    {
        private ClientInspector m_objInspector;

        public InspectorBehavior(ClientInspector parObjInspector)
        {
            m_objInspector = parObjInspector;
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The same inspector instance, and so the same header objects, serve every request of
            // the client.
            clientRuntime.MessageInspectors.Add(m_objInspector);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }

    // Aggiunge le intestazioni SOAP ricevute a ogni richiesta.
    public class ClientInspector : IClientMessageInspector
    {
        private MessageHeader[] m_arrIntestazioni;

        public ClientInspector(MessageHeader[] parArrIntestazioni)
        {
            m_arrIntestazioni = parArrIntestazioni;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // The array is shared, not copied, so each request receives the same header instances.
            foreach (MessageHeader currIntestazione in m_arrIntestazioni)
            {
                request.Headers.Add(currIntestazione);
            }
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }
    }

    // Intestazione WS-Security con UsernameToken (utente e password in chiaro).
    public class SecurityHeader : MessageHeader
    {
        private const string c_strNamespaceWSSE = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string c_strPasswordText = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

        private string m_strUsername;
        private string m_strPassword;

        public SecurityHeader(string parStrUsername, string parStrPassword)
        {
            m_strUsername = parStrUsername;
            m_strPassword = parStrPassword;
        }

        public override string Name
        {
            get { return "Security"; }
        }

        public override string Namespace
        {
            get { return c_strNamespaceWSSE; }
        }

        protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            // Overridden so the header element uses the wsse prefix, which the child elements
            // written below reuse.
            writer.WriteStartElement("wsse", Name, Namespace);
        }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            // Writes UsernameToken containing Username and Password, with the Type attribute on
            // Password set to the plain-text password constant. The two WriteEndElement calls
            // close Password and then UsernameToken; the base class closes the Security element
            // itself.
            writer.WriteStartElement("wsse", "UsernameToken", Namespace);
            writer.WriteElementString("wsse", "Username", Namespace, m_strUsername);
            writer.WriteStartElement("wsse", "Password", Namespace);
            writer.WriteAttributeString("Type", c_strPasswordText);
            writer.WriteString(m_strPassword);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
