/*
 * Exposes the business operations on published remote applications by opening a short-lived
 * DAL.RemoteApp for each call and handing back its result. Every public operation logs a failure
 * through LogHelper and rethrows it as a BusinessException with a code specific to that operation:
 * 402 list, 403 get, 404 exists, 405 add, 406 edit, 407 delete. Add and Edit call Exists first, so
 * duplicate or missing names are rejected before the DAL write, and their ValidationException is
 * logged and passed through unwrapped. Edit then refreshes stored user settings through
 * RemoteUserSettings. The status listing reuses the text-filter listing and narrows it in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalviria.Logging;
using Zalviria.Win.Core.Exceptions;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.Common.Exceptions;

namespace Zalviria.RDP.Services.BAL
{
    /// <summary>
    /// Business layer for the remote applications.
    /// </summary>
    public class RemoteApp : BALBase, IDisposable
    {
        /// <summary>
        /// Set once the first Dispose pass completes, so the guarded block runs only once, while
        /// base.Dispose is still reached on every call.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Constructor for the <see cref="RemoteApp"/> business layer.
        /// </summary>
        public RemoteApp()
		{
		}

        /// <summary>
        /// Implementation of IDispose concept of .NET for object destruction.
        /// </summary>
        /// <param name="disposing">Flag to specify whether this handler calling from IDisposable interface or by runtime.</param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                }

                //Complete the dispose process.
                disposed = true;
            }

            //Call the base disposable method.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method to get the remote applications based on the status.
        /// </summary>
        /// <returns>List of remote application object.</returns>
        public IList<ERemoteApp> List(bool status)
        {
            IList<ERemoteApp> applications;

            // Reuses the text-filter listing with an empty filter, so any failure surfaces as
            // BusinessException 402 from that method rather than a code of its own.
            applications = this.List(string.Empty);
            // Narrows in memory by exact Status match; for example, if the fetched list holds apps
            // with Status true, true and false, List(false) returns one app and List(true) returns
            // two.
            applications = applications.Where(t => t.Status == status).ToList();

            return applications;
        }

        /// <summary>
        /// Method to get the remote applications based on the search filter.
        /// </summary>
        /// <param name="filter">Text to filter.</param>
        /// <returns>List of remote application object.</returns>
        public IList<ERemoteApp> List(string filter)
        {
            IList<ERemoteApp> applications = null;

            try
            {
                // A fresh data-access object is created per call and disposed by the using block
                // before returning, so no DAL instance is kept on this class between calls.
                using (DAL.RemoteApp remoteAppDAL = new DAL.RemoteApp())
                {
                    applications = remoteAppDAL.List(filter);
                }
            }
            catch (DatabaseException dbex)
            {
                // Database and other failures are both logged with their original detail and
                // replaced by the same code 402, so callers get one error type and the cause is
                // kept only in the log.
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_REMOTE_APP_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_REMOTE_APP_EXCEPTION_MSG);
            }

            return applications;
        }

        /// <summary>
        /// Method to get the specified application details.
        /// </summary>
        /// <param name="name">Name of the remote application.</param>
        /// <returns>Remote application object.</returns>
        public ERemoteApp Get(string name)
        {
            ERemoteApp remoteApp = null;

            try
            {
                using (DAL.RemoteApp remoteAppDAL = new DAL.RemoteApp())
                {
                    // The result is whatever the DAL returns for this name; the local starts as
                    // null and is only replaced by this call.
                    remoteApp = remoteAppDAL.Get(name);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_GET_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_GET_REMOTE_APP_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_GET_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_GET_REMOTE_APP_EXCEPTION_MSG);
            }

            return remoteApp;
        }

        /// <summary>
        /// Method to check whether the remote application is already exists or not.
        /// </summary>
        /// <param name="name">Name of the remote application.</param>
        public bool Exists(string name)
        {
            bool exists = false;

            try
            {
                using (DAL.RemoteApp remoteAppDAL = new DAL.RemoteApp())
                {
                    // Used directly by callers and internally by Add and Edit as their name check.
                    exists = remoteAppDAL.Exists(name);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_EXISTS_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_EXISTS_REMOTE_APP_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_EXISTS_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_EXISTS_REMOTE_APP_EXCEPTION_MSG);
            }

            return exists;
        }

        /// <summary>
        /// Method to add the remote application.
        /// </summary>
        /// <param name="remoteApp">Remote application object.</param>
        public void Add(ERemoteApp remoteApp)
        {
            try
            {
                // The duplicate check runs before the DAL insert is opened. If Exists itself
                // fails, its BusinessException 404 is caught by the general catch below and
                // reported as 405.
                if (this.Exists(remoteApp.Name))
                {
                    throw new ValidationException(ValidationCodes.REMOTE_APP_ALREADY_EXISTS_VALIDATION_MSG);
                }

                using (DAL.RemoteApp remoteAppDAL = new DAL.RemoteApp())
                {
                    remoteAppDAL.Add(remoteApp);
                }
            }
            catch (ValidationException vEx)
            {
                // Validation failures are logged and rethrown without wrapping, so callers can
                // tell a rejected name from a storage error.
                LogHelper.WriteLog(vEx);
                throw vEx;
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_INS_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_INS_REMOTE_APP_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_INS_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_INS_REMOTE_APP_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Method to edit the remote application.
        /// </summary>
        /// <param name="remoteApp">Remote application object.</param>
        public void Edit(ERemoteApp remoteApp)
        {
            try
            {
                // Edit requires the name to be present already; a missing name raises
                // ValidationException, which is logged and rethrown unwrapped like in Add.
                if (!this.Exists(remoteApp.Name))
                {
                    throw new ValidationException(ValidationCodes.REMOTE_APP_DOES_NOT_EXIST_VALIDATION_MSG);
                }

                using (DAL.RemoteApp remoteAppDAL = new DAL.RemoteApp())
                {
                    remoteAppDAL.Edit(remoteApp);
                }

                // User settings are refreshed only after the DAL edit call has returned, so a
                // failure here is reported as 406 even though the application edit call already
                // completed.
                using (RemoteUserSettings userSettings = new RemoteUserSettings())
                {
                    userSettings.Update(remoteApp);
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
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_APP_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_APP_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Method to delete the specified application.
        /// </summary>
        /// <param name="name">Name of the remote application.</param>
        public void Delete(string name)
        {
            try
            {
                using (DAL.RemoteApp remoteAppDAL = new DAL.RemoteApp())
                {
                    // Unlike Add and Edit, no existence check precedes the delete; the outcome for
                    // an unknown name is left to the DAL call.
                    remoteAppDAL.Delete(name);
                }
            }
            catch (DatabaseException dbex)
            {
                // Any failure from the delete, database or otherwise, is logged and reported under
                // code 407.
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_DEL_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_DEL_REMOTE_APP_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_DEL_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.BAL_DEL_REMOTE_APP_EXCEPTION_MSG);
            }
        }
    }
}
