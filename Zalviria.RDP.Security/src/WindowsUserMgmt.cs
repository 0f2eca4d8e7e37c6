/*
 * Manages local Windows accounts and groups through the WinNT directory provider. It lists groups
 * and members, reads account properties, and creates, edits and re-passwords users. Creating or
 * editing a user sets its password, description, full name and userFlags bits, adds it to a group,
 * and can build its profile. The profile is built by logging the user on with LogonUser, loading
 * the profile, then logging off. That sequence shares the hToken and hProfile fields, so the three
 * private steps must run in that order. Failures are logged and rethrown as Win32Exception or
 * SecurityException carrying codes from ExceptionCodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ComponentModel;

using Zalviria.Win.Core.Exceptions;
using Zalviria.Logging;
using Zalviria.RDP.Security.Exceptions;

namespace Zalviria.RDP.Security
{
    /// <summary>
    /// Holds one WinNT binding to the local computer for its lifetime, plus the token and profile
    /// handles of at most one logged-on user at a time.
    /// </summary>
    public sealed class WindowsUserMgmt : IDisposable
    {
        #region Nested Types

        /// <summary>
        /// Bit values of the WinNT userFlags property, combined with bitwise OR and tested with
        /// AND.
        /// </summary>
        public enum AccountOptions
        {
            UF_TEMP_DUPLICATE_ACCOUNT = 0x0100,
            UF_NORMAL_ACCOUNT = 0x0200,
            UF_INTERDOMAIN_TRUST_ACCOUNT = 0x0800,
            UF_WORKSTATION_TRUST_ACCOUNT = 0x1000,
            UF_SERVER_TRUST_ACCOUNT = 0x2000,
            UF_PASSWD_NEVER_EXPIRES = 0x10000,
            UF_SCRIPT = 0x0001,
            UF_ACCOUNT_DISABLE = 0x0002,
            UF_HOMEDIR_REQUIRED = 0x0008,
            UF_PASSWD_NOT_REQD = 0x0020,
            UF_PASSWD_CANT_CHANGE = 0x0040,
            UF_ACCOUNT_LOCKED = 0x0010,
            UF_ENCRYPTED_TEXT_PASSWORD_ALLOWED = 0x0080
        }

        /// <summary>
        /// Marshalled layout passed by reference to the native LoadUserProfile. Field order must
        /// stay as declared, and dwSize must hold the marshalled size before the call.
        /// </summary>
        public struct ProfileInfo
        {
            public int dwSize;
            public int dwFlags;

            [MarshalAs(UnmanagedType.LPTStr)] public string lpUserName;

            [MarshalAs(UnmanagedType.LPStr)] public string lpProfilePath;

            [MarshalAs(UnmanagedType.LPStr)] public string lpDefaultPath;

            [MarshalAs(UnmanagedType.LPStr)] public string lpServerName;

            [MarshalAs(UnmanagedType.LPStr)] public string lpPolicyPath;

            /// <summary>
            /// Filled in by LoadUserProfile; the class keeps it so UnloadUserProfile can release
            /// the same profile.
            /// </summary>
            public IntPtr hProfile;
        }

        /// <summary>
        /// Marshalled security attributes handed to DuplicateTokenEx; dwLength must be set to the
        /// marshalled size before use.
        /// </summary>
        public struct SecurityAttributes
        {
            public int dwLength;
            public IntPtr lpSecurityDescriptor;
            public bool bInheritHandle;
        }

        /// <summary>
        /// Access mask for the duplicated token; only MaximumAllowed is used here.
        /// </summary>
        [Flags]
        private enum DuplicateTokenDesiredAccess : int
        {
            SameAsExisting = 0,
            MaximumAllowed = 0x02000000
        }

        /// <summary>
        /// Impersonation level given to DuplicateTokenEx; the numeric values are passed straight
        /// through as ints.
        /// </summary>
        [Flags]
        private enum ImpersonationLevel : int
        {
            Anonymous = 0,
            Identification = 1,
            Impersonation = 2,
            Delegation = 3
        }

        /// <summary>
        /// Logon provider codes passed as ints to the native LogonUser; only Default is used in
        /// this class.
        /// </summary>
        [Flags]
        private enum LogonProvider : int
        {
            Default = 0,
            Negotiate = 3,
            NTLM = 2,
            WinNT35 = 1
        }

        /// <summary>
        /// Logon type codes passed as ints to the native LogonUser; only Interactive is used here.
        /// </summary>
        [Flags]
        private enum LogonType : int
        {
            Interactive = 2,
            Network = 3,
            Batch = 4,
            Service = 5,
            Unlock = 7
        }

        /// <summary>
        /// Kind of token DuplicateTokenEx produces; Primary is requested here.
        /// </summary>
        [Flags]
        private enum TokenType : int
        {
            Primary = 1,
            Impersonation = 2
        }

        #endregion

        #region Dll Imports

        /// <summary>
        /// The password is taken as an unmanaged pointer so the managed wrapper can copy it into
        /// native memory and free it right after the call.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, IntPtr lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr hToken);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool DuplicateTokenEx(IntPtr hExistingToken, int dwDesiredAccess, ref SecurityAttributes lpTokenAttributes, int impersonationLevel, int tokenType, out IntPtr phNewToken);

        [DllImport("userenv.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool LoadUserProfile(IntPtr hToken, ref ProfileInfo lpProfileInfo);

        [DllImport("userenv.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool UnloadUserProfile(IntPtr hToken, IntPtr hProfile);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr handle);

        #endregion

        #region Data Members

        /// <summary>
        /// Set to the machine name and passed as the domain to LogonUser, so logons are checked
        /// against local accounts.
        /// </summary>
        private string DomainOrWorkgroup { get; set; }

        /// <summary>
        /// WinNT binding to the local computer; every group and user lookup goes through its
        /// Children collection.
        /// </summary>
        private DirectoryEntry computer = null;

        /// <summary>
        /// Primary token from the last successful logon. LoadUserProfile needs it, and LogoffUser
        /// closes it and resets it to zero.
        /// </summary>
        private IntPtr hToken = IntPtr.Zero;

        /// <summary>
        /// Profile handle from the last LoadUserProfile. LogoffUser unloads it and resets it to
        /// zero.
        /// </summary>
        private IntPtr hProfile = IntPtr.Zero;

        #endregion

        #region Constructor And Destructors

        public WindowsUserMgmt()
        {
            DomainOrWorkgroup = Environment.MachineName;
            computer = new DirectoryEntry("WinNT://" + DomainOrWorkgroup + ",computer");
        }

        public void Dispose()
        {
            // Disposes the directory binding; the token and profile handles are released only by
            // LogoffUser.
            if (computer != null)
            {
                computer.Dispose();
            }

            DomainOrWorkgroup = null;
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Reads one bit of an account's flags from a property collection and returns true when
        /// that bit is set. Only the disable and cannot-change-password bits are tested. Every
        /// caller in this class passes one of those two.
        /// </summary>
        private bool GetUserFlag(PropertyCollection properties, AccountOptions flag)
        {
            bool value = true;
            string propertyName = string.Empty;
            // The flags may appear as UserFlags, userFlags or userAccountControl depending on the
            // provider, so each spelling is tried in turn. If none is present, an
            // ArgumentException is thrown.
            if (properties.Contains("UserFlags"))
            {
                propertyName = "UserFlags";
            }
            else if (properties.Contains("userFlags"))
            {
                propertyName = "userFlags";
            }
            else if (properties.Contains("userAccountControl"))
            {
                propertyName = "userAccountControl";
            }
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                throw new ArgumentException("User account control flags not found.");
            }
            // Example: flags 0x0242 holds normal 0x0200, cannot-change 0x0040 and disabled 0x0002.
            // Masking with 0x0002 gives 2, and Convert.ToBoolean turns that into true.
            int flags = int.Parse(properties[propertyName].Value.ToString());

            switch (flag)
            {
                case AccountOptions.UF_ACCOUNT_DISABLE:
                    value = Convert.ToBoolean(flags & (int)AccountOptions.UF_ACCOUNT_DISABLE);
                    break;

                case AccountOptions.UF_PASSWD_CANT_CHANGE:
                    value = Convert.ToBoolean(flags & (int)AccountOptions.UF_PASSWD_CANT_CHANGE);
                    break;
            }

            return value;
        }

        /// <summary>
        /// Adds a user to a local group unless a member with the same name, compared
        /// case-insensitively, is already there, so repeated calls do not add duplicates.
        /// </summary>
        private void AddUserToGroup(string group, DirectoryEntry user)
        {
            using (DirectoryEntry grp = computer.Children.Find(group, "group"))
            {
                if (grp != null)
                {
                    // Asks the group object for its member collection through late-bound ADSI;
                    // each member is wrapped in a DirectoryEntry so its Name can be compared.
                    object members = grp.Invoke("Members", null);
                    bool alreadyAMember = false;
                    if (members != null)
                    {
                        foreach (object member in (IEnumerable)members)
                        {
                            DirectoryEntry memberEntry = new DirectoryEntry(member);
                            if (memberEntry.Name.ToLower().Equals(user.Name.ToLower()))
                            {
                                alreadyAMember = true;
                                break;
                            }
                        }
                    }
                    if (!alreadyAMember)
                    {
                        // Membership is added by the user's ADsPath and written at once with
                        // CommitChanges.
                        grp.Invoke("Add", new object[] { user.Path });
                        grp.CommitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a user's profile by logging the user on interactively, loading the profile under
        /// that token, then logging off. The finally block releases the token and any loaded
        /// profile even when loading fails.
        /// </summary>
        private void CreateUserProfile(string username, string password)
        {
            LogonUser(DomainOrWorkgroup, username, password, LogonType.Interactive, LogonProvider.Default);
            try
            {
                LoadUserProfile(username);
            }
            finally
            {
                LogoffUser(username);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the names of all local groups on the machine. Any failure is logged and replaced
        /// by the group-list exception code.
        /// </summary>
        public IList<string> ListGroups()
        {
            IList<string> groups = null;
            try
            {
                groups = new List<string>();
                // Restricts enumeration of the computer's children to objects of the group class,
                // so users and services are skipped.
                computer.Children.SchemaFilter.Add("group");

                foreach (DirectoryEntry child in computer.Children)
                {
                    groups.Add(child.Name);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.WINDOWS_GROUP_LIST_EXCEPTION_CODE, ExceptionCodes.WINDOWS_GROUP_LIST_EXCEPTION_MSG);
            }

            return groups;
        }

        /// <summary>
        /// Returns those requested group names that exist locally, in the order given. Example:
        /// requesting Users and Nope on a machine with only Users returns Users alone. Matching
        /// uses List.Contains, so case must match exactly.
        /// </summary>
        public IList<string> EnsureGroups(IList<string> groups)
        {
            IList<string> existingGroups = null;
            try
            {
                existingGroups = new List<string>();

                IList<string> actualGroups = ListGroups();
                foreach (string group in groups)
                {
                    if (actualGroups.Contains(group))
                        existingGroups.Add(group);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.WINDOWS_GROUP_ENSURE_EXCEPTION_CODE, ExceptionCodes.WINDOWS_GROUP_ENSURE_EXCEPTION_MSG);
            }

            return existingGroups;
        }

        /// <summary>
        /// Merges the members of several groups into one map from user name to group name. A user
        /// found in more than one group keeps the first group listed. Example: for groups A then B,
        /// a user in both maps to A.
        /// </summary>
        public IDictionary<string, string> ListUsers(IList<string> groups)
        {
            IDictionary<string, string> users = null;
            try
            {
                users = new Dictionary<string, string>();
                IDictionary<string, string> groupUsers = null;
                foreach (string group in groups)
                {
                    groupUsers = ListUsers(group);
                    foreach (KeyValuePair<string, string> pair in groupUsers)
                    {
                        if (!users.ContainsKey(pair.Key))
                            users.Add(pair);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.WINDOWS_USER_LIST_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_LIST_EXCEPTION_MSG);
            }

            return users;
        }

        /// <summary>
        /// Maps each member name of one group to that group's name, and returns an empty map if the
        /// group is not found. A second member with the same Name makes Dictionary.Add throw, which
        /// surfaces as the user-list exception.
        /// </summary>
        public IDictionary<string, string> ListUsers(string group)
        {
            IDictionary<string, string> users = null;
            try
            {
                users = new Dictionary<string, string>();

                using (DirectoryEntry grp = computer.Children.Find(group, "group"))
                {
                    if (grp != null)
                    {
                        object members = grp.Invoke("Members", null);
                        foreach (object member in (IEnumerable)members)
                        {
                            DirectoryEntry memberEntry = new DirectoryEntry(member);
                            users.Add(memberEntry.Name, grp.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.WINDOWS_USER_LIST_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_LIST_EXCEPTION_MSG);
            }

            return users;
        }

        /// <summary>
        /// Returns all readable directory properties of a user as strings, plus the derived keys
        /// GroupName, ProfileExists, Enabled and CanNotChangePassword. For an unknown user, only
        /// Name, GroupName and Enabled=False are returned.
        /// </summary>
        public IDictionary<string, string> ListUserProperties(string group, string username)
        {
            IDictionary<string, string> properties = null;
            try
            {
                properties = new Dictionary<string, string>();

                if (!ExistsUser(group, username))
                {
                    properties.Add("Name", username);
                    properties.Add("GroupName", group);
                    properties.Add("Enabled", false.ToString());
                    return properties;
                }

                using (DirectoryEntry usr = computer.Children.Find(username, "user"))
                {
                    ICollection names = usr.Properties.PropertyNames;
                    foreach (object name in names)
                    {
                        // A property whose value cannot be read or converted is logged and
                        // skipped, so one bad value does not fail the whole listing.
                        try
                        {
                            string propertyName = name.ToString();
                            properties.Add(propertyName, usr.Properties[propertyName].Value.ToString());
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex);
                        }
                    }
                    properties.Add("GroupName", group);
                    // ProfileExists is taken to be true when the account has a LastLogin property.
                    properties.Add("ProfileExists", usr.Properties.Contains("LastLogin").ToString());
                    // Enabled is the inverse of the disable bit. Example: flags 0x0202 have bit
                    // 0x0002 set, so Enabled is False.
                    bool enabled = !GetUserFlag(usr.Properties, AccountOptions.UF_ACCOUNT_DISABLE);
                    properties.Add("Enabled", enabled.ToString());
                    bool canNotChangePassword = GetUserFlag(usr.Properties, AccountOptions.UF_PASSWD_CANT_CHANGE);
                    properties.Add("CanNotChangePassword", canNotChangePassword.ToString());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.WINDOWS_USER_GET_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_GET_EXCEPTION_MSG);
            }

            return properties;
        }

        /// <summary>
        /// Looks the user up by name among the computer's user objects. Any lookup failure is
        /// logged and counted as not existing rather than thrown.
        /// </summary>
        public bool ExistsUser(string group, string username)
        {
            bool exists;
            try
            {
                using (DirectoryEntry usr = computer.Children.Find(username, "user"))
                {
                    exists = usr != null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                exists = false;
            }

            return exists;
        }

        /// <summary>
        /// Creates a local user in a fixed order. It sets the password, description and full name,
        /// commits, sets the flag bits, joins the group, builds the profile, and only then disables
        /// the account if requested. A user that already exists is refused with the already-exists
        /// code.
        /// </summary>
        public void AddUser(string username, string password, string description, string display, string group, bool enabled, bool canNotChangePassword)
        {
            try
            {
                if (ExistsUser(group, username))
                {
                    throw new Win32Exception(ExceptionCodes.WINDOWS_USER_ALREADY_EXISTS_VALIDATION_CODE, string.Format(ExceptionCodes.WINDOWS_USER_ALREADY_EXISTS_VALIDATION_MSG, username));
                }

                using (DirectoryEntry usr = computer.Children.Add(username, "user"))
                {
                    try
                    {
                        // A COM failure here, such as a password the local policy rejects, becomes
                        // a SecurityException carrying the provider's message.
                        usr.Invoke("SetPassword", new object[] { password });
                    }
                    catch (COMException cex)
                    {
                        LogHelper.WriteLog(cex);
                        throw new SecurityException(ExceptionCodes.WINDOWS_USER_PASSWORD_POLICY_EXCEPTION_CODE, cex.Message);
                    }
                    usr.Invoke("Put", new object[] { "Description", description });
                    usr.Invoke("Put", new object[] { "FullName", display });

                    // The first commit writes the account itself; userFlags is read back only
                    // after this.
                    usr.CommitChanges();

                    // Example: if the new account read back 0x0201, then with canNotChangePassword
                    // the result is 0x0201 | 0x0200 | 0x0040 | 0x10000 = 0x10241. Without that
                    // option it is 0x10201. The password is set never to expire in both cases.
                    int userFlags = (int)usr.Properties["userFlags"].Value;
                    if (canNotChangePassword)
                    {
                        userFlags = userFlags | (int)AccountOptions.UF_NORMAL_ACCOUNT
                            | (int)AccountOptions.UF_PASSWD_CANT_CHANGE
                            | (int)AccountOptions.UF_PASSWD_NEVER_EXPIRES;
                    }
                    else
                    {
                        userFlags = userFlags | (int)AccountOptions.UF_NORMAL_ACCOUNT
                            | (int)AccountOptions.UF_PASSWD_NEVER_EXPIRES;
                    }

                    usr.Properties["userFlags"].Add(userFlags);
                    usr.CommitChanges();
                    try
                    {
                        // Group and profile failures are rewrapped with their own codes. The
                        // Win32Exception handler below passes those codes through unchanged.
                        AddUserToGroup(group, usr);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex);
                        throw new Win32Exception(ExceptionCodes.WINDOWS_USER_ADD_TO_GROUP_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_ADD_TO_GROUP_EXCEPTION_MSG);
                    }
                    try
                    {
                        CreateUserProfile(username, password);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex);
                        throw new Win32Exception(ExceptionCodes.WINDOWS_USER_PROFILE_CREATE_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_PROFILE_CREATE_EXCEPTION_MSG);
                    }
                    // The profile is created by logging on, which a disabled account cannot do,
                    // so the account is disabled last.
                    if (!enabled)
                    {
                        // Reads the committed flags again and ORs in the disable bit, so bits set
                        // earlier are kept.
                        usr.Properties["userFlags"].Add((int)usr.Properties["userFlags"].Value | (int)AccountOptions.UF_ACCOUNT_DISABLE);
                        usr.CommitChanges();
                    }
                }
            }
            catch (SecurityException sex)
            {
                // Security and Win32 exceptions, including those rewrapped with specific codes
                // above, are logged and rethrown as they are. Any other failure becomes the
                // generic save exception.
                LogHelper.WriteLog(sex);
                throw sex;
            }
            catch (Win32Exception wex)
            {
                LogHelper.WriteLog(wex);
                throw wex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.WINDOWS_USER_SAVE_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_SAVE_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Updates an existing user. It changes the password only when one is given, rewrites
        /// description and full name, sets the disable and cannot-change-password bits to match the
        /// arguments, adds the user to the group, and can rebuild the profile. Membership in other
        /// groups is left as it is.
        /// </summary>
        public void EditUser(string username, string password, string description, string display, string group, bool enabled, bool canNotChangePassword, bool configureProfile)
        {
            try
            {
                if (!ExistsUser(group, username))
                {
                    throw new Win32Exception(ExceptionCodes.WINDOWS_USER_DOES_NOT_EXIST_VALIDATION_CODE, string.Format(ExceptionCodes.WINDOWS_USER_DOES_NOT_EXIST_VALIDATION_MSG, username));
                }

                using (DirectoryEntry usr = computer.Children.Find(username, "user"))
                {
                    // A blank or whitespace password leaves the current password unchanged.
                    if (!string.IsNullOrWhiteSpace(password))
                    {
                        try
                        {
                            usr.Invoke("SetPassword", new object[] { password });
                        }
                        catch (COMException cex)
                        {
                            LogHelper.WriteLog(cex);
                            throw new SecurityException(ExceptionCodes.WINDOWS_USER_PASSWORD_POLICY_EXCEPTION_CODE, cex.Message);
                        }
                    }
                    usr.Invoke("Put", new object[] { "Description", description });
                    usr.Invoke("Put", new object[] { "FullName", display });

                    usr.CommitChanges();

                    // The local flags value accumulates both changes and is written once.
                    // GetUserFlag still reads the value held before this edit.
                    int userFlags = (int)usr.Properties["userFlags"].Value;
                    if (!enabled)
                    {
                        if (!GetUserFlag(usr.Properties, AccountOptions.UF_ACCOUNT_DISABLE))
                        {
                            // The bit is added only when it is currently clear, so the value never
                            // changes when the account is already disabled.
                            userFlags = (userFlags | (int)AccountOptions.UF_ACCOUNT_DISABLE);
                        }
                    }
                    else
                    {
                        if (GetUserFlag(usr.Properties, AccountOptions.UF_ACCOUNT_DISABLE))
                        {
                            // Subtraction runs only when the bit is set, so it clears exactly that
                            // bit. Example: 0x0242 minus 0x0002 gives 0x0240, an enabled account.
                            userFlags = (userFlags - (int)AccountOptions.UF_ACCOUNT_DISABLE);
                        }
                    }
                    if (canNotChangePassword)
                    {
                        if (!GetUserFlag(usr.Properties, AccountOptions.UF_PASSWD_CANT_CHANGE))
                        {
                            userFlags = userFlags | (int)AccountOptions.UF_PASSWD_CANT_CHANGE;
                        }
                    }
                    else
                    {
                        if (GetUserFlag(usr.Properties, AccountOptions.UF_PASSWD_CANT_CHANGE))
                        {
                            // Same pattern for the cannot-change-password bit: 0x0240 minus 0x0040
                            // gives 0x0200.
                            userFlags = userFlags - (int)AccountOptions.UF_PASSWD_CANT_CHANGE;
                        }
                    }
                    usr.Properties["userFlags"].Add(userFlags);

                    usr.CommitChanges();
                    try
                    {
                        // Joining a group the user already belongs to does nothing, because
                        // AddUserToGroup checks membership first.
                        AddUserToGroup(group, usr);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex);
                        throw new Win32Exception(ExceptionCodes.WINDOWS_USER_ADD_TO_GROUP_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_ADD_TO_GROUP_EXCEPTION_MSG);
                    }
                    try
                    {
                        // The profile is built only on request, using the password passed in; a
                        // blank password keeps the current one, which cannot log on here.
                        if (configureProfile && !string.IsNullOrWhiteSpace(password))
                        {
                            CreateUserProfile(username, password);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex);
                        throw new Win32Exception(ExceptionCodes.WINDOWS_USER_PROFILE_CREATE_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_PROFILE_CREATE_EXCEPTION_MSG);
                    }
                }
            }
            catch (SecurityException sex)
            {
                LogHelper.WriteLog(sex);
                throw sex;
            }
            catch (Win32Exception wex)
            {
                LogHelper.WriteLog(wex);
                throw wex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new Win32Exception(ExceptionCodes.WINDOWS_USER_SAVE_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_SAVE_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Changes a user's password after two checks. The account must not have the
        /// cannot-change-password bit set, and the old password must allow an interactive logon.
        /// Only then is the new password applied.
        /// </summary>
        public void ChangePassword(string username, string oldPassword, string newPassword)
        {
            try
            {
                // An empty group is passed because only the flags matter here. For an unknown
                // user, the result has no CanNotChangePassword key, so this check passes.
                IDictionary<string, string> properties = ListUserProperties(string.Empty, username);
                if (properties.ContainsKey("CanNotChangePassword")
                    && bool.Parse(properties["CanNotChangePassword"]))
                {
                    throw new SecurityException(ExceptionCodes.WINDOWS_USER_CAN_NOT_CHANGE_PASSWORD_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_CAN_NOT_CHANGE_PASSWORD_EXCEPTION_MSG);
                }

                try
                {
                    // A failed logon throws Win32Exception, which is reported as a password
                    // mismatch rather than a logon error.
                    LogonUser(DomainOrWorkgroup, username, oldPassword, LogonType.Interactive, LogonProvider.Default);
                }
                catch (Win32Exception wex)
                {
                    LogHelper.WriteLog(wex);
                    throw new SecurityException(ExceptionCodes.WINDOWS_USER_PASSWORD_DID_NOT_MATCH_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_PASSWORD_DID_NOT_MATCH_EXCEPTION_MSG);
                }
                // The logon only checked the old password; its token is closed again.
                LogoffUser(username);
                
                using (DirectoryEntry usr = computer.Children.Find(username, "user"))
                {
                    try
                    {
                        // A password rejected by local policy surfaces as a SecurityException with
                        // the provider's message.
                        usr.Invoke("SetPassword", new object[] { newPassword });
                    }
                    catch (COMException cex)
                    {
                        LogHelper.WriteLog(cex);
                        throw new SecurityException(ExceptionCodes.WINDOWS_USER_PASSWORD_POLICY_EXCEPTION_CODE, cex.Message);
                    }
                }
             }
             catch (SecurityException sex)
             {
                 LogHelper.WriteLog(sex);
                 throw sex;
             }
             catch (Win32Exception wex)
             {
                 LogHelper.WriteLog(wex);
                 throw wex;
             }
             catch (Exception ex)
             {
                 LogHelper.WriteLog(ex);
                 throw new Win32Exception(ExceptionCodes.WINDOWS_USER_CHANGE_PASSWORD_EXCEPTION_CODE, ExceptionCodes.WINDOWS_USER_CHANGE_PASSWORD_EXCEPTION_MSG);
            }
        }

        #endregion

        #region User Impersonation

        /// <summary>
        /// Logs a user on and stores a duplicated primary token in hToken for LoadUserProfile and
        /// LogoffUser to use. Any earlier token in hToken is overwritten, so LogoffUser must run
        /// between logons.
        /// </summary>
        private void LogonUser(string domain, string username, string password, LogonType type, LogonProvider provider)
        {
            IntPtr tokenHandle;
            // The password is copied into unmanaged Unicode memory for the native call. That
            // memory is freed as soon as the call returns, before its result is checked.
            IntPtr passwordString = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(password);
            bool logonResult = LogonUser(username, domain, passwordString, (int)type, (int)provider, out tokenHandle);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(passwordString);

            if (!logonResult)
            {
                throw new Win32Exception(string.Format(ExceptionCodes.WINDOWS_USER_LOGIN_EXCEPTION_MSG, username));
            }

            SecurityAttributes sa = new SecurityAttributes();
            // The marshalled struct size must be recorded before the struct is passed to
            // DuplicateTokenEx.
            sa.dwLength = Marshal.SizeOf(sa);
            sa.lpSecurityDescriptor = IntPtr.Zero;
            sa.bInheritHandle = true;

            IntPtr dupTokenHandle;
            // Duplicates the logon token as a primary token with maximum allowed access and
            // impersonation level. The original handle is closed once the duplicate exists.
            logonResult = DuplicateTokenEx(tokenHandle,
                  (int)DuplicateTokenDesiredAccess.MaximumAllowed, ref sa,
                  (int)ImpersonationLevel.Impersonation,
                  (int)TokenType.Primary, out dupTokenHandle);

            if (!logonResult)
            {
                throw new Win32Exception(string.Format(ExceptionCodes.WINDOWS_USER_LOGIN_EXCEPTION_MSG, username));
            }

            CloseHandle(tokenHandle);
            hToken = dupTokenHandle;
        }
                
        /// <summary>
        /// Loads the profile of the user whose token is in hToken and stores the profile handle in
        /// hProfile. It throws if LogonUser has not run first.
        /// </summary>
        private void LoadUserProfile(string username)
        {
            if (hToken == IntPtr.Zero)
            {
                throw new Win32Exception(string.Format(ExceptionCodes.WINDOWS_USER_IS_NOT_LOGGED_IN_EXCEPTION_MSG, username));
            }

            ProfileInfo profile = new ProfileInfo();
            profile.dwSize = Marshal.SizeOf(profile);
            profile.lpUserName = username;
            profile.dwFlags = 1;	// PI_NOUI -  prevents displaying of messages

            bool loadResult = LoadUserProfile(hToken, ref profile);
            if (!loadResult)
            {
                throw new Win32Exception(string.Format(ExceptionCodes.WINDOWS_USER_PROFILE_LOAD_EXCEPTION_MSG, username));
            }
            hProfile = profile.hProfile;
        }

        /// <summary>
        /// Reverts any impersonation, then unloads the profile before closing the token, because
        /// UnloadUserProfile needs the token. Each handle field is reset to zero before its failure
        /// check, so a later call never releases the same handle twice.
        /// </summary>
        private void LogoffUser(string username)
        {
            // Passing IntPtr.Zero makes the thread revert to the process identity.
            WindowsIdentity.Impersonate(IntPtr.Zero);

            bool released;
            if (hToken != IntPtr.Zero && hProfile != IntPtr.Zero)
            {
                released = UnloadUserProfile(hToken, hProfile);
                hProfile = IntPtr.Zero;
                if (!released)
                {
                    throw new Win32Exception(string.Format(ExceptionCodes.WINDOWS_USER_LOGOUT_EXCEPTION_MSG, username));
                }
            }

            if (hToken != IntPtr.Zero)
            {
                released = CloseHandle(hToken);
                hToken = IntPtr.Zero;
                if (!released)
                {
                    throw new Win32Exception(string.Format(ExceptionCodes.WINDOWS_USER_LOGOUT_EXCEPTION_MSG, username));
                }
            }
        }

        #endregion
    }
}
