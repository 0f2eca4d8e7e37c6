// Stand-in for the Remote Desktop Services interfaces that WindowsRdsMgmt and DataService use.
using System;
using System.Collections.Generic;
using System.Net;

namespace Zalviria.RDP.Cassia
{
    public interface ITerminalServicesManager
    {
        IList<ITerminalServicesSession> GetSessions();
    }

    public interface ITerminalServicesSession
    {
        int SessionId { get; }
        string UserName { get; }
        string WindowStationName { get; }
        string ClientName { get; }
        IPAddress ClientIPAddress { get; }
        ConnectionState ConnectionState { get; }
        DateTime? LoginTime { get; }
        DateTime? ConnectTime { get; }
        DateTime? DisconnectTime { get; }
        TimeSpan IdleTime { get; }
        IList<ITerminalServicesProcess> GetProcesses();
        void Logoff();
        void Disconnect();
    }

    public interface ITerminalServicesProcess
    {
        int ProcessId { get; }
        string ProcessName { get; }
    }
}
