/*
 * Shows archive categories from an ArchiveCategoryList held in the inherited binding source, in
 * three views: a form layout with a name editor and a timestamp editor, and a grid view and card
 * view that share one GridControl. The base EntityPanelControl reaches these controls through the
 * overridden properties, and this class adds the rules that the timestamp is read-only and that
 * Append moves focus to the view in use. The constructor must build the designer controls before
 * anything reads those properties.
 */
namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels {
  using System; // Convert
  using System.ComponentModel; // ToolboxItem, PropertyDescriptor, TypeDescriptor, ISite
  using System.Windows.Forms; // Control
  using DevExpress.XtraGrid.Views.Grid;
  using Belvevo.BelvevoFileArchive.DAL;
  using Belvevo.BelvevoFileArchive.BL; // BaseEntityObject
  using Belvevo.BelvevoFileArchive.WinPL.SearchControls;
  using Belvevo.BelvevoFileArchive.WinPL.SearchForms;
  using DevExpress.XtraEditors;

  /// <summary>
  /// Panel for viewing and editing archive categories.
  /// </summary>
  [ToolboxItem(false)]
  public class BaseParentArchiveCategoryPanelControl : EntityPanelControl {
    #region Designer Fields
    public DevExpress.XtraLayout.LayoutControl formView_LayoutControl;
    public DevExpress.XtraLayout.LayoutControlGroup formViewRoot_LayoutControlGroup;
    public DevExpress.XtraGrid.GridControl gridControl;
    public DevExpress.XtraGrid.Views.Grid.GridView archiveCategory_GridView;
    public DevExpress.XtraGrid.Views.Card.CardView archiveCategory_CardView;
    public DevExpress.XtraGrid.Columns.GridColumn categoryName_GridColumn;
    public DevExpress.XtraGrid.Columns.GridColumn categoryName_GridColumn1;
    public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit categoryName_RepositoryItemTextEdit;
    public DevExpress.XtraLayout.LayoutControlItem categoryName_LayoutControlItem;
    public DevExpress.XtraEditors.TextEdit categoryName_LtbTextEdit;
    public DevExpress.XtraLayout.LayoutControlItem lastUpdateTimestamp_LayoutControlItem;
    public DevExpress.XtraEditors.TextEdit lastUpdateTimestamp_LtbTextEdit;
    public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn;
    public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn1;
    public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lastUpdateTimestamp_RepositoryItemTextEdit;
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Constructor
    /// <summary>
    /// InitializeComponent runs first so that every designer field, and so every overridden view
    /// property below, refers to a built control by the time CustomInitializeComponent is called.
    /// </summary>
    public BaseParentArchiveCategoryPanelControl()
      : base() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      //
      // Initialize components in the Framework
      //
      CustomInitializeComponent();
    }
    #endregion

    #region Protected Instance Methods
    /// <summary>
    /// DesignMode is only true for a control that is itself sited in a designer. The loop also
    /// catches a panel placed on a form or control that is open in the designer, where only an
    /// ancestor's Site reports DesignMode.
    /// </summary>
    protected override bool IsInDesignMode {
      get {
        bool designMode = base.DesignMode;
        if (designMode) return true; // This is a designer control
        // Walk up the parent chain to see if we are being displayed on an Environment Clr
        // designer form
        Control parent = this.Parent;
        // The walk ends at the top-level control, whose Parent is null, and returns false if no
        // ancestor along the way is sited in design mode.
        while (parent != null) {
          ISite site = parent.Site;
          if (site != null && site.DesignMode)
            return true;
          parent = parent.Parent;
        }
        // This is a runtime control
        return false;
      }
    }
    #endregion

    #region Protected Overridden Instance Methods

    /// <summary>
    /// Adds no runtime setup of its own beyond what the base class does.
    /// </summary>
    protected override void CustomInitializeRuntimeComponent() { }
    #endregion

    #region Public Instance Properties
    /// <summary>
    /// The fixed entity kind and Master cardinality tell the base panel which entity this panel
    /// edits.
    /// </summary>
    public override DAL.EntityClass EntityClass {
      get { return DAL.EntityClass.ArchiveCategory; }
    }

    public override Cardinality Cardinality {
      get { return Cardinality.Master; }
    }

    /// <summary>
    /// These return the designer fields, so the base class works on whichever view is active;
    /// GridView and CardView are both views of the same gridControl.
    /// </summary>
    public override DevExpress.XtraLayout.LayoutControl FormView_LayoutControl {
      get { return formView_LayoutControl; }
    }

    public override DevExpress.XtraGrid.GridControl GridControl {
      get { return gridControl; }
    }

    public override DevExpress.XtraGrid.Views.Card.CardView CardView {
      get { return archiveCategory_CardView; }
    }

    public override DevExpress.XtraGrid.Views.Grid.GridView GridView {
      get { return archiveCategory_GridView; }
    }
    #endregion

    #region Public Instance Methods

    #region LoadSupportingData
    public override void LoadSupportingData() {
      base.LoadSupportingData();

    }
    #endregion

    #region Event Handlers
    /// <summary>
    /// Re-raises an open request from a child panel as this panel's own OpenEntityObject event.
    /// </summary>
    protected virtual void EntityPanelControl_OpenEntityObject(object sender, OpenEntityObjectEventArgs e) {
      this.OnOpenEntityObject(e);
    }
    #endregion

    #region GetText
    /// <summary>
    /// Looks up displayMember with case ignored, so "categoryname" matches CategoryName. It returns
    /// null when entityObject is null or no such property exists; a property whose value is null
    /// gives an empty string from Convert.ToString.
    /// </summary>
    protected virtual string GetText(object entityObject, string displayMember) {
      string text = null;

      if (entityObject != null) {
        PropertyDescriptor property = TypeDescriptor.GetProperties(entityObject).Find(displayMember, true);
        if (property != null) {
          text = Convert.ToString(property.GetValue(entityObject));
        }
      }

      return text;
    }
    #endregion
    #endregion

    /// <summary>
    /// The base handler runs first so the appended row exists before focus is moved to it.
    /// </summary>
    protected override void dataNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e) {
      base.dataNavigator_ButtonClick(sender, e);
      if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)
        this.SetDefaultAppendFocus();
    }

    #region Designer generated code

    #region InitializeComponent
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels.BaseParentArchiveCategoryPanelControl));
      this.formView_LayoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.categoryName_LtbTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.lastUpdateTimestamp_LtbTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.formViewRoot_LayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.archiveCategory_GridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.categoryName_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.categoryName_RepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.lastUpdateTimestamp_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.lastUpdateTimestamp_RepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.archiveCategory_CardView = new DevExpress.XtraGrid.Views.Card.CardView();
      this.categoryName_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.lastUpdateTimestamp_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.categoryName_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.lastUpdateTimestamp_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerImageCollection16)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.formView_LayoutControl)).BeginInit();
      this.formView_LayoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.categoryName_LtbTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LtbTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.formViewRoot_LayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.archiveCategory_GridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.archiveCategory_CardView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.categoryName_RepositoryItemTextEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.categoryName_LayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LayoutControlItem)).BeginInit();
      this.SuspendLayout();
      // 
      // barManagerImageCollection16
      // 
      this.barManagerImageCollection16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("barManagerImageCollection16.ImageStream")));
      // 
      // bindingSource
      // 
      this.bindingSource.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList);
      // 
      // formView_LayoutControl
      // 
      this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
      this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
      this.formView_LayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
      this.formView_LayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
      this.formView_LayoutControl.Controls.Add(this.categoryName_LtbTextEdit);
      this.formView_LayoutControl.Controls.Add(this.lastUpdateTimestamp_LtbTextEdit);
      this.formView_LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.formView_LayoutControl.Location = new System.Drawing.Point(0, 0);
      this.formView_LayoutControl.Name = "formView_LayoutControl";
      this.formView_LayoutControl.Root = this.formViewRoot_LayoutControlGroup;
      this.formView_LayoutControl.Size = new System.Drawing.Size(400, 274);
      this.formView_LayoutControl.Text = "formView_LayoutControl";
      // 
      // categoryName_LtbTextEdit
      // 
      this.categoryName_LtbTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "CategoryName", true));
      this.categoryName_LtbTextEdit.Name = "categoryName_LtbTextEdit";
      this.categoryName_LtbTextEdit.Properties.MaxLength = 100;
      this.categoryName_LtbTextEdit.StyleController = this.formView_LayoutControl;
      // 
      // lastUpdateTimestamp_LtbTextEdit
      // 
      this.lastUpdateTimestamp_LtbTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "LastUpdateTimestamp", true));
      this.lastUpdateTimestamp_LtbTextEdit.Name = "lastUpdateTimestamp_LtbTextEdit";
      this.lastUpdateTimestamp_LtbTextEdit.Properties.MaxLength = 8;
      this.lastUpdateTimestamp_LtbTextEdit.StyleController = this.formView_LayoutControl;
      // 
      // formViewRoot_LayoutControlGroup
      // 
      this.formViewRoot_LayoutControlGroup.CustomizationFormText = "formViewRoot_LayoutControlGroup";
      this.formViewRoot_LayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.categoryName_LayoutControlItem,
            this.lastUpdateTimestamp_LayoutControlItem});
      this.formViewRoot_LayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.formViewRoot_LayoutControlGroup.Name = "formViewRoot_LayoutControlGroup";
      this.formViewRoot_LayoutControlGroup.Size = new System.Drawing.Size(3000, 10000);
      this.formViewRoot_LayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.formViewRoot_LayoutControlGroup.Text = "formViewRoot_LayoutControlGroup";
      this.formViewRoot_LayoutControlGroup.TextVisible = false;
      // 
      // gridControl
      // 
      this.gridControl.DataSource = this.bindingSource;
      this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl.EmbeddedNavigator.Name = "";
      this.gridControl.MainView = this.archiveCategory_GridView;
      this.gridControl.Name = "gridControl";
      this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.categoryName_RepositoryItemTextEdit,
            this.lastUpdateTimestamp_RepositoryItemTextEdit});
      this.gridControl.ShowOnlyPredefinedDetails = true;
      this.gridControl.TabIndex = 0;
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.archiveCategory_CardView,
            this.archiveCategory_GridView});
      // 
      // archiveCategory_GridView
      // 
      this.archiveCategory_GridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.categoryName_GridColumn,
            this.lastUpdateTimestamp_GridColumn});
      this.archiveCategory_GridView.GridControl = this.gridControl;
      this.archiveCategory_GridView.Name = "archiveCategory_GridView";
      this.archiveCategory_GridView.OptionsBehavior.AutoPopulateColumns = false;
      this.archiveCategory_GridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
      this.archiveCategory_GridView.OptionsView.ColumnAutoWidth = false;
      this.archiveCategory_GridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
      // 
      // categoryName_GridColumn
      // 
      this.categoryName_GridColumn.Caption = "Category Name";
      this.categoryName_GridColumn.ColumnEdit = this.categoryName_RepositoryItemTextEdit;
      this.categoryName_GridColumn.FieldName = "CategoryName";
      this.categoryName_GridColumn.MinWidth = 125;
      this.categoryName_GridColumn.Name = "categoryName_GridColumn";
      this.categoryName_GridColumn.Visible = true;
      this.categoryName_GridColumn.VisibleIndex = 2;
      // 
      // categoryName_RepositoryItemTextEdit
      // 
      this.categoryName_RepositoryItemTextEdit.AutoHeight = false;
      this.categoryName_RepositoryItemTextEdit.MaxLength = 100;
      this.categoryName_RepositoryItemTextEdit.Name = "categoryName_RepositoryItemTextEdit";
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
      // lastUpdateTimestamp_RepositoryItemTextEdit
      // 
      this.lastUpdateTimestamp_RepositoryItemTextEdit.AutoHeight = false;
      this.lastUpdateTimestamp_RepositoryItemTextEdit.MaxLength = 8;
      this.lastUpdateTimestamp_RepositoryItemTextEdit.Name = "lastUpdateTimestamp_RepositoryItemTextEdit";
      // 
      // archiveCategory_CardView
      // 
      this.archiveCategory_CardView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.categoryName_GridColumn1,
            this.lastUpdateTimestamp_GridColumn1});
      this.archiveCategory_CardView.FocusedCardTopFieldIndex = 0;
      this.archiveCategory_CardView.GridControl = this.gridControl;
      this.archiveCategory_CardView.Name = "archiveCategory_CardView";
      this.archiveCategory_CardView.OptionsBehavior.AutoPopulateColumns = false;
      this.archiveCategory_CardView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
      this.archiveCategory_CardView.OptionsBehavior.FieldAutoHeight = true;
      this.archiveCategory_CardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
      // 
      // dataNavigator
      // 
      this.dataNavigator.DataSource = this.bindingSource;
      // 
      // categoryName_GridColumn1
      // 
      this.categoryName_GridColumn1.Caption = "Category Name";
      this.categoryName_GridColumn1.ColumnEdit = this.categoryName_RepositoryItemTextEdit;
      this.categoryName_GridColumn1.FieldName = "CategoryName";
      this.categoryName_GridColumn1.MinWidth = 125;
      this.categoryName_GridColumn1.Name = "categoryName_GridColumn1";
      this.categoryName_GridColumn1.Visible = true;
      this.categoryName_GridColumn1.VisibleIndex = 2;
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
      // categoryName_LayoutControlItem
      // 
      this.categoryName_LayoutControlItem.Control = this.categoryName_LtbTextEdit;
      this.categoryName_LayoutControlItem.CustomizationFormText = "categoryName_LayoutControlItem";
      this.categoryName_LayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this.categoryName_LayoutControlItem.Name = "categoryName_LayoutControlItem";
      this.categoryName_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
      this.categoryName_LayoutControlItem.Text = "Category Name";
      this.categoryName_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
      this.categoryName_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
      // 
      // lastUpdateTimestamp_LayoutControlItem
      // 
      this.lastUpdateTimestamp_LayoutControlItem.Control = this.lastUpdateTimestamp_LtbTextEdit;
      this.lastUpdateTimestamp_LayoutControlItem.CustomizationFormText = "lastUpdateTimestamp_LayoutControlItem";
      this.lastUpdateTimestamp_LayoutControlItem.Location = new System.Drawing.Point(0, 31);
      this.lastUpdateTimestamp_LayoutControlItem.Name = "lastUpdateTimestamp_LayoutControlItem";
      this.lastUpdateTimestamp_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
      this.lastUpdateTimestamp_LayoutControlItem.Text = "Last Updated";
      this.lastUpdateTimestamp_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
      this.lastUpdateTimestamp_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
      // 
      // BaseParentArchiveCategoryPanelControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.formView_LayoutControl);
      this.Controls.Add(this.gridControl);
      this.Name = "BaseParentArchiveCategoryPanelControl";
      this.Controls.SetChildIndex(this.gridControl, 0);
      this.Controls.SetChildIndex(this.formView_LayoutControl, 0);
      this.Controls.SetChildIndex(this.dataNavigator, 0);
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManagerImageCollection16)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.formView_LayoutControl)).EndInit();
      this.formView_LayoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.categoryName_LtbTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LtbTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.formViewRoot_LayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.archiveCategory_GridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.categoryName_RepositoryItemTextEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.archiveCategory_CardView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.categoryName_LayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LayoutControlItem)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    #endregion

    #region Protected Override Instance Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // The container is disposed only on an explicit Dispose call, not from a finalizer; the base
      // then releases its own controls.
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The timestamp form editor and grid column are always read-only, whatever newRow or
    /// defaultStatus say. Every other control name falls through to the base rule.
    /// </summary>
    public override bool
    GetControlReadOnlyStatus(BaseEntityObject entityObject, string controlName, bool newRow, bool defaultStatus) {
      switch (controlName) {
        case "lastUpdateTimestamp_LtbTextEdit":
        case "lastUpdateTimestamp_GridColumn":
          return true;

        default:
          return base.GetControlReadOnlyStatus(entityObject, controlName, newRow, defaultStatus);
      }
    }

    #endregion

    #region Public Override Instance Methods
    /// <summary>
    /// In form view the cursor goes straight to the category name; in grid or card view the grid
    /// gets focus. Any other ViewMode leaves focus unchanged.
    /// </summary>
    public override void SetDefaultAppendFocus() {
      switch (this.ViewMode) {
        case ViewMode.FormView:
          this.categoryName_LtbTextEdit.Focus();
          break;

        case ViewMode.GridView:
        case ViewMode.CardView:
          this.gridControl.Focus();
          break;
      }


    }
    #endregion
  }
}
