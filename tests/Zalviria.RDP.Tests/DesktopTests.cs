using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Zalviria.RDP.Desktop.APP.Forms;

namespace Zalviria.RDP.Tests
{
    [TestFixture, Apartment(ApartmentState.STA)]
    public class DesktopTests
    {
        /// <summary>
        /// Fills the change-password dialog, presses OK and closes any message box it shows.
        /// Returns the dialog (still shown when a check failed) and whether a box was shown.
        /// </summary>
        private static ChangePassword Submit(string user, string oldPassword, string newPassword, string confirm, out bool warned)
        {
            var form = new ChangePassword(user);
            form.Show();
            Application.DoEvents();
            form.Controls.Find("txtOldPassword", true)[0].Text = oldPassword;
            form.Controls.Find("txtNewPassword", true)[0].Text = newPassword;
            form.Controls.Find("txtConfirmPassword", true)[0].Text = confirm;

            bool shown = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        shown = true;
                        f.Close();
                    }
                };
                timer.Start();
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
            }
            warned = shown;
            return form;
        }

        /// <summary>
        /// The field the failed check focused.
        /// </summary>
        private static string Focused(ContainerControl form)
        {
            Control control = form.ActiveControl;
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                control = ((ContainerControl)control).ActiveControl;
            return control.Name;
        }

        [Test]
        public void NewPasswordContainingTheUserNameIsRefused()
        {
            bool warned;
            using (var form = Submit("Alice", "Old#Pass1", "myALICE#2024", "myALICE#2024", out warned))
            {
                Assert.That(warned, Is.True);
                Assert.That(form.Visible, Is.True);
                Assert.That(Focused(form), Is.EqualTo("txtNewPassword"));
            }
        }

        [Test]
        public void UnconfirmedPasswordIsRefused()
        {
            bool warned;
            using (var form = Submit("alice", "Old#Pass1", "New#Pass22", "New#Pass23", out warned))
            {
                Assert.That(warned, Is.True);
                Assert.That(form.Visible, Is.True);
                Assert.That(Focused(form), Is.EqualTo("txtConfirmPassword"));
            }
        }
    }
}
