/*
 * Exposes remote user, user settings, application, directory, activity and session management,
 * plus a set of connection and file-transfer operations. Almost every management operation creates
 * a fresh manager in a using block, forwards its arguments, and turns a ValidationException into a
 * FaultException<ValidationFault> carrying the code and message; other exceptions are logged and
 * rethrown. The connection operations validate a login request, and on disconnect clear the user's
 * queue folders and log the user off. The file operations move files between per-user folders
 * built from three static path formats. These formats are filled in lazily on first use and then
 * shared by every instance and call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Zalviria.Logging;
using Zalviria.RDP.Cassia;
using Zalviria.RDP.Common.Caching;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Common.Enumerations;
using Zalviria.RDP.Common.Services;
using Zalviria.RDP.License;
using Zalviria.RDP.Security;
using Zalviria.RDP.Services.BAL;
using Zalviria.RDP.Services.Common.Caching;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;

namespace Zalviria.RDP.Services
{
    #region DataService
    /// <summary>
    /// Holds no instance state, so each call works only from its arguments, the static path formats
    /// and the shared Cache and LicenseManager singletons.
    /// </summary>
    public class DataService : DataServiceBase, IDataService
    {
        #region Members

        /// <summary>
        /// Format string made of the documents path and the print folder; its {0} receives a user's
        /// profile folder name. It stays empty until GetPrintFilePath first runs and is then
        /// reused.
        /// </summary>
        private static String printFilePath;
        /// <summary>
        /// Download folder format, filled in on first use by GetDownloadFilePath, DownloadFile or
        /// DeleteFile. Whichever runs first sets it for all later calls.
        /// </summary>
        private static String downloadFilePath;
        /// <summary>
        /// Upload folder format, filled in on first use by GetUploadFilePath or DeleteFile. It is
        /// shared by all instances in the process.
        /// </summary>
        private static String uploadFilePath;

        #endregion

        #region Methods

        #region System

        /// <summary>
        /// Answers true without touching any manager, cache or file, so a successful call shows
        /// only that the service endpoint is reachable.
        /// </summary>
        public Boolean Ping()
        {
            return true;
        }

        #endregion

        #region RemoteUserSettings

        /// <summary>
        /// Loads the stored settings for one user through a RemoteUserSettings manager. It follows
        /// the same wrapping used by the management operations below: create, call, dispose, and
        /// translate failures.
        /// </summary>
        public ERemoteUserSettings RemoteUserSettings_Load(String username)
        {
            ERemoteUserSettings remoteUserSettings = null;

            try
            {
                // The manager is created per call and disposed when the block ends, even if Load
                // throws, before any catch clause runs.
                using (var remoteUserSettingsManager = new RemoteUserSettings())
                {
                    remoteUserSettings = remoteUserSettingsManager.Load(username);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                // A validation failure becomes a typed SOAP fault whose code and message the
                // client can read. The raw exception is not sent back.
                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                // Business failures are logged and rethrown without conversion to a typed fault,
                // unlike validation failures.
                throw ex;
            }
            catch (Exception ex)
            {
                // Anything not caught above is also logged first, so each failure reaches the log
                // exactly once at this layer before leaving the method.
                LogHelper.WriteLog(ex);

                throw ex;
            }

            // Whatever Load returned, including null for a user without settings, is passed back
            // unchanged.
            return remoteUserSettings;
        }

        /// <summary>
        /// Persists the given settings object through a per-call RemoteUserSettings manager.
        /// Validation errors surface to the client as ValidationFault.
        /// </summary>
        public void RemoteUserSettings_Save(ERemoteUserSettings remoteUserSettings)
        {
            try
            {
                using (var remoteUserSettingsManager = new RemoteUserSettings())
                {
                    remoteUserSettingsManager.Save(remoteUserSettings);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Removes the stored settings for the given user name. Any outcome apart from a thrown
        /// exception is silent, because the method returns nothing.
        /// </summary>
        public void RemoteUserSettings_Delete(String username)
        {
            try
            {
                using (var remoteUserSettingsManager = new RemoteUserSettings())
                {
                    remoteUserSettingsManager.Delete(username);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Reports whether settings exist for the user. The false initial value is never returned
        /// on failure, because every catch clause throws.
        /// </summary>
        public Boolean RemoteUserSettings_Exists(String username)
        {
            bool exists = false;

            try
            {
                using (var remoteUserSettingsManager = new RemoteUserSettings())
                {
                    exists = remoteUserSettingsManager.Exists(username);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return exists;
        }

        /// <summary>
        /// Overload that hands an application entity to the settings manager's Update. What is
        /// changed in stored settings is decided by that manager.
        /// </summary>
        public void RemoteUserSettings_Update(ERemoteApp remoteApp)
        {
            try
            {
                using (var remoteUserSettingsManager = new RemoteUserSettings())
                {
                    remoteUserSettingsManager.Update(remoteApp);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Overload that does the same for a directory entity. Overload resolution on the argument
        /// type picks between this and the application version.
        /// </summary>
        public void RemoteUserSettings_Update(ERemoteDir remoteDir)
        {
            try
            {
                using (var remoteUserSettingsManager = new RemoteUserSettings())
                {
                    remoteUserSettingsManager.Update(remoteDir);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        #endregion

        #region RemoteUser

        /// <summary>
        /// Lists remote users from the given groups, filtered by a status flag. The result list
        /// comes straight from RemoteUser.List.
        /// </summary>
        public IList<ERemoteUser> RemoteUser_List(IList<String> groups, Boolean status)
        {
            IList<ERemoteUser> remoteUsers = null;

            try
            {
                using (var remoteUserManager = new RemoteUser())
                {
                    remoteUsers = remoteUserManager.List(groups, status);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteUsers;
        }

        /// <summary>
        /// Same listing, but narrowed by a filter string instead of the status flag. Only the
        /// argument type separates the two overloads.
        /// </summary>
        public IList<ERemoteUser> RemoteUser_List(IList<String> groups, String filter)
        {
            IList<ERemoteUser> remoteUsers = null;

            try
            {
                using (var remoteUserManager = new RemoteUser())
                {
                    remoteUsers = remoteUserManager.List(groups, filter);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteUsers;
        }

        /// <summary>
        /// Fetches a single user by group and user name. Null is returned as is if the manager
        /// finds nothing.
        /// </summary>
        public ERemoteUser RemoteUser_Get(String group, String username)
        {
            ERemoteUser remoteUser = null;

            try
            {
                using (var remoteUserManager = new RemoteUser())
                {
                    remoteUser = remoteUserManager.Get(group, username);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteUser;
        }

        /// <summary>
        /// Membership check for a user in a group. The exceptions are translated the same way as in
        /// RemoteUser_Get.
        /// </summary>
        public Boolean RemoteUser_Exists(String group, String username)
        {
            bool exists = false;

            try
            {
                using (var remoteUserManager = new RemoteUser())
                {
                    exists = remoteUserManager.Exists(group, username);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return exists;
        }

        /// <summary>
        /// Creates a user through a per-call RemoteUser manager. Validation rejections come back to
        /// the client as ValidationFault.
        /// </summary>
        public void RemoteUser_Add(ERemoteUser remoteUser)
        {
            try
            {
                using (var remoteUserManager = new RemoteUser())
                {
                    remoteUserManager.Add(remoteUser);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Saves changes to an existing user. The lookup key and the fields written are the
        /// manager's concern.
        /// </summary>
        public void RemoteUser_Edit(ERemoteUser remoteUser)
        {
            try
            {
                using (var remoteUserManager = new RemoteUser())
                {
                    remoteUserManager.Edit(remoteUser);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Changes a user's password, passing old and new values unchanged to the manager. Its
        /// catch list is the only one in the management section with a security case.
        /// </summary>
        public void RemoteUser_ChangePassword(String username, String oldPassword, String newPassword)
        {
            try
            {
                using (var remoteUserManager = new RemoteUser())
                {
                    remoteUserManager.ChangePassword(username, oldPassword, newPassword);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (SecurityException ex)
            {
                LogHelper.WriteLog(ex);

                // A SecurityException raised by the manager becomes a typed SecurityFault with its
                // code and message. It is caught before the business and general clauses.
                throw new FaultException<SecurityFault>(new SecurityFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Returns the group names known to the user manager. The list may be null if the manager
        /// returns null.
        /// </summary>
        public IList<String> RemoteUser_ListGroup()
        {
            IList<String> remoteUserGroups = null;

            try
            {
                using (var remoteUserManager = new RemoteUser())
                {
                    remoteUserGroups = remoteUserManager.ListGroup();
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteUserGroups;
        }

        /// <summary>
        /// Passes a list of group names to the manager's EnsureGroup and returns the list it gives
        /// back.
        /// </summary>
        public IList<String> RemoteUser_EnsureGroup(IList<String> groups)
        {
            IList<String> remoteUserGroups = null;

            try
            {
                using (var remoteUserManager = new RemoteUser())
                {
                    remoteUserGroups = remoteUserManager.EnsureGroup(groups);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteUserGroups;
        }

        #endregion

        #region RemoteApp

        /// <summary>
        /// Lists remote applications filtered by the status flag through a per-call RemoteApp
        /// manager.
        /// </summary>
        public IList<ERemoteApp> RemoteApp_List(Boolean status)
        {
            IList<ERemoteApp> remoteApps = null;

            try
            {
                using (var remoteAppManager = new RemoteApp())
                {
                    remoteApps = remoteAppManager.List(status);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteApps;
        }

        /// <summary>
        /// Lists remote applications matching a filter string. It otherwise mirrors the status
        /// overload.
        /// </summary>
        public IList<ERemoteApp> RemoteApp_List(String filter)
        {
            IList<ERemoteApp> remoteApps = null;

            try
            {
                using (var remoteAppManager = new RemoteApp())
                {
                    remoteApps = remoteAppManager.List(filter);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteApps;
        }

        /// <summary>
        /// Fetches one application by name. A null result is passed back unchanged.
        /// </summary>
        public ERemoteApp RemoteApp_Get(String name)
        {
            ERemoteApp remoteApp = null;

            try
            {
                using (var remoteAppManager = new RemoteApp())
                {
                    remoteApp = remoteAppManager.Get(name);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteApp;
        }

        /// <summary>
        /// Reports whether an application with the given name exists. A failure throws rather than
        /// returning false.
        /// </summary>
        public Boolean RemoteApp_Exists(String name)
        {
            bool exists = false;

            try
            {
                using (var remoteAppManager = new RemoteApp())
                {
                    exists = remoteAppManager.Exists(name);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return exists;
        }

        /// <summary>
        /// Adds an application. Validation failures become ValidationFault and other failures are
        /// logged and rethrown.
        /// </summary>
        public void RemoteApp_Add(ERemoteApp remoteApp)
        {
            try
            {
                using (var remoteAppManager = new RemoteApp())
                {
                    remoteAppManager.Add(remoteApp);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Updates an existing application with the values in the given entity.
        /// </summary>
        public void RemoteApp_Edit(ERemoteApp remoteApp)
        {
            try
            {
                using (var remoteAppManager = new RemoteApp())
                {
                    remoteAppManager.Edit(remoteApp);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Deletes an application by name through the RemoteApp manager.
        /// </summary>
        public void RemoteApp_Delete(String name)
        {
            try
            {
                using (var remoteAppManager = new RemoteApp())
                {
                    remoteAppManager.Delete(name);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }


        }

        #endregion

        #region RemoteDir

        /// <summary>
        /// Lists remote directories filtered by status through a per-call RemoteDir manager.
        /// </summary>
        public IList<ERemoteDir> RemoteDir_List(Boolean status)
        {
            IList<ERemoteDir> remoteDirs = null;

            try
            {
                using (var remoteDirManager = new RemoteDir())
                {
                    remoteDirs = remoteDirManager.List(status);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteDirs;
        }

        /// <summary>
        /// Lists remote directories that match the filter string.
        /// </summary>
        public IList<ERemoteDir> RemoteDir_List(String filter)
        {
            IList<ERemoteDir> remoteDirs = null;

            try
            {
                using (var remoteDirManager = new RemoteDir())
                {
                    remoteDirs = remoteDirManager.List(filter);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteDirs;
        }

        /// <summary>
        /// Fetches one directory entity by name. Null passes through when nothing is found.
        /// </summary>
        public ERemoteDir RemoteDir_Get(String name)
        {
            ERemoteDir remoteDir = null;

            try
            {
                using (var remoteDirManager = new RemoteDir())
                {
                    remoteDir = remoteDirManager.Get(name);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteDir;
        }

        /// <summary>
        /// Reports whether a directory with the given name exists. The failure path throws instead
        /// of returning false.
        /// </summary>
        public Boolean RemoteDir_Exists(String name)
        {
            bool exists = false;

            try
            {
                using (var remoteDirManager = new RemoteDir())
                {
                    exists = remoteDirManager.Exists(name);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return exists;
        }

        /// <summary>
        /// Adds a directory entity through the RemoteDir manager.
        /// </summary>
        public void RemoteDir_Add(ERemoteDir remoteDir)
        {
            try
            {
                using (var remoteDirManager = new RemoteDir())
                {
                    remoteDirManager.Add(remoteDir);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Saves changes to an existing directory entity.
        /// </summary>
        public void RemoteDir_Edit(ERemoteDir remoteDir)
        {
            try
            {
                using (var remoteDirManager = new RemoteDir())
                {
                    remoteDirManager.Edit(remoteDir);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Deletes a directory entity by name.
        /// </summary>
        public void RemoteDir_Delete(String name)
        {
            try
            {
                using (var remoteDirManager = new RemoteDir())
                {
                    remoteDirManager.Delete(name);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }


        }

        #endregion

        #region RemoteActivity

        /// <summary>
        /// Returns all activity records held by the ActivityManager. Each call opens and disposes
        /// its own manager.
        /// </summary>
        public IList<ERemoteActivity> RemoteActivity_List()
        {
            IList<ERemoteActivity> remoteActivities = null;

            try
            {
                using (var activityManager = new ActivityManager())
                {
                    remoteActivities = activityManager.List();
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteActivities;
        }

        /// <summary>
        /// Returns the activity records for one user name as a list, not a single record.
        /// </summary>
        public IList<ERemoteActivity> RemoteActivity_Get(String username)
        {
            IList<ERemoteActivity> remoteActivities = null;

            try
            {
                using (var activityManager = new ActivityManager())
                {
                    remoteActivities = activityManager.Get(username);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteActivities;
        }

        /// <summary>
        /// Stores a new activity record. Validation failures reach the client as ValidationFault.
        /// </summary>
        public void RemoteActivity_Add(ERemoteActivity remoteActivity)
        {
            try
            {
                using (var activityManager = new ActivityManager())
                {
                    activityManager.Add(remoteActivity);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Updates an existing activity record with the supplied values.
        /// </summary>
        public void RemoteActivity_Edit(ERemoteActivity remoteActivity)
        {
            try
            {
                using (var activityManager = new ActivityManager())
                {
                    activityManager.Edit(remoteActivity);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        #endregion

        #region RemoteSession

        /// <summary>
        /// Lists sessions in the requested SessionState. The manager's List&lt;ERemoteSession&gt;
        /// is returned through the IList contract.
        /// </summary>
        public IList<ERemoteSession> RemoteSession_List(SessionState state)
        {
            List<ERemoteSession> remoteSessions = null;

            try
            {
                using (var sessionManager = new SessionManager())
                {
                    remoteSessions = sessionManager.List(state);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }

            return remoteSessions;
        }

        /// <summary>
        /// Logs off the session with the given numeric ID through the SessionManager.
        /// </summary>
        public void RemoteSession_Logoff(Int32 sessionID)
        {
            try
            {
                using (var sessionManager = new SessionManager())
                {
                    sessionManager.Logoff(sessionID);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        /// <summary>
        /// Disconnects the session with the given ID through the SessionManager.
        /// </summary>
        public void RemoteSession_Disconnect(Int32 sessionID)
        {
            try
            {
                using (var sessionManager = new SessionManager())
                {
                    sessionManager.Disconnect(sessionID);
                }
            }
            catch (ValidationException ex)
            {
                LogHelper.WriteLog(ex);

                throw new FaultException<ValidationFault>(new ValidationFault(ex.Code, ex.Message));
            }
            catch (BusinessException ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                throw ex;
            }
        }

        #endregion

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Builds and creates the user's print folder. The shared format is filled with the profile
        /// folder name that WinUtility resolves for the user on the domain or server name held in
        /// Cache.
        /// </summary>
        private String GetPrintFilePath(String username)
        {
            // Built only once. Later changes to the Cache paths are not picked up while this
            // static field already holds a value.
            if (String.IsNullOrWhiteSpace(printFilePath))
            {
                printFilePath = Cache.Instance.MyDocumentsPath + Cache.Instance.PrintFileFolder;
            }

            // For example, with a format of C:\Users\{0}\Print and a resolved profile folder of
            // jdoe, the result is C:\Users\jdoe\Print.
            String filePath = String.Format(printFilePath, WinUtility.GetUserProfileFolderName(Cache.Instance.DomainOrServerName, username));

            // Creating the folder up front lets callers such as PickPrintFile list it without
            // hitting a missing directory.
            if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);

            return filePath;
        }

        /// <summary>
        /// Derives the queue folder by swapping the print folder segment for the queue folder
        /// segment. Replace swaps every occurrence of that segment in the path.
        /// </summary>
        private String GetPrintQueuePath(String printFilePath)
        {
            String queuePath = printFilePath.Replace(Cache.Instance.PrintFileFolder, Cache.Instance.PrintQueueFolder);

            // The queue folder is created on demand, so ClearDocuments can list it even before
            // anything was queued.
            if (!Directory.Exists(queuePath)) Directory.CreateDirectory(queuePath);

            return queuePath;
        }

        /// <summary>
        /// Maps a print file path to the same file name under the queue folder. Only the parent
        /// directory is created; the file itself is written later by File.Copy.
        /// </summary>
        private String GetPrintQueueFile(String printFile)
        {
            String queueFile = printFile.Replace(Cache.Instance.PrintFileFolder, Cache.Instance.PrintQueueFolder);

            String queueFilePath = Path.GetDirectoryName(queueFile);

            if (!Directory.Exists(queueFilePath)) Directory.CreateDirectory(queueFilePath);

            return queueFile;
        }

        /// <summary>
        /// Returns one file from the user's print folder, or an empty string when the folder holds
        /// none.
        /// </summary>
        private String PickPrintFile(String username)
        {
            String printFilePath = GetPrintFilePath(username);

            String[] files = Directory.GetFiles(printFilePath);

            String printFile = String.Empty;

            // Only the first entry of the listing is taken, so one call moves at most one print
            // file.
            if (files != null && files.Length > 0) printFile = files[0];

            return printFile;
        }

        /// <summary>
        /// Builds and creates the user's download folder from the shared download format, resolving
        /// the profile folder name the same way as the print path.
        /// </summary>
        private String GetDownloadFilePath(String username)
        {
            if (String.IsNullOrWhiteSpace(downloadFilePath))
            {
                downloadFilePath = Cache.Instance.MyDocumentsPath + Cache.Instance.DownloadFileFolder;
            }

            String filePath = String.Format(downloadFilePath, WinUtility.GetUserProfileFolderName(Cache.Instance.DomainOrServerName, username));

            if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);

            return filePath;
        }

        /// <summary>
        /// Turns a download folder path into its queue folder by swapping the download segment for
        /// the queue segment.
        /// </summary>
        private String GetDownloadQueuePath(String downloadFilePath)
        {
            // Path.GetDirectoryName may give the folder with '/' (Mono), so both sides are compared with one separator.
            String queuePath = downloadFilePath.Replace('\\', Path.DirectorySeparatorChar).Replace(Cache.Instance.DownloadFileFolder.Replace('\\', Path.DirectorySeparatorChar), Cache.Instance.DownloadQueueFolder);

            // Created if absent so the later copy into it and the queue listing in ClearDocuments
            // do not fail.
            if (!Directory.Exists(queuePath)) Directory.CreateDirectory(queuePath);

            return queuePath;
        }

        /// <summary>
        /// Builds and creates the user's upload folder from the shared upload format and the
        /// resolved profile folder name.
        /// </summary>
        private String GetUploadFilePath(String username)
        {
            if (String.IsNullOrWhiteSpace(uploadFilePath))
            {
                uploadFilePath = Cache.Instance.MyDocumentsPath + Cache.Instance.UploadFileFolder;
            }

            String filePath = String.Format(uploadFilePath, WinUtility.GetUserProfileFolderName(Cache.Instance.DomainOrServerName, username));

            if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);

            return filePath;
        }

        /// <summary>
        /// Checks that a file sits directly inside a folder matching the format for some value of
        /// {0}. It fills {0} with a random marker, splits the expanded pattern around it, and tests
        /// the file's folder against the two halves.
        /// </summary>
        private static Boolean IsInUserFolder(String file, String folderFormat)
        {
            // GetFullPath resolves relative parts and '..' segments first, so the test is made
            // against where the path actually points.
            String folder = Path.GetDirectoryName(Path.GetFullPath(file));

            // A path that resolves to a root has no parent directory and is rejected.
            if (folder == null) return false;

            // A new GUID in "N" form is 32 hex digits with no separators, so it cannot be confused
            // with real path text around it.
            String marker = Guid.NewGuid().ToString("N");

            // Trailing separators are trimmed so a format ending in a slash still lines up with
            // GetDirectoryName output, which has none.
            String sample = Path.GetFullPath(String.Format(folderFormat, marker)).TrimEnd(Path.DirectorySeparatorChar);

            // Ordinal search, so the marker is matched exactly.
            Int32 index = sample.IndexOf(marker, StringComparison.Ordinal);

            // A format without {0} has no marker, so the folder must equal the expanded path
            // exactly, ignoring case.
            if (index < 0) return String.Equals(folder, sample, StringComparison.OrdinalIgnoreCase);

            // For C:\Users\{0}\Downloads, the text before the marker is C:\Users\ and the text
            // after it is \Downloads.
            String before = sample.Substring(0, index);
            String after = sample.Substring(index + marker.Length);

            // This ensures at least one character remains for the user segment; a folder equal to
            // before plus after is rejected.
            if (folder.Length <= before.Length + after.Length) return false;

            // Prefix and suffix are compared ignoring case, matching the case-insensitive file
            // system on Windows.
            if (!folder.StartsWith(before, StringComparison.OrdinalIgnoreCase) ||
                !folder.EndsWith(after, StringComparison.OrdinalIgnoreCase)) return false;

            // For folder C:\Users\jdoe\Downloads, the middle part is jdoe. For a file in a
            // subfolder of Downloads the suffix test above already fails.
            String name = folder.Substring(before.Length, folder.Length - before.Length - after.Length);

            // The middle must be a single path segment. C:\Users\a\b\Downloads yields a\b and is
            // rejected, so only one folder level stands in for {0}.
            return name.IndexOfAny(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }) < 0;
        }

        /// <summary>
        /// Empties the user's print queue and download queue folders. The files still waiting in
        /// the main print and download folders are left untouched.
        /// </summary>
        private void ClearDocuments(String username)
        {
            String printQueuePath = GetPrintQueuePath(GetPrintFilePath(username));

            String[] printFiles = Directory.GetFiles(printQueuePath);

            foreach (String filename in printFiles)
            {
                // Each delete is guarded on its own, so a locked file is logged and the remaining
                // files are still removed.
                try
                {
                    File.Delete(filename);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                }
            }

            // The download queue is cleared even if some print queue deletes failed. Only a
            // failure building or listing a folder escapes to the caller.
            String downloadQueuePath = GetDownloadQueuePath(GetDownloadFilePath(username));

            String[] downloadFiles = Directory.GetFiles(downloadQueuePath);

            foreach (String filename in downloadFiles)
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                }
            }
        }

        /// <summary>
        /// Looks up the user's session through the Cassia TerminalServicesManager and logs it off.
        /// </summary>
        private void LogoffUser(String username)
        {
            var manager = new TerminalServicesManager();

            var sessions = manager.GetSessions();

            // A null or empty session list means there is nothing to log off.
            if (sessions == null || sessions.Count <= 0) return;

            // The user name is matched ignoring case, and only the first matching session is
            // logged off even if the user has several.
            var session = sessions.FirstOrDefault(t => t.UserName.Equals(username, StringComparison.InvariantCultureIgnoreCase));

            if (session != null)
            {
                session.Logoff();
            }
        }

        #endregion

        #region Safe RDP

        /// <summary>
        /// Decides whether a login request may proceed, returning Status and a message. Checks run
        /// in a fixed order and stop at the first failure: maintenance, user profile, user status,
        /// settings, machine, time of day, login restriction (on licensed editions), then existing
        /// session.
        /// </summary>
        public ConnectSafeResponse ConnectSafe(ConnectSafeRequest request)
        {
            ConnectSafeResponse response = null;

            try
            {
                response = new ConnectSafeResponse();

                // Maintenance mode refuses everyone before any user lookup takes place.
                if (Cache.Instance.MaintenanceMode)
                {
                    response.Status = false;
                    response.Message = ValidationCodes.SERVER_IS_ON_MAINTENANCE_VALIDATION_MSG;

                    return response;
                }

                ERemoteUser remoteUser = null;

                using (var remoteUserManager = new RemoteUser())
                {
                    // The user is fetched with an empty group, so the lookup relies on the user
                    // name alone.
                    remoteUser = remoteUserManager.Get(String.Empty, request.Username);
                }

                // A user that exists but has no profile is treated the same as one that does not
                // exist.
                if (remoteUser == null || !remoteUser.IsProfileExists)
                {
                    response.Status = false;
                    response.Message = ValidationCodes.USER_PROFILE_NOT_FOUND_VALIDATION_MSG;

                    return response;
                }

                // A false Status on the user record means the account is disabled and login is
                // refused.
                if (!remoteUser.Status)
                {
                    response.Status = false;
                    response.Message = ValidationCodes.USER_IS_DISABLED_VALIDATION_MSG;

                    return response;
                }

                ERemoteUserSettings userConfiguration = null;

                using (var remoteUserSettingsManager = new RemoteUserSettings())
                {
                    userConfiguration = remoteUserSettingsManager.Load(request.Username);
                }

                // Settings with no applications count as missing, so a user needs at least one
                // configured application to connect.
                if (userConfiguration == null || userConfiguration.Applications == null || userConfiguration.Applications.Count <= 0)
                {
                    response.Status = false;
                    response.Message = ValidationCodes.USER_SETTINGS_NOT_FOUND_VALIDATION_MSG;

                    return response;
                }

                if (userConfiguration.MachineLimitationApplied)
                {
                    var accessAllowedToMachine = userConfiguration.AccessAllowedToMachine;

                    // Passes if the allowed-machine text contains the request's machine name or
                    // machine code ignoring case, or if the MAC list holds the whole allowed text
                    // as one exact entry. For example, an allowed text of PC-01 admits machine
                    // name pc-01.
                    if (!accessAllowedToMachine.ToLower().Contains(request.MachineName.ToLower()) &&
                        !accessAllowedToMachine.ToLower().Contains(request.MachineCode.ToLower()) &&
                        !(request.MacAddresses != null && request.MacAddresses.Contains(accessAllowedToMachine)))
                    {
                        response.Status = false;
                        response.Message = ValidationCodes.HARDWARE_LIMITATION_VALIDATION_MSG;

                        return response;
                    }
                }

                if (userConfiguration.TimeLimitationApplied)
                {
                    var nowDateTime = DateTime.Now;

                    // Only today's hour, minute and second are kept, placed on a fixed calendar
                    // day. The check against AccessAllowedFrom and AccessAllowedTill therefore
                    // compares clock time on that same day.
                    var now = new DateTime(2013, 01, 03, nowDateTime.Hour, nowDateTime.Minute, nowDateTime.Second);

                    // Both bounds are inclusive, so a request exactly at AccessAllowedTill is
                    // still allowed.
                    if (!(now >= userConfiguration.AccessAllowedFrom && now <= userConfiguration.AccessAllowedTill))
                    {
                        response.Status = false;
                        response.Message = ValidationCodes.TIME_LIMITATION_VALIDATION_MSG;

                        return response;
                    }
                }

                // Login restrictions are enforced only under the Enterprise and Professional
                // editions; other editions skip this block entirely.
                if (LicenseManager.Instance.Edition == Zalviria.RDP.License.Enumerations.Edition.Enterprise ||
                    LicenseManager.Instance.Edition == Zalviria.RDP.License.Enumerations.Edition.Professional)
                {
                    if (userConfiguration.LoginRestrictionApplied)
                    {
                        var now = DateTime.Now;
                        // Time of day is dropped so the comparison counts whole days.
                        var today = new DateTime(now.Year, now.Month, now.Day);

                        var gracePeriodInDays = userConfiguration.LoginRestrictionGrace;

                        // With LoginRestrictedAfter on day D and a grace of 3, days D+1 and D+2
                        // fall in the warning window. On or before D no restriction applies.
                        if (today > userConfiguration.LoginRestrictedAfter &&
                            today < userConfiguration.LoginRestrictedAfter.AddDays(gracePeriodInDays))
                        {
                            // On day D+1 with grace 3 the end of grace is D+3, giving 2 days left.
                            var daysLeft = (Int32)(userConfiguration.LoginRestrictedAfter.AddDays(gracePeriodInDays) - today).TotalDays;

                            var messageLeadText = String.Empty;

                            if (daysLeft == 0)
                            {
                                messageLeadText = String.Format("Your login to server will be restricted tomorrow.", daysLeft);
                            }
                            else
                            {
                                messageLeadText = String.Format("Your login to server will be restricted after {0} days.", daysLeft);
                            }

                            // Inside the grace window the login is still allowed; the message only
                            // warns the user.
                            response.Status = true;

                            // {1} appears twice, so one blank line separates the lead text from
                            // the Reason line.
                            response.Message = String.Format("{0}{1}{1}Reason: {2}",
                                messageLeadText,
                                Environment.NewLine,
                                userConfiguration.LoginRestrictionReason);

                            return response;
                        }
                        else if (today > userConfiguration.LoginRestrictedAfter.AddDays(gracePeriodInDays))
                        {
                            // After the grace window the login is refused, with the same
                            // two-newline layout and the stored reason.
                            response.Status = false;

                            response.Message = String.Format("{0}{1}{1}Reason: {2}",
                                "Your login to server has been restricted.",
                                Environment.NewLine,
                                userConfiguration.LoginRestrictionReason);

                            return response;
                        }
                    }
                }

                // Checked last, so a user already connected from this machine is refused only
                // after every settings rule has passed.
                if (WindowsRdsMgmt.Instance.IsSessionActive(request.Username, request.MachineName))
                {
                    response.Status = false;
                    response.Message = ValidationCodes.USER_ALREADY_LOGGED_IN_VALIDATION_MSG;

                    return response;
                }

                // Reached only when every check passed. The empty message tells the client there
                // is nothing to show.
                response.Status = true;
                response.Message = String.Empty;
            }
            catch (Exception ex)
            {
                // The error is logged but not rethrown. The caller gets the response built so far,
                // which is null only if its constructor threw.
                LogHelper.WriteLog(ex);
            }

            return response;
        }

        /// <summary>
        /// Cleans up after a user disconnects: clears the queue folders, then logs off the user's
        /// session. Errors are only logged, so the caller never sees a failure.
        /// </summary>
        public void DisconnectSafe(DisconnectSafeRequest request)
        {
            try
            {
                try
                {
                    // Guarded separately so a cleanup failure does not prevent the logoff below.
                    ClearDocuments(request.Username);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                }

                try
                {
                    // Runs whether or not the queue cleanup succeeded.
                    LogoffUser(request.Username);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Moves one pending print file into the queue folder and returns an open read stream on
        /// the queued copy. An empty response means nothing was waiting or an error occurred.
        /// </summary>
        public DownloadPrintResponse Download(DownloadPrintRequest request)
        {
            DownloadPrintResponse response = null;

            try
            {
                response = new DownloadPrintResponse();

                String printFile = PickPrintFile(request.Username);

                // No print file waiting: the freshly created response is returned with no data
                // set.
                if (String.IsNullOrWhiteSpace(printFile)) return response;

                String queueFile = GetPrintQueueFile(printFile);

                // The overwrite flag replaces a queued file of the same name left from an earlier
                // call.
                File.Copy(printFile, queueFile, true);

                // Pauses half a second after the copy before the original is deleted.
                Thread.Sleep(500);

                // Removing the original makes the next call pick a different file, since
                // PickPrintFile takes whatever is listed first.
                File.Delete(printFile);

                // The stream is left open here so its contents can be streamed back. Closing it is
                // left to whoever consumes the response; ClearDocuments removes the queued copy
                // later.
                var queueStream = new FileStream(queueFile, FileMode.Open, FileAccess.Read);

                response.Data = queueStream;
                response.Length = queueStream.Length;
                response.Name = queueStream.Name;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

            return response;
        }

        /// <summary>
        /// Returns full paths of the files in the user's upload and download folders, together with
        /// the two folder paths. Both folders are created if missing.
        /// </summary>
        public ListFileResponse ListFiles(ListFileRequest request)
        {
            ListFileResponse response = null;

            try
            {
                response = new ListFileResponse();

                var uploadFilePath = GetUploadFilePath(request.Username);

                response.UploadFiles = Directory.GetFiles(uploadFilePath);

                response.UploadFilePath = uploadFilePath;

                var downloadFilePath = GetDownloadFilePath(request.Username);

                response.DownloadFiles = Directory.GetFiles(downloadFilePath);

                response.DownloadFilePath = downloadFilePath;
            }
            catch (Exception ex)
            {
                // Any failure leaves later fields unset; for example, an error listing the
                // download folder still returns the upload results.
                LogHelper.WriteLog(ex);
            }

            return response;
        }

        /// <summary>
        /// Writes the request's data stream to a file in the user's upload folder, under the
        /// request's file name.
        /// </summary>
        public void UploadFile(UploadFileRequest request)
        {
            try
            {
                var filePath = GetUploadFilePath(request.Username);

                // Path.GetFileName drops any directory part of the supplied name, so a name such
                // as ..\x.txt is written as x.txt inside the upload folder.
                string targetPath = string.Format(@"{0}\{1}", filePath, Path.GetFileName(request.Name));

                // FileMode.Create replaces an existing file of the same name rather than failing.
                using (var outputStream = new FileStream(targetPath, FileMode.Create))
                {
                    // 524288 bytes is 512 × 1024, the 512 KB buffer the trailing note refers to.
                    const int bufferSize = 524288; // 512k  
                    var buffer = new byte[bufferSize];

                    // The data is copied chunk by chunk until Read returns 0 at end of stream, so
                    // the whole upload is never held in memory.
                    var bytesRead = request.Data.Read(buffer, 0, bufferSize);

                    while (bytesRead > 0)
                    {
                        outputStream.Write(buffer, 0, bytesRead);

                        bytesRead = request.Data.Read(buffer, 0, bufferSize);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);

                // Unlike the other file operations, an upload failure is rethrown after logging,
                // so the client learns the upload did not complete.
                throw ex;
            }
        }

        /// <summary>
        /// Moves the requested file from a download folder into its queue folder and returns an
        /// open stream on the queued copy. A path outside any download folder yields an empty
        /// response.
        /// </summary>
        public DownloadFileResponse DownloadFile(DownloadFileRequest request)
        {
            DownloadFileResponse response = null;

            try
            {
                response = new DownloadFileResponse();

                var filePath = request.File;

                // The format is filled in here as well, since DownloadFile may run before
                // GetDownloadFilePath has ever been called.
                if (String.IsNullOrWhiteSpace(downloadFilePath))
                {
                    downloadFilePath = Cache.Instance.MyDocumentsPath + Cache.Instance.DownloadFileFolder;
                }

                // The path must sit directly inside a folder matching the download format.
                // Anything else, including an empty path, gets the empty response.
                if (String.IsNullOrWhiteSpace(filePath) || !IsInUserFolder(filePath, downloadFilePath)) return response;

                // The queue folder is derived from the file's own directory, so the queued copy
                // lands beside that user's download folder.
                var queueFilePath = GetDownloadQueuePath(Path.GetDirectoryName(filePath));

                // The copy keeps only the original file name.
                string queueFile = string.Format(@"{0}\{1}", queueFilePath, Path.GetFileName(filePath));

                // Overwrites any queued file of the same name, then pauses, deletes the original
                // and opens the copy, in the same order as Download.
                File.Copy(filePath, queueFile, true);

                Thread.Sleep(500);

                File.Delete(filePath);

                // Opened for reading only and left open for the response, as in Download.
                var queueStream = new FileStream(queueFile, FileMode.Open, FileAccess.Read);

                response.Data = queueStream;
                response.Length = queueStream.Length;
                response.Name = queueStream.Name;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

            return response;
        }

        /// <summary>
        /// Deletes a file only when it sits directly inside a folder matching the download or
        /// upload format. Failures are logged and not reported to the caller.
        /// </summary>
        public void DeleteFile(DeleteFileRequest request)
        {
            try
            {
                // Both formats are filled in here in case no earlier call has set them.
                if (String.IsNullOrWhiteSpace(downloadFilePath))
                {
                    downloadFilePath = Cache.Instance.MyDocumentsPath + Cache.Instance.DownloadFileFolder;
                }

                if (String.IsNullOrWhiteSpace(uploadFilePath))
                {
                    uploadFilePath = Cache.Instance.MyDocumentsPath + Cache.Instance.UploadFileFolder;
                }

                // An empty or blank path is ignored without logging.
                if (String.IsNullOrWhiteSpace(request.File)) return;

                // The file is accepted if either format matches; a path outside both is silently
                // skipped.
                if (!IsInUserFolder(request.File, downloadFilePath) && !IsInUserFolder(request.File, uploadFilePath)) return;

                // File.Delete does not throw when the file is already gone, so a repeated request
                // completes quietly.
                File.Delete(request.File);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        #endregion
    }
    #endregion
}
