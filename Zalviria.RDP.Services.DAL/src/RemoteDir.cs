/*
 * Stores shared-directory records as one XML-serialized list in the file named by
 * Cache.Instance.DirInfoFile. The private Read hides DALBase.Read and the private Write wraps
 * base.Write, and both set the inherited FileName before touching the file. Every public method
 * reads the full list; Add, Edit and Delete change it in memory and write the whole list back.
 * Names are matched case-insensitively under the invariant culture. Errors are logged and become
 * DatabaseException codes 1252 to 1257.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalviria.Win.Core;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;
using Zalviria.RDP.Services.Common.Caching;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Logging;

namespace Zalviria.RDP.Services.DAL
{
    /// <summary>
    /// Provides convenient methods for manipulating remote directories
    /// </summary>
    public class RemoteDir : DALBase, IDisposable
    {
        /// <summary>
        /// Makes the body of Dispose run only once per instance.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Initializes a new instance of RemoteDir.
        /// </summary>
        public RemoteDir()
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
        /// Gets the remote directory.
        /// </summary>
        /// <returns>List of remote directories.</returns>
        private new IList<ERemoteDir> Read()
        {
            IList<ERemoteDir> dirs = null;

            try
            {
                this.FileName = Cache.Instance.DirInfoFile;
                var xml = base.Read();
                dirs = WinUtility.DeserializeList<ERemoteDir>(xml);
            }
            catch (BaseException ex)
            {
                // A BaseException from base.Read passes through unwrapped, and any other failure
                // becomes DeserializationException 1251.
                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DeserializationException(ExceptionCodes.DAL_DESERIALIZE_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.DAL_DESERIALIZE_REMOTE_DIR_EXCEPTION_MSG);
            }

            return dirs;
        }

        /// <summary>
        /// Writes the remote directory to file.
        /// </summary>
        private void Write(IList<ERemoteDir> dirs)
        {
            try
            {
                this.FileName = Cache.Instance.DirInfoFile;
                // ToList copies the list so that it can be handed to SerializeList.
                var xml = WinUtility.SerializeList<ERemoteDir>(dirs.ToList());
                base.Write(xml);
            }
            catch (BaseException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new SerializationException(ExceptionCodes.DAL_SERIALIZE_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.DAL_SERIALIZE_REMOTE_DIR_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// List all remote directory. If filter is not provided.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>List of remote directories.</returns>
        public IList<ERemoteDir> List(string filter)
        {
            IList<ERemoteDir> remoteDirs = null;

            try
            {
                var dirs = Read();
                // Only List treats a null deserialized list as empty; the other methods use the
                // list directly.
                if (dirs == null) dirs = new List<ERemoteDir>();
                // A null or empty filter returns every directory.
                if (!string.IsNullOrEmpty(filter))
                    filter = filter.ToLower();
                // Each field is lower-cased and searched for the filter as a substring, and Status
                // is compared through its ToString text.
                var result = !string.IsNullOrEmpty(filter) ?
                    dirs.Where(t => t.Name.ToLower().Contains(filter) || t.Display.ToLower().Contains(filter) || t.Desc.ToLower().Contains(filter) ||
                        t.Path.ToLower().Contains(filter) || t.Status.ToString().ToLower().Contains(filter)).ToList() : dirs;

                // Only a non-empty result is sorted by Name, so file order does not matter to
                // callers of List.
                if (result.Count > 0)
                {
                    remoteDirs = result.OrderBy(t => t.Name).ToList();
                }
                else
                {
                    remoteDirs = result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_LIST_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.DAL_LIST_REMOTE_DIR_EXCEPTION_MSG);
            }

            return remoteDirs;
        }

        /// <summary>
        /// Fetches the specified name.
        /// </summary>
        /// <param name="name">Name of the remote directory.</param>
        /// <returns>Instance of remote directory.</returns>
        public ERemoteDir Get(string name)
        {
            ERemoteDir remoteDir = null;

            try
            {
                var remoteDirs = Read();
                // Matching ignores case, so "Docs" finds a record named "docs"; the result is null
                // when nothing matches.
                remoteDir = remoteDirs.FirstOrDefault(t => t.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_GET_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.DAL_GET_REMOTE_DIR_EXCEPTION_MSG);
            }

            return remoteDir;
        }

        /// <summary>
        /// Determines whether the specified name exists.
        /// </summary>
        /// <param name="name">Name of the remote directory.</param>
        /// <returns>
        /// <c>true</c> if the specified name exists; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists(string name)
        {
            var exists = false;

            try
            {
                IList<ERemoteDir> remoteDirs = Read();
                // Uses the same case-insensitive name match as Get.
                exists = remoteDirs.Any(t => t.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_EXISTS_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.DAL_EXISTS_REMOTE_DIR_EXCEPTION_MSG);
            }

            return exists;
        }

        /// <summary>
        /// Add remote directory to file.
        /// </summary>
        /// <param name="remoteDir">The remote directory.</param>
        public void Add(ERemoteDir remoteDir)
        {
            try
            {
                var remoteDirs = Read();
                // Add does not check for an existing name, so a repeated name gives two records,
                // and Get, Edit and Delete then act only on the first match.
                remoteDirs.Add(remoteDir);
                this.Write(remoteDirs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_INS_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.DAL_INS_REMOTE_DIR_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Edits remote directory to file.
        /// </summary>
        /// <param name="remoteDir">The remote directory.</param>
        public void Edit(ERemoteDir remoteDir)
        {
            try
            {
                var remoteDirs = Read();
                // Edit works as an upsert: it removes the first match if there is one and appends
                // the new record. An unknown name is therefore added, and an edited record moves
                // to the end of the file.
                var existing = remoteDirs.FirstOrDefault(t => t.Name.Equals(remoteDir.Name, StringComparison.InvariantCultureIgnoreCase));
                if (existing != null) remoteDirs.Remove(existing);
                remoteDirs.Add(remoteDir);
                this.Write(remoteDirs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_UPD_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.DAL_UPD_REMOTE_DIR_EXCEPTION_MSG);
            }
        }

        /// <summary>
        /// Deletes the specified name.
        /// </summary>
        /// <param name="name">Name of the remote directory.</param>
        public void Delete(string name)
        {
            try
            {
                var remoteDirs = Read();
                var remoteDir = remoteDirs.FirstOrDefault(t => t.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
                // A missing name is not an error, and the file is rewritten unchanged.
                if (remoteDir != null) remoteDirs.Remove(remoteDir);
                this.Write(remoteDirs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new DatabaseException(ExceptionCodes.DAL_DEL_REMOTE_DIR_EXCEPTION_CODE, ExceptionCodes.DAL_DEL_REMOTE_DIR_EXCEPTION_MSG);
            }
        }
    }
}
