/*
 * Holds a user's name, display name, description, enabled flag, group, profile flag, password and
 * password-change flag as a data contract. The constructor starts each new user enabled, with an
 * empty name, in the group named by Cache.Instance.RemoteDesktopUsers.
 */
using System;
using Zalviria.RDP.Common.Caching;

namespace Zalviria.RDP.Common.Entities
{
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ERemoteUser : EBase
    {
        /// <summary>
        /// Data-contract deserialization does not run this constructor, so a received user keeps
        /// only the values it carried, including its group.
        /// </summary>
        public ERemoteUser()
            : base()
        {
            this.Name = string.Empty;
            this.Status = true;
            this.Group = Cache.Instance.RemoteDesktopUsers;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Display { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Desc { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Group { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProfileExists { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanNotChangePassword { get; set; }
    }
}
