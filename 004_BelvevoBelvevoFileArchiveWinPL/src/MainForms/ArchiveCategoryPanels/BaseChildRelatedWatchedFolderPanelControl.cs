/*
 * Edits a list of watched-folder objects in one panel, either as a form layout with three editors
 * or as a grid control that switches between a grid view and a card view. Every editor and both
 * views are bound to one binding source over a WatchedFolderList, so they all show and edit the
 * same current row. The overriding properties hand these controls to the base panel and report the
 * entity class and its cardinality. GetControlReadOnlyStatus keeps the timestamp read-only.
 * Appending a row through the data navigator moves focus to a sensible editor.
 */
#pragma warning disable 1591
namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public class BaseChildRelatedWatchedFolderPanelControl : EntityPanelControl
    {


        public global::DevExpress.XtraLayout.LayoutControl formView_LayoutControl;
        public global::DevExpress.XtraLayout.LayoutControlGroup formViewRoot_LayoutControlGroup;
        public global::DevExpress.XtraGrid.GridControl gridControl;
        public global::DevExpress.XtraGrid.Views.Grid.GridView watchedFolder_GridView;
        public global::DevExpress.XtraGrid.Views.Card.CardView watchedFolder_CardView;
        public global::DevExpress.XtraGrid.Columns.GridColumn description_GridColumn;
        public global::DevExpress.XtraGrid.Columns.GridColumn description_GridColumn1;
        public global::DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit description_RepositoryItemMemoExEdit;
        public global::DevExpress.XtraLayout.LayoutControlItem description_LayoutControlItem;
        public global::DevExpress.XtraEditors.MemoEdit description_LtbMemoEdit;
        public global::DevExpress.XtraGrid.Columns.GridColumn uncOrLocalFolder_GridColumn;
        public global::DevExpress.XtraGrid.Columns.GridColumn uncOrLocalFolder_GridColumn1;
        public global::DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit uncOrLocalFolder_RepositoryItemMemoExEdit;
        public global::DevExpress.XtraLayout.LayoutControlItem uncOrLocalFolder_LayoutControlItem;
        public global::DevExpress.XtraEditors.MemoEdit uncOrLocalFolder_LtbMemoEdit;
        public global::DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn;
        public global::DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn1;
        public global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lastUpdateTimestamp_RepositoryItemTextEdit;
        public global::DevExpress.XtraLayout.LayoutControlItem lastUpdateTimestamp_LayoutControlItem;
        public global::DevExpress.XtraEditors.TextEdit lastUpdateTimestamp_LtbTextEdit;

        private global::System.ComponentModel.IContainer components = null;
        #region Private methods

        public BaseChildRelatedWatchedFolderPanelControl() : base()
        {
            // The controls are created first, so every field above is set before the custom step
            // runs.
            InitializeComponent();
            CustomInitializeComponent();
        }

        /// <summary>
        /// DesignMode alone is true only for a control sited directly on a design surface. The loop
        /// also checks each parent's site, so a panel nested inside a form being designed still
        /// reports true.
        /// </summary>
        protected override bool IsInDesignMode
        {
            get
            {
                if (base.DesignMode) return true;
                var cursor = this.Parent;

                while (cursor != null)
                {
                    if (cursor.Site != null && cursor.Site.DesignMode) return true;
                    cursor = cursor.Parent;
                }

                return false;
            }
        }

        /// <summary>
        /// The base version is not called here, so this panel adds no runtime setup of its own.
        /// </summary>
        protected override void CustomInitializeRuntimeComponent()
        {
        }

        public override global::Belvevo.BelvevoFileArchive.DAL.EntityClass EntityClass
        {
            get
            {
                return global::Belvevo.BelvevoFileArchive.DAL.EntityClass.WatchedFolder;
            }
        }

        public override Cardinality Cardinality
        {
            get
            {
                // Many: the panel shows a list of watched folders rather than a single master
                // object.
                return Cardinality.Many;
            }
        }

        /// <summary>
        /// Hands the base panel the controls and views made in InitializeComponent. The grid view
        /// is also the grid control's main view, so it is shown first.
        /// </summary>
        public override global::DevExpress.XtraLayout.LayoutControl FormView_LayoutControl
        {
            get
            {
                return this.formView_LayoutControl;
            }
        }

        public override global::DevExpress.XtraGrid.GridControl GridControl
        {
            get
            {
                return this.gridControl;
            }
        }

        public override global::DevExpress.XtraGrid.Views.Card.CardView CardView
        {
            get
            {
                return this.watchedFolder_CardView;
            }
        }

        public override global::DevExpress.XtraGrid.Views.Grid.GridView GridView
        {
            get
            {
                return this.watchedFolder_GridView;
            }
        }

        public override void LoadSupportingData()
        {
            base.LoadSupportingData();
        }

        /// <summary>
        /// Re-raises an open request from a nested panel as this panel's own event, so its
        /// listeners receive it.
        /// </summary>
        protected virtual void EntityPanelControl_OpenEntityObject(object sender, global::Belvevo.BelvevoFileArchive.WinPL.OpenEntityObjectEventArgs e)
        {
            this.OnOpenEntityObject(e);
        }

        /// <summary>
        /// The property is found by name ignoring case, so "description" matches Description. The
        /// result stays null when the object is null or has no such property; a property whose
        /// value is null gives an empty string.
        /// </summary>
        protected virtual string GetText(object entityObject, string displayMember)
        {
            string result = default(string);

            if (entityObject != null)
            {
                var descriptor = global::System.ComponentModel.TypeDescriptor.GetProperties(entityObject).Find(displayMember, true);

                if (descriptor != null)
                {
                    result = global::System.Convert.ToString((descriptor.GetValue(entityObject)));
                }
            }

            return result;
        }

        public override bool GetControlReadOnlyStatus(global::Belvevo.BelvevoFileArchive.BL.BaseEntityObject entityObject, string controlName, bool newRow, bool defaultStatus)
        {
            // The names are compared as plain strings. Both timestamp controls listed are
            // read-only whatever defaultStatus says, and any other name falls through to the base
            // rule.
            switch (controlName)
            {
                case "lastUpdateTimestamp_GridColumn":
                case "lastUpdateTimestamp_LtbTextEdit":
                    return true;
            }

            return base.GetControlReadOnlyStatus(entityObject, controlName, newRow, defaultStatus);
        }

        protected override void dataNavigator_ButtonClick(object sender, global::DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // The base handles the click first, including adding the row, so the focus below lands
            // on the new row's editor.
            base.dataNavigator_ButtonClick(sender, e);

            if (e.Button.ButtonType == global::DevExpress.XtraEditors.NavigatorButtonType.Append)
            {
                this.SetDefaultAppendFocus();
            }
        }

        public override void SetDefaultAppendFocus()
        {
            // ManyColumnFormView matches no case, so focus stays where it was.
            switch (this.ViewMode)
            {
                case ViewMode.FormView:
                    this.description_LtbMemoEdit.Focus();
                    break;
                case ViewMode.GridView:
                case ViewMode.CardView:
                    this.gridControl.Focus();
                    break;
            }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, when disposing is true,
            // and only if one was ever assigned.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels.BaseChildRelatedWatchedFolderPanelControl));
            this.formView_LayoutControl = new global::DevExpress.XtraLayout.LayoutControl();
            this.formViewRoot_LayoutControlGroup = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.gridControl = new global::DevExpress.XtraGrid.GridControl();
            this.watchedFolder_GridView = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.watchedFolder_CardView = new global::DevExpress.XtraGrid.Views.Card.CardView();
            this.description_GridColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.description_GridColumn1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.description_RepositoryItemMemoExEdit = new global::DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.description_LayoutControlItem = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.description_LtbMemoEdit = new global::DevExpress.XtraEditors.MemoEdit();
            this.uncOrLocalFolder_GridColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.uncOrLocalFolder_GridColumn1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.uncOrLocalFolder_RepositoryItemMemoExEdit = new global::DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.uncOrLocalFolder_LayoutControlItem = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.uncOrLocalFolder_LtbMemoEdit = new global::DevExpress.XtraEditors.MemoEdit();
            this.lastUpdateTimestamp_GridColumn = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.lastUpdateTimestamp_GridColumn1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.lastUpdateTimestamp_RepositoryItemTextEdit = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lastUpdateTimestamp_LayoutControlItem = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.lastUpdateTimestamp_LtbTextEdit = new global::DevExpress.XtraEditors.TextEdit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManagerImageCollection16)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.formView_LayoutControl)).BeginInit();
            this.formView_LayoutControl.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.formViewRoot_LayoutControlGroup)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.watchedFolder_GridView)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.watchedFolder_CardView)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.description_RepositoryItemMemoExEdit)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.description_LayoutControlItem)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.description_LtbMemoEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uncOrLocalFolder_RepositoryItemMemoExEdit)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uncOrLocalFolder_LayoutControlItem)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uncOrLocalFolder_LtbMemoEdit.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LayoutControlItem)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LtbTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerImageCollection16
            // 
            this.barManagerImageCollection16.ImageStream = ((global::DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("barManagerImageCollection16.ImageStream")));
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(global::Belvevo.BelvevoFileArchive.BL.WatchedFolderList);
            // 
            // formView_LayoutControl
            // 
            // formView_LayoutControl.Appearance
            // 
            this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.formView_LayoutControl.Appearance.DisabledLayoutItem.ForeColor = global::System.Drawing.SystemColors.GrayText;
            this.formView_LayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.formView_LayoutControl.Controls.Add(this.description_LtbMemoEdit);
            this.formView_LayoutControl.Controls.Add(this.uncOrLocalFolder_LtbMemoEdit);
            this.formView_LayoutControl.Controls.Add(this.lastUpdateTimestamp_LtbTextEdit);
            this.formView_LayoutControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.formView_LayoutControl.Location = new global::System.Drawing.Point(0, 0);
            this.formView_LayoutControl.Name = "formView_LayoutControl";
            this.formView_LayoutControl.Root = this.formViewRoot_LayoutControlGroup;
            this.formView_LayoutControl.Size = new global::System.Drawing.Size(400, 274);
            this.formView_LayoutControl.Text = "formView_LayoutControl";
            // 
            // formViewRoot_LayoutControlGroup
            // 
            this.formViewRoot_LayoutControlGroup.CustomizationFormText = "formViewRoot_LayoutControlGroup";
            this.formViewRoot_LayoutControlGroup.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.description_LayoutControlItem,
            this.uncOrLocalFolder_LayoutControlItem,
            this.lastUpdateTimestamp_LayoutControlItem});
            this.formViewRoot_LayoutControlGroup.Location = new global::System.Drawing.Point(0, 0);
            this.formViewRoot_LayoutControlGroup.Name = "formViewRoot_LayoutControlGroup";
            this.formViewRoot_LayoutControlGroup.Size = new global::System.Drawing.Size(3000, 10000);
            this.formViewRoot_LayoutControlGroup.Spacing = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.formViewRoot_LayoutControlGroup.Text = "formViewRoot_LayoutControlGroup";
            this.formViewRoot_LayoutControlGroup.TextVisible = false;
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bindingSource;
            this.gridControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            // 
            // gridControl.EmbeddedNavigator
            // 
            this.gridControl.EmbeddedNavigator.Name = "";
            this.gridControl.MainView = this.watchedFolder_GridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.description_RepositoryItemMemoExEdit,
            this.uncOrLocalFolder_RepositoryItemMemoExEdit,
            this.lastUpdateTimestamp_RepositoryItemTextEdit});
            this.gridControl.ShowOnlyPredefinedDetails = true;
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.watchedFolder_CardView,
            this.watchedFolder_GridView});
            // 
            // watchedFolder_GridView
            // 
            this.watchedFolder_GridView.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.description_GridColumn,
            this.uncOrLocalFolder_GridColumn,
            this.lastUpdateTimestamp_GridColumn});
            this.watchedFolder_GridView.GridControl = this.gridControl;
            this.watchedFolder_GridView.Name = "watchedFolder_GridView";
            this.watchedFolder_GridView.OptionsBehavior.AutoPopulateColumns = false;
            this.watchedFolder_GridView.OptionsBehavior.EditorShowMode = global::DevExpress.Utils.EditorShowMode.MouseUp;
            this.watchedFolder_GridView.OptionsView.ColumnAutoWidth = false;
            this.watchedFolder_GridView.OptionsView.NewItemRowPosition = global::DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            // 
            // watchedFolder_CardView
            // 
            this.watchedFolder_CardView.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.description_GridColumn1,
            this.uncOrLocalFolder_GridColumn1,
            this.lastUpdateTimestamp_GridColumn1});
            this.watchedFolder_CardView.FocusedCardTopFieldIndex = 0;
            this.watchedFolder_CardView.GridControl = this.gridControl;
            this.watchedFolder_CardView.Name = "watchedFolder_CardView";
            this.watchedFolder_CardView.OptionsBehavior.AutoPopulateColumns = false;
            this.watchedFolder_CardView.OptionsBehavior.EditorShowMode = global::DevExpress.Utils.EditorShowMode.MouseUp;
            this.watchedFolder_CardView.OptionsBehavior.FieldAutoHeight = true;
            this.watchedFolder_CardView.VertScrollVisibility = global::DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // dataNavigator
            // 
            this.dataNavigator.DataSource = this.bindingSource;
            // 
            // description_GridColumn
            // 
            this.description_GridColumn.Caption = "Description";
            this.description_GridColumn.ColumnEdit = this.description_RepositoryItemMemoExEdit;
            this.description_GridColumn.OptionsColumn.AllowGroup = global::DevExpress.Utils.DefaultBoolean.True;
            this.description_GridColumn.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.True;
            this.description_GridColumn.FieldName = "Description";
            this.description_GridColumn.MinWidth = 225;
            this.description_GridColumn.Name = "description_GridColumn";
            this.description_GridColumn.Visible = true;
            this.description_GridColumn.VisibleIndex = 2;
            // 
            // description_GridColumn1
            // 
            this.description_GridColumn1.Caption = "Description";
            this.description_GridColumn1.ColumnEdit = this.description_RepositoryItemMemoExEdit;
            this.description_GridColumn1.OptionsColumn.AllowGroup = global::DevExpress.Utils.DefaultBoolean.True;
            this.description_GridColumn1.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.True;
            this.description_GridColumn1.FieldName = "Description";
            this.description_GridColumn1.MinWidth = 225;
            this.description_GridColumn1.Name = "description_GridColumn1";
            this.description_GridColumn1.Visible = true;
            this.description_GridColumn1.VisibleIndex = 2;
            // 
            // description_RepositoryItemMemoExEdit
            // 
            this.description_RepositoryItemMemoExEdit.AutoHeight = false;
            this.description_RepositoryItemMemoExEdit.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.description_RepositoryItemMemoExEdit.MaxLength = 400;
            this.description_RepositoryItemMemoExEdit.Name = "description_RepositoryItemMemoExEdit";
            this.description_RepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // description_LtbMemoEdit
            // 
            this.description_LtbMemoEdit.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.bindingSource, "Description", true));
            this.description_LtbMemoEdit.Name = "description_LtbMemoEdit";
            this.description_LtbMemoEdit.Properties.MaxLength = 400;
            this.description_LtbMemoEdit.StyleController = this.formView_LayoutControl;
            // 
            // description_LayoutControlItem
            // 
            this.description_LayoutControlItem.Control = this.description_LtbMemoEdit;
            this.description_LayoutControlItem.CustomizationFormText = "description_LayoutControlItem";
            this.description_LayoutControlItem.Location = new global::System.Drawing.Point(0, 0);
            this.description_LayoutControlItem.MinSize = new global::System.Drawing.Size(1, 108);
            this.description_LayoutControlItem.Name = "description_LayoutControlItem";
            this.description_LayoutControlItem.Size = new global::System.Drawing.Size(357, 108);
            this.description_LayoutControlItem.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.description_LayoutControlItem.Text = "Description";
            this.description_LayoutControlItem.TextLocation = global::DevExpress.Utils.Locations.Left;
            this.description_LayoutControlItem.TextSize = new global::System.Drawing.Size(99, 20);
            // 
            // uncOrLocalFolder_GridColumn
            // 
            this.uncOrLocalFolder_GridColumn.Caption = "Unc Or Local Folder";
            this.uncOrLocalFolder_GridColumn.ColumnEdit = this.uncOrLocalFolder_RepositoryItemMemoExEdit;
            this.uncOrLocalFolder_GridColumn.OptionsColumn.AllowGroup = global::DevExpress.Utils.DefaultBoolean.True;
            this.uncOrLocalFolder_GridColumn.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.True;
            this.uncOrLocalFolder_GridColumn.FieldName = "UncOrLocalFolder";
            this.uncOrLocalFolder_GridColumn.MinWidth = 225;
            this.uncOrLocalFolder_GridColumn.Name = "uncOrLocalFolder_GridColumn";
            this.uncOrLocalFolder_GridColumn.Visible = true;
            this.uncOrLocalFolder_GridColumn.VisibleIndex = 3;
            // 
            // uncOrLocalFolder_GridColumn1
            // 
            this.uncOrLocalFolder_GridColumn1.Caption = "Unc Or Local Folder";
            this.uncOrLocalFolder_GridColumn1.ColumnEdit = this.uncOrLocalFolder_RepositoryItemMemoExEdit;
            this.uncOrLocalFolder_GridColumn1.OptionsColumn.AllowGroup = global::DevExpress.Utils.DefaultBoolean.True;
            this.uncOrLocalFolder_GridColumn1.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.True;
            this.uncOrLocalFolder_GridColumn1.FieldName = "UncOrLocalFolder";
            this.uncOrLocalFolder_GridColumn1.MinWidth = 225;
            this.uncOrLocalFolder_GridColumn1.Name = "uncOrLocalFolder_GridColumn1";
            this.uncOrLocalFolder_GridColumn1.Visible = true;
            this.uncOrLocalFolder_GridColumn1.VisibleIndex = 3;
            // 
            // uncOrLocalFolder_RepositoryItemMemoExEdit
            // 
            this.uncOrLocalFolder_RepositoryItemMemoExEdit.AutoHeight = false;
            this.uncOrLocalFolder_RepositoryItemMemoExEdit.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.uncOrLocalFolder_RepositoryItemMemoExEdit.MaxLength = 500;
            this.uncOrLocalFolder_RepositoryItemMemoExEdit.Name = "uncOrLocalFolder_RepositoryItemMemoExEdit";
            this.uncOrLocalFolder_RepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // uncOrLocalFolder_LtbMemoEdit
            // 
            this.uncOrLocalFolder_LtbMemoEdit.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.bindingSource, "UncOrLocalFolder", true));
            this.uncOrLocalFolder_LtbMemoEdit.Name = "uncOrLocalFolder_LtbMemoEdit";
            this.uncOrLocalFolder_LtbMemoEdit.Properties.MaxLength = 500;
            this.uncOrLocalFolder_LtbMemoEdit.StyleController = this.formView_LayoutControl;
            // 
            // uncOrLocalFolder_LayoutControlItem
            // 
            this.uncOrLocalFolder_LayoutControlItem.Control = this.uncOrLocalFolder_LtbMemoEdit;
            this.uncOrLocalFolder_LayoutControlItem.CustomizationFormText = "uncOrLocalFolder_LayoutControlItem";
            this.uncOrLocalFolder_LayoutControlItem.Location = new global::System.Drawing.Point(0, 108);
            this.uncOrLocalFolder_LayoutControlItem.MinSize = new global::System.Drawing.Size(1, 108);
            this.uncOrLocalFolder_LayoutControlItem.Name = "uncOrLocalFolder_LayoutControlItem";
            this.uncOrLocalFolder_LayoutControlItem.Size = new global::System.Drawing.Size(357, 108);
            this.uncOrLocalFolder_LayoutControlItem.SizeConstraintsType = global::DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.uncOrLocalFolder_LayoutControlItem.Text = "Unc Or Local Folder";
            this.uncOrLocalFolder_LayoutControlItem.TextLocation = global::DevExpress.Utils.Locations.Left;
            this.uncOrLocalFolder_LayoutControlItem.TextSize = new global::System.Drawing.Size(99, 20);
            // 
            // lastUpdateTimestamp_GridColumn
            // 
            this.lastUpdateTimestamp_GridColumn.Caption = "Last Updated";
            this.lastUpdateTimestamp_GridColumn.ColumnEdit = this.lastUpdateTimestamp_RepositoryItemTextEdit;
            this.lastUpdateTimestamp_GridColumn.FieldName = "LastUpdateTimestamp";
            this.lastUpdateTimestamp_GridColumn.MinWidth = 125;
            this.lastUpdateTimestamp_GridColumn.Name = "lastUpdateTimestamp_GridColumn";
            this.lastUpdateTimestamp_GridColumn.Visible = true;
            this.lastUpdateTimestamp_GridColumn.VisibleIndex = 9995;
            // 
            // lastUpdateTimestamp_GridColumn1
            // 
            this.lastUpdateTimestamp_GridColumn1.Caption = "Last Updated";
            this.lastUpdateTimestamp_GridColumn1.ColumnEdit = this.lastUpdateTimestamp_RepositoryItemTextEdit;
            this.lastUpdateTimestamp_GridColumn1.FieldName = "LastUpdateTimestamp";
            this.lastUpdateTimestamp_GridColumn1.MinWidth = 125;
            this.lastUpdateTimestamp_GridColumn1.Name = "lastUpdateTimestamp_GridColumn1";
            this.lastUpdateTimestamp_GridColumn1.Visible = true;
            this.lastUpdateTimestamp_GridColumn1.VisibleIndex = 9995;
            // 
            // lastUpdateTimestamp_RepositoryItemTextEdit
            // 
            this.lastUpdateTimestamp_RepositoryItemTextEdit.AutoHeight = false;
            this.lastUpdateTimestamp_RepositoryItemTextEdit.MaxLength = 8;
            this.lastUpdateTimestamp_RepositoryItemTextEdit.Name = "lastUpdateTimestamp_RepositoryItemTextEdit";
            // 
            // lastUpdateTimestamp_LtbTextEdit
            // 
            this.lastUpdateTimestamp_LtbTextEdit.DataBindings.Add(new global::System.Windows.Forms.Binding("EditValue", this.bindingSource, "LastUpdateTimestamp", true));
            this.lastUpdateTimestamp_LtbTextEdit.Name = "lastUpdateTimestamp_LtbTextEdit";
            this.lastUpdateTimestamp_LtbTextEdit.Properties.MaxLength = 8;
            this.lastUpdateTimestamp_LtbTextEdit.StyleController = this.formView_LayoutControl;
            // 
            // lastUpdateTimestamp_LayoutControlItem
            // 
            this.lastUpdateTimestamp_LayoutControlItem.Control = this.lastUpdateTimestamp_LtbTextEdit;
            this.lastUpdateTimestamp_LayoutControlItem.CustomizationFormText = "lastUpdateTimestamp_LayoutControlItem";
            this.lastUpdateTimestamp_LayoutControlItem.Location = new global::System.Drawing.Point(0, 216);
            this.lastUpdateTimestamp_LayoutControlItem.Name = "lastUpdateTimestamp_LayoutControlItem";
            this.lastUpdateTimestamp_LayoutControlItem.Size = new global::System.Drawing.Size(357, 31);
            this.lastUpdateTimestamp_LayoutControlItem.Text = "Last Updated";
            this.lastUpdateTimestamp_LayoutControlItem.TextLocation = global::DevExpress.Utils.Locations.Left;
            this.lastUpdateTimestamp_LayoutControlItem.TextSize = new global::System.Drawing.Size(99, 20);
            // 
            // BaseChildRelatedWatchedFolderPanelControl
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.formView_LayoutControl);
            this.Controls.Add(this.gridControl);
            this.Name = "BaseChildRelatedWatchedFolderPanelControl";
            this.Controls.SetChildIndex(this.gridControl, 0);
            this.Controls.SetChildIndex(this.formView_LayoutControl, 0);
            this.Controls.SetChildIndex(this.dataNavigator, 0);
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.watchedFolder_GridView)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.watchedFolder_CardView)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.description_RepositoryItemMemoExEdit)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.description_LayoutControlItem)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.description_LtbMemoEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uncOrLocalFolder_RepositoryItemMemoExEdit)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uncOrLocalFolder_LayoutControlItem)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.uncOrLocalFolder_LtbMemoEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LayoutControlItem)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LtbTextEdit.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.formView_LayoutControl)).EndInit();
            this.formView_LayoutControl.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.formViewRoot_LayoutControlGroup)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManagerImageCollection16)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore 1591
