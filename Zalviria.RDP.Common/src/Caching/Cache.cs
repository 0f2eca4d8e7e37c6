/*
 * Keeps one lazily created Cache, built with "Zalviria.RDP.Common" passed to CacheCommon. It reads
 * two instance counts from HKEY_LOCAL_MACHINE on every property access, so registry edits take
 * effect without a restart.
 */
using Zalviria.Win.Core.Utilities;

using Microsoft.Win32;

namespace Zalviria.RDP.Common.Caching {
	internal class Cache : CacheCommon {
		#region Variables
		private static Cache instance = null;
		#endregion Variables
		#region Constructors
		private Cache() : base("Zalviria.RDP.Common") { }
		#endregion Constructors
		#region Properties
		/// <summary>
		/// Return the instance of Cache class
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public static Cache Instance {
			get {
				// The first access constructs the instance, and every later access returns that
				// same object.
				if (instance == null) {
					instance = new Cache();
				}
				return instance;
			}
		}
		[System.Xml.Serialization.XmlIgnore]
		public int ApplicationInstances {
			get {
				string appInstances = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_APPLICATION_INSTANCES);
				// A null, empty or whitespace value falls back to 3, and any other non-numeric
				// text makes int.Parse throw.
				if(string.IsNullOrWhiteSpace(appInstances)) {
					appInstances = "3";
				}
				return int.Parse(appInstances);
			}
		}
		[System.Xml.Serialization.XmlIgnore]
		public int DirectoryInstances {
			get {
				string dirInstances = WinUtility.ReadRegistry(Registry.LocalMachine, REG_PATH_ZALVIRIA_RDP, REG_KEY_DIRECTORY_INSTANCES);
				// Uses the same rules as ApplicationInstances, but with a default of 2.
				if(string.IsNullOrWhiteSpace(dirInstances)) {
					dirInstances = "2";
				}
				return int.Parse(dirInstances);
			}
		}
		#endregion Properties
	}
}
