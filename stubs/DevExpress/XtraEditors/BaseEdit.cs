// Stand-in for the DevExpress BaseEdit, built on System.Windows.Forms.Control: the base of the editors. It holds
// the EditValue (bindable: new Binding("EditValue", source, member, true); EditValueChanged follows the
// <Property>Changed pattern), the Properties (a RepositoryItem) and the StyleController.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>What an editor's StyleController can be (a LayoutControl is one).</summary>
    public interface IStyleController
    {
    }

    [DefaultBindingProperty("EditValue")]
    [DefaultEvent("EditValueChanged")]
    public class BaseEdit : Control
    {
        private RepositoryItem properties;
        private object editValue;
        private bool readOnlyOverride;
        private bool modifiedByUser;

        public BaseEdit()
        {
            // The editor's inner controls take the focus; the editor itself is not a tab stop.
            TabStop = false;
            SetProperties(CreateRepositoryItem());
        }

        /// <summary>Raised when EditValue changes, by the user or by code.</summary>
        public event EventHandler EditValueChanged;

        /// <summary>The edited value: null when empty; what was set, until the user changes it.</summary>
        [Bindable(true)]
        [DefaultValue(null)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                modifiedByUser = false;
                if (object.Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        /// <summary>Stored only (a LayoutControl, for instance); it does not change how the editor looks.</summary>
        public IStyleController StyleController { get; set; }

        /// <summary>Makes the editor read-only whatever its Properties say (a grid cell of a read-only column).</summary>
        internal bool ReadOnlyOverride
        {
            get { return readOnlyOverride; }
            set
            {
                readOnlyOverride = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>True when the user may not change the value.</summary>
        protected bool IsReadOnly
        {
            get { return readOnlyOverride || properties.ReadOnly; }
        }

        /// <summary>The control that takes the focus and the typing (a TextBox, a ComboBox).</summary>
        protected virtual Control InnerControl
        {
            get { return null; }
        }

        /// <summary>Makes this editor's own Properties; an editor with other settings overrides it.</summary>
        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        /// <summary>Makes the editor use another item's settings (the grid shares a column's ColumnEdit this way).</summary>
        public void SetProperties(RepositoryItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            if (properties != null)
            {
                properties.PropertiesChanged -= Properties_PropertiesChanged;
            }
            properties = item;
            properties.PropertiesChanged += Properties_PropertiesChanged;
            OnPropertiesChanged();
        }

        /// <summary>The text shown for the current EditValue.</summary>
        public virtual string GetDisplayText()
        {
            return properties.GetDisplayText(editValue);
        }

        /// <summary>Sets the value as the user's change: it is written to the bindings when the editor is left.</summary>
        protected void SetEditValueByUser(object value)
        {
            EditValue = value;
            modifiedByUser = true;
        }

        /// <summary>Shows the EditValue in the inner controls.</summary>
        protected virtual void UpdateDisplay()
        {
        }

        /// <summary>Applies the Properties to the inner controls.</summary>
        protected virtual void OnPropertiesChanged()
        {
            UpdateDisplay();
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            UpdateDisplay();
            EventHandler handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>Writes a value the user changed to its bindings now, as leaving the editor does.</summary>
        public bool DoValidate()
        {
            WriteEditValueBindings();
            return true;
        }

        /// <summary>Pushes a value the user changed to the data source of its EditValue bindings (on leaving).</summary>
        protected void WriteEditValueBindings()
        {
            if (!modifiedByUser)
            {
                return;
            }
            modifiedByUser = false;
            foreach (Binding binding in DataBindings)
            {
                if (binding.PropertyName != "EditValue" || binding.DataSourceUpdateMode == DataSourceUpdateMode.Never
                    || !binding.IsBinding)
                {
                    continue;
                }
                if ((editValue == null || editValue == DBNull.Value) && binding.DataSourceNullValue == DBNull.Value
                    && AcceptsNull(binding))
                {
                    // An emptied editor writes null, not DBNull, to a member that can hold null.
                    binding.DataSourceNullValue = null;
                }
                binding.WriteValue();
            }
        }

        private static bool AcceptsNull(Binding binding)
        {
            BindingManagerBase manager = binding.BindingManagerBase;
            if (manager == null)
            {
                return false;
            }
            PropertyDescriptor property = manager.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true);
            if (property == null)
            {
                return false;
            }
            Type type = property.PropertyType;
            return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
        }

        /// <summary>
        /// Writes what the user changed, as leaving the editor does. Mono's bindings would write back the
        /// shown value instead: DBNull for an empty one, which a string or FileAttachment member refuses, and
        /// that refusal cancels the form's close.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            DoValidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Control inner = InnerControl;
            if (inner != null && inner.CanFocus)
            {
                inner.Focus();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateDisplay();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && properties != null)
            {
                properties.PropertiesChanged -= Properties_PropertiesChanged;
            }
            base.Dispose(disposing);
        }

        private void Properties_PropertiesChanged(object sender, EventArgs e)
        {
            OnPropertiesChanged();
        }
    }
}
