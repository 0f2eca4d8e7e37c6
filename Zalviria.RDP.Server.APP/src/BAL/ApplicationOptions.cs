using System;
using System.Collections.Generic;
using System.Linq;
using Zalviria.Logging;
using Zalviria.RDP.Server.Common.Caching;
using Zalviria.RDP.Server.Common.Entities;
using Zalviria.RDP.Server.Common.Enumerations;
using Zalviria.RDP.Server.Common.Exceptions;
using Zalviria.Win.Core.Exceptions;
using RemoteUser = Zalviria.RDP.Services.BAL.RemoteUser;

namespace Zalviria.RDP.Server.BAL
{
    /// <summary>
    /// The options dialog's data: the pick lists it offers, and the options kept in the server
    /// settings cache (its encrypted file under DatabasePath and the registry values).
    /// </summary>
    public class ApplicationOptions : IDisposable
    {
        #region Properties

        public IDictionary<string, byte> StartupPages
        {
            get { return Enum.GetValues(typeof(StartupPages)).Cast<StartupPages>().ToDictionary(t => t.ToString(), t => (byte)t); }
        }

        public IList<string> UserManagementSettings
        {
            get { return Enum.GetNames(typeof(UserManagement)); }
        }

        public IList<string> GroupSettings
        {
            get
            {
                using (RemoteUser bal = new RemoteUser())
                {
                    return bal.ListGroup();
                }
            }
        }

        #endregion

        #region Methods

        public EOptions Load()
        {
            try
            {
                Cache.Instance.Load();
                Cache cache = Cache.Instance;
                return new EOptions
                {
                    StartupPage = cache.StartupPage,
                    UserManagementServer = cache.UserManagementServer,
                    DomainOrServerName = cache.DomainOrServerName,
                    DisplayGroups = cache.DisplayGroups,
                    ApplicationInstances = cache.ApplicationInstances,
                    DirectoryInstances = cache.DirectoryInstances,
                    RemotePort = cache.RemotePort
                };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_LOAD_OPTIONS_EXCEPTION_CODE, ExceptionCodes.BAL_LOAD_OPTIONS_EXCEPTION_MSG);
            }
        }

        public void Save(EOptions options)
        {
            try
            {
                Cache cache = Cache.Instance;
                cache.StartupPage = options.StartupPage ?? (byte)Common.Enumerations.StartupPages.History;
                cache.UserManagementServer = options.UserManagementServer;
                cache.DomainOrServerName = options.DomainOrServerName;
                cache.PreferredGroups = options.DisplayGroups == null ? null : options.DisplayGroups.ToList();
                cache.ApplicationInstances = options.ApplicationInstances;
                cache.DirectoryInstances = options.DirectoryInstances;
                cache.RemotePort = options.RemotePort;
                cache.Save();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                throw new BusinessException(ExceptionCodes.BAL_SAVE_OPTIONS_EXCEPTION_CODE, ExceptionCodes.BAL_SAVE_OPTIONS_EXCEPTION_MSG);
            }
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
