using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Timers;
using NUnit.Framework;
using Zalviria.RDP.Cassia;
using Zalviria.RDP.Security;
using Zalviria.RDP.Services;
using Zalviria.Win.Core.Exceptions;
using Zalviria.Win.Core.Services;

namespace Zalviria.RDP.Tests
{
    /// <summary>
    /// Local accounts (WindowsUserMgmt) and remote desktop sessions (WindowsRdsMgmt) on the
    /// Windows stand-ins, each test in a fresh stand-in folder.
    /// </summary>
    [TestFixture]
    public class SecurityTests
    {
        private const string Group = "Remote Desktop Users";
        private string folder;
        private string previous;

        [SetUp]
        public void SetUp()
        {
            previous = Environment.GetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR");
            folder = Path.Combine(Path.GetTempPath(), "zalviria-security-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR", folder);
        }

        [TearDown]
        public void TearDown()
        {
            Environment.SetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR", previous);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        private static void AddUser(string name, string password, bool canNotChangePassword = false)
        {
            using (var users = new WindowsUserMgmt())
                users.AddUser(name, password, "test user", name.ToUpper(), Group, true, canNotChangePassword);
        }

        [Test]
        public void AddUserThenChangePasswordChecksTheOldPassword()
        {
            AddUser("alice", "Passw0rd!");
            using (var users = new WindowsUserMgmt())
            {
                var properties = users.ListUserProperties(Group, "alice");
                Assert.That(properties["ProfileExists"], Is.EqualTo("True"));
                Assert.That(users.ListUsers(Group).Keys, Is.EquivalentTo(new[] { "alice" }));

                var wrong = Assert.Throws<SecurityException>(() => users.ChangePassword("alice", "Wrong0ne!", "N3wPassw0rd!"));
                Assert.That(wrong.Code, Is.EqualTo(45));
                users.ChangePassword("alice", "Passw0rd!", "N3wPassw0rd!");
                // The logon that checked the old password leaves no token open.
                Assert.That(typeof(WindowsUserMgmt).GetField("hToken", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(users), Is.EqualTo(IntPtr.Zero));
                Assert.That(Assert.Throws<SecurityException>(() => users.ChangePassword("alice", "Passw0rd!", "Other0Pass!")).Code, Is.EqualTo(45));
            }
        }

        [Test]
        public void PasswordOutsideThePolicyIsRefusedAndNoUserIsAdded()
        {
            using (var users = new WindowsUserMgmt())
            {
                Assert.That(Assert.Throws<SecurityException>(() => users.AddUser("bob", "bob12345", "", "", Group, true, false)).Code, Is.EqualTo(44));
                Assert.That(users.ExistsUser(Group, "bob"), Is.False);
            }
        }

        [Test]
        public void UserWhoCanNotChangePasswordIsRefused()
        {
            AddUser("carol", "Passw0rd!", canNotChangePassword: true);
            using (var users = new WindowsUserMgmt())
                Assert.That(Assert.Throws<SecurityException>(() => users.ChangePassword("carol", "Passw0rd!", "N3wPassw0rd!")).Code, Is.EqualTo(46));
        }

        [Test]
        public void EditUserDisablesAndEnablesWithoutTouchingOtherFlags()
        {
            AddUser("dave", "Passw0rd!");
            using (var users = new WindowsUserMgmt())
            {
                string flags = users.ListUserProperties(Group, "dave")["UserFlags"];
                users.EditUser("dave", "", "", "", Group, false, true, false);
                var disabled = users.ListUserProperties(Group, "dave");
                Assert.That(new[] { disabled["Enabled"], disabled["CanNotChangePassword"] }, Is.EqualTo(new[] { "False", "True" }));

                users.EditUser("dave", "", "", "", Group, true, false, false);
                Assert.That(users.ListUserProperties(Group, "dave")["UserFlags"], Is.EqualTo(flags));
            }
        }

        [Test]
        public void EnsureSessionsKeepsOnlyTheFirstSessionWithoutALicence()
        {
            var host = new TerminalServicesManager();
            foreach (var name in new[] { "erin", "frank", "grace" })
            {
                AddUser(name, "Passw0rd!");
                host.Logon(name, "Passw0rd!", "client-" + name, IPAddress.Loopback);
            }
            Assert.That(WindowsRdsMgmt.Instance.ListSessions().Count, Is.EqualTo(3));

            // The session service checks the sessions at each tick of its timer.
            var service = new SessionServiceAdapter();
            service.Open();
            MethodInfo tick = typeof(SessionServiceAdapter).GetMethod("Process", BindingFlags.NonPublic | BindingFlags.Instance);
            tick.Invoke(service, new object[] { null, null });

            Assert.That(WindowsRdsMgmt.Instance.ListSessions().Select(s => s.UserName), Is.EqualTo(new[] { "erin" }));

            // A tick still running when the service is closed does not start the timer again.
            service.Close();
            tick.Invoke(service, new object[] { null, null });
            Assert.That(((Timer)typeof(ServiceAdapter).GetProperty("Timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service)).Enabled, Is.False);
        }

        [Test]
        public void DisconnectedSessionStaysButIsNotActive()
        {
            AddUser("heidi", "Passw0rd!");
            new TerminalServicesManager().Logon("heidi", "Passw0rd!", "client-heidi", IPAddress.Loopback);
            Assert.That(WindowsRdsMgmt.Instance.IsSessionActive("heidi", "elsewhere"), Is.True);

            WindowsRdsMgmt.Instance.Disconnect("heidi");

            Assert.That(WindowsRdsMgmt.Instance.IsSessionExists("heidi"), Is.True);
            Assert.That(WindowsRdsMgmt.Instance.IsSessionActive("heidi", "elsewhere"), Is.False);
            Assert.That(WindowsRdsMgmt.Instance.ListSessions().Single().State, Is.EqualTo(WindowsRdsMgmt.ConnectionState.Disconnected));
        }
    }
}
