// Stand-in for the DevExpress RepositoryItemLookUpEdit, built for WinForms: the list a LookUpEdit picks from
// (DataSource, any IList / IListSource / IEnumerable; a Type, as set at design time, counts as an empty list),
// the member shown (DisplayMember) and the member that becomes the EditValue (ValueMember).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
        private object dataSource;
        private IBindingList observedList;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;
        private string nullText = string.Empty;

        public LookUpColumnInfoCollection Columns
        {
            get { return columns; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (observedList != null)
                {
                    observedList.ListChanged -= ObservedList_ListChanged;
                }
                observedList = GetList() as IBindingList;
                if (observedList != null)
                {
                    observedList.ListChanged += ObservedList_ListChanged;
                }
                OnPropertiesChanged();
            }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        /// <summary>The text shown when the EditValue is null.</summary>
        public string NullText
        {
            get { return nullText; }
            set { nullText = value ?? string.Empty; OnPropertiesChanged(); }
        }

        /// <summary>The rows of the DataSource, in order; empty for null or a Type.</summary>
        public IList<object> GetListItems()
        {
            List<object> items = new List<object>();
            IEnumerable list = GetList() as IEnumerable;
            if (list != null && !(list is string))
            {
                foreach (object item in list)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>The ValueMember of a row (the row itself when ValueMember is empty).</summary>
        public object GetItemValue(object item)
        {
            return GetMemberValue(item, valueMember);
        }

        /// <summary>The DisplayMember of a row as text.</summary>
        public string GetItemText(object item)
        {
            object value = GetMemberValue(item, displayMember);
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        /// <summary>The first row whose ValueMember equals value, or null.</summary>
        public object FindItemByValue(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            foreach (object item in GetListItems())
            {
                if (object.Equals(GetItemValue(item), value))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>NullText for null; the matching row's DisplayMember; the value itself when no row matches.</summary>
        public override string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return nullText;
            }
            object item = FindItemByValue(value);
            return item != null ? GetItemText(item) : base.GetDisplayText(value);
        }

        public override BaseEdit CreateEditor()
        {
            return new LookUpEdit();
        }

        private object GetList()
        {
            if (dataSource == null || dataSource is Type)
            {
                return null;
            }
            return ListBindingHelper.GetList(dataSource);
        }

        private static object GetMemberValue(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
            {
                return item;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property != null ? property.GetValue(item) : null;
        }

        private void ObservedList_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertiesChanged();
        }
    }
}
