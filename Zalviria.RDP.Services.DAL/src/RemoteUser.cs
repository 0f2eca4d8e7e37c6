/*
 * Wraps local Windows account and group management for the service. Each public method opens a new
 * WindowsUserMgmt in a using block, makes its calls, and disposes it before returning, so no
 * account state is kept between calls. The read methods turn the per-user property dictionary into
 * ERemoteUser objects and fill in defaults for missing keys. Failures are logged and rethrown as
 * DatabaseException with a code for each operation. The exception is Add, Edit and ChangePassword,
 * which log a SecurityException and rethrow it as is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalviria.Win.Core;
using Zalviria.Win.Core.Exceptions;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Security;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Logging;

namespace Zalviria.RDP.Services.DAL
{
    /// <summary>
    /// Provides convenient methods for manage user data from server.
    /// </summary>
    public class RemoteUser : DALBase, IDisposable
    {
        /// <summary>
        /// Makes the body of Dispose run only once per instance.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Initializes a new instance of RemoteUser.
        /// </summary>
        public RemoteUser()
        {

        }

        /// <summary>
        /// Releases unmanaged and optionally managed resources.
        /// </summary>
        /// <param name="disposing">If disposing equals true, managed and unmanaged resources can be disposed. If false, only unmanaged resources can be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                }

                // Call Dispose in the base class and dispose unmanaged resources here.
                disposed = true;
            }

            // This call is outside the disposed check, so every Dispose call reaches the base
            // class, not just the first.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lists the remote user from server.
        /// </summary>
        /// <param name="groups">The local group names.</param>
        /// <param name="filter">The filter.</param>
        /// <returns>List of remote users.</returns>
        public IList<ERemoteUser> List(IList<string> groups, string filter)
        {
            IList<ERemoteUser> remoteUsers = null;

            try
            {
                IList<ERemoteUser> users = null;
                // A single WindowsUserMgmt instance serves both the user listing and every
                // per-user property lookup, and it is disposed before filtering starts.
                using (var userMgmt = new WindowsUserMgmt())
                {
                    // ListUsers yields key/value pairs, and each pair's Value is passed as the
                    // first argument and its Key as the second to ListUserProperties.
                    var members = userMgmt.ListUsers(groups);
                    users = new List<ERemoteUser>();
                    foreach (var member in members)
                    {
                        var properties = userMgmt.ListUserProperties(member.Value, member.Key);
                        var user = new ERemoteUser();
                        // Missing keys become empty strings, so the filter below can call ToLower
                        // on Name, Display, Desc and Group without meeting null from this mapping.
                        user.Name = properties.ContainsKey("Name") ? properties["Name"] : string.Empty;
                        user.Display = properties.ContainsKey("FullName") ? properties["FullName"] : string.Empty;
                        user.Desc = properties.ContainsKey("Description") ? properties["Description"] : string.Empty;
                        user.Group = properties.ContainsKey("GroupName") ? properties["GroupName"] : string.Empty;
                        // A missing Enabled key counts as enabled; a value bool.Parse cannot read
                        // throws and surfaces as DatabaseException 1152.
                        user.Status = properties.ContainsKey("Enabled") ? bool.Parse(properties["Enabled"]) : true;
                        users.Add(user);
                    }
                }

                // A null or empty filter returns every user.
                if (!string.IsNullOrEmpty(filter))
                    filter = filter.ToLower();
                // Matching is a lower-cased substring test over five fields, with Status compared
                // as the text "true" or "false"; for example, filter "fal" returns every disabled
                // user, and "a" matches any user whose name, display, description or group
                // contains an "a".
                var result = !string.IsNullOrEmpty(filter) ?
                    users.Where(t => t.Name.ToLower().Contains(filter) || t.Display.ToLower().Contains(filter) || t.Desc.ToLower().Contains(filter) ||
                        t.Group.ToLower().Contains(filter) || t.Status.ToString().ToLower().Contains(filter)).ToList() : users;

                // Only a non-empty result is sorted by Name; an empty list is returned unchanged
                // rather than as null.
                if (result.Count > 0)
                {
                    remoteUsers = result.OrderBy(t => t.Name).ToList();
                }
                else
                {
                    remoteUsers = result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                // The original exception reaches only the log; callers get code 1152 and a fixed
                // message.
                throw new DatabaseException(ExceptionCodes.DAL_LIST_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.DAL_LIST_REMOTE_USER_EXCEPTION_MSG);
            }

            return remoteUsers;
        }

        /// <summary>
        /// Gets the remote user.
        /// </summary>
        /// <param name="group">The local group name.</param>
        /// <param name="username">The username.</param>
        /// <returns>Instance of remote user</returns>
        public ERemoteUser Get(string group, string username)
        {
            ERemoteUser remoteUser = null;

            try
            {
                using (var userMgmt = new WindowsUserMgmt())
                {
                    // Get passes group first and username second, as given by its own parameters.
                    var properties = userMgmt.ListUserProperties(group, username);
                    remoteUser = new ERemoteUser();
                    remoteUser.Name = properties.ContainsKey("Name") ? properties["Name"] : string.Empty;
                    remoteUser.Display = properties.ContainsKey("FullName") ? properties["FullName"] : string.Empty;
                    remoteUser.Desc = properties.ContainsKey("Description") ? properties["Description"] : string.Empty;
                    remoteUser.Group = properties.ContainsKey("GroupName") ? properties["GroupName"] : string.Empty;
                    remoteUser.Status = properties.ContainsKey("Enabled") ? bool.Parse(properties["Enabled"]) : true;
                    // CanNotChangePassword and ProfileExists are read only here, not in List, and
                    // both default to false when the key is absent.
                    remoteUser.CanNotChangePassword = properties.ContainsKey("CanNotChangePassword") ? bool.Parse(properties["CanNotChangePassword"]) : false;
                    remoteUser.IsProfileExists = properties.ContainsKey("ProfileExists") ? bool.Parse(properties["ProfileExists"]) : false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_GET_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.DAL_GET_REMOTE_USER_EXCEPTION_MSG);
            }

            // The return value is never null: either the user was built or an exception was
            // thrown.
            return remoteUser;
        }

        /// <summary>
        /// Determines whether the specified username exists.
        /// </summary>
        /// <param name="group">The local group name.</param>
        /// <param name="username">The username.</param>
        /// <returns>
        /// <c>true</c> if exits the specified username; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists(string group, string username)
        {
            bool exists = false;
            try
            {
                using (WindowsUserMgmt userMgmt = new WindowsUserMgmt())
                {
                    // The existence check is delegated entirely to ExistsUser; this method only
                    // adds logging and error-code wrapping.
                    exists = userMgmt.ExistsUser(group, username);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_EXISTS_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.DAL_EXISTS_REMOTE_USER_EXCEPTION_MSG);
            }

            return exists;
        }

        /// <summary>
        /// Adds remote user to server.
        /// </summary>
        /// <param name="user">The user.</param>
        public void Add(ERemoteUser user)
        {
            try
            {
                using (var userMgmt = new WindowsUserMgmt())
                {
                    // All fields go to AddUser as they stand, with no validation or trimming in
                    // this layer.
                    userMgmt.AddUser(user.Name, user.Password, user.Desc, user.Display, user.Group, user.Status, user.CanNotChangePassword);
                }
            }
            catch (SecurityException ex)
            {
                LogHelper.WriteLog(ex);
                // Rethrowing the same SecurityException lets callers tell security failures apart
                // from the generic DatabaseException 1155.
                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_INS_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.DAL_INS_REMOTE_USER_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Edits remote user to server.
        /// </summary>
        /// <param name="user">The user.</param>
        public void Edit(ERemoteUser user)
        {
            try
            {
                using (var userMgmt = new WindowsUserMgmt())
                {
                    // The last argument is the negation of IsProfileExists, so a user read with
                    // ProfileExists true is passed with false.
                    userMgmt.EditUser(user.Name, user.Password, user.Desc, user.Display, user.Group, user.Status,
                        user.CanNotChangePassword, !user.IsProfileExists);
                }
            }
            catch (SecurityException ex)
            {
                LogHelper.WriteLog(ex);
                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_UPD_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.DAL_UPD_REMOTE_USER_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Changes the remote user password.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        public void ChangePassword(string username, string oldPassword, string newPassword)
        {
            try
            {
                using (var userMgmt = new WindowsUserMgmt())
                {
                    // The old and new passwords are passed straight to ChangePassword for the
                    // named account.
                    userMgmt.ChangePassword(username, oldPassword, newPassword);
                }
            }
            catch (SecurityException ex)
            {
                LogHelper.WriteLog(ex);
                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_CHANGE_REMOTE_USER_PASSWORD_EXCEPTION_CODE, ExceptionCodes.DAL_CHANGE_REMOTE_USER_PASSWORD_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Lists the windows group.
        /// </summary>
        /// <returns>List of window groups.</returns>
        public IList<string> ListGroup()
        {
            IList<string> groups = null;
            try
            {
                using (var userMgmt = new WindowsUserMgmt())
                {
                    // Returns the list exactly as ListGroups gives it, with no sorting or
                    // filtering here.
                    groups = userMgmt.ListGroups();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_LIST_WINDOWS_GROUP_EXCEPTION_CODE, ExceptionCodes.DAL_LIST_WINDOWS_GROUP_EXCEPTION_MSG);
            }

            return groups;
        }

        /// <summary>
        /// Ensure the groups existence.
        /// Groups that do not exist are left out of the result.
        /// </summary>
        /// <param name="groups">List of group to ensure the existance.</param>
        /// <returns>The groups that exist.</returns>
        public IList<string> EnsureGroup(IList<string> groups)
        {
            IList<string> result = null;
            try
            {
                using (var userMgmt = new WindowsUserMgmt())
                {
                    // The result is whatever EnsureGroups returns for the given names; any failure
                    // is reported as code 1160.
                    result = userMgmt.EnsureGroups(groups);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_ENSURE_WINDOWS_GROUP_EXCEPTION_CODE, ExceptionCodes.DAL_ENSURE_WINDOWS_GROUP_EXCEPTION_MSG);
            }

            return result;
        }
    }
}
