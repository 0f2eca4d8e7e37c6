/*
 * Serializable enums shared over the service contracts. Each is byte-based, so a member's value is
 * its position, e.g. Active is 0 and All is 2.
 */
using System.Runtime.Serialization;

namespace Zalviria.RDP.Common.Enumerations
{
    [DataContract]
    public enum SessionState : byte
    {
        [EnumMember] Active,
        [EnumMember] Disconnected,
        [EnumMember] All
    }

    [DataContract]
    public enum TaskbarPosition : byte
    {
        [EnumMember] Bottom,
        [EnumMember] Right,
        [EnumMember] Left
    }
}
