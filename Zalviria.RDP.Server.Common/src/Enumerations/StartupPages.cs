namespace Zalviria.RDP.Server.Common.Enumerations
{
	/// <summary>
	/// The server manager's tab shown on start; the value is the tab index (Product Insight,
	/// Configuration Guide, Remote User Settings).
	/// </summary>
	public enum StartupPages : byte
	{
		History = 0,

		ConfigurationGuide = 1,

		RemoteUserSettings = 2,
	}
}
