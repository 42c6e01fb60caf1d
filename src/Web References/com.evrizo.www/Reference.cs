//------------------------------------------------------------------------------
// Client of the city web service, in the form of a generated web-service proxy.
//------------------------------------------------------------------------------

namespace Weather.com.evrizo.www {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceSoap", Namespace="http://www.evrizo.com/")]
    public partial class WebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint is fixed here; Url can be set to another address before a call.
        /// </summary>
        public WebService() {
            this.Url = "http://www.evrizo.com/webservice.asmx";
        }
        
        /// <summary>
        /// Replies "station;offset;latitude;longitude" for the city, or an empty string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evrizo.com/GetCityInfo", RequestNamespace="http://www.evrizo.com/", ResponseNamespace="http://www.evrizo.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCityInfo(string city, string state) {
            // Invoke sends the GetCityInfo request with city and state as its parameters, in this
            // order, and waits for the reply; a SOAP fault or a network failure comes back as an
            // exception, not as a return value.
            object[] results = this.Invoke("GetCityInfo", new object[] {
                        city,
                        state});
            // The wrapped reply carries a single return value, taken from the first element and
            // cast to string.
            return ((string)(results[0]));
        }
    }
}
