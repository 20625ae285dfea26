namespace Belvevo.BelvevoFileArchive.WinPL.SearchControls {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    
    
    /// <summary>
    /// Base class for <see cref="BaseActivityLogSearchControl"/>.
    /// </summary>
    [ToolboxItem(false)]
    public partial class BaseActivityLogSearchControl : EntitySearchControl {

        public DevExpress.XtraGrid.GridControl resultsGridControl;
        public DevExpress.XtraGrid.Views.Grid.GridView mainGridView;
        public DevExpress.XtraLayout.LayoutControlItem resultsLayoutControlItem;
        public DevExpress.XtraGrid.Columns.GridColumn activityType_GridColumn;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit activityType_RepositoryItemTextEdit;
        public DevExpress.XtraEditors.TextEdit activityType_LftbTextEdit;
        public DevExpress.XtraLayout.LayoutControlItem activityType_LayoutControlItem;
        public DevExpress.XtraEditors.TextEdit activityDetails_LftbTextEdit;
        public DevExpress.XtraLayout.LayoutControlItem activityDetails_LayoutControlItem;
        public DevExpress.XtraGrid.Columns.GridColumn activityDetails_GridColumn;
        public DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit activityDetails_RepositoryItemMemoExEdit;
        public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lastUpdateTimestamp_RepositoryItemTextEdit;
        
        private IContainer components = null;

        /// <summary>
        /// Best-fit maximum row count when calculating the widths of the grid columns. If the number of
        /// rows exceeds this number then only the displayed rows are used.
        /// </summary>
        public int BestFitMaxRowCount = 200;

        /// <summary>
        /// The maximum width that a column can have as a result of "Size Columns".
        /// </summary>
        public int ColumnMaxWidth = 450;

        /// <summary>
        /// The maximum number of results that will be found.
        /// </summary>
        public int MaxResultCount = 2000;

        /// <summary>
        /// Instantiates a new instance.
        /// </summary>
        public BaseActivityLogSearchControl() {
            // Designer setup runs first, then the shared base setup, and CustomInitializeComponent
            // last, so an override sees every control already created and configured.
            this.InitializeComponent();
            this.BaseInitializeComponent();
            CustomInitializeComponent();
        }

        /// <summary>
        /// Called from the constructor, so an override runs before the derived class's constructor
        /// body, and fields assigned there are still unset.
        /// </summary>
        protected virtual void CustomInitializeComponent() { }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components stays null until InitializeComponent creates it, and it is released only
            // on the managed disposing path.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit below has a matching EndInit at the end, so controls apply their settings
        /// once, after all properties are set.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseActivityLogSearchControl));
            this.resultsGridControl = new DevExpress.XtraGrid.GridControl();
            this.mainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.resultsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityType_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activityType_RepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.activityType_LftbTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.activityType_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityDetails_LftbTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.activityDetails_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityDetails_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activityDetails_RepositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.lastUpdateTimestamp_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lastUpdateTimestamp_RepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchCriteriaLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchCriteriaPanelControl)).BeginInit();
            this.searchCriteriaPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchCriteriaLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchCriteriaLayoutControl)).BeginInit();
            this.searchCriteriaLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchCriteriaRootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_RepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_LftbTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_LftbTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_RepositoryItemMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.resultsGridControl);
            this.layoutControl.Controls.SetChildIndex(this.resultsGridControl, 0);
            this.layoutControl.Controls.SetChildIndex(this.searchCriteriaPanelControl, 0);
            // 
            // resultsLayoutControlGroup
            // 
            this.resultsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.resultsLayoutControlItem});
            // 
            // searchCriteriaLayoutControl
            // 
            this.searchCriteriaLayoutControl.Controls.Add(this.activityType_LftbTextEdit);
            this.searchCriteriaLayoutControl.Controls.Add(this.activityDetails_LftbTextEdit);
            // 
            // searchCriteriaRootLayoutControlGroup
            // 
            this.searchCriteriaRootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.activityType_LayoutControlItem,
                this.activityDetails_LayoutControlItem});
            this.searchCriteriaRootLayoutControlGroup.Size = new System.Drawing.Size(359, 374);
            // 
            // resultsBindingSource
            // 
            this.resultsBindingSource.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.ActivityLogList);
            // 
            // activityType_LftbTextEdit
            // 
            this.activityType_LftbTextEdit.Name = "activityType_LftbTextEdit";
            this.activityType_LftbTextEdit.StyleController = this.searchCriteriaLayoutControl;
            // 
            // activityType_LayoutControlItem
            // 
            this.activityType_LayoutControlItem.Control = this.activityType_LftbTextEdit;
            this.activityType_LayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.activityType_LayoutControlItem.Name = "activityType_LayoutControlItem";
            this.activityType_LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.activityType_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
            this.activityType_LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.activityType_LayoutControlItem.Text = "Activity Type";
            this.activityType_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
            this.activityType_LayoutControlItem.TextVisible = true;
            // 
            // activityDetails_LftbTextEdit
            // 
            this.activityDetails_LftbTextEdit.Name = "activityDetails_LftbTextEdit";
            this.activityDetails_LftbTextEdit.StyleController = this.searchCriteriaLayoutControl;
            // 
            // activityDetails_LayoutControlItem
            // 
            this.activityDetails_LayoutControlItem.Control = this.activityDetails_LftbTextEdit;
            this.activityDetails_LayoutControlItem.Location = new System.Drawing.Point(0, 31);
            this.activityDetails_LayoutControlItem.Name = "activityDetails_LayoutControlItem";
            this.activityDetails_LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.activityDetails_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
            this.activityDetails_LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.activityDetails_LayoutControlItem.Text = "Activity Details";
            this.activityDetails_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
            this.activityDetails_LayoutControlItem.TextVisible = true;
            // 
            // resultsGridControl
            // 
            this.resultsGridControl.DataSource = this.resultsBindingSource;
            this.resultsGridControl.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.resultsGridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.resultsGridControl.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.resultsGridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.resultsGridControl.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.resultsGridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.resultsGridControl.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.resultsGridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.resultsGridControl.EmbeddedNavigator.Buttons.Remove.Enabled = false;
            this.resultsGridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.resultsGridControl.EmbeddedNavigator.Name = "";
            this.resultsGridControl.Location = new System.Drawing.Point(16, 38);
            this.resultsGridControl.MainView = this.mainGridView;
            this.resultsGridControl.Name = "resultsGridControl";
            this.resultsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.activityType_RepositoryItemTextEdit,
                this.activityDetails_RepositoryItemMemoExEdit,
                this.lastUpdateTimestamp_RepositoryItemTextEdit});
            this.resultsGridControl.ShowOnlyPredefinedDetails = true;
            this.resultsGridControl.Size = new System.Drawing.Size(0, 0);
            this.resultsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.mainGridView});
            this.resultsGridControl.UseEmbeddedNavigator = true;
            // 
            // mainGridView
            // 
            this.mainGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.activityType_GridColumn,
                this.activityDetails_GridColumn,
                this.lastUpdateTimestamp_GridColumn});
            this.mainGridView.GridControl = this.resultsGridControl;
            this.mainGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.mainGridView.Name = "mainGridView";
            this.mainGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.mainGridView.OptionsView.ColumnAutoWidth = false;
            this.mainGridView.OptionsView.ShowAutoFilterRow = true;
            this.mainGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            // 
            // activityType_GridColumn
            // 
            this.activityType_GridColumn.Caption = "Activity Type";
            this.activityType_GridColumn.ColumnEdit = this.activityType_RepositoryItemTextEdit;
            this.activityType_GridColumn.FieldName = "ActivityType";
            this.activityType_GridColumn.MinWidth = 75;
            this.activityType_GridColumn.Name = "activityType_GridColumn";
            this.activityType_GridColumn.OptionsColumn.AllowEdit = false;
            this.activityType_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.activityType_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.activityType_GridColumn.OptionsColumn.ReadOnly = true;
            this.activityType_GridColumn.Visible = true;
            this.activityType_GridColumn.VisibleIndex = 2;
            // 
            // activityType_RepositoryItemTextEdit
            // 
            this.activityType_RepositoryItemTextEdit.AutoHeight = false;
            this.activityType_RepositoryItemTextEdit.Name = "activityType_RepositoryItemTextEdit";
            // 
            // activityDetails_GridColumn
            // 
            this.activityDetails_GridColumn.Caption = "Activity Details";
            this.activityDetails_GridColumn.ColumnEdit = this.activityDetails_RepositoryItemMemoExEdit;
            this.activityDetails_GridColumn.FieldName = "ActivityDetails";
            this.activityDetails_GridColumn.MinWidth = 225;
            this.activityDetails_GridColumn.Name = "activityDetails_GridColumn";
            this.activityDetails_GridColumn.OptionsColumn.AllowEdit = false;
            this.activityDetails_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.activityDetails_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.activityDetails_GridColumn.OptionsColumn.ReadOnly = true;
            this.activityDetails_GridColumn.Visible = true;
            this.activityDetails_GridColumn.VisibleIndex = 3;
            // 
            // activityDetails_RepositoryItemMemoExEdit
            // 
            this.activityDetails_RepositoryItemMemoExEdit.AutoHeight = false;
            this.activityDetails_RepositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.activityDetails_RepositoryItemMemoExEdit.Name = "activityDetails_RepositoryItemMemoExEdit";
            this.activityDetails_RepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // lastUpdateTimestamp_GridColumn
            // 
            this.lastUpdateTimestamp_GridColumn.Caption = "Last Updated";
            this.lastUpdateTimestamp_GridColumn.ColumnEdit = this.lastUpdateTimestamp_RepositoryItemTextEdit;
            this.lastUpdateTimestamp_GridColumn.FieldName = "LastUpdateTimestamp";
            this.lastUpdateTimestamp_GridColumn.MinWidth = 75;
            this.lastUpdateTimestamp_GridColumn.Name = "lastUpdateTimestamp_GridColumn";
            this.lastUpdateTimestamp_GridColumn.OptionsColumn.AllowEdit = false;
            this.lastUpdateTimestamp_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.lastUpdateTimestamp_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.lastUpdateTimestamp_GridColumn.OptionsColumn.ReadOnly = true;
            this.lastUpdateTimestamp_GridColumn.Visible = true;
            this.lastUpdateTimestamp_GridColumn.VisibleIndex = 9995;
            // 
            // lastUpdateTimestamp_RepositoryItemTextEdit
            // 
            this.lastUpdateTimestamp_RepositoryItemTextEdit.AutoHeight = false;
            this.lastUpdateTimestamp_RepositoryItemTextEdit.Name = "lastUpdateTimestamp_RepositoryItemTextEdit";
            // 
            // resultsLayoutControlItem
            // 
            this.resultsLayoutControlItem.Control = this.resultsGridControl;
            this.resultsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.resultsLayoutControlItem.Name = "resultsLayoutControlItem";
            this.resultsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.resultsLayoutControlItem.Size = new System.Drawing.Size(377, 255);
            this.resultsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.resultsLayoutControlItem.Text = "resultsLayoutControlItem";
            this.resultsLayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
            this.resultsLayoutControlItem.TextToControlDistance = 0;
            this.resultsLayoutControlItem.TextVisible = false;
            // 
            // BaseActivityLogSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BaseActivityLogSearchControl";
            this.Text = "ActivityLogSearchControl";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchCriteriaLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchCriteriaPanelControl)).EndInit();
            this.searchCriteriaPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchCriteriaLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchCriteriaLayoutControl)).EndInit();
            this.searchCriteriaLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchCriteriaRootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_RepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_LftbTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_LftbTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_RepositoryItemMemoExEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The grid view that contains the search results.
        /// </summary>
        protected override GridView MainGridView {
            get { return this.mainGridView; }
        }

        /// <summary>
        /// The grid control, containing the search results.
        /// </summary>
        protected override GridControl GridControl {
            get { return this.resultsGridControl; }
        }
    }
}
