// Stand-in for the Remote Desktop Services (WTS) session connection states, in WTS order.
namespace Zalviria.RDP.Cassia
{
    public enum ConnectionState
    {
        Active, Connected, ConnectQuery, Shadowing, Disconnected,
        Idle, Listening, Reset, Down, Initializing
    }
}
