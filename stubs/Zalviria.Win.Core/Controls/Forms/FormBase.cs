// Stand-in for the maker's Zalviria.Win.Core library (FormBase), which cannot be had: only what the forms call.
using System;
using System.Windows.Forms;

namespace Zalviria.Win.Core.Controls.Forms
{
    /// <summary>
    /// Base of the product's windows: a form with the product title and message boxes under that title.
    /// </summary>
    public class FormBase : Form
    {
        public FormBase() { }

        public FormBase(string title)
        {
            Title = title;
            Text = title;
        }

        public string Title { get; private set; }

        private DialogResult Show(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, message, Title ?? Text, buttons, icon);
        }

        public void ShowError(Exception ex) { ShowError(ex.Message); }
        public void ShowError(string message) { Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public void ShowWarning(string message) { Show(message, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        public void ShowInformation(string message) { Show(message, MessageBoxButtons.OK, MessageBoxIcon.Information); }
        public DialogResult ShowQuestion(string message) { return Show(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question); }
        public DialogResult ShowWarningAsQuestion(string message) { return Show(message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning); }
    }
}
