using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using Zalviria.RDP.Common.Entities;
using Zalviria.RDP.Common.Enumerations;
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
    [TestFixture, Apartment(ApartmentState.STA)]
    public class ServicesTests
    {
        private const string Url = "http://localhost:52013/Zalviria/RDP/DataService";
        private Process host;
        private Dictionary<string, object> oldSettings;

        [OneTimeSetUp]
        public void StartHost()
        {
            string store = Path.Combine(Path.GetTempPath(), "ZalviriaRDP", "tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR", store);
            // The machine's settings are kept and given back when the tests end.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Zalviria\RDP"))
            {
                oldSettings = key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
                key.SetValue("DatabasePath", Path.Combine(store, "data"));
                key.SetValue("MyDocumentsPath", Path.Combine(store, "{0}"));
            }
            host = Run("Zalviria.RDP.Services.Host");
        }

        [OneTimeTearDown]
        public void StopHost()
        {
            host.Kill();
            host.WaitForExit();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Zalviria\RDP"))
            {
                foreach (string name in key.GetValueNames()) key.DeleteValue(name);
                foreach (var setting in oldSettings) key.SetValue(setting.Key, setting.Value);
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

            // A user added disabled is refused before its settings are looked at.
            Call(s => s.RemoteUser_Add(new ERemoteUser { Name = "carl", Display = "Carl", Password = "Start#Pass1", Group = "Remote Desktop Users", Status = false }));
            Call(s => Assert.That(s.ConnectSafe(new ConnectSafeRequest { Username = "carl" }).Message, Does.StartWith("User has been disabled")));
        }
    
        [Test]
        public void RemoteAppsAreKeptInTheDataFolder()
        {
            Call(s => s.RemoteApp_Add(new ERemoteApp { Name = "Notes", Display = "Notes", Application = "/usr/bin/notes", Status = true, Instance = 1 }));
            Call(s => Assert.That(s.RemoteApp_List(true).Select(a => a.Name), Does.Contain("Notes")));
            Call(s => Assert.That(s.RemoteApp_Get("Notes").Application, Is.EqualTo("/usr/bin/notes")));
            // Before any user has settings, the data folder has no users' folder yet.
            Call(s => Assert.That(s.RemoteActivity_List(), Is.Empty));
            Call(s => s.RemoteApp_Edit(new ERemoteApp { Name = "Notes", Display = "Notepad", Application = "/usr/bin/notes", Status = true, Instance = 1 }));
            Call(s => Assert.That(s.RemoteApp_Get("Notes").Display, Is.EqualTo("Notepad")));
            Call(s => s.RemoteDir_Add(new ERemoteDir { Name = "Docs", Display = "Docs", Path = "/tmp", Status = true, Instance = 1 }));
            Call(s => s.RemoteDir_Edit(new ERemoteDir { Name = "Docs", Display = "Documents", Path = "/tmp", Status = true, Instance = 1 }));
            Call(s => Assert.That(s.RemoteDir_List((string)null).Select(d => d.Name), Does.Contain("Docs")));
            Call(s => s.RemoteApp_Delete("Notes"));
            Call(s => Assert.That(s.RemoteApp_Exists("Notes"), Is.False));
        }
    
        [Test]
        public void FileInTheDownloadFolderIsHandedOverOnce()
        {
            ListFileResponse files = null;
            Call(s => files = s.ListFiles(new ListFileRequest { Username = "erin" }));
            string file = Path.Combine(files.DownloadFilePath, "report.txt");
            File.WriteAllText(file, "report");

            Call(s => Assert.That(new StreamReader(s.DownloadFile(new DownloadFileRequest { Username = "erin", File = file }).Data).ReadToEnd(), Is.EqualTo("report")));
            Assert.That(File.Exists(file), Is.False);
        }

        /// <summary>
        /// Starts a program of the build as the README does and waits for its first line.
        /// </summary>
        private static Process Run(string name)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(TestContext.CurrentContext.TestDirectory, "..", name, name + ".exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            Process process = Process.Start(start);
            process.StandardOutput.ReadLine();
            return process;
        }

        /// <summary>
        /// Creates one of the server manager's windows, as its menus do.
        /// </summary>
        private static Form Open(string name, params object[] args)
        {
            Type type = Type.GetType("Zalviria.RDP.Server.APP.Forms." + name + ", Zalviria.RDP.Server.APP");
            return (Form)Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, args, null);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs an action on the window and answers every message box it opens, returning their texts.
        /// </summary>
        private static List<string> Closing(Form form, Action action)
        {
            var shown = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                    {
                        shown.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                        // Questions are answered Yes; other boxes are closed.
                        Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                        if (yes != null) yes.PerformClick(); else f.Close();
                    }
                };
                timer.Start();
                action();
                Application.DoEvents();
            }
            return shown;
        }

        /// <summary>
        /// Opens the server manager's main window.
        /// </summary>
        private static Form OpenManager()
        {
            // The window reads its guide beside the program that runs it, here the test runner.
            string guide = Path.Combine(Application.StartupPath, "Sys", "ConfigurationGuide.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(guide));
            File.Copy(Path.Combine(TestContext.CurrentContext.TestDirectory, "..", "Zalviria.RDP.Server.APP", "Sys", "ConfigurationGuide.xml"), guide, true);
            var form = Open("ApplicationManager");
            Closing(form, form.Show);
            return form;
        }

        [Test]
        public void ServerManagerSavesAUsersAllowedApps()
        {
            Call(s => s.RemoteUser_Add(new ERemoteUser { Name = "dave", Display = "Dave", Password = "Start#Pass1", Group = "Remote Desktop Users", Status = true }));
            Call(s => s.RemoteApp_Add(new ERemoteApp { Name = "Lister", Display = "Lister", Application = "/bin/ls", Status = true, Instance = 1 }));

            var form = OpenManager();
            Assert.That(Field<ToolStripStatusLabel>(form, "sslblLicenseInfo").Text, Is.EqualTo("Not licensed"));

            Field<TabControl>(form, "tcApplicationManager").SelectedIndex = 2;
            TreeView users = Field<TreeView>(form, "trvUsers");
            users.SelectedNode = users.Nodes.Find("dave", true).Single();
            // Return on the node loads its settings, as a click does.
            form.GetType().GetMethod("trvUsers_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { users, new KeyEventArgs(Keys.Return) });
            TreeView apps = Field<TreeView>(form, "trvApps");
            apps.Nodes.Find("Lister", true).Single().Checked = true;
            Assert.That(Closing(form, Field<Button>(form, "btnSave").PerformClick), Has.Count.EqualTo(1));

            Call(s => Assert.That(s.RemoteUserSettings_Load("dave").Applications.Select(a => a.Name), Does.Contain("Lister")));
            // Closing the main window ends the application, so the test only hides it.
            form.Hide();
        }
    
        [Test]
        public void TrialActivationRefusedByTheLicenseServerIsShownAndLeavesNoLicense()
        {
            using (Process server = Run("Zalviria.RDP.LicenseServer"))
            {
                try
                {
                    string log = Path.Combine(Path.GetTempPath(), "ZalviriaRDP", "log.txt");
                    long logged = File.Exists(log) ? new FileInfo(log).Length : 0;

                    var form = Open("ApplicationLicense");
                    Closing(form, form.Show);
                    Field<ComboBox>(form, "cmbActivationType").SelectedIndex = 1;
                    Assert.That(Closing(form, Field<Button>(form, "btnGo").PerformClick), Has.Count.EqualTo(1));
                    Closing(form, form.Close);

                    Assert.That(File.ReadAllText(log).Substring((int)logged), Does.Contain("does not issue licenses"));
                    Assert.That(Zalviria.RDP.License.LicenseManager.Instance.Validate(true).Key, Is.False);

                    // An activation answer whose licence does not validate is refused with the reason.
                    string answer = Path.Combine(Path.GetTempPath(), "ZalviriaRDP", "answer.xml");
                    File.WriteAllText(answer, "<Activation Status=\"Activated\"><License>anything</License></Activation>");
                    var offline = Open("ApplicationLicense1");
                    Closing(offline, offline.Show);
                    Field<TextBox>(offline, "txtFile").Text = answer;
                    Assert.That(Closing(offline, Field<Button>(offline, "btnActivate").PerformClick), Is.EqualTo(new[] { Zalviria.RDP.License.LicenseManager.LICENSE_NOT_READABLE_MSG }));
                    Closing(offline, offline.Close);
                    Assert.That(Zalviria.RDP.License.LicenseManager.Instance.Validate(true).Key, Is.False);

                    var manager = OpenManager();
                    Assert.That(Closing(manager, Field<ToolStripMenuItem>(manager, "mnuLicenseDetails").PerformClick).Single(), Does.StartWith("Not licensed").And.Contain("License(s): 1"));
                    manager.Hide();
                }
                finally
                {
                    server.Kill();
                }
            }
        }
    
        [Test]
        public void ServiceManagerShowsTheRunningDataServiceUp()
        {
            var form = Open("ServiceManager");
            Closing(form, form.Show);
            ListView services = Field<ListView>(form, "lvServices");
            services.Items["ZalviriaRDPDataService"].Checked = true;
            Closing(form, Field<Button>(form, "btnDiagnose").PerformClick);
            Assert.That(services.Items["ZalviriaRDPDataService"].SubItems[2].Text, Is.EqualTo("Up"));
            Closing(form, form.Close);
        }
    
        [Test]
        public void OptionsSavedFromTheDialogAreLoadedAgain()
        {
            var form = Open("ApplicationOptions");
            Closing(form, form.Show);
            Field<TextBox>(form, "txtDirectoryInstances").Text = "4";
            string port = Field<TextBox>(form, "txtRemotePortNumber").Text;
            Assert.That(Closing(form, Field<Button>(form, "btnSave").PerformClick), Has.Count.EqualTo(1));
            Closing(form, form.Close);

            using (var options = new Zalviria.RDP.Server.BAL.ApplicationOptions())
                Assert.That(options.Load(), Has.Property("DirectoryInstances").EqualTo(4).And.Property("RemotePort").EqualTo(int.Parse(port)));
            // The remote desktop listener reads its port as a number.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Control\Terminal Server\WinStations\RDP-Tcp"))
                Assert.That(key.GetValueKind("PortNumber"), Is.EqualTo(RegistryValueKind.DWord));
        }
    
        [Test]
        public void SessionManagerLogsOffTheSelectedSession()
        {
            Call(s => s.RemoteUser_Add(new ERemoteUser { Name = "ivan", Display = "Ivan", Password = "Start#Pass1", Group = "Remote Desktop Users", Status = true }));
            new Zalviria.RDP.Cassia.TerminalServicesManager().Logon("ivan", "Start#Pass1", "client-ivan", System.Net.IPAddress.Loopback);

            var form = Open("SessionManager");
            Closing(form, form.Show);
            ListView sessions = Field<ListView>(form, "lvSessions");
            sessions.Items.Cast<ListViewItem>().Single(i => i.Text == "ivan").Selected = true;
            Closing(form, Field<Button>(form, "btnLogoff").PerformClick);

            Assert.That(sessions.Items.Cast<ListViewItem>().Select(i => i.Text), Does.Not.Contain("ivan"));
            Call(s => Assert.That(s.RemoteSession_List(SessionState.All).Select(x => x.Username), Does.Not.Contain("ivan")));
            Closing(form, form.Close);
        }
    
        [Test]
        public void AppAddedInItsDetailsDialogIsSaved()
        {
            var form = Open("RemoteAppDetails", new object[] { null });
            Closing(form, form.Show);
            Field<TextBox>(form, "txtName").Text = "Viewer";
            Field<TextBox>(form, "txtDisplay").Text = "Viewer";
            Field<TextBox>(form, "txtApplication").Text = "/bin/cat";
            Field<CheckBox>(form, "chkStatus").Checked = true;
            Assert.That(Closing(form, Field<Button>(form, "btnSave").PerformClick), Is.Empty);

            Assert.That(form.DialogResult, Is.EqualTo(DialogResult.OK));
            Call(s => Assert.That(s.RemoteApp_Get("Viewer").Application, Is.EqualTo("/bin/cat")));
        }
    }
}
