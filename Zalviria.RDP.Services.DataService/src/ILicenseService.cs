/*
 * Declares the single operation for refreshing the license with a server.
 */
namespace Zalviria.RDP.Services
{
    internal interface ILicenseService
    {
        void Update();
    }
}
