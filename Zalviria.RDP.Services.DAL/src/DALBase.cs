using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Security.Cryptography;

using Zalviria.Data.FileSystem;
using Zalviria.Logging;
using Zalviria.RDP.Services.Common.Caching;
using Zalviria.RDP.Services.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;


namespace Zalviria.RDP.Services.DAL {
    /// <summary>
    /// Base class which uses File I/O for reading and writing.
    /// </summary>
    public abstract class DALBase : FileBase {
        #region Data Members

        private const string PASS_PHRASE = "<PASS_PHRASE>";
        private const string SALT_VALUE = "<SALT_VALUE>";
        private const string HASH_ALGORITHM = "SHA1";
        private const int PASSWORD_ITERATIONS = 3;
        private const string INIT_VECTOR = "<INIT_VECTOR>";
        private const int KEY_SIZE = 256;
        private bool disposed = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a plain instance of DALBase.
        /// </summary>
        public DALBase() {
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
        /// Encrypts the specified data string.
        /// </summary>
        /// <param name="data">The plain text data to encrypt.</param>
        /// <returns>The encrypted data.</returns>
        private string Encrypt(string data) {
            return CryptoUtility.Encrypt(data, PASS_PHRASE, SALT_VALUE, HASH_ALGORITHM, PASSWORD_ITERATIONS, INIT_VECTOR, KEY_SIZE);
        }

        /// <summary>
        /// Decrypts the specified data string.
        /// </summary>
        /// <param name="data">The encrypted string to decrypt.</param>
        /// <returns>The plain text data.</returns>
        private string Decrypt(string data) {
            return CryptoUtility.Decrypt(data, PASS_PHRASE, SALT_VALUE, HASH_ALGORITHM, PASSWORD_ITERATIONS, INIT_VECTOR, KEY_SIZE);
        }

        #endregion

        #region Protected Methods

        protected string GetGuid(string text) {
            using (MD5 md5 = MD5.Create()) {
                byte[] guid = md5.ComputeHash(Encoding.Default.GetBytes(text));

                return new Guid(guid).ToString();
            }
        }

        /// <summary>
        /// Reads and decrypts the file.
        /// </summary>
        /// <returns>The plain text file contents.</returns>
        protected override string Read() {
            string result = string.Empty;

            try {
                result = this.Decrypt(base.Read());
            } catch (DecryptionException decryptionExc) {
                LogHelper.WriteLog(decryptionExc);
                throw new DecryptionException(ExceptionCodes.FILE_DATA_DECRYPT_EXCEPTION_CODE, ExceptionCodes.FILE_DATA_DECRYPT_EXCEPTION_MSG);
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new FileIOException(ExceptionCodes.FILE_DATA_READ_EXCEPTION_CODE, ExceptionCodes.FILE_DATA_READ_EXCEPTION_MSG);
            }

            return result;
        }

        /// <summary>
        /// Encrypts and then writes the data to file.
        /// </summary>
        /// <param name="data">The plain text data to write.</param>
        protected override void Write(string data) {
            try {
                base.Write(this.Encrypt(data));
            } catch (EncryptionException encryptionExc) {
                LogHelper.WriteLog(encryptionExc);
                throw new EncryptionException(ExceptionCodes.FILE_DATA_ENCRYPT_EXCEPTION_CODE, ExceptionCodes.FILE_DATA_ENCRYPT_EXCEPTION_MSG);
            } catch (Exception exc) {
                LogHelper.WriteLog(exc);
                throw new FileIOException(ExceptionCodes.FILE_DATA_WRITE_EXCEPTION_CODE, ExceptionCodes.FILE_DATA_WRITE_EXCEPTION_MSG);
            }
        }

        #endregion
    }
}
