/*
 * Lists all user activities, fetches the activities recorded under a name, and adds or edits an
 * activity. Each call goes through a new data-layer ActivityManager that is disposed at the end of
 * the call. There are no existence checks and no validation or security catch clauses, so every
 * failure of any type is logged and replaced by a BusinessException coded 502 to 505.
 */
using System;
using System.Collections.Generic;
using Zalviria.Logging;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using DAL = Zalviria.RDP.Services.DAL;

namespace Zalviria.RDP.Services.BAL
{
    public class ActivityManager : BALBase // IDisposable is implemented in BALBase
    {
        private bool disposed = false;

        // Constructor
        public ActivityManager()
        {
        }

        // Dispose implementation for ActivityManager
        protected override void Dispose(bool disposing)
        {
            // Each derived class keeps its own flag, so this guard and the base one are
            // independent. Calling Dispose twice runs each body only once.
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
        /// Takes no filter and returns the data layer's full result. A failure becomes code 502.
        /// </summary>
        public IList<ERemoteActivity> List()
        {
            IList<ERemoteActivity> eRemoteActivities = null;

            try
            {
                using (DAL.ActivityManager activityManager = new DAL.ActivityManager())
                {
                    eRemoteActivities = activityManager.List();
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_LIST_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.BAL_LIST_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }

            return eRemoteActivities;
        }

        /// <summary>
        /// Returns a list rather than a single entity, passed through from the data layer as it is.
        /// A failure becomes code 503.
        /// </summary>
        public IList<ERemoteActivity> Get(string name)
        {
            IList<ERemoteActivity> eRemoteActivities = null;

            try
            {
                using (DAL.ActivityManager activityManager = new DAL.ActivityManager())
                {
                    eRemoteActivities = activityManager.Get(name);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_GET_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.BAL_GET_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_GET_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.BAL_GET_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }

            return eRemoteActivities;
        }

        /// <summary>
        /// Unlike RemoteUser.Add and RemoteDir.Add, this method makes no duplicate check before the
        /// data layer is called.
        /// </summary>
        public void Add(ERemoteActivity remoteActivity)
        {
            try
            {
                using (DAL.ActivityManager activityManager = new DAL.ActivityManager())
                {
                    activityManager.Add(remoteActivity);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_INS_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.BAL_INS_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_INS_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.BAL_INS_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Edits with no prior existence check. A ValidationException raised below would still come
        /// out as code 505, because only the DatabaseException and general clauses exist here.
        /// </summary>
        public void Edit(ERemoteActivity remoteActivity)
        {
            try
            {
                using (DAL.ActivityManager activityManager = new DAL.ActivityManager())
                {
                    activityManager.Edit(remoteActivity);
                }
            }
            catch (DatabaseException dbex)
            {
                LogHelper.WriteLog(dbex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_UPD_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.BAL_UPD_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }
        }
    }

}
