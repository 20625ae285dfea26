/*
 * A WinForms panel for viewing and editing archived-file records, bound through a binding source
 * typed as ArchivedFileList. It offers a form view inside a layout control, plus a grid view and a
 * card view that share one grid control. Each field (description, attachment, archive category,
 * watched folder, last-update timestamp) has a form editor, one column per grid view, and one
 * repository editor shared by both columns. The constructor runs designer setup first.
 * LoadSupportingData later fills the category and folder lookups from the DAL repository. The
 * overrides give the base EntityPanelControl its views, entity class, one-to-one cardinality, the
 * timestamp read-only rule and the focus to use after Append.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.CustomEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Columns;

using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchivedFilePanels;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchivedFilePanels
{
	#region BaseParentArchivedFilePanelControl

	/// <summary>
	/// Base parent ParentArchivedFile EntityPanelControl.
	/// </summary>
	[ToolboxItem(false)]
	public class BaseParentArchivedFilePanelControl : EntityPanelControl
	{
		#region Class Methods

		/// <summary>
		/// Dispose of resources.
		/// </summary>
		/// <param name="disposing">Disposing of managed resources indicator.</param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when called through Dispose(), not from a
			// finalizer; base disposal runs in both cases.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseParentArchivedFilePanelControl));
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
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit = new DevExpress.CustomEditors.RepositoryItemEntityLookUpEdit();
			this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit = new DevExpress.CustomEditors.EntityLookUpEdit();
			this.parentRelatedWatchedFolderEntityObjectId_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.parentRelatedWatchedFolderEntityObjectId_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit = new DevExpress.CustomEditors.RepositoryItemEntityLookUpEdit();
			this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit = new DevExpress.CustomEditors.EntityLookUpEdit();
			this.lastUpdateTimestamp_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.lastUpdateTimestamp_LtbTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.lastUpdateTimestamp_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lastUpdateTimestamp_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lastUpdateTimestamp_RepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerImageCollection16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.formView_LayoutControl)).BeginInit();
			this.formView_LayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.formViewRoot_LayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.archivedFile_GridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.archivedFile_CardView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.description_LayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.description_LtbMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.description_RepositoryItemMemoExEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fileAttachment_LayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fileAttachment_FaeFileAttachmentEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fileAttachment_RepositoryItemFileAttachmentEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LtbTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// barManagerImageCollection16
			// 
			this.barManagerImageCollection16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("barManagerImageCollection16.ImageStream")));
			// 
			// bindingSource
			// 
			this.bindingSource.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.ArchivedFileList);
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.bindingSource;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// 
			// 
			this.gridControl.EmbeddedNavigator.Name = "";
			this.gridControl.MainView = this.archivedFile_GridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.description_RepositoryItemMemoExEdit,
            this.fileAttachment_RepositoryItemFileAttachmentEdit,
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit,
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit,
            this.lastUpdateTimestamp_RepositoryItemTextEdit});
			this.gridControl.ShowOnlyPredefinedDetails = true;
			this.gridControl.TabIndex = 0;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.archivedFile_CardView,
            this.archivedFile_GridView});
			// 
			// archivedFile_GridView
			// 
			this.archivedFile_GridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.description_GridColumn,
            this.fileAttachment_GridColumn,
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn,
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn,
            this.lastUpdateTimestamp_GridColumn});
			this.archivedFile_GridView.GridControl = this.gridControl;
			this.archivedFile_GridView.Name = "archivedFile_GridView";
			this.archivedFile_GridView.OptionsBehavior.AutoPopulateColumns = false;
			this.archivedFile_GridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
			this.archivedFile_GridView.OptionsView.ColumnAutoWidth = false;
			this.archivedFile_GridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			// 
			// archivedFile_CardView
			// 
			this.archivedFile_CardView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.description_GridColumn1,
            this.fileAttachment_GridColumn1,
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1,
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn1,
            this.lastUpdateTimestamp_GridColumn1});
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
			this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
			this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.formView_LayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
			this.formView_LayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this.formView_LayoutControl.Controls.Add(this.description_LtbMemoEdit);
			this.formView_LayoutControl.Controls.Add(this.fileAttachment_FaeFileAttachmentEdit);
			this.formView_LayoutControl.Controls.Add(this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit);
			this.formView_LayoutControl.Controls.Add(this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit);
			this.formView_LayoutControl.Controls.Add(this.lastUpdateTimestamp_LtbTextEdit);
			this.formView_LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.formView_LayoutControl.Location = new System.Drawing.Point(0, 0);
			this.formView_LayoutControl.Name = "formView_LayoutControl";
			this.formView_LayoutControl.Root = this.formViewRoot_LayoutControlGroup;
			this.formView_LayoutControl.Size = new System.Drawing.Size(400, 274);
			this.formView_LayoutControl.Text = "formView_LayoutControl";
			// 
			// formViewRoot_LayoutControlGroup
			// 
			this.formViewRoot_LayoutControlGroup.CustomizationFormText = "formViewRoot_LayoutControlGroup";
			this.formViewRoot_LayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.description_LayoutControlItem,
            this.fileAttachment_LayoutControlItem,
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem,
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem,
            this.lastUpdateTimestamp_LayoutControlItem});
			this.formViewRoot_LayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.formViewRoot_LayoutControlGroup.Name = "formViewRoot_LayoutControlGroup";
			this.formViewRoot_LayoutControlGroup.Size = new System.Drawing.Size(3000, 10000);
			this.formViewRoot_LayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.formViewRoot_LayoutControlGroup.Text = "formViewRoot_LayoutControlGroup";
			this.formViewRoot_LayoutControlGroup.TextVisible = false;
			// 
			// dataNavigator
			// 
			this.dataNavigator.DataSource = this.bindingSource;
			// 
			// description_LtbMemoEdit
			// 
			this.description_LtbMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "Description", true));
			this.description_LtbMemoEdit.Name = "description_LtbMemoEdit";
			this.description_LtbMemoEdit.Properties.MaxLength = 200;
			this.description_LtbMemoEdit.StyleController = this.formView_LayoutControl;
			// 
			// description_LayoutControlItem
			// 
			this.description_LayoutControlItem.Control = this.description_LtbMemoEdit;
			this.description_LayoutControlItem.CustomizationFormText = "description_LayoutControlItem";
			this.description_LayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.description_LayoutControlItem.MinSize = new System.Drawing.Size(1, 108);
			this.description_LayoutControlItem.Name = "description_LayoutControlItem";
			this.description_LayoutControlItem.Size = new System.Drawing.Size(357, 108);
			this.description_LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.description_LayoutControlItem.Text = "Description";
			this.description_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
			this.description_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
			// 
			// description_GridColumn
			// 
			this.description_GridColumn.Caption = "Description";
			this.description_GridColumn.ColumnEdit = this.description_RepositoryItemMemoExEdit;
			this.description_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.description_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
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
			this.description_GridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.description_GridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.description_GridColumn1.FieldName = "Description";
			this.description_GridColumn1.MinWidth = 225;
			this.description_GridColumn1.Name = "description_GridColumn1";
			this.description_GridColumn1.Visible = true;
			this.description_GridColumn1.VisibleIndex = 2;
			// 
			// description_RepositoryItemMemoExEdit
			// 
			this.description_RepositoryItemMemoExEdit.AutoHeight = false;
			this.description_RepositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.description_RepositoryItemMemoExEdit.MaxLength = 200;
			this.description_RepositoryItemMemoExEdit.Name = "description_RepositoryItemMemoExEdit";
			this.description_RepositoryItemMemoExEdit.ShowIcon = false;
			// 
			// fileAttachment_FaeFileAttachmentEdit
			// 
			this.fileAttachment_FaeFileAttachmentEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "FileAttachment", true));
			this.fileAttachment_FaeFileAttachmentEdit.Name = "fileAttachment_FaeFileAttachmentEdit";
			this.fileAttachment_FaeFileAttachmentEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Attach File", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Attach File", "Attach"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Delete Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Delete Attachment", "Delete"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Save Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(resources.GetObject("fileAttachment_FaeFileAttachmentEdit.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Save Attachment", "Save")});
			this.fileAttachment_FaeFileAttachmentEdit.StyleController = this.formView_LayoutControl;
			// 
			// fileAttachment_LayoutControlItem
			// 
			this.fileAttachment_LayoutControlItem.Control = this.fileAttachment_FaeFileAttachmentEdit;
			this.fileAttachment_LayoutControlItem.CustomizationFormText = "fileAttachment_LayoutControlItem";
			this.fileAttachment_LayoutControlItem.Location = new System.Drawing.Point(0, 108);
			this.fileAttachment_LayoutControlItem.Name = "fileAttachment_LayoutControlItem";
			this.fileAttachment_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
			this.fileAttachment_LayoutControlItem.Text = "File Attachment";
			this.fileAttachment_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
			this.fileAttachment_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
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
			this.fileAttachment_RepositoryItemFileAttachmentEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Attach File", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Attach File", "Attach"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Delete Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Delete Attachment", "Delete"),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Save Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(resources.GetObject("fileAttachment_RepositoryItemFileAttachmentEdit.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Save Attachment", "Save")});
			this.fileAttachment_RepositoryItemFileAttachmentEdit.Name = "fileAttachment_RepositoryItemFileAttachmentEdit";
			// 
			// parentRelatedArchiveCategoryEntityObjectId_GridColumn
			// 
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.Caption = "Archive Category";
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.ColumnEdit = this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit;
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.FieldName = "ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue";
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.MinWidth = 125;
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.Name = "parentRelatedArchiveCategoryEntityObjectId_GridColumn";
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.Visible = true;
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.VisibleIndex = 4;
			// 
			// parentRelatedArchiveCategoryEntityObjectId_GridColumn1
			// 
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1.Caption = "Archive Category";
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1.ColumnEdit = this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit;
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1.FieldName = "ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue";
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1.MinWidth = 125;
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1.Name = "parentRelatedArchiveCategoryEntityObjectId_GridColumn1";
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1.Visible = true;
			this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1.VisibleIndex = 4;
			// 
			// parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit
			// 
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.AutoHeight = false;
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Open", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Open", "Open")});
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectId", "Category Name", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CategoryName", "Category Name", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList);
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.DisplayMember = "CategoryName";
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.Name = "parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit";
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.NullText = "NULL";
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.ValueMember = "ObjectId";
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.EntityClass = Belvevo.BelvevoFileArchive.DAL.EntityClass.ArchiveCategory;
			this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.OpenEntityObject += new Belvevo.BelvevoFileArchive.WinPL.OpenEntityObjectEventHandler(this.EntityPanelControl_OpenEntityObject);
			// 
			// parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit
			// 
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue", true));
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Name = "parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit";
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Open", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Open", "Open")});
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectId", "Category Name", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CategoryName", "Category Name", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList);
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.DisplayMember = "CategoryName";
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.NullText = "";
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.ValueMember = "ObjectId";
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.OpenEntityObject += new Belvevo.BelvevoFileArchive.WinPL.OpenEntityObjectEventHandler(this.EntityPanelControl_OpenEntityObject);
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.EntityClass = Belvevo.BelvevoFileArchive.DAL.EntityClass.ArchiveCategory;
			this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.StyleController = this.formView_LayoutControl;
			// 
			// parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem
			// 
			this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Control = this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit;
			this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.CustomizationFormText = "parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem";
			this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Location = new System.Drawing.Point(0, 139);
			this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Name = "parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem";
			this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
			this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Text = "Archive Category";
			this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
			this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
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
			this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Open", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Open", "Open")});
			this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectId", "Description", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.WatchedFolderList);
			this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.DisplayMember = "Description";
			this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.Name = "parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit";
			this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.NullText = "NULL";
			this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.ValueMember = "ObjectId";
			this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.EntityClass = Belvevo.BelvevoFileArchive.DAL.EntityClass.WatchedFolder;
			this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.OpenEntityObject += new Belvevo.BelvevoFileArchive.WinPL.OpenEntityObjectEventHandler(this.EntityPanelControl_OpenEntityObject);
			// 
			// parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit
			// 
			this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ParentRelatedWatchedFolderEntityObjectId_DBObjectValue", true));
			this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Name = "parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit";
			this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Open", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Open", "Open")});
			this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectId", "Description", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.WatchedFolderList);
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
			this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Location = new System.Drawing.Point(0, 170);
			this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Name = "parentRelatedWatchedFolderEntityObjectId_LayoutControlItem";
			this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
			this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Text = "Watched Folder";
			this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
			this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
			// 
			// lastUpdateTimestamp_LtbTextEdit
			// 
			this.lastUpdateTimestamp_LtbTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "LastUpdateTimestamp", true));
			this.lastUpdateTimestamp_LtbTextEdit.Name = "lastUpdateTimestamp_LtbTextEdit";
			this.lastUpdateTimestamp_LtbTextEdit.Properties.MaxLength = 8;
			this.lastUpdateTimestamp_LtbTextEdit.StyleController = this.formView_LayoutControl;
			// 
			// lastUpdateTimestamp_LayoutControlItem
			// 
			this.lastUpdateTimestamp_LayoutControlItem.Control = this.lastUpdateTimestamp_LtbTextEdit;
			this.lastUpdateTimestamp_LayoutControlItem.CustomizationFormText = "lastUpdateTimestamp_LayoutControlItem";
			this.lastUpdateTimestamp_LayoutControlItem.Location = new System.Drawing.Point(0, 201);
			this.lastUpdateTimestamp_LayoutControlItem.Name = "lastUpdateTimestamp_LayoutControlItem";
			this.lastUpdateTimestamp_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
			this.lastUpdateTimestamp_LayoutControlItem.Text = "Last Updated";
			this.lastUpdateTimestamp_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
			this.lastUpdateTimestamp_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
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
			// BaseParentArchivedFilePanelControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.formView_LayoutControl);
			this.Controls.Add(this.gridControl);
			this.Name = "BaseParentArchivedFilePanelControl";
			this.Controls.SetChildIndex(this.gridControl, 0);
			this.Controls.SetChildIndex(this.formView_LayoutControl, 0);
			this.Controls.SetChildIndex(this.dataNavigator, 0);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.archivedFile_GridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.archivedFile_CardView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.description_LayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.description_LtbMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.description_RepositoryItemMemoExEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fileAttachment_LayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fileAttachment_FaeFileAttachmentEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fileAttachment_RepositoryItemFileAttachmentEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LtbTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.formView_LayoutControl)).EndInit();
			this.formView_LayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.formViewRoot_LayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerImageCollection16)).EndInit();
			this.ResumeLayout(false);

        }

		#region Instance Fields and Properties

		private System.ComponentModel.IContainer components = null;

		#endregion
		#region Class Constructors

		/// <summary>
		/// BaseParentArchivedFilePanelControl Constructor.
		/// </summary>
		public BaseParentArchivedFilePanelControl() : base()
		{
            // *** EntityPanelControl INITIALIZATION BEGIN ***
            // WARNING - THIS CODE IS GENERATED - DO NOT MODIFY
            // APPLICATION DESIGNER WARNING - THIS CODE IS USED BY THE APPLICATION DESIGNER
            InitializeComponent();
            // InitializeComponent must run first so that the fields returned by the view overrides
            // below are already set when any later setup reads them.
            CustomInitializeComponent();
            // *** EntityPanelControl INITIALIZATION END ***
		}
		#endregion
		#region Instance Properties

		/// <summary>
		/// Gets design time mode .
		/// </summary>
		protected override bool IsInDesignMode
		{
			// DesignMode alone is true only for a control sited directly on a designer. When this
			// panel is nested inside a control being designed, its own DesignMode is false, so
			// each ancestor's site is also checked.
			get
			{
				Control ctrl = this.Parent;
				if (DesignMode)
					return true;
				// Walks up to the top-level control, whose Parent is null. For example, a panel
				// inside a form open in the designer has no site itself, but the form's
				// Site.DesignMode is true, so the result is true. It is false only if no ancestor
				// is sited in design mode.
				while(ctrl != null)
				{
					ISite site = ctrl.Site;
					if(site != null && site.DesignMode)
						return true;

					ctrl = ctrl.Parent;
				}
				return false;
			}
		}


		#endregion
		#region Virtual Class Methods

		/// <summary>
		/// Custom initialize runtime component.
		/// </summary>
		protected override void CustomInitializeRuntimeComponent()
		{
		}

		/// <summary>
		/// Gets entity class.
		/// </summary>
		public override Belvevo.BelvevoFileArchive.DAL.EntityClass EntityClass
		{
			// Tells the base panel which entity type these rows are; the lookup editors use their
			// own EntityClass values instead.
			get { return Belvevo.BelvevoFileArchive.DAL.EntityClass.ArchivedFile; }
		}
		/// <summary>
		/// Gets cardinality.
		/// </summary>
		public override Cardinality Cardinality
		{
			get { return Cardinality.OneToOne; }
		}
		/// <summary>
		/// Gets EntityPanelControl FormView LayoutControl.
		/// </summary>
		public override LayoutControl FormView_LayoutControl
		{
			// The view overrides expose the designer-created controls so base-class code can reach
			// them.
			get { return this.formView_LayoutControl; }
		}
		/// <summary>
		/// Gets EntityPanelControl GridControl.
		/// </summary>
		public override GridControl GridControl
		{
			get { return this.gridControl; }
		}
		/// <summary>
		/// Gets EntityPanelControl CardView.
		/// </summary>
		public override CardView CardView
		{
			get { return this.archivedFile_CardView; }
		}
		/// <summary>
		/// Gets EntityPanelControl GridView.
		/// </summary>
		public override GridView GridView
		{
			get { return this.archivedFile_GridView; }
		}
		/// <summary>
		/// Load supporting data.
		/// </summary>
		public override void LoadSupportingData()
		{
			// The base data loads first; the four lookups follow, each fetched from the repository
			// separately, so form and grid editors never share a list instance.
			base.LoadSupportingData();

			// Load repository lookups
			if (parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit != null)
			{
				// Feeds the repository editor used by both the grid and card columns. The cast
				// means a repository result of any other type throws InvalidCastException here.
				parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup = (Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList)Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetDALRepository().FindArchiveCategory(-1, null);
				parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.DataSource = parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup;
			}

			// Load lookups
			if (parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit != null)
			{
				parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit_Lookup = (Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList)Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetDALRepository().FindArchiveCategory(-1, null);
				// Adds one extra item to the form editor's list only, so the form lookup holds one
				// more entry than the grid lookup.
				parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit_Lookup.AddNew(true);
				parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.DataSource = parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit_Lookup;	
				// After the data source is swapped, ReadValue pushes the current record's bound
				// value back into the editor, so its display text is looked up again against the
				// new list.
				parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.DataBindings["EditValue"].ReadValue();		
			}

			// Same two-step pattern for watched folders, which display their Description member
			// instead of CategoryName.
			if (parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit != null)
			{
				parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup = (Belvevo.BelvevoFileArchive.BL.WatchedFolderList)Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetDALRepository().FindWatchedFolder(-1, null);
				parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit.DataSource = parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup;
			}

			// Load lookups
			if (parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit != null)
			{
				parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit_Lookup = (Belvevo.BelvevoFileArchive.BL.WatchedFolderList)Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetDALRepository().FindWatchedFolder(-1, null);
				parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit_Lookup.AddNew(true);
				parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.Properties.DataSource = parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit_Lookup;	
				parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit.DataBindings["EditValue"].ReadValue();		
			}
		}

		/// <summary>
		/// EntityPanelControl OpenEntity event handler.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">OpenEntityObjectEventArgs.</param>
		protected virtual void EntityPanelControl_OpenEntityObject(object sender, OpenEntityObjectEventArgs e)
		{
			// All four lookup editors route their Open button event here in InitializeComponent;
			// the event is re-raised through this panel's OnOpenEntityObject so the panel's own
			// listeners receive it.
			this.OnOpenEntityObject(e);
		}

		/// <summary>
		/// Gets the text from the object, display member string will be searched using reflection.
		/// </summary>
		/// <param name="entityObject">Entity object.</param>
		/// <param name="displayMember">Display member string.</param>
		/// <returns>Text or null if incorrect display member.</returns>
		protected virtual string GetText(object entityObject, string displayMember)
		{
			// Stays null when the object is null or has no property named displayMember.
			string text = null;

			if (entityObject != null)
			{
				// The second argument makes the search ignore case, so "categoryname" still finds
				// CategoryName.
				PropertyDescriptor displayMemberPropertyDescriptor = TypeDescriptor.GetProperties(entityObject).Find(displayMember, true);
				if (displayMemberPropertyDescriptor != null)
				{
					// Convert.ToString turns a null property value into an empty string, so a
					// found property never yields null.
					text = Convert.ToString(displayMemberPropertyDescriptor.GetValue(entityObject));
				}
			}

			return text;
		}
		/// <summary>
		/// Gets the supplied control read only status.
		/// </summary>
		/// <param name="entityObject">Entity object.</param>
		/// <param name="controlName">Control name.</param>
		/// <param name="newRow">New row indicator.</param>
		/// <param name="defaultStatus">Default read-only status.</param>
		/// <returns>Control read only status indicator.</returns>
		public override bool GetControlReadOnlyStatus(BaseEntityObject entityObject, string controlName, bool newRow, bool defaultStatus)
		{
			// Matching is done on the exact Name strings assigned in InitializeComponent, so
			// renaming either control silently drops this rule.
			switch (controlName)
			{
			    case "lastUpdateTimestamp_LtbTextEdit":
			    case "lastUpdateTimestamp_GridColumn":
					// The timestamp is read-only for every record, new or existing, regardless of
					// defaultStatus.
					return true;
			}
			// Every other control name defers to the base rule with the arguments unchanged.
			return base.GetControlReadOnlyStatus(entityObject, controlName, newRow, defaultStatus);
		}
		/// <summary>
		/// Data navigator button clicked event handler.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">NavigatorButtonClickEventArgs.</param>
		protected override void dataNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			// The base handler processes the click first, so for Append the new row already exists
			// before focus moves.
			base.dataNavigator_ButtonClick(sender, e);
			
			// Only the Append button changes focus; other navigator buttons keep whatever focus
			// the base handler left.
			if(e.Button.ButtonType == NavigatorButtonType.Append)
			{
				this.SetDefaultAppendFocus();
			}
		}
		
		/// <summary>
		/// Sets default focus on Append.
		/// </summary>
		public override void SetDefaultAppendFocus()
		{
            // Any ViewMode value other than the three listed leaves focus unchanged.
            switch (this.ViewMode)
            {
                case ViewMode.FormView:
        			// The description memo is the form's first item, placed at the layout origin.
        			this.description_LtbMemoEdit.Focus();
                    break;
                case ViewMode.GridView:
                case ViewMode.CardView:
        			// In grid and card modes, focus goes to the shared grid control rather than to
        			// a particular column.
        			this.gridControl.Focus();
                    break;
            }
		}
		#endregion
		#region Class Properties

		#endregion

		#region Control generated code - modify with caution

		#region Instance Fields and Properties

		/// <summary>
		/// These fields are created and wired in InitializeComponent and are null until it has run.
		/// </summary>
		public DevExpress.XtraLayout.LayoutControl formView_LayoutControl;
		public DevExpress.XtraLayout.LayoutControlGroup formViewRoot_LayoutControlGroup;
		public DevExpress.XtraGrid.GridControl gridControl;
		public DevExpress.XtraGrid.Views.Grid.GridView archivedFile_GridView;
		public DevExpress.XtraGrid.Views.Card.CardView archivedFile_CardView;
		public DevExpress.XtraLayout.LayoutControlItem description_LayoutControlItem;
		public DevExpress.XtraEditors.MemoEdit description_LtbMemoEdit;
		public DevExpress.XtraGrid.Columns.GridColumn description_GridColumn;
		/// <summary>
		/// The "1"-suffixed columns belong to the card view and the unsuffixed ones to the grid
		/// view; each pair shares one repository editor and one FieldName.
		/// </summary>
		public DevExpress.XtraGrid.Columns.GridColumn description_GridColumn1;
		public DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit description_RepositoryItemMemoExEdit;
		public DevExpress.XtraLayout.LayoutControlItem fileAttachment_LayoutControlItem;
		public DevExpress.CustomEditors.FileAttachmentEdit fileAttachment_FaeFileAttachmentEdit;
		public DevExpress.XtraGrid.Columns.GridColumn fileAttachment_GridColumn;
		public DevExpress.XtraGrid.Columns.GridColumn fileAttachment_GridColumn1;
		public DevExpress.CustomEditors.RepositoryItemFileAttachmentEdit fileAttachment_RepositoryItemFileAttachmentEdit;
		public DevExpress.XtraGrid.Columns.GridColumn parentRelatedArchiveCategoryEntityObjectId_GridColumn;
		public DevExpress.XtraGrid.Columns.GridColumn parentRelatedArchiveCategoryEntityObjectId_GridColumn1;
		public DevExpress.CustomEditors.RepositoryItemEntityLookUpEdit parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit;
		public DevExpress.XtraLayout.LayoutControlItem parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem;
		public DevExpress.CustomEditors.EntityLookUpEdit parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit;
		public DevExpress.XtraGrid.Columns.GridColumn parentRelatedWatchedFolderEntityObjectId_GridColumn;
		public DevExpress.XtraGrid.Columns.GridColumn parentRelatedWatchedFolderEntityObjectId_GridColumn1;
		public DevExpress.CustomEditors.RepositoryItemEntityLookUpEdit parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit;
		public DevExpress.XtraLayout.LayoutControlItem parentRelatedWatchedFolderEntityObjectId_LayoutControlItem;
		public DevExpress.CustomEditors.EntityLookUpEdit parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit;
		public DevExpress.XtraLayout.LayoutControlItem lastUpdateTimestamp_LayoutControlItem;
		public DevExpress.XtraEditors.TextEdit lastUpdateTimestamp_LtbTextEdit;
		public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn;
		public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn1;
		public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lastUpdateTimestamp_RepositoryItemTextEdit;

		/// <summary>
		/// Each holds the list last loaded by LoadSupportingData and is replaced on every call; it
		/// stays null until that first call, while the editors keep their typeof(...) data sources
		/// from InitializeComponent.
		/// </summary>
		public Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup = null;
		public Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit_Lookup = null;
		public Belvevo.BelvevoFileArchive.BL.WatchedFolderList parentRelatedWatchedFolderEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup = null;
		public Belvevo.BelvevoFileArchive.BL.WatchedFolderList parentRelatedWatchedFolderEntityObjectId_LcbEntityLookupEdit_Lookup = null;
		
		#endregion

		#endregion

		#endregion
	}
	#endregion
}
