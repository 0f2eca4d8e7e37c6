using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Zalviria.RDP.Explorer;

namespace Zalviria.RDP.Tests
{
    [TestFixture, Apartment(ApartmentState.STA)]
    public class ExplorerTests
    {
        private string root;

        [DllImport("libcrypt.so.1", EntryPoint = "crypt")]
        private static extern IntPtr Crypt(string key, string salt);

        [SetUp]
        public void SetUp()
        {
            root = Path.Combine(Path.GetTempPath(), "ExplorerTests" + Path.GetRandomFileName());
            // Siblings whose names begin with "Docs" are made before and after it.
            Directory.CreateDirectory(Path.Combine(root, "Docs Archive"));
            Directory.CreateDirectory(Path.Combine(root, "Docs"));
            File.WriteAllText(Path.Combine(root, "Docs", "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(root, "Docs Old"));
            File.WriteAllText(Path.Combine(root, "tool.exe"), "x");
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(root, true);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs the action, closing at once any message box it shows; returns the box's caption,
        /// or null when none was shown.
        /// </summary>
        private static string CloseBoxes(Form form, Action action)
        {
            string caption = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        caption = f.Text;
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return caption;
        }

        private static string Open(Explorer.Explorer explorer, string name)
        {
            var list = Find<ListView>(explorer, "lsvDetail");
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
            return CloseBoxes(explorer, () => list.ContextMenuStrip.Items["cmnuOpen"].PerformClick());
        }

        private static Explorer.Explorer Show(string path)
        {
            var explorer = new Explorer.Explorer("Test", path);
            explorer.Show();
            Application.DoEvents();
            return explorer;
        }

        [Test]
        public void OpenBackAndForwardFollowTheHistory()
        {
            using (var explorer = Show(root))
            {
                var path = Find<TextBox>(explorer, "txtPath");
                var list = Find<ListView>(explorer, "lsvDetail");

                Open(explorer, "Docs");
                Assert.That(path.Text, Is.EqualTo(root + "\\Docs"));
                Assert.That(list.Items.Cast<ListViewItem>().Select(i => i.Text), Is.EqualTo(new[] { "a.txt" }));
                // Refresh shows the folder as it is now, also when it has become empty.
                File.Delete(Path.Combine(root, "Docs", "a.txt"));
                Find<Button>(explorer, "btnRefresh").PerformClick();
                Assert.That(list.Items, Is.Empty);

                Find<Button>(explorer, "btnBack").PerformClick();
                Assert.That(path.Text, Is.EqualTo(root));
                // The folder just left is selected, not a sibling whose name begins with its name.
                Assert.That(list.SelectedItems.Cast<ListViewItem>().Select(i => i.Text), Is.EqualTo(new[] { "Docs" }));

                Find<Button>(explorer, "btnForward").PerformClick();
                Assert.That(path.Text, Is.EqualTo(root + "\\Docs"));
            }
        }

        [Test]
        public void FileTypeNotAllowedIsRefused()
        {
            using (var explorer = Show(root))
            {
                Assert.That(Open(explorer, "tool.exe"), Is.EqualTo("Zalviria RDP Explorer"));
                Assert.That(Find<TextBox>(explorer, "txtPath").Text, Is.EqualTo(root));
            }
        }

        private static bool LogOn(string username, string password)
        {
            using (var dialog = new Authentication(@"\\server\share\Docs"))
            {
                dialog.Show();
                Application.DoEvents();
                Find<TextBox>(dialog, "txtUsername").Text = username;
                Find<TextBox>(dialog, "txtPassword").Text = password;
                CloseBoxes(dialog, () => Find<Button>(dialog, "btnOK").PerformClick());
                return dialog.IsLoggedIn;
            }
        }

        [Test]
        public void NetworkFolderLogonNeedsTheAccountPassword()
        {
            string store = Path.Combine(root, "winstub");
            Directory.CreateDirectory(store);
            File.WriteAllText(Path.Combine(store, "accounts.txt"), "U\tbob\t" + Marshal.PtrToStringAnsi(Crypt("Secret#123", "$6$testsalt$")) + "\t0\tBob\t\n");
            string saved = Environment.GetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR");
            Environment.SetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR", store);
            try
            {
                Assert.That(LogOn("bob", "secret#123"), Is.False);
                Assert.That(LogOn("bob", "Secret#123"), Is.True);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ZALVIRIA_WINSTUB_DIR", saved);
            }
        }
    }
}
