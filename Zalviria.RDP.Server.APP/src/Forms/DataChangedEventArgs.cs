using System;

namespace Zalviria.RDP.Server.APP.Forms
{
    /// <summary>
    /// Raised by the manager and details dialogs after they change stored data. Name is the
    /// changed item's name (the group or user name, app name or dir name).
    /// </summary>
    internal delegate void DataChangedEventHandler(object sender, DataChangedEventArgs e);

    internal class DataChangedEventArgs : EventArgs
    {
        public DataChangedEventArgs(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
