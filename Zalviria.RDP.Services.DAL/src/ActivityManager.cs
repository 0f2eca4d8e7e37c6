/*
 * Keeps per-user login and logout records as an XML-serialized list in a file, whose name is
 * Cache.Instance.UserActivityFile formatted with the username. The private Read and Write methods
 * set the inherited FileName and then call the DALBase Read or Write. Each public method therefore
 * reads a user's whole list, changes it in memory, and writes it all back. FileName is shared
 * instance state that every call overwrites. List treats each subdirectory name under
 * Cache.Instance.UserInfoDirectory as a username, Add appends a record, and Edit closes the last
 * open record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;
using Zalviria.RDP.Services.Common.Caching;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Logging;

namespace Zalviria.RDP.Services.DAL
{
    /// <summary>
    /// ActivityManager
    /// </summary>
    public class ActivityManager : DALBase, IDisposable
    {
        /// <summary>
        /// Makes the body of Dispose run only once per instance.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Initializes a new instance of ActivityManager.
        /// </summary>
        public ActivityManager()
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

            // The base class is disposed on every call, outside the once-only guard.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Read activities from file of specific user.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns>List of remote activities.</returns>
        private List<ERemoteActivity> Read(string username)
        {
            List<ERemoteActivity> activities = null;

            try
            {
                // The username is substituted into the UserActivityFile format string, and the
                // result is set on the inherited FileName before base.Read is called.
                this.FileName = string.Format(Cache.Instance.UserActivityFile, username);
                var xml = base.Read();
                activities = WinUtility.DeserializeList<ERemoteActivity>(xml);
            }
            catch (BaseException ex)
            {
                // A BaseException passes through unchanged, and any other failure is logged and
                // becomes DeserializationException 1301.
                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DeserializationException(ExceptionCodes.DAL_DESERIALIZE_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.DAL_DESERIALIZE_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }

            return activities;
        }

        /// <summary>
        /// Write the specific user activities to file.
        /// </summary>
        /// <param name="activities">List of activities to write to file.</param>
        /// <param name="username">The username.</param>
        private void Write(IList<ERemoteActivity> activities, string username)
        {
            try
            {
                this.FileName = string.Format(Cache.Instance.UserActivityFile, username);
                // ToList copies the incoming IList into the List that SerializeList takes.
                var xml = WinUtility.SerializeList<ERemoteActivity>(activities.ToList());
                base.Write(xml);
            }
            catch (BaseException ex)
            {
                // A BaseException raised by base.Write reaches the caller unwrapped.
                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new SerializationException(ExceptionCodes.DAL_SERIALIZE_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.DAL_SERIALIZE_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// List all remote activities.
        /// </summary>
        /// <returns>List of remote activities.</returns>
        public IList<ERemoteActivity> List()
        {
            List<ERemoteActivity> activities = null;

            try
            {
                activities = new List<ERemoteActivity>();

                // Each subdirectory name is used as a username. A failure reading any one of them
                // aborts the whole listing with DatabaseException 1302, and no partial list is
                // returned.
                DirectoryInfo usersDir = new DirectoryInfo(Cache.Instance.UserInfoDirectory);
                var dirs = usersDir.Exists ? usersDir.GetDirectories() : new DirectoryInfo[0];
                foreach (var dir in dirs)
                {
                    // Records are concatenated in directory order, with no sorting across users.
                    activities.AddRange(this.Read(dir.Name));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_LIST_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.DAL_LIST_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }
            return activities;
        }

        /// <summary>
        /// Fetch the remote activities of the specified user.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns>List of remote activities.</returns>
        public IList<ERemoteActivity> Get(string username)
        {
            IList<ERemoteActivity> activities = null;

            try
            {
                // Any failure from Read, including the wrapped exceptions, is logged again and
                // replaced by DatabaseException 1303.
                activities = this.Read(username);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_GET_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.DAL_GET_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }

            return activities;
        }

        /// <summary>
        /// Adds remote activity
        /// </summary>
        /// <param name="remoteActivity">The remote activity.</param>
        public void Add(ERemoteActivity remoteActivity)
        {
            try
            {
                // The whole file is rewritten with the new record appended last, and Edit depends
                // on that order.
                var activities = this.Read(remoteActivity.Username);
                activities.Add(remoteActivity);                                         // Add the new record active
                this.Write(activities, remoteActivity.Username);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_INS_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.DAL_INS_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Edits remote activity
        /// </summary>
        /// <param name="remoteActivity">The remote activity.</param>
        public void Edit(ERemoteActivity remoteActivity)
        {
            try
            {
                var activities = this.Read(remoteActivity.Username);
                // Only the final record is examined. An earlier record that is still open is never
                // closed, so for records [open A, closed B] nothing changes.
                var last = activities.LastOrDefault();                                  // Get the pre-added record
                // DateTime.MinValue in LogoutTime marks a session that has no logout yet.
                if (last != null && last.LogoutTime.Equals(DateTime.MinValue))
                {
                    // Removing and re-adding the same object that was already last leaves the
                    // order unchanged, so the net effect is only the new LogoutTime.
                    activities.Remove(last);                                            // Remove pre-added record
                    last.LogoutTime = remoteActivity.LogoutTime;                        // Update with LogOut time
                    activities.Add(last);                                               // Add the new record active
                }
                // The list is written back even when no open record was found, which rewrites the
                // file unchanged.
                this.Write(activities, remoteActivity.Username);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_UPD_REMOTE_ACTIVITY_EXCEPTION_CODE, ExceptionCodes.DAL_UPD_REMOTE_ACTIVITY_EXCEPTION_MSG);
            }
        }
    }
}
