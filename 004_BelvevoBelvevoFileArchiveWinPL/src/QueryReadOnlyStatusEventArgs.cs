using System;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    public delegate void QueryReadOnlyStatusEventHandler(object sender, QueryReadOnlyStatusEventArgs e);

    /// <summary>
    /// Asks the host whether a panel is read-only; a handler sets ReadOnly.
    /// </summary>
    public class QueryReadOnlyStatusEventArgs : EventArgs
    {
        private bool readOnly;

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }
    }
}
