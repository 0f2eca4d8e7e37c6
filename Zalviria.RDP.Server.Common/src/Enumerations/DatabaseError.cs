using Zalviria.RDP.Server.Common.Exceptions;

namespace Zalviria.RDP.Server.Common.Enumerations
{
	/// <summary>
	/// Codes of the cache file stages, as listed in ExceptionCodes (DAL 1002 to 1007).
	/// </summary>
	public enum DatabaseError
	{
		DeserializeError = ExceptionCodes.DAL_DESERIALIZE_CACHE_EXCEPTION_CODE,

		SerializeError = ExceptionCodes.DAL_SERIALIZE_CACHE_EXCEPTION_CODE,

		EncryptError = ExceptionCodes.DAL_ENCRYPT_CACHE_EXCEPTION_CODE,

		DecryptError = ExceptionCodes.DAL_DECRYPT_CACHE_EXCEPTION_CODE,

		LoadReadError = ExceptionCodes.DAL_LOAD_CACHE_EXCEPTION_CODE,

		SaveWriteError = ExceptionCodes.DAL_SAVE_CACHE_EXCEPTION_CODE,
	}
}
