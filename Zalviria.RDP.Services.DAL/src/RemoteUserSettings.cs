using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

using Zalviria.Logging;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.Common.Caching;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;


namespace Zalviria.RDP.Services.DAL {
    public class RemoteUserSettings : DALBase {
        #region Data Members

        private bool disposed = false;

        #endregion

        #region Constructors

        public RemoteUserSettings() {
        }

        #endregion

        #region IDisposable

        protected override void Dispose(bool disposing) {
            if (!disposed) {

                if (disposing) {
                    // Dispose all managed resources.
                }

                // Dispose all unmanaged resources.
                disposed = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        private IList<string> ConfiguredUsers {
            get {
                IList<string> users = new List<string>();

                DirectoryInfo rootDir = new DirectoryInfo(Cache.Instance.UserInfoDirectory);
                DirectoryInfo[] dirs = rootDir.Exists ? rootDir.GetDirectories() : new DirectoryInfo[0];

                foreach (DirectoryInfo dir in dirs) {
                    if (File.Exists(string.Format(Cache.Instance.UserInfoFile, dir.Name))) {
                        users.Add(dir.Name);
                    }
                }

                return users;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the specified user configuration setting from file.
        /// </summary>
        /// <returns>List of user settings.</returns>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DeserializationException">Raises when deserialization occures.</exception>
        private IList<ERemoteUserSettings> Read(string username) {
            IList<ERemoteUserSettings> result = null;

            try {
                base.FileName = string.Format(Cache.Instance.UserInfoFile, username);
                string text = base.Read();
                result = WinUtility.DeserializeList<ERemoteUserSettings>(text);
            } catch (BaseException exc) {
                throw exc;
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DeserializationException(ExceptionCodes.DAL_DESERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.DAL_DESERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }

            return result;
        }

        /// <summary>
        /// Writes the specified user setting configuration to file.
        /// </summary>
        /// <param name="users">The user setting configuration to write.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.SerializationException">Raises when serialization occures.</exception>
        private void Write(IList<ERemoteUserSettings> users, string username) {
            try {
                base.FileName = string.Format(Cache.Instance.UserInfoFile, username);
                string text = WinUtility.SerializeList<ERemoteUserSettings>(users.ToList<ERemoteUserSettings>());
                base.Write(text);
            } catch (BaseException exc) {
                throw exc;
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new SerializationException(ExceptionCodes.DAL_SERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.DAL_SERIALIZE_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fetches the specified user settings configuration from file.
        /// </summary>
        /// <param name="username">The name of the user configuration setting.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public ERemoteUserSettings Load(string username) {
            ERemoteUserSettings result = null;

            try {
                IList<ERemoteUserSettings> remoteUsers = this.Read(username);
                result = remoteUsers.FirstOrDefault(
                            t => t.Name.Equals(username, StringComparison.InvariantCultureIgnoreCase));
                if (result == null) {
                    result = new ERemoteUserSettings();
                    result.Name = username;
                }
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.DAL_LOAD_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }

            return result;
        }

        /// <summary>
        /// Stores the specified user settings configuration in file. This is a 
        /// combined function of both Insert and Update.
        /// </summary>
        /// <param name="remoteUserSettings">The user settings configuration to save.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public void Save(ERemoteUserSettings remoteUserSettings) {
            try {
                IList<ERemoteUserSettings> users = this.Read(remoteUserSettings.Name);
                ERemoteUserSettings existingUser = users.FirstOrDefault(
                                                        t => t.Name.Equals(remoteUserSettings.Name, StringComparison.InvariantCultureIgnoreCase));

                if (existingUser != null) {
                    users.Remove(existingUser);
                    users.Add(remoteUserSettings);
                } else {
                    users.Add(remoteUserSettings);
                }

                this.Write(users, remoteUserSettings.Name);
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.DAL_SAVE_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Deletes the specified user settings configuration directory.
        /// </summary>
        /// <param name="username">The name of the user configuration setting.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public void Delete(string username) {
            try {
                // personal settings of user are in many files. so now it will delete
                // user directory that contains everything about particular username
                string directoryName = string.Format(@"{0}\{1}", Cache.Instance.UserInfoDirectory, username);

                if (Directory.Exists(directoryName)) {
                    Directory.Delete(directoryName, true);
                }
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.DAL_DEL_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Checks the existence of the user setting configuration in file.
        /// </summary>
        /// <param name="username">The name of the user configuration setting.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public bool Exists(string username) {
            try {
                string directoryName = string.Format(@"{0}\{1}", Cache.Instance.UserInfoDirectory, username);
                return Directory.Exists(directoryName);
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_CODE, ExceptionCodes.DAL_EXISTS_REMOTE_USER_SETTINGS_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Performs an update to the personal user file by directly replacing the
        /// application contents with the specified remote application configuration.
        /// 
        /// This method is used by remote application UI only.
        /// </summary>
        /// <param name="remoteApp">Specified Remote Application entity.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public void Update(ERemoteApp remoteApp) {
            try {
                IList<string> users = this.ConfiguredUsers;

                foreach (string username in users) {
                    IList<ERemoteUserSettings> userSettings = this.Read(username);
                    ERemoteUserSettings existingUserSettings = userSettings.FirstOrDefault(
                                                                t => t.Name.Equals(username, StringComparison.InvariantCultureIgnoreCase));

                    if (existingUserSettings == null) {
                        continue;
                    } else {
                        ERemoteApp existingApp = existingUserSettings.Applications.FirstOrDefault(
                                                    t => t.Name.Equals(remoteApp.Name, StringComparison.InvariantCultureIgnoreCase));
                        if (existingApp != null) {
                            existingUserSettings.Applications.Remove(existingApp);
                            existingUserSettings.Applications.Add(remoteApp);
                        }

                        if (userSettings.Count > 0)
                            this.Write(userSettings, username);
                    }
                }
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_CODE, ExceptionCodes.DAL_UPD_REMOTE_USER_APPLICATIONS_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Performs an update to the personal user file by directly replacing the
        /// directory contents with the specified remote directory configuration.
        /// 
        /// This method is used by remote directory UI only.
        /// </summary>
        /// <param name="remoteDir">Specified Remote Directory entity.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public void Update(ERemoteDir remoteDir) {
            try {
                IList<string> users = this.ConfiguredUsers;

                foreach (string username in users) {
                    IList<ERemoteUserSettings> userSettings = this.Read(username);
                    ERemoteUserSettings existingUserSettings = userSettings.FirstOrDefault(
                                                                t => t.Name.Equals(username, StringComparison.InvariantCultureIgnoreCase));

                    if (existingUserSettings == null) {
                        continue;
                    } else {
                        ERemoteDir existingDir = existingUserSettings.Directories.FirstOrDefault(
                                                    t => t.Name.Equals(remoteDir.Name, StringComparison.InvariantCultureIgnoreCase));
                        if (existingDir != null) {
                            existingUserSettings.Directories.Remove(existingDir);
                            existingUserSettings.Directories.Add(remoteDir);
                        }

                        if (userSettings.Count > 0)
                            this.Write(userSettings, username);
                    }
                }
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_CODE, ExceptionCodes.DAL_UPD_REMOTE_USER_DIRECTORIES_EXCEPTION_MSG);
            }
        }

        #endregion
    }
}
