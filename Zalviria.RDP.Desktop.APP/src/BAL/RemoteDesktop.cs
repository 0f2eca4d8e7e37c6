using System;
using System.ServiceModel;
using Zalviria.Logging;
using Zalviria.RDP.Common.Services;
using Zalviria.RDP.Desktop.Common.Caching;
using Zalviria.RDP.Desktop.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;

namespace Zalviria.RDP.Desktop.BAL
{
    /// <summary>
    /// The desktop app's client of the DataService on this machine.
    /// </summary>
    public class RemoteDesktop : IDisposable
    {
        #region Private Properties

        /// <summary>
        /// The DataService address template with this machine's name, as the server manager uses it.
        /// </summary>
        private string DataServiceUrl
        {
            get { return string.Format(Cache.Instance.DataServiceUrl, Environment.MachineName); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Changes the password of the Windows account through the DataService. The service's
        /// validation and security faults come back as ValidationException and SecurityException
        /// with their message, an unreachable service as the service connection error, and any
        /// other failure as the change-password error.
        /// </summary>
        public void ChangePassword(string username, string oldPassword, string newPassword)
        {
            try
            {
                ServiceHelper<IDataService>.Call(
                    new Action<IDataService>(service =>
                    {
                        service.RemoteUser_ChangePassword(username, oldPassword, newPassword);
                    }), DataServiceUrl);
            }
            catch (FaultException<ValidationFault> vf)
            {
                LogHelper.WriteLog(vf);
                throw new ValidationException(vf.Detail.Code, vf.Detail.Message);
            }
            catch (FaultException<SecurityFault> sf)
            {
                LogHelper.WriteLog(sf);
                throw new SecurityException(sf.Detail.Code, sf.Detail.Message);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (CommunicationException cex) when (!(cex is FaultException))
            {
                LogHelper.WriteLog(cex);
                throw new BusinessException(ExceptionCodes.SERVICE_CONNECTION_EXCEPTION_CODE, ExceptionCodes.SERVICE_CONNECTION_EXCEPTION_MSG);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.CHANGE_PASSWORD_EXCEPTION_CODE, ExceptionCodes.CHANGE_PASSWORD_EXCEPTION_MSG);
            }
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
