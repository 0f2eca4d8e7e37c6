/*
 * Holds one remote user's settings: allowed applications and directories, shell options, time,
 * machine and login restrictions, startup program, timeout and taskbar placement. The three
 * DateTime values are stored only as strings, formatted with Cache.Instance.DateTimeFormat in the
 * invariant culture, and are converted on every get and set. Data-contract serialization carries
 * the string forms and skips the DateTime properties. XmlSerializer does the reverse: it carries
 * the DateTime properties and ignores the strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Zalviria.RDP.Common.Caching;
using Zalviria.RDP.Common.Enumerations;

namespace Zalviria.RDP.Common.Entities {
	[Serializable]
	[DataContract]
	public class ERemoteUserSettings : EBase {
		#region Variables
		private string name;
		private string display;
		/// <summary>
		/// The constructor does not create Applications or Directories, so both stay null until
		/// assigned.
		/// </summary>
		private List<ERemoteApp> applications;
		private List<ERemoteDir> directories;
		private bool showWindowsDesktop;
		private bool showWindowsDrives;
		private bool allowWindowsRestart;
		private bool timeLimitationApplied;
		private string accessAllowedFromString;
		private string accessAllowedTillString;
		private bool machineLimitationApplied;
		private string accessAllowedToMachine;
		private bool loginRestrictionApplied;
		private string loginRestrictedAfterString;
		private int loginRestrictionGrace;
		private string loginRestrictionReason;
		private string initialProgram;
		/// <summary>
		/// Because this is a byte, SessionTimeout is limited to 0 through 255.
		/// </summary>
		private byte sessionTimeout;
		private TaskbarPosition taskbarPosition;
		private bool showLogoffWarning;
		#endregion Variables
		#region Constructor
		/// <summary>
		/// Defaults use the local date at construction: access runs from 09:00 to 18:00 that day,
		/// and the login restriction point is midnight at the start of that day. Setting these goes
		/// through Cache.Instance, so constructing settings also creates the cache singleton if it
		/// does not exist yet.
		/// </summary>
		public ERemoteUserSettings() {
			DateTime now = DateTime.Now;
			this.AccessAllowedFrom = new DateTime(now.Year, now.Month, now.Day, 9, 0, 0);
			this.AccessAllowedTill = new DateTime(now.Year, now.Month, now.Day, 18, 0, 0);
			this.LoginRestrictedAfter = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
			// Grace defaults to 7, other booleans start false, and plain strings such as Name
			// start null.
			this.LoginRestrictionGrace = 7;
		}
		#endregion Constructor
		#region Properties
		[DataMember]
		public string Name {
			get {
				return name;
			}
			set {
				name = value;
			}
		}
		[DataMember]
		public string Display {
			get {
				return display;
			}
			set {
				display = value;
			}
		}
		[DataMember]
		public List<ERemoteApp> Applications {
			get {
				return applications;
			}
			set {
				applications = value;
			}
		}
		[DataMember]
		public List<ERemoteDir> Directories {
			get {
				return directories;
			}
			set {
				directories = value;
			}
		}
		[DataMember]
		public bool ShowWindowsDesktop {
			get {
				return showWindowsDesktop;
			}
			set {
				showWindowsDesktop = value;
			}
		}
		[DataMember]
		public bool ShowWindowsDrives {
			get {
				return showWindowsDrives;
			}
			set {
				showWindowsDrives = value;
			}
		}
		[DataMember]
		public bool AllowWindowsRestart {
			get {
				return allowWindowsRestart;
			}
			set {
				allowWindowsRestart = value;
			}
		}
		[DataMember]
		public bool TimeLimitationApplied {
			get {
				return timeLimitationApplied;
			}
			set {
				timeLimitationApplied = value;
			}
		}
		[IgnoreDataMember]
		public DateTime AccessAllowedFrom {
			get {
				// A null, empty or whitespace string reads as DateTime.MinValue, and text that
				// does not match the cache format makes ParseExact throw a FormatException.
				if (String.IsNullOrWhiteSpace(this.AccessAllowedFromString)) return DateTime.MinValue;
				else return DateTime.ParseExact(this.AccessAllowedFromString, Cache.Instance.DateTimeFormat, CultureInfo.InvariantCulture);
			}
			set {
				// Any date or time part that the format omits is lost here, so a later get can
				// return a different value than the one set.
				this.AccessAllowedFromString = value.ToString(Cache.Instance.DateTimeFormat, CultureInfo.InvariantCulture);
			}
		}
		/// <summary>
		/// This is the serialized form of AccessAllowedFrom, and assigning it directly bypasses the
		/// DateTime setter, so the text must match Cache.Instance.DateTimeFormat or the getter will
		/// throw.
		/// </summary>
		[DataMember]
		[XmlIgnore]
		public string AccessAllowedFromString {
			get {
				return accessAllowedFromString;
			}
			set {
				accessAllowedFromString = value;
			}
		}
		[IgnoreDataMember]
		public DateTime AccessAllowedTill {
			get {
				if (String.IsNullOrWhiteSpace(this.AccessAllowedTillString)) return DateTime.MinValue;
				else return DateTime.ParseExact(this.AccessAllowedTillString, Cache.Instance.DateTimeFormat, CultureInfo.InvariantCulture);
			}
			set {
				this.AccessAllowedTillString = value.ToString(Cache.Instance.DateTimeFormat, CultureInfo.InvariantCulture);
			}
		}
		[DataMember]
		[XmlIgnore]
		public string AccessAllowedTillString {
			get {
				return accessAllowedTillString;
			}
			set {
				accessAllowedTillString = value;
			}
		}
		[DataMember]
		public bool MachineLimitationApplied {
			get {
				return machineLimitationApplied;
			}
			set {
				machineLimitationApplied = value;
			}
		}
		[DataMember]
		public string AccessAllowedToMachine {
			get {
				return accessAllowedToMachine;
			}
			set {
				accessAllowedToMachine = value;
			}
		}
		[DataMember]
		public bool LoginRestrictionApplied {
			get {
				return loginRestrictionApplied;
			}
			set {
				loginRestrictionApplied = value;
			}
		}
		[IgnoreDataMember]
		public DateTime LoginRestrictedAfter {
			get {
				if (String.IsNullOrWhiteSpace(this.LoginRestrictedAfterString)) return DateTime.MinValue;
				else return DateTime.ParseExact(this.LoginRestrictedAfterString, Cache.Instance.DateTimeFormat, CultureInfo.InvariantCulture);
			}
			set {
				this.LoginRestrictedAfterString = value.ToString(Cache.Instance.DateTimeFormat, CultureInfo.InvariantCulture);
			}
		}
		[XmlIgnore]
		[DataMember]
		public string LoginRestrictedAfterString {
			get {
				return loginRestrictedAfterString;
			}
			set {
				loginRestrictedAfterString = value;
			}
		}
		/// <summary>
		/// No range check is applied, so zero or negative grace values are accepted as given.
		/// </summary>
		[DataMember]
		public int LoginRestrictionGrace {
			get {
				return loginRestrictionGrace;
			}
			set {
				loginRestrictionGrace = value;
			}
		}
		[DataMember]
		public string LoginRestrictionReason {
			get {
				return loginRestrictionReason;
			}
			set {
				loginRestrictionReason = value;
			}
		}
		[DataMember]
		public string InitialProgram {
			get {
				return initialProgram;
			}
			set {
				initialProgram = value;
			}
		}
		[DataMember]
		public byte SessionTimeout {
			get {
				return sessionTimeout;
			}
			set {
				sessionTimeout = value;
			}
		}
		[DataMember]
		public TaskbarPosition TaskbarPosition {
			get {
				return taskbarPosition;
			}
			set {
				taskbarPosition = value;
			}
		}
		[DataMember]
		public bool ShowLogoffWarning {
			get {
				return showLogoffWarning;
			}
			set {
				showLogoffWarning = value;
			}
		}
		#endregion Properties
	}
}
