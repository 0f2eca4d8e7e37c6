namespace Zalviria.RDP.Server.Common.Enumerations
{
	/// <summary>
	/// Codes of the cache file stages, as listed in ExceptionCodes (DAL 1002 to 1007).
	/// </summary>
	public enum DatabaseError
	{
		DeserializeError = 1002,

		SerializeError = 1003,

		EncryptError = 1004,

		DecryptError = 1005,

		LoadReadError = 1006,

		SaveWriteError = 1007,
	}
}
