/*
 * Loads, saves, deletes and checks per-user settings by username, and pushes changed applications
 * or directories into them. Each method wraps one call on a new data-layer RemoteUserSettings
 * object that is disposed when the call ends. Any failure becomes a logged BusinessException with
 * a code from 302 to 307. RemoteDir.Edit calls the directory overload of Update after it edits a
 * directory.
 */
using System;
using Zalviria.Logging;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using DAL = Zalviria.RDP.Services.DAL;

namespace Zalviria.RDP.Services.BAL
{
    public class RemoteUserSettings : BALBase
    {
        private bool disposed = false;

        // Constructor
        public RemoteUserSettings()
        {
        }

        // Dispose implementation for RemoteUserSettings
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
        /// There is no validation catch clause here, so every failure, whatever its type, ends as
        /// code 302.
        /// </summary>
        public ERemoteUserSettings Load(string username)
        {
            ERemoteUserSettings eRemoteUserSettings = null;

            try
            {
                using (DAL.RemoteUserSettings remoteUserSettingsDAL = new DAL.RemoteUserSettings())
                {
                    eRemoteUserSettings = remoteUserSettingsDAL.Load(username);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.BAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.BAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }

            return eRemoteUserSettings;
        }

        /// <summary>
        /// Saves the whole settings object in one call. This method makes no Exists check of its
        /// own before saving.
        /// </summary>
        public void Save(ERemoteUserSettings remoteUserSettings)
        {
            try
            {
                using (DAL.RemoteUserSettings remoteUserSettingsDAL = new DAL.RemoteUserSettings())
                {
                    remoteUserSettingsDAL.Save(remoteUserSettings);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.BAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.BAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Deletes by username with no prior check, so the outcome for an unknown name is decided
        /// below this layer. A failure becomes code 304.
        /// </summary>
        public void Delete(string username)
        {
            try
            {
                using (DAL.RemoteUserSettings remoteUserSettingsDAL = new DAL.RemoteUserSettings())
                {
                    remoteUserSettingsDAL.Delete(username);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.BAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.BAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }
        }

        public bool Exists(string username)
        {
            // The variable needs no initial value because every catch clause below throws. The
            // return is therefore reached only after the assignment inside the using block.
            bool exists;

            try
            {
                using (DAL.RemoteUserSettings remoteUserSettingsDAL = new DAL.RemoteUserSettings())
                {
                    exists = remoteUserSettingsDAL.Exists(username);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.BAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.BAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }

            return exists;
        }

        /// <summary>
        /// The two Update overloads share this pattern but keep separate codes, 306 for
        /// applications and 307 for directories, so the code shows which kind of update failed.
        /// </summary>
        public void Update(ERemoteApp remoteApp)
        {
            try
            {
                using (DAL.RemoteUserSettings remoteUserSettingsDAL = new DAL.RemoteUserSettings())
                {
                    remoteUserSettingsDAL.Update(remoteApp);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// RemoteDir.Edit calls this after a directory edit. A failure here reaches that method as
        /// BusinessException 307, passes through its catch clauses and is logged again there.
        /// </summary>
        public void Update(ERemoteDir remoteDir)
        {
            try
            {
                using (DAL.RemoteUserSettings remoteUserSettingsDAL = new DAL.RemoteUserSettings())
                {
                    remoteUserSettingsDAL.Update(remoteDir);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_MSG);
            }
        }
    }
}
