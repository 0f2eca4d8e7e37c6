/*
 * Manages named remote directories: it lists them by text filter or by status, and it fetches,
 * checks, adds, edits and deletes them by name. Each method opens its own data-layer RemoteDir and
 * disposes it. Failures are logged and turned into BusinessException codes from 452 to 457. Add
 * and Edit check existence through Exists first, and Edit then calls RemoteUserSettings.Update
 * with the changed directory.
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
    public class RemoteDir : BALBase
    {
        private bool disposed = false;

        // Constructor
        public RemoteDir()
        {
        }

        // Dispose implementation for RemoteDir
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
        /// Filters by status in memory after fetching with an empty filter, in the same way as
        /// RemoteUser.List. For example, directories with Status false, true and false, asked for
        /// with status false, give the first and third.
        /// </summary>
        public IList<ERemoteDir> List(bool status)
        {
            IList<ERemoteDir> eRemoteDirs;

            eRemoteDirs = List(string.Empty);
            // This line is outside the try block, so a null list from the fetch makes Where throw
            // an ArgumentNullException that is not wrapped.
            eRemoteDirs = eRemoteDirs.Where(t => t.Status == status).ToList();

            return eRemoteDirs;
        }

        public IList<ERemoteDir> List(string filter)
        {
            IList<ERemoteDir> eRemoteDirs = null;

            try
            {
                using (DAL.RemoteDir remoteDirDAL = new DAL.RemoteDir())
                {
                    eRemoteDirs = remoteDirDAL.List(filter);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_REMOTE_DIR_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_REMOTE_DIR_EXCEPTION_MSG);
            }

            return eRemoteDirs;
        }

        /// <summary>
        /// Passes the name straight through to the data layer. A failure becomes code 453.
        /// </summary>
        public ERemoteDir Get(string name)
        {
            ERemoteDir eRemoteDir = null;

            try
            {
                using (DAL.RemoteDir remoteDirDAL = new DAL.RemoteDir())
                {
                    eRemoteDir = remoteDirDAL.Get(name);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_GET_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_GET_REMOTE_DIR_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_GET_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_GET_REMOTE_DIR_EXCEPTION_MSG);
            }

            return eRemoteDir;
        }

        /// <summary>
        /// Add and Edit use this method as their guard. Its own failures carry code 454.
        /// </summary>
        public bool Exists(string name)
        {
            bool exists = false;

            try
            {
                using (DAL.RemoteDir remoteDirDAL = new DAL.RemoteDir())
                {
                    exists = remoteDirDAL.Exists(name);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_EXISTS_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_EXISTS_REMOTE_DIR_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_EXISTS_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_EXISTS_REMOTE_DIR_EXCEPTION_MSG);
            }

            return exists;
        }

        /// <summary>
        /// The ValidationException for a duplicate name is caught by the first clause below and
        /// rethrown unchanged. Unlike RemoteUser.Add, there is no SecurityException clause here.
        /// </summary>
        public void Add(ERemoteDir remoteDir)
        {
            try
            {
                if (Exists(remoteDir.Name))
                {
                    throw new ValidationException(ValidationCodes.REMOTE_DIR_ALREADY_EXISTS_VALIDATION_MSG);
                }

                using (DAL.RemoteDir remoteDirDAL = new DAL.RemoteDir())
                {
                    remoteDirDAL.Add(remoteDir);
                }
            }
            catch (ValidationException vEx)
            {
                LogHelper.WriteLog(vEx);
                throw vEx;
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_INS_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_INS_REMOTE_DIR_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_INS_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_INS_REMOTE_DIR_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Runs three steps in order: the existence check, the directory edit, then the update of
        /// user settings. Each step uses its own data-layer object. If the settings update fails,
        /// the directory edit has already been sent and is not undone here.
        /// </summary>
        public void Edit(ERemoteDir remoteDir)
        {
            try
            {
                if (!Exists(remoteDir.Name))
                {
                    throw new ValidationException(ValidationCodes.REMOTE_DIR_DOES_NOT_EXIST_VALIDATION_MSG);
                }

                using (DAL.RemoteDir remoteDirDAL = new DAL.RemoteDir())
                {
                    remoteDirDAL.Edit(remoteDir);
                }

                // A failure here arrives as RemoteUserSettings' BusinessException 307 and passes
                // through this method's catch clauses, so it is logged in both classes.
                using (RemoteUserSettings remoteUserSettings = new RemoteUserSettings())
                {
                    remoteUserSettings.Update(remoteDir);
                }
            }
            catch (ValidationException vEx)
            {
                LogHelper.WriteLog(vEx);
                throw vEx;
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_DIR_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_DIR_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Unlike Edit, this deletes by name with no Exists check and no call to
        /// RemoteUserSettings. A failure becomes code 457.
        /// </summary>
        public void Delete(string name)
        {
            try
            {
                using (DAL.RemoteDir remoteDirDAL = new DAL.RemoteDir())
                {
                    remoteDirDAL.Delete(name);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_DEL_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_DEL_REMOTE_DIR_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_DEL_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.BAL_DEL_REMOTE_DIR_EXCEPTION_MSG);
            }
        }
    }
}
