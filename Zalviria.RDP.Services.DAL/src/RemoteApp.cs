using System;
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
    public class RemoteApp : DALBase {
        #region Data Members

        private bool disposed = false;

        #endregion

        #region Constructors

        public RemoteApp() {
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

        #region Private Methods

        /// <summary>
        /// Reads the remote application file.
        /// </summary>
        /// <returns>List of remote applications.</returns>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DeserializationException">Raises when deserialization occures.</exception>
        private IList<ERemoteApp> Read() {
            IList<ERemoteApp> result = null;

            try {
                base.FileName = Cache.Instance.AppInfoFile;
                string text = base.Read();
                result = WinUtility.DeserializeList<ERemoteApp>(text);
            } catch (BaseException exc) {
                throw exc;
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DeserializationException(ExceptionCodes.DAL_DESERIALIZE_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.DAL_DESERIALIZE_REMOTE_APP_EXCEPTION_MSG);
            }

            return result;
        }

        /// <summary>
        /// Writes the specified remote application file.
        /// </summary>
        /// <param name="apps">The remote application to write.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.SerializationException">Raises when serialization occures.</exception>
        private void Write(IList<ERemoteApp> apps) {
            try {
                base.FileName = Cache.Instance.AppInfoFile;
                string text = WinUtility.SerializeList<ERemoteApp>(apps.ToList<ERemoteApp>());
                base.Write(text);
            } catch (BaseException exc) {
                throw exc;
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new SerializationException(ExceptionCodes.DAL_SERIALIZE_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.DAL_SERIALIZE_REMOTE_APP_EXCEPTION_MSG);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lists all remote applications with sorting and optionally filters.
        /// </summary>
        /// <param name="filter">The filter on the grid.</param>
        /// <returns>List of Remote Applications.</returns>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public IList<ERemoteApp> List(string filter) {
            IList<ERemoteApp> result = null;

            try {
                IList<ERemoteApp> apps = this.Read();
                if (apps == null)
                    apps = new List<ERemoteApp>();

                if (!string.IsNullOrEmpty(filter))
                    filter = filter.ToLower();
                IList<ERemoteApp> results = !string.IsNullOrEmpty(filter) ? apps.Where(
                                                                            t =>
                                                                                t.Name.ToLower().Contains(filter) ||
                                                                                t.Display.ToLower().Contains(filter) ||
                                                                                t.Desc.ToLower().Contains(filter) ||
                                                                                t.Application.ToLower().Contains(filter) ||
                                                                                t.Status.ToString().ToLower().Contains(filter))
                                                                            .ToList() : apps;

                if (results.Count > 0) {
                    result = (from t in results
                              orderby t.Name
                              select t).ToList<ERemoteApp>();
                } else {
                    result = results;
                }
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_LIST_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.DAL_LIST_REMOTE_APP_EXCEPTION_MSG);
            }

            return result;
        }

        /// <summary>
        /// Gets the specified remote application from file.
        /// </summary>
        /// <param name="name">Specified remote application name.</param>
        /// <returns>Remote application entity.</returns>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public ERemoteApp Get(string name) {
            ERemoteApp result = null;

            try {
                IList<ERemoteApp> apps = this.Read();
                result = apps.FirstOrDefault(t => t.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_GET_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.DAL_GET_REMOTE_APP_EXCEPTION_MSG);
            }

            return result;
        }

        /// <summary>
        /// Checks the existance of the application.
        /// </summary>
        /// <param name="name">The name of the application.</param>
        /// <returns>True if found; false otherwise.</returns>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public bool Exists(string name) {
            bool result = false;

            try {
                IList<ERemoteApp> apps = this.Read();
                result = apps.Any(t => t.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_EXISTS_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.DAL_EXISTS_REMOTE_APP_EXCEPTION_MSG);
            }

            return result;
        }

        /// <summary>
        /// Adds the specified remote application to the application file.
        /// </summary>
        /// <param name="remoteApp">the remote application detail.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public void Add(ERemoteApp remoteApp) {
            try {
                IList<ERemoteApp> apps = this.Read();
                apps.Add(remoteApp);

                this.Write(apps);
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_INS_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.DAL_INS_REMOTE_APP_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Edits the specified remote application in the application file.
        /// </summary>
        /// <param name="remoteApp">The remote application detail.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public void Edit(ERemoteApp remoteApp) {
            try {
                IList<ERemoteApp> apps = this.Read();
                ERemoteApp existingEntity = apps.FirstOrDefault(
                                            t => t.Name.Equals(remoteApp.Name, StringComparison.InvariantCultureIgnoreCase));
                if (existingEntity != null)
                    apps.Remove(existingEntity);

                apps.Add(remoteApp);
                this.Write(apps);
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_UPD_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.DAL_UPD_REMOTE_APP_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Deletes the specified remote application in the application file.
        /// </summary>
        /// <param name="name">The remote application name.</param>
        /// <exception cref="Zalviria.Win.Core.Exceptions.DatabaseException">Raises when an untrapped error occures.</exception>
        public void Delete(string name) {
            try {
                IList<ERemoteApp> apps = this.Read();
                ERemoteApp existingEntity = apps.FirstOrDefault(t => t.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
                if (existingEntity != null)
                    apps.Remove(existingEntity);

                this.Write(apps);
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new DatabaseException(ExceptionCodes.DAL_DEL_REMOTE_APP_EXCEPTION_CODE, ExceptionCodes.DAL_DEL_REMOTE_APP_EXCEPTION_MSG);
            }
        }

        #endregion
    }
}
