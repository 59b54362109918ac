/*
 * SOAP client the updater uses to ask the web service for the version of a named file; the
 * constructor fixes the endpoint.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace updateChat.service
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

        [SoapDocumentMethod("http://tempuri.org/getVersion", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getVersion(string fileName)
        {
            // Element 0 of Invoke's reply is the version text the service returns for fileName.
            return (string)this.Invoke("getVersion", new object[] { fileName })[0];
        }
    }
}
