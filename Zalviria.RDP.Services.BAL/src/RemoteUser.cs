/*
 * Manages remote users: it lists them by groups with a text filter or by status, fetches or checks
 * one user by group and name, and adds, edits and changes passwords. It also lists or ensures
 * Windows groups. Each method opens its own data-layer RemoteUser in a using block, so no
 * data-layer state is shared between calls. Add and Edit first call this class's Exists, so each
 * of them goes to the data layer twice. Failures are logged and rethrown as BusinessException
 * codes in the range 350 to 358. The exception is validation and security exceptions, which Add,
 * Edit and ChangePassword log and pass on unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalviria.Logging;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using DAL = Zalviria.RDP.Services.DAL;

namespace Zalviria.RDP.Services.BAL
{
    public class RemoteUser : BALBase
    {
        private bool disposed = false;

        // Constructor
        public RemoteUser()
        {
        }

        // Dispose implementation for RemoteUser
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                }
                disposed = true;
            }

            // Call dispose of base class
            base.Dispose(disposing);
        }

        /// <summary>
        /// The status filtering happens here in memory, not in the data layer. The list for the
        /// groups is fetched with an empty filter, and only the entries whose Status equals status
        /// are kept. For example, three users returned with Status true, false and true give two
        /// users for status true.
        /// </summary>
        public IList<ERemoteUser> List(IList<string> groups, bool status)
        {
            IList<ERemoteUser> eRemoteUsers;

            eRemoteUsers = List(groups, string.Empty);
            // This line runs outside any try block. If the list call returns null, Where throws
            // ArgumentNullException straight to the caller instead of a BusinessException.
            eRemoteUsers = eRemoteUsers.Where(t => t.Status == status).ToList();

            return eRemoteUsers;
        }

        public IList<ERemoteUser> List(IList<string> groups, string filter)
        {
            IList<ERemoteUser> eRemoteUsers = null;

            try
            {
                using (DAL.RemoteUser remoteUserDAL = new DAL.RemoteUser())
                {
                    eRemoteUsers = remoteUserDAL.List(groups, filter);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_REMOTE_USER_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_REMOTE_USER_EXCEPTION_MSG);
            }

            return eRemoteUsers;
        }

        /// <summary>
        /// Looks up one user by group and username and passes the data layer's result through as it
        /// is. A failure becomes code 351.
        /// </summary>
        public ERemoteUser Get(string group, string username)
        {
            ERemoteUser eRemoteUser = null;

            try
            {
                using (DAL.RemoteUser remoteUserDAL = new DAL.RemoteUser())
                {
                    eRemoteUser = remoteUserDAL.Get(group, username);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_GET_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.BAL_GET_REMOTE_USER_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_GET_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.BAL_GET_REMOTE_USER_EXCEPTION_MSG);
            }

            return eRemoteUser;
        }

        public bool Exists(string group, string username)
        {
            bool exists = false;

            try
            {
                using (DAL.RemoteUser remoteUserDAL = new DAL.RemoteUser())
                {
                    exists = remoteUserDAL.Exists(group, username);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_EXISTS_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.BAL_EXISTS_REMOTE_USER_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_EXISTS_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.BAL_EXISTS_REMOTE_USER_EXCEPTION_MSG);
            }

            return exists;
        }

        /// <summary>
        /// Checks for a duplicate before inserting. The ValidationException thrown here is caught
        /// by the first catch clause below, logged and rethrown unchanged, so callers see it rather
        /// than code 353.
        /// </summary>
        public void Add(ERemoteUser remoteUser)
        {
            try
            {
                // Exists runs inside this try block. If it fails, its BusinessException 352 also
                // passes through these catch clauses and is logged a second time.
                if (Exists(remoteUser.Group, remoteUser.Name))
                {
                    throw new ValidationException(ValidationCodes.REMOTE_USER_ALREADY_EXISTS_VALIDATION_MSG);
                }

                using (DAL.RemoteUser remoteUserDAL = new DAL.RemoteUser())
                {
                    remoteUserDAL.Add(remoteUser);
                }
            }
            catch (ValidationException vEx)
            {
                LogHelper.WriteLog(vEx);
                throw vEx;
            }
            catch (SecurityException sEx)
            {
                LogHelper.WriteLog(sEx);
                throw sEx;
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_INS_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.BAL_INS_REMOTE_USER_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_INS_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.BAL_INS_REMOTE_USER_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Mirrors Add with the opposite check: the user must already exist under the same group
        /// and name before the data layer is asked to edit it. A missing user gives a
        /// ValidationException, not code 354.
        /// </summary>
        public void Edit(ERemoteUser remoteUser)
        {
            try
            {
                if (!Exists(remoteUser.Group, remoteUser.Name))
                {
                    throw new ValidationException(ValidationCodes.REMOTE_USER_DOES_NOT_EXIST_VALIDATION_MSG);
                }

                using (DAL.RemoteUser remoteUserDAL = new DAL.RemoteUser())
                {
                    remoteUserDAL.Edit(remoteUser);
                }
            }
            catch (ValidationException vEx)
            {
                LogHelper.WriteLog(vEx);
                throw vEx;
            }
            catch (SecurityException sEx)
            {
                LogHelper.WriteLog(sEx);
                throw sEx;
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_USER_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_USER_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_USER_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Unlike Add and Edit, this method makes no existence check, and it identifies the user by
        /// name alone, without a group. Any ValidationException or SecurityException raised below
        /// is logged and passed on unchanged.
        /// </summary>
        public void ChangePassword(string username, string oldPassword, string newPassword)
        {
            try
            {
                using (DAL.RemoteUser remoteUserDAL = new DAL.RemoteUser())
                {
                    remoteUserDAL.ChangePassword(username, oldPassword, newPassword);
                }
            }
            catch (ValidationException vEx)
            {
                LogHelper.WriteLog(vEx);
                throw vEx;
            }
            catch (SecurityException sEx)
            {
                LogHelper.WriteLog(sEx);
                throw sEx;
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_CHANGE_REMOTE_USER_PASSWORD_EXCEPTION_CODE, ExceptionCodes.BAL_CHANGE_REMOTE_USER_PASSWORD_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_CHANGE_REMOTE_USER_PASSWORD_EXCEPTION_CODE, ExceptionCodes.BAL_CHANGE_REMOTE_USER_PASSWORD_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Returns the group names the data layer reports. A failure becomes code 357.
        /// </summary>
        public IList<string> ListGroup()
        {
            IList<string> groups = null;

            try
            {
                using (DAL.RemoteUser remoteUserDAL = new DAL.RemoteUser())
                {
                    groups = remoteUserDAL.ListGroup();
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_WINDOWS_GROUP_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_WINDOWS_GROUP_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_WINDOWS_GROUP_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_WINDOWS_GROUP_EXCEPTION_MSG);
            }

            return groups;
        }

        /// <summary>
        /// Passes the requested groups to the data layer and returns the list it gives back. A
        /// failure becomes code 358.
        /// </summary>
        public IList<string> EnsureGroup(IList<string> groups)
        {
            IList<string> existingGroups = null;

            try
            {
                using (DAL.RemoteUser remoteUserDAL = new DAL.RemoteUser())
                {
                    existingGroups = remoteUserDAL.EnsureGroup(groups);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_ENSURE_WINDOWS_GROUP_EXCEPTION_CODE, ExceptionCodes.BAL_ENSURE_WINDOWS_GROUP_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_ENSURE_WINDOWS_GROUP_EXCEPTION_CODE, ExceptionCodes.BAL_ENSURE_WINDOWS_GROUP_EXCEPTION_MSG);
            }

            return existingGroups;
        }
    }
}
