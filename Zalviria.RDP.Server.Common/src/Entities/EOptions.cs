/*
 * Holds one set of option values in a serializable object: a nullable startup page, a user
 * management mode, a domain or server name, display group names, two instance counts and a remote
 * port. Each property reads and writes its backing field directly, with no validation.
 */
using System;
using System.Collections.Generic;
using Zalviria.RDP.Server.Common.Enumerations;

namespace Zalviria.RDP.Server.Common.Entities
{
	[Serializable]
	public class EOptions
	{
		#region Ctor 

		public EOptions() { }

		#endregion

		#region Properties

		/// <summary>
		/// Null means no startup page was set, which is different from page 0.
		/// </summary>
		private Nullable<Byte> _StartupPage;
		public Nullable<Byte> StartupPage
		{
			get { return this._StartupPage; }
			set { this._StartupPage = value; }
		}
		
		/// <summary>
		/// Defaults to Local, because Local is the enum's zero value.
		/// </summary>
		private UserManagement _UserManagementServer;
		public UserManagement UserManagementServer
		{
			get { return this._UserManagementServer; }
			set { this._UserManagementServer = value; }
		}

		private String _DomainOrServerName;
		public String DomainOrServerName
		{
			get { return this._DomainOrServerName; }
			set { this._DomainOrServerName = value; }
		}

		/// <summary>
		/// The constructor does not create this list, so it stays null until a caller assigns one.
		/// </summary>
		private IList<String> _DisplayGroups;
		public IList<String> DisplayGroups
		{
			get { return this._DisplayGroups; }
			set { this._DisplayGroups = value; }
		}

		private Int32 _ApplicationInstances;
		public Int32 ApplicationInstances
		{
			get { return this._ApplicationInstances; }
			set { this._ApplicationInstances = value; }
		}

		private Int32 _DirectoryInstances;
		public Int32 DirectoryInstances
		{
			get { return this._DirectoryInstances; }
			set { this._DirectoryInstances = value; }
		}

		private Int32 _RemotePort;
		public Int32 RemotePort
		{
			get { return this._RemotePort; }
			set { this._RemotePort = value; }
		}

		#endregion Properties
	}
}
