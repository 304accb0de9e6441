namespace FENDANIA.Communication.WebService {
	using System.Diagnostics;
	using System.Web.Services;
	using System.ComponentModel;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "3.1.0.4977")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="AppServer.Binding", Namespace="urn:DCC.AppServer")]
	public class AppServerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:DCC.AppServer#Login", RequestNamespace="urn:AppServer", ResponseNamespace="urn:AppServer")]
		public string Login(string User, string Password) {
			object[] results = this.Invoke("Login", new object[] {
						User,
						Password});
			return ((string)(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:DCC.AppServer#Logout", RequestNamespace="urn:AppServer", ResponseNamespace="urn:AppServer")]
		public void Logout(string Ticket) {
			this.Invoke("Logout", new object[] {
						Ticket});
		}
		
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:DCC.AppServer#TerminalCommunicate", RequestNamespace="urn:AppServer", ResponseNamespace="urn:AppServer")]
		public string TerminalCommunicate(string Ticket, string xmlInput) {
			object[] results = this.Invoke("TerminalCommunicate", new object[] {
						Ticket,
						xmlInput});
			return ((string)(results[0]));
		}
	}
}
