/*
 * Wraps WebBase to send POST requests: Activate targets an activation handler under Server and
 * returns XML, while WebRequest posts JSON with a credential and returns a string.
 */
using System;
using System.Xml;

using Zalviria.Win.Core.Communication;

namespace Zalviria.RDP.Common.Communication {
	public class WebCommunicator : WebBase {
		#region Constants
		/// <summary>
		/// Server fills {0}, so Server "S" gives "S/Handlers/ActivationHandler.ashx", and an empty
		/// Server gives "/Handlers/ActivationHandler.ashx".
		/// </summary>
		private const string ACTIVATION_URL = "{0}/Handlers/ActivationHandler.ashx";
		#endregion Constants
		#region Variables
		private string server;
		#endregion Variables
		#region Constructors
		public WebCommunicator() {
			this.Server = String.Empty;
		}

		public WebCommunicator(string server) {
			this.Server = server;
		}
		#endregion Constructors
		#region Properties
		public string Server {
			get {
				return server;
			}
			set {
				server = value;
			}
		}
		#endregion Properties
		#region Methods
		public override XmlDocument Activate(string request) {
			base.Url = string.Format(ACTIVATION_URL, this.Server);
			base.ContentType = "application/x-www-form-urlencoded";
			base.Method = "POST";
			base.Timeout = 60000;
			return base.SendReuest(request);
		}
		public string WebRequest(string request, string credential) {
			// Url is not set here, so the request goes to whatever base.Url already holds, such as
			// a Url left by an earlier Activate.
			base.ContentType = "application/json";
			base.Method = "POST";
			return base.SendReuest(request, credential);
		}
		#endregion Methods
	}
}
