using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// The base of every entity panel: a bindingSource over the panel's objects, a navigator, and a
    /// form view (a layout control of editors) or a grid control showing a grid or card view, as
    /// ViewMode chooses. The generated panels give their views, rules and lookups through the
    /// overrides; the panel applies the read-only rules to every editor and column by name.
    /// </summary>
    public abstract class EntityPanelControl : PanelControl
    {
        public BindingSource bindingSource;
        public DataNavigator dataNavigator;
        public DevExpress.Utils.ImageCollection barManagerImageCollection16;

        private ViewMode viewMode = ViewMode.FormView;
        private bool panelReadOnly;

        public event OpenEntityObjectEventHandler OpenEntityObject;
        public event QueryReadOnlyStatusEventHandler QueryPanelReadOnlyStatus;

        protected EntityPanelControl()
        {
            bindingSource = new BindingSource();
            barManagerImageCollection16 = new DevExpress.Utils.ImageCollection();
            dataNavigator = new DataNavigator();
            dataNavigator.Dock = DockStyle.Top;
            dataNavigator.ButtonClick += dataNavigator_ButtonClick;
            Controls.Add(dataNavigator);
        }

        protected virtual bool IsInDesignMode
        {
            get { return DesignMode; }
        }

        public abstract EntityClass EntityClass { get; }
        public abstract Cardinality Cardinality { get; }
        public abstract DevExpress.XtraLayout.LayoutControl FormView_LayoutControl { get; }
        public abstract DevExpress.XtraGrid.GridControl GridControl { get; }
        public abstract DevExpress.XtraGrid.Views.Card.CardView CardView { get; }
        public abstract DevExpress.XtraGrid.Views.Grid.GridView GridView { get; }

        public ViewMode ViewMode
        {
            get { return viewMode; }
            set
            {
                viewMode = value;
                bool formView = value == ViewMode.FormView || value == ViewMode.ManyColumnFormView;
                if (!formView)
                {
                    GridControl.MainView = value == ViewMode.CardView ? (BaseView)CardView : GridView;
                }
                FormView_LayoutControl.Visible = formView;
                GridControl.Visible = !formView;
            }
        }

        /// <summary>
        /// Called by the generated constructor after InitializeComponent: the toolbar and the
        /// navigator are docked above the views, and the views follow ViewMode.
        /// </summary>
        protected void CustomInitializeComponent()
        {
            dataNavigator.SendToBack();
            toolBar.SendToBack();
            // Mono's BindingSource raises neither CurrentChanged nor CurrentItemChanged.
            bindingSource.PositionChanged += bindingSource_Changed;
            bindingSource.ListChanged += bindingSource_Changed;
            ViewMode = viewMode;
        }

        protected abstract void CustomInitializeRuntimeComponent();

        /// <summary>Loads the lookup lists; the generated panels fill theirs after calling this.</summary>
        public virtual void LoadSupportingData()
        {
        }

        public virtual bool GetPanelReadOnlyStatus(bool defaultStatus)
        {
            return defaultStatus;
        }

        public virtual bool GetControlReadOnlyStatus(BaseEntityObject entityObject, string controlName, bool newRow, bool defaultStatus)
        {
            return defaultStatus;
        }

        public virtual void SetDefaultAppendFocus()
        {
        }

        protected virtual void OnOpenEntityObject(OpenEntityObjectEventArgs e)
        {
            OpenEntityObjectEventHandler handler = OpenEntityObject;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Append adds the new object here rather than in the navigator, so it is current when
        /// the generated handler then calls SetDefaultAppendFocus. A read-only panel adds none.
        /// </summary>
        protected virtual void dataNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                if (!panelReadOnly)
                {
                    // Mono's grid puts the row of an object added to its list after its new-item
                    // row, so that row is off meanwhile.
                    NewItemRowPosition newItemRowPosition = GridView.OptionsView.NewItemRowPosition;
                    GridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
                    // Mono's BindingSource does not move to the new object itself.
                    bindingSource.Position = bindingSource.IndexOf(bindingSource.AddNew());
                    GridView.OptionsView.NewItemRowPosition = newItemRowPosition;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// At run time, once shown: asks the host whether the panel is read-only, loads the
        /// supporting data and applies the read-only rules.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsInDesignMode)
            {
                CustomInitializeRuntimeComponent();
                QueryReadOnlyStatusEventArgs args = new QueryReadOnlyStatusEventArgs();
                QueryReadOnlyStatusEventHandler handler = QueryPanelReadOnlyStatus;
                if (handler != null)
                {
                    handler(this, args);
                }
                panelReadOnly = GetPanelReadOnlyStatus(args.ReadOnly);
                LoadSupportingData();
                ApplyReadOnlyStatus();
            }
        }

        private void bindingSource_Changed(object sender, EventArgs e)
        {
            ApplyReadOnlyStatus();
        }

        /// <summary>
        /// Asks GetControlReadOnlyStatus for every editor of the form view and every column of the
        /// grid and card views, by name, for the current object; a read-only panel also loses its
        /// Append, Save and Delete. With no objects the form view's editors are emptied.
        /// </summary>
        private void ApplyReadOnlyStatus()
        {
            // Read by position: Mono's Current throws while the list is being reset.
            int position = bindingSource.Position;
            BaseEntityObject current = position >= 0 && position < bindingSource.Count ? bindingSource[position] as BaseEntityObject : null;
            bool newRow = current != null && current.ObjectStatus == ObjectStatus.New;
            foreach (Control control in FormView_LayoutControl.Controls)
            {
                BaseEdit edit = control as BaseEdit;
                if (edit != null)
                {
                    edit.Properties.ReadOnly = GetControlReadOnlyStatus(current, edit.Name, newRow, panelReadOnly);
                    // Mono's bindings leave the editors as they were when the list is empty.
                    if (bindingSource.Count == 0)
                    {
                        edit.EditValue = null;
                    }
                }
            }
            foreach (ColumnView view in new ColumnView[] { GridView, CardView })
            {
                foreach (GridColumn column in view.Columns)
                {
                    column.OptionsColumn.ReadOnly = GetControlReadOnlyStatus(current, column.Name, newRow, panelReadOnly);
                }
            }
            dataNavigator.Buttons.Append.Enabled = !panelReadOnly;
            if (panelReadOnly)
            {
                GridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            }
            foreach (ToolBarButton button in toolBar.Buttons)
            {
                if ("Save".Equals(button.Tag) || "Delete".Equals(button.Tag))
                {
                    button.Enabled = !panelReadOnly;
                }
            }
        }
    }
}
