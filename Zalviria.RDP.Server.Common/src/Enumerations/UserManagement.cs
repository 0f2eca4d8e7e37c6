/*
 * Byte-backed choice between local and domain user management, where zero means Local.
 */
namespace Zalviria.RDP.Server.Common.Enumerations
{
	public enum UserManagement : byte
	{
		Local  = 0,

		Domain  = 1,
	}
}
