using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.CustomEditors;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels
{
  /// <summary>
  /// Kept out of the designer toolbox.
  /// </summary>
  [ToolboxItem(false)]
  public class BaseChildRelatedArchivedFilePanelControl : Belvevo.BelvevoFileArchive.WinPL.EntityPanelControl
  {
    public DevExpress.XtraLayout.LayoutControl formView_LayoutControl;
    public DevExpress.XtraLayout.LayoutControlGroup formViewRoot_LayoutControlGroup;
    public DevExpress.XtraGrid.GridControl       gridControl;
    public DevExpress.XtraGrid.Views.Grid.GridView archivedFile_GridView;
    public DevExpress.XtraGrid.Views.Card.CardView archivedFile_CardView;
    public DevExpress.XtraLayout.LayoutControlItem description_LayoutControlItem;
    public DevExpress.XtraEditors.MemoEdit description_LtbMemoEdit;
    public DevExpress.XtraGrid.Columns.GridColumn description_GridColumn;
    public DevExpress.XtraGrid.Columns.GridColumn description_GridColumn1;
    public DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit description_RepositoryItemMemoExEdit;
    public DevExpress.XtraLayout.LayoutControlItem fileAttachment_LayoutControlItem;
    public DevExpress.CustomEditors.FileAttachmentEdit fileAttachment_FaeFileAttachmentEdit;
    public DevExpress.XtraGrid.Columns.GridColumn fileAttachment_GridColumn;
    public DevExpress.XtraGrid.Columns.GridColumn fileAttachment_GridColumn1;
    public DevExpress.CustomEditors.RepositoryItemFileAttachmentEdit fileAttachment_RepositoryItemFileAttachmentEdit;
    public DevExpress.XtraLayout.LayoutControlItem parentRelatedWatchedFolderEntityObjectId_LayoutControlItem;
    public DevExpress.CustomEditors.EntityLookUpEdit parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit;
    public DevExpress.XtraGrid.Columns.GridColumn parentRelatedWatchedFolderEntityObjectId_GridColumn;
    public DevExpress.XtraGrid.Columns.GridColumn parentRelatedWatchedFolderEntityObjectId_GridColumn1;
    public DevExpress.CustomEditors.RepositoryItemEntityLookUpEdit parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit;
    public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn;
    public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn1;
    public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lastUpdateTimestamp_RepositoryItemTextEdit;
    public DevExpress.XtraLayout.LayoutControlItem lastUpdateTimestamp_LayoutControlItem;
    public DevExpress.XtraEditors.TextEdit lastUpdateTimestamp_LtbTextEdit;
    public Belvevo.BelvevoFileArchive.BL.WatchedFolderList parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit_Lookup;
    public Belvevo.BelvevoFileArchive.BL.WatchedFolderList parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup;

    #region Component Designer generated code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Constructor
    /// </summary>
    public BaseChildRelatedArchivedFilePanelControl()
    {
      InitializeComponent();
      // Runs after InitializeComponent, so it sees the controls built there.
      CustomInitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if ( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Override design-time flag (if control is nested on another control, the 'DesignMode'
    /// property will return FALSE - so check if any of the Parent's sites are in design mode
    /// </summary>
    protected override bool IsInDesignMode
    {
      get
      {
        Control ctrl;

        if ( this.DesignMode )
        {
          return true;
        }

        // check if parent's site is in design mode
        ctrl = this.Parent;

        while ( ctrl != null )
        {
          if ( (ctrl.Site != null) && (ctrl.Site.DesignMode == true) )
          {
            return true;
          }
          ctrl = ctrl.Parent;
        }

        return false;
      }
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( BaseChildRelatedArchivedFilePanelControl ) );
      this.formView_LayoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.formViewRoot_LayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.archivedFile_GridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.archivedFile_CardView = new DevExpress.XtraGrid.Views.Card.CardView();
      this.description_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.description_LtbMemoEdit = new DevExpress.XtraEditors.MemoEdit();
      this.description_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.description_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.description_RepositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
      this.fileAttachment_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.fileAttachment_FaeFileAttachmentEdit = new DevExpress.CustomEditors.FileAttachmentEdit();
      this.fileAttachment_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.fileAttachment_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.fileAttachment_RepositoryItemFileAttachmentEdit = new DevExpress.CustomEditors.RepositoryItemFileAttachmentEdit();
      this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit = new DevExpress.CustomEditors.EntityLookUpEdit();
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit = new DevExpress.CustomEditors.RepositoryItemEntityLookUpEdit();
      this.lastUpdateTimestamp_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.lastUpdateTimestamp_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.lastUpdateTimestamp_RepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.lastUpdateTimestamp_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.lastUpdateTimestamp_LtbTextEdit = new DevExpress.XtraEditors.TextEdit();
      ((System.ComponentModel.ISupportInitialize)( this.bindingSource ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.barManagerImageCollection16 ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.formView_LayoutControl ) ).BeginInit();
      this.formView_LayoutControl.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.formViewRoot_LayoutControlGroup ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.gridControl ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.archivedFile_GridView ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.archivedFile_CardView ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.description_LayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.description_LtbMemoEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.description_RepositoryItemMemoExEdit ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.fileAttachment_LayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.fileAttachment_FaeFileAttachmentEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.fileAttachment_RepositoryItemFileAttachmentEdit ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.lastUpdateTimestamp_RepositoryItemTextEdit ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.lastUpdateTimestamp_LayoutControlItem ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.lastUpdateTimestamp_LtbTextEdit.Properties ) ).BeginInit();
      this.SuspendLayout();
      // 
      // barManagerImageCollection16
      // 
      this.barManagerImageCollection16.ImageStream = ( (DevExpress.Utils.ImageCollectionStreamer)( resources.GetObject( "barManagerImageCollection16.ImageStream" ) ) );
      // 
      // bindingSource
      // 
      this.bindingSource.DataSource = typeof( Belvevo.BelvevoFileArchive.BL.ArchivedFileList );
      // 
      // gridControl
      // 
      this.gridControl.DataSource = this.bindingSource;
      this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      // 
      // gridControl.EmbeddedNavigator
      // 
      this.gridControl.EmbeddedNavigator.Name = "";
      this.gridControl.MainView = this.archivedFile_GridView;
      this.gridControl.Name = "gridControl";
      this.gridControl.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.description_RepositoryItemMemoExEdit,
        this.fileAttachment_RepositoryItemFileAttachmentEdit,
        this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit,
        this.lastUpdateTimestamp_RepositoryItemTextEdit} );
      this.gridControl.ShowOnlyPredefinedDetails = true;
      this.gridControl.TabIndex = 0;
      this.gridControl.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.archivedFile_CardView,
        this.archivedFile_GridView} );
      // 
      // archivedFile_GridView
      // 
      this.archivedFile_GridView.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.description_GridColumn,
        this.fileAttachment_GridColumn,
        this.parentRelatedWatchedFolderEntityObjectId_GridColumn,
        this.lastUpdateTimestamp_GridColumn} );
      this.archivedFile_GridView.GridControl = this.gridControl;
      this.archivedFile_GridView.Name = "archivedFile_GridView";
      this.archivedFile_GridView.OptionsBehavior.AutoPopulateColumns = false;
      this.archivedFile_GridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
      this.archivedFile_GridView.OptionsView.ColumnAutoWidth = false;
      this.archivedFile_GridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
      // 
      // archivedFile_CardView
      // 
      this.archivedFile_CardView.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.description_GridColumn1,
        this.fileAttachment_GridColumn1,
        this.parentRelatedWatchedFolderEntityObjectId_GridColumn1,
        this.lastUpdateTimestamp_GridColumn1} );
      this.archivedFile_CardView.FocusedCardTopFieldIndex = 0;
      this.archivedFile_CardView.GridControl = this.gridControl;
      this.archivedFile_CardView.Name = "archivedFile_CardView";
      this.archivedFile_CardView.OptionsBehavior.AutoPopulateColumns = false;
      this.archivedFile_CardView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
      this.archivedFile_CardView.OptionsBehavior.FieldAutoHeight = true;
      this.archivedFile_CardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
      // 
      // formView_LayoutControl
      // 
      this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
      this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
      this.formView_LayoutControl.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
      this.formView_LayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
      this.formView_LayoutControl.Controls.Add( this.description_LtbMemoEdit );
      this.formView_LayoutControl.Controls.Add( this.fileAttachment_FaeFileAttachmentEdit );
      this.formView_LayoutControl.Controls.Add( this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit );
      this.formView_LayoutControl.Controls.Add( this.lastUpdateTimestamp_LtbTextEdit );
      this.formView_LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.formView_LayoutControl.Location = new System.Drawing.Point( 0, 0 );
      this.formView_LayoutControl.Name = "formView_LayoutControl";
      this.formView_LayoutControl.Root = this.formViewRoot_LayoutControlGroup;
      this.formView_LayoutControl.Size = new System.Drawing.Size( 400, 274 );
      this.formView_LayoutControl.Text = "formView_LayoutControl";
      // 
      // formViewRoot_LayoutControlGroup
      // 
      this.formViewRoot_LayoutControlGroup.CustomizationFormText = "formViewRoot_LayoutControlGroup";
      this.formViewRoot_LayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.description_LayoutControlItem,
        this.fileAttachment_LayoutControlItem,
        this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem,
        this.lastUpdateTimestamp_LayoutControlItem} );
      this.formViewRoot_LayoutControlGroup.Location = new System.Drawing.Point( 0, 0 );
      this.formViewRoot_LayoutControlGroup.Name = "formViewRoot_LayoutControlGroup";
      this.formViewRoot_LayoutControlGroup.Size = new System.Drawing.Size( 3000, 10000 );
      this.formViewRoot_LayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 0, 0 );
      this.formViewRoot_LayoutControlGroup.Text = "formViewRoot_LayoutControlGroup";
      this.formViewRoot_LayoutControlGroup.TextVisible = false;
      // 
      // dataNavigator
      // 
      this.dataNavigator.DataSource = this.bindingSource;
      // 
      // description_LtbMemoEdit
      // 
      this.description_LtbMemoEdit.DataBindings.Add( new System.Windows.Forms.Binding( "EditValue", this.bindingSource, "Description", true ) );
      this.description_LtbMemoEdit.Name = "description_LtbMemoEdit";
      this.description_LtbMemoEdit.Properties.MaxLength = 200;
      this.description_LtbMemoEdit.StyleController = this.formView_LayoutControl;
      // 
      // description_LayoutControlItem
      // 
      this.description_LayoutControlItem.Control = this.description_LtbMemoEdit;
      this.description_LayoutControlItem.CustomizationFormText = "description_LayoutControlItem";
      this.description_LayoutControlItem.Location = new System.Drawing.Point( 0, 0 );
      this.description_LayoutControlItem.MinSize = new System.Drawing.Size( 1, 108 );
      this.description_LayoutControlItem.Name = "description_LayoutControlItem";
      this.description_LayoutControlItem.Size = new System.Drawing.Size( 357, 108 );
      this.description_LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.description_LayoutControlItem.Text = "Description";
      this.description_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
      this.description_LayoutControlItem.TextSize = new System.Drawing.Size( 99, 20 );
      // 
      // description_GridColumn
      // 
      this.description_GridColumn.Caption = "Description";
      this.description_GridColumn.ColumnEdit = this.description_RepositoryItemMemoExEdit;
      this.description_GridColumn.FieldName = "Description";
      this.description_GridColumn.MinWidth = 225;
      this.description_GridColumn.Name = "description_GridColumn";
      this.description_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
      this.description_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
      this.description_GridColumn.Visible = true;
      this.description_GridColumn.VisibleIndex = 2;
      // 
      // description_GridColumn1
      // 
      this.description_GridColumn1.Caption = "Description";
      this.description_GridColumn1.ColumnEdit = this.description_RepositoryItemMemoExEdit;
      this.description_GridColumn1.FieldName = "Description";
      this.description_GridColumn1.MinWidth = 225;
      this.description_GridColumn1.Name = "description_GridColumn1";
      this.description_GridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
      this.description_GridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
      this.description_GridColumn1.Visible = true;
      this.description_GridColumn1.VisibleIndex = 2;
      // 
      // description_RepositoryItemMemoExEdit
      // 
      this.description_RepositoryItemMemoExEdit.AutoHeight = false;
      this.description_RepositoryItemMemoExEdit.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
      this.description_RepositoryItemMemoExEdit.MaxLength = 200;
      this.description_RepositoryItemMemoExEdit.Name = "description_RepositoryItemMemoExEdit";
      this.description_RepositoryItemMemoExEdit.ShowIcon = false;
      // 
      // fileAttachment_LayoutControlItem
      // 
      this.fileAttachment_LayoutControlItem.Control = this.fileAttachment_FaeFileAttachmentEdit;
      this.fileAttachment_LayoutControlItem.CustomizationFormText = "fileAttachment_LayoutControlItem";
      this.fileAttachment_LayoutControlItem.Location = new System.Drawing.Point( 0, 108 );
      this.fileAttachment_LayoutControlItem.Name = "fileAttachment_LayoutControlItem";
      this.fileAttachment_LayoutControlItem.Size = new System.Drawing.Size( 357, 31 );
      this.fileAttachment_LayoutControlItem.Text = "File Attachment";
      this.fileAttachment_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
      this.fileAttachment_LayoutControlItem.TextSize = new System.Drawing.Size( 99, 20 );
      // 
      // fileAttachment_FaeFileAttachmentEdit
      // 
      this.fileAttachment_FaeFileAttachmentEdit.DataBindings.Add( new System.Windows.Forms.Binding( "EditValue", this.bindingSource, "FileAttachment", true ) );
      this.fileAttachment_FaeFileAttachmentEdit.Name = "fileAttachment_FaeFileAttachmentEdit";
      this.fileAttachment_FaeFileAttachmentEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Attach File", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Attach File", "Attach"),
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Delete Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Delete Attachment", "Delete"),
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Save Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(resources.GetObject( "fileAttachment_FaeFileAttachmentEdit.Properties.Buttons" ))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Save Attachment", "Save")} );
      this.fileAttachment_FaeFileAttachmentEdit.StyleController = this.formView_LayoutControl;
      // 
      // fileAttachment_GridColumn
      // 
      this.fileAttachment_GridColumn.Caption = "File Attachment";
      this.fileAttachment_GridColumn.ColumnEdit = this.fileAttachment_RepositoryItemFileAttachmentEdit;
      this.fileAttachment_GridColumn.FieldName = "FileAttachment";
      this.fileAttachment_GridColumn.MinWidth = 142;
      this.fileAttachment_GridColumn.Name = "fileAttachment_GridColumn";
      this.fileAttachment_GridColumn.Visible = true;
      this.fileAttachment_GridColumn.VisibleIndex = 3;
      this.fileAttachment_GridColumn.Width = 142;
      // 
      // fileAttachment_GridColumn1
      // 
      this.fileAttachment_GridColumn1.Caption = "File Attachment";
      this.fileAttachment_GridColumn1.ColumnEdit = this.fileAttachment_RepositoryItemFileAttachmentEdit;
      this.fileAttachment_GridColumn1.FieldName = "FileAttachment";
      this.fileAttachment_GridColumn1.MinWidth = 142;
      this.fileAttachment_GridColumn1.Name = "fileAttachment_GridColumn1";
      this.fileAttachment_GridColumn1.Visible = true;
      this.fileAttachment_GridColumn1.VisibleIndex = 3;
      this.fileAttachment_GridColumn1.Width = 142;
      // 
      // fileAttachment_RepositoryItemFileAttachmentEdit
      // 
      this.fileAttachment_RepositoryItemFileAttachmentEdit.AutoHeight = false;
      this.fileAttachment_RepositoryItemFileAttachmentEdit.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Attach File", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Attach File", "Attach"),
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Delete Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Delete Attachment", "Delete"),
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Save Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(resources.GetObject( "fileAttachment_RepositoryItemFileAttachmentEdit.Buttons" ))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Save Attachment", "Save")} );
      this.fileAttachment_RepositoryItemFileAttachmentEdit.Name = "fileAttachment_RepositoryItemFileAttachmentEdit";
      // 
      // parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit
      // 
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.DataBindings.Add( new System.Windows.Forms.Binding( "EditValue", this.bindingSource, "ParentRelatedWatchedFolderEntityObjectId_DBObjectValue", true ) );
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Name = "parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit";
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Open", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Open", "Open")} );
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.Columns.AddRange( new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectId", "Description", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)} );
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.DataSource = typeof( Belvevo.BelvevoFileArchive.BL.WatchedFolderList );
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.DisplayMember = "Description";
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.NullText = "";
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.ValueMember = "ObjectId";
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.OpenEntityObject += new Belvevo.BelvevoFileArchive.WinPL.OpenEntityObjectEventHandler(this.EntityPanelControl_OpenEntityObject);
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.EntityClass = Belvevo.BelvevoFileArchive.DAL.EntityClass.WatchedFolder;
      this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.StyleController = this.formView_LayoutControl;
      // 
      // parentRelatedWatchedFolderEntityObjectId_LayoutControlItem
      // 
      this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Control = this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit;
      this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.CustomizationFormText = "parentRelatedWatchedFolderEntityObjectId_LayoutControlItem";
      this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Location = new System.Drawing.Point( 0, 139 );
      this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Name = "parentRelatedWatchedFolderEntityObjectId_LayoutControlItem";
      this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Size = new System.Drawing.Size( 357, 31 );
      this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Text = "Watched Folder";
      this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
      this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.TextSize = new System.Drawing.Size( 99, 20 );
      // 
      // parentRelatedWatchedFolderEntityObjectId_GridColumn
      // 
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn.Caption = "Watched Folder";
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn.ColumnEdit = this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit;
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn.FieldName = "ParentRelatedWatchedFolderEntityObjectId_DBObjectValue";
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn.MinWidth = 125;
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn.Name = "parentRelatedWatchedFolderEntityObjectId_GridColumn";
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn.Visible = true;
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn.VisibleIndex = 5;
      // 
      // parentRelatedWatchedFolderEntityObjectId_GridColumn1
      // 
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn1.Caption = "Watched Folder";
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn1.ColumnEdit = this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit;
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn1.FieldName = "ParentRelatedWatchedFolderEntityObjectId_DBObjectValue";
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn1.MinWidth = 125;
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn1.Name = "parentRelatedWatchedFolderEntityObjectId_GridColumn1";
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn1.Visible = true;
      this.parentRelatedWatchedFolderEntityObjectId_GridColumn1.VisibleIndex = 5;
      // 
      // parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit
      // 
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.AutoHeight = false;
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Open", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Open", "Open")} );
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.Columns.AddRange( new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectId", "Description", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)} );
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.DataSource = typeof( Belvevo.BelvevoFileArchive.BL.WatchedFolderList );
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.DisplayMember = "Description";
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.Name = "parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit";
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.NullText = "NULL";
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.ValueMember = "ObjectId";
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.EntityClass = Belvevo.BelvevoFileArchive.DAL.EntityClass.WatchedFolder;
      this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.OpenEntityObject += new Belvevo.BelvevoFileArchive.WinPL.OpenEntityObjectEventHandler(this.EntityPanelControl_OpenEntityObject);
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
      // lastUpdateTimestamp_LayoutControlItem
      // 
      this.lastUpdateTimestamp_LayoutControlItem.Control = this.lastUpdateTimestamp_LtbTextEdit;
      this.lastUpdateTimestamp_LayoutControlItem.CustomizationFormText = "lastUpdateTimestamp_LayoutControlItem";
      this.lastUpdateTimestamp_LayoutControlItem.Location = new System.Drawing.Point( 0, 170 );
      this.lastUpdateTimestamp_LayoutControlItem.Name = "lastUpdateTimestamp_LayoutControlItem";
      this.lastUpdateTimestamp_LayoutControlItem.Size = new System.Drawing.Size( 357, 31 );
      this.lastUpdateTimestamp_LayoutControlItem.Text = "Last Updated";
      this.lastUpdateTimestamp_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
      this.lastUpdateTimestamp_LayoutControlItem.TextSize = new System.Drawing.Size( 99, 20 );
      // 
      // lastUpdateTimestamp_LtbTextEdit
      // 
      this.lastUpdateTimestamp_LtbTextEdit.DataBindings.Add( new System.Windows.Forms.Binding( "EditValue", this.bindingSource, "LastUpdateTimestamp", true ) );
      this.lastUpdateTimestamp_LtbTextEdit.Name = "lastUpdateTimestamp_LtbTextEdit";
      this.lastUpdateTimestamp_LtbTextEdit.Properties.MaxLength = 8;
      this.lastUpdateTimestamp_LtbTextEdit.StyleController = this.formView_LayoutControl;
      // 
      // BaseChildRelatedArchivedFilePanelControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.formView_LayoutControl );
      this.Controls.Add( this.gridControl );
      this.Name = "BaseChildRelatedArchivedFilePanelControl";
      this.Controls.SetChildIndex( this.gridControl, 0 );
      this.Controls.SetChildIndex( this.formView_LayoutControl, 0 );
      this.Controls.SetChildIndex( this.dataNavigator, 0 );
      ((System.ComponentModel.ISupportInitialize)( this.gridControl ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.archivedFile_GridView ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.archivedFile_CardView ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.description_LayoutControlItem ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.description_LtbMemoEdit.Properties ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.description_RepositoryItemMemoExEdit ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.fileAttachment_LayoutControlItem ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.fileAttachment_FaeFileAttachmentEdit.Properties ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.fileAttachment_RepositoryItemFileAttachmentEdit ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.lastUpdateTimestamp_RepositoryItemTextEdit ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.lastUpdateTimestamp_LayoutControlItem ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.lastUpdateTimestamp_LtbTextEdit.Properties ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.formView_LayoutControl ) ).EndInit();
      this.formView_LayoutControl.ResumeLayout( false );
      ((System.ComponentModel.ISupportInitialize)( this.formViewRoot_LayoutControlGroup ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.bindingSource ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.barManagerImageCollection16 ) ).EndInit();
      this.ResumeLayout( false );
    }
    #endregion

    /// <summary>
    /// Runtime initialization
    /// </summary>
    protected override void CustomInitializeRuntimeComponent()
    {
    }

    /// <summary>
    /// entity class
    /// </summary>
    public override Belvevo.BelvevoFileArchive.DAL.EntityClass EntityClass { get { return Belvevo.BelvevoFileArchive.DAL.EntityClass.ArchivedFile; } }

    /// <summary>
    /// child cardinality
    /// </summary>
    public override Cardinality Cardinality { get { return Cardinality.Many; } }

    /// <summary>
    /// layout control for FormView
    /// </summary>
    public override DevExpress.XtraLayout.LayoutControl FormView_LayoutControl
    {
      get { return formView_LayoutControl; }
    }

    /// <summary>
    /// GridControl
    /// </summary>
    public override DevExpress.XtraGrid.GridControl GridControl
    {
      get { return gridControl; }
    }

    /// <summary>
    /// CardView
    /// </summary>
    public override DevExpress.XtraGrid.Views.Card.CardView CardView
    {
      get { return archivedFile_CardView; }
    }

    /// <summary>
    /// GridView
    /// </summary>
    public override DevExpress.XtraGrid.Views.Grid.GridView GridView
    {
      get { return archivedFile_GridView; }
    }
    #endregion

    #region Public block
    #region Public methods
    /// <summary>
    /// LoadSupportingData
    /// </summary>
    public override void LoadSupportingData()
    {
      // Base supporting data loads first.
      base.LoadSupportingData();

      if ( parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit != null )
      {
        // The result is cast to BL.WatchedFolderList, so the repository must return that type here
        // or this throws. Each editor gets its own list from its own Find call.
        parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit_Lookup = (Belvevo.BelvevoFileArchive.BL.WatchedFolderList)Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetDALRepository().FindWatchedFolder( -1, null );
        // Only the form editor's list gets AddNew(true); the grid editor's list does not, so the
        // two lookups differ by that entry.
        parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit_Lookup.AddNew( true );
        parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.DataSource = parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit_Lookup;
        // The binding re-reads its value after the data source change, so the editor shows the
        // text for the id the entity holds against the new list.
        parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.DataBindings[ "EditValue" ].ReadValue();
      }

      if ( parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit != null )
      {
        parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup = (Belvevo.BelvevoFileArchive.BL.WatchedFolderList)Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetDALRepository().FindWatchedFolder( -1, null );
        parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.DataSource = parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup;
      }
    }

    /// <summary>
    /// OpenEntityObjectEventHandler
    /// </summary>
    protected virtual void EntityPanelControl_OpenEntityObject(object sender, Belvevo.BelvevoFileArchive.WinPL.OpenEntityObjectEventArgs e)
    {
      // Raises the panel's own OpenEntityObject with the editor's arguments unchanged.
      OnOpenEntityObject( e );
    }

    /// <summary>
    /// getText
    /// </summary>
    protected virtual string GetText( object entityObject, string displayMember )
    {
      // Null when there is no object or no such property; the property is found by
      // case-insensitive name, and a null value gives an empty string.
      string text = null;

      if ( entityObject != null )
      {
        System.ComponentModel.PropertyDescriptor pd = System.ComponentModel.TypeDescriptor.GetProperties( entityObject ).Find( displayMember, true );

        if ( pd != null )
        {
          text = Convert.ToString( pd.GetValue( entityObject ) );
        }
      }

      return text;
    }

    /// <summary>
    /// getPanelReadOnlyStatus
    /// </summary>
    public override bool GetPanelReadOnlyStatus( bool defaultStatus )
    {
      // The panel is read-only whatever defaultStatus says.
      return true;
    }

    /// <summary>
    /// get control read only/enabled status
    /// </summary>
    public override bool GetControlReadOnlyStatus( Belvevo.BelvevoFileArchive.BL.BaseEntityObject entityObject, string controlName, bool newRow, bool defaultStatus )
    {
      // Matched by control Name; renaming a control in the designer must be mirrored here, or that
      // control falls to the base rule.
      switch ( controlName )
      {
        case "lastUpdateTimestamp_GridColumn":
        case "lastUpdateTimestamp_LtbTextEdit":
          return true;
      }

      return base.GetControlReadOnlyStatus( entityObject, controlName, newRow, defaultStatus );
    }

    /// <summary>
    /// Handles dataNavigator ButtonClick event
    /// </summary>
    protected override void dataNavigator_ButtonClick( object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e )
    {
      base.dataNavigator_ButtonClick( sender, e );

      // The base handler runs first; focus moves only for Append.
      if ( e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append )
      {
        SetDefaultAppendFocus();
      }
    }

    /// <summary>
    /// Method to set focus on appropriate control when Append button clicked
    /// </summary>
    public override void SetDefaultAppendFocus()
    {
      // FormView focuses Description, the first field; grid and card views focus the grid itself.
      // Any other mode leaves focus alone.
      switch ( ViewMode )
      {
        case ViewMode.FormView:
          description_LtbMemoEdit.Focus();
          break;

        case ViewMode.GridView:
        case ViewMode.CardView:
          gridControl.Focus();
          break;
      }
    }
    #endregion
    #endregion
  }
}
