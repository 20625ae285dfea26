// Stand-in for the DevExpress RepositoryItem, built for WinForms: the settings of an editor, shared between a
// stand-alone editor (its Properties) and the grid cells of a column (GridColumn.ColumnEdit), which edit through
// an editor made by CreateEditor that uses this same item.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int initCount;
        private bool readOnly;

        public string Name { get; set; }

        /// <summary>Stored only: the WinForms editors size themselves.</summary>
        public bool AutoHeight { get; set; }

        /// <summary>True: the editor clears to null on Delete; Default: on Ctrl+Delete; False: never.</summary>
        public DefaultBoolean AllowNullInput { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                if (readOnly != value)
                {
                    readOnly = value;
                    OnPropertiesChanged();
                }
            }
        }

        /// <summary>Raised when a setting that editors show changes.</summary>
        public event EventHandler PropertiesChanged;

        /// <summary>Makes the editor that edits with this item (the grid's cell editor); null for none.</summary>
        public virtual BaseEdit CreateEditor()
        {
            return null;
        }

        /// <summary>The text shown for a value: in grid cells, cards and the editor.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(value);
        }

        public virtual void BeginInit()
        {
            initCount++;
        }

        /// <summary>Also accepted without a BeginInit.</summary>
        public virtual void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            if (initCount == 0)
            {
                OnPropertiesChanged();
            }
        }

        protected bool IsInitializing
        {
            get { return initCount > 0; }
        }

        protected internal virtual void OnPropertiesChanged()
        {
            if (IsInitializing)
            {
                return;
            }
            EventHandler handler = PropertiesChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;

        /// <summary>0 for no limit.</summary>
        public int MaxLength
        {
            get { return maxLength; }
            set
            {
                maxLength = value;
                OnPropertiesChanged();
            }
        }

        public override BaseEdit CreateEditor()
        {
            return new TextEdit();
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override BaseEdit CreateEditor()
        {
            return new MemoEdit();
        }
    }
}
