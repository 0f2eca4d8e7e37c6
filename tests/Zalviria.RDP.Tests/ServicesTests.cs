using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using NUnit.Framework;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Common.Services;
using Zalviria.RDP.Desktop.BAL;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Utilities;

namespace Zalviria.RDP.Tests
{
    /// <summary>
    /// Runs the services host as the README starts it, with its own account store, and drives it
    /// over the network the way the programs do.
    /// </summary>
    [TestFixture]
    public class ServicesTests
    {
        private const string Url = "http://localhost:52013/Zalviria/RDP/DataService";
        private Process host;
        private object oldDatabasePath;

        [OneTimeSetUp]
        public void StartHost()
        {
            string store = Path.Combine(Path.GetTempPath(), "ZalviriaRDP", "tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR", store);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Zalviria\RDP"))
            {
                oldDatabasePath = key.GetValue("DatabasePath");
                key.SetValue("DatabasePath", Path.Combine(store, "data"));
            }
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(TestContext.CurrentContext.TestDirectory, "..", "Zalviria.RDP.Services.Host", "Zalviria.RDP.Services.Host.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            host = Process.Start(start);
            host.StandardOutput.ReadLine();
        }

        [OneTimeTearDown]
        public void StopHost()
        {
            host.Kill();
            host.WaitForExit();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Zalviria\RDP"))
            {
                if (oldDatabasePath == null) key.DeleteValue("DatabasePath", false);
                else key.SetValue("DatabasePath", oldDatabasePath);
            }
        }

        private static void Call(Action<IDataService> action)
        {
            ServiceHelper<IDataService>.Call(action, Url, 30);
        }

        [Test]
        public void DesktopPasswordChangeReachesTheAccount()
        {
            Call(s => s.RemoteUser_Add(new ERemoteUser { Name = "carol", Display = "Carol", Password = "Start#Pass1", Group = "Remote Desktop Users", Status = true }));

            using (var desktop = new RemoteDesktop())
            {
                desktop.ChangePassword("carol", "Start#Pass1", "Next#Pass22");
                Assert.Catch<BaseException>(() => desktop.ChangePassword("carol", "Start#Pass1", "Other#Pass33"));
                desktop.ChangePassword("carol", "Next#Pass22", "Other#Pass33");
            }
        }
    
        [Test]
        public void RemoteAppsAreKeptInTheDataFolder()
        {
            Call(s => s.RemoteApp_Add(new ERemoteApp { Name = "Notes", Display = "Notes", Application = "/usr/bin/notes", Status = true, Instance = 1 }));
            Call(s => Assert.That(s.RemoteApp_List(true).Select(a => a.Name), Does.Contain("Notes")));
            Call(s => Assert.That(s.RemoteApp_Get("Notes").Application, Is.EqualTo("/usr/bin/notes")));
            Call(s => s.RemoteApp_Delete("Notes"));
            Call(s => Assert.That(s.RemoteApp_Exists("Notes"), Is.False));
        }
    }
}
