/*
 * SOAP client for the chat web service. Each method packs its arguments into an array in the order
 * the service declares them and passes the array to Invoke. It then casts element 0 of the reply,
 * which holds the service's return value. The constructor fixes the endpoint address, so every
 * call goes to the same service.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace chatProgram2.chatService
{
    /// <summary>
    /// Client of the company's web service, as a web reference generates it.
    /// </summary>
    [WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol
    {
        public Service()
        {
            this.Url = "http://downloads.example/Service.asmx";
        }

        [SoapDocumentMethod("http://tempuri.org/ChackUserExists", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ChackUserExists(string idCompany, string userName, string password)
        {
            // The company id travels here as a string, unlike the int that ChangePassword sends,
            // so the service receives it as text.
            return (int)this.Invoke("ChackUserExists", new object[] { idCompany, userName, password })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetServiceString", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetServiceString(int id)
        {
            return (string)this.Invoke("GetServiceString", new object[] { id })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ChangePassword", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool ChangePassword(int idCompany, string userName, string oldPassword, string newPassword)
        {
            // The service answers true only when it accepted the change, and changePass closes its
            // dialog only in that case.
            return (bool)this.Invoke("ChangePassword", new object[] { idCompany, userName, oldPassword, newPassword })[0];
        }
    }
}
