namespace WebDesktopApp.WS_Configuration {
    
    
    public partial class WS_Configuration : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UserCanViewObject", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UserCanViewObject(int userID, string sObjectType) {
            object[] results = this.Invoke("UserCanViewObject", new object[] {
                        userID,
                        sObjectType});
            return ((bool)(results[0]));
        }
    }
}
