/*
 * Shows archived-file records from one binding source in three interchangeable views: a grid view,
 * a card view and a form layout of bound editors. The binding source, data navigator and image
 * collection come from the base panel; the designer setup points them at an archived-file list and
 * wires the columns and editors to its fields. After construction, LoadSupportingData fills the
 * archive-category lookups of both the grid editor and the form editor. The panel reports itself
 * read-only and keeps the timestamp fields read-only. Appending a row through the navigator moves
 * focus according to the current view mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using Belvevo.BelvevoFileArchive.WinPL;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

/*********** DevExpress.XtraLayout.v9.1.dll - START ***********/

using DevExpress.XtraLayout;

/*********** DevExpress.XtraLayout.v9.1.dll - END ***********/

/*********** DevExpress.XtraGrid.v9.1.dll - START ***********/

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

/*********** DevExpress.XtraGrid.v9.1.dll - END ***********/

/*********** DevExpress.Data.v9.1.dll - START ***********/

using DevExpress.Data;

/*********** DevExpress.Data.v9.1.dll - END ***********/

/*********** DevExpress.XtraEditors.v9.1.dll - START ***********/

using DevExpress.XtraEditors;

/*********** DevExpress.XtraEditors.v9.1.dll - END ***********/

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.WatchedFolderPanels
{
    /// <summary>
    /// Keeps this base panel out of the designer toolbox, so it is only used by inheriting from it
    /// or by creating it in code.
    /// </summary>
    [ToolboxItem (false)]
    public class BaseChildRelatedArchivedFilePanelControl : EntityPanelControl
    {

        #region Fields

        public DevExpress.XtraLayout.LayoutControl formView_LayoutControl;
        public DevExpress.XtraLayout.LayoutControlGroup formViewRoot_LayoutControlGroup;
        public DevExpress.XtraGrid.GridControl gridControl;
        public DevExpress.XtraGrid.Views.Grid.GridView archivedFile_GridView;
        public DevExpress.XtraGrid.Views.Card.CardView archivedFile_CardView;
        /// <summary>
        /// Each field appears as two columns bound to the same field name: the plain one belongs to
        /// the grid view and the one ending in 1 belongs to the card view, so changes to one column
        /// must be repeated on its twin.
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn description_GridColumn;
        public DevExpress.XtraGrid.Columns.GridColumn description_GridColumn1;
        public DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit description_RepositoryItemMemoExEdit;
        public DevExpress.XtraLayout.LayoutControlItem description_LayoutControlItem;
        public DevExpress.XtraEditors.MemoEdit description_LtbMemoEdit;
        public DevExpress.XtraGrid.Columns.GridColumn fileAttachment_GridColumn;
        public DevExpress.XtraGrid.Columns.GridColumn fileAttachment_GridColumn1;
        public DevExpress.CustomEditors.RepositoryItemFileAttachmentEdit fileAttachment_RepositoryItemFileAttachmentEdit;
        public DevExpress.XtraLayout.LayoutControlItem fileAttachment_LayoutControlItem;
        public DevExpress.CustomEditors.FileAttachmentEdit fileAttachment_FaeFileAttachmentEdit;
        public DevExpress.XtraGrid.Columns.GridColumn parentRelatedArchiveCategoryEntityObjectId_GridColumn;
        public DevExpress.XtraGrid.Columns.GridColumn parentRelatedArchiveCategoryEntityObjectId_GridColumn1;
        public DevExpress.CustomEditors.RepositoryItemEntityLookUpEdit parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit;
        public DevExpress.XtraLayout.LayoutControlItem parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem;
        public DevExpress.CustomEditors.EntityLookUpEdit parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit;
        public DevExpress.XtraLayout.LayoutControlItem lastUpdateTimestamp_LayoutControlItem;
        public DevExpress.XtraEditors.TextEdit lastUpdateTimestamp_LtbTextEdit;
        public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn;
        public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn1;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lastUpdateTimestamp_RepositoryItemTextEdit;
        /// <summary>
        /// Lookup list for the grid and card column editor, filled by LoadSupportingData. The form
        /// editor uses its own separate list, declared next.
        /// </summary>
        public ArchiveCategoryList parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup;
        /// <summary>
        /// Lookup list for the form-view editor; unlike the grid list, it has AddNew(true) called
        /// on it before it is assigned.
        /// </summary>
        public ArchiveCategoryList parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit_Lookup;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

		#region Methods: Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true only on an explicit Dispose call, which is the only case where the
			// designer container's components are released here.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			// The base panel's cleanup runs in both the explicit and the finalizer path.
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (Belvevo.BelvevoFileArchive.WinPL.MainForms.WatchedFolderPanels.BaseChildRelatedArchivedFilePanelControl));
            this.formView_LayoutControl = new DevExpress.XtraLayout.LayoutControl ();
            this.formViewRoot_LayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup ();
            this.gridControl = new DevExpress.XtraGrid.GridControl ();
            this.archivedFile_GridView = new DevExpress.XtraGrid.Views.Grid.GridView ();
            this.archivedFile_CardView = new DevExpress.XtraGrid.Views.Card.CardView ();
            this.description_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.description_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.description_RepositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit ();
            this.description_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem ();
            this.description_LtbMemoEdit = new DevExpress.XtraEditors.MemoEdit ();
            this.fileAttachment_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.fileAttachment_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.fileAttachment_RepositoryItemFileAttachmentEdit = new DevExpress.CustomEditors.RepositoryItemFileAttachmentEdit ();
            this.fileAttachment_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem ();
            this.fileAttachment_FaeFileAttachmentEdit = new DevExpress.CustomEditors.FileAttachmentEdit ();
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit = new DevExpress.CustomEditors.RepositoryItemEntityLookUpEdit ();
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem ();
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit = new DevExpress.CustomEditors.EntityLookUpEdit ();
            this.lastUpdateTimestamp_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem ();
            this.lastUpdateTimestamp_LtbTextEdit = new DevExpress.XtraEditors.TextEdit ();
            this.lastUpdateTimestamp_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.lastUpdateTimestamp_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn ();
            this.lastUpdateTimestamp_RepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerImageCollection16)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.formView_LayoutControl)).BeginInit ();
            this.formView_LayoutControl.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.formViewRoot_LayoutControlGroup)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.archivedFile_GridView)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.archivedFile_CardView)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.description_RepositoryItemMemoExEdit)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.description_LayoutControlItem)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.description_LtbMemoEdit.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.fileAttachment_RepositoryItemFileAttachmentEdit)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.fileAttachment_LayoutControlItem)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.fileAttachment_FaeFileAttachmentEdit.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LayoutControlItem)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LtbTextEdit.Properties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).BeginInit ();
            this.SuspendLayout ();
            // 
            // barManagerImageCollection16
            // 
            this.barManagerImageCollection16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject ("barManagerImageCollection16.ImageStream")));
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof (Belvevo.BelvevoFileArchive.BL.ArchivedFileList);
            // 
            // formView_LayoutControl
            // 
            this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.formView_LayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.formView_LayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.formView_LayoutControl.Controls.Add (this.description_LtbMemoEdit);
            this.formView_LayoutControl.Controls.Add (this.fileAttachment_FaeFileAttachmentEdit);
            this.formView_LayoutControl.Controls.Add (this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit);
            this.formView_LayoutControl.Controls.Add (this.lastUpdateTimestamp_LtbTextEdit);
            this.formView_LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formView_LayoutControl.Location = new System.Drawing.Point (0, 0);
            this.formView_LayoutControl.Name = "formView_LayoutControl";
            this.formView_LayoutControl.Root = this.formViewRoot_LayoutControlGroup;
            this.formView_LayoutControl.Size = new System.Drawing.Size (400, 274);
            this.formView_LayoutControl.Text = "formView_LayoutControl";
            // 
            // formViewRoot_LayoutControlGroup
            // 
            this.formViewRoot_LayoutControlGroup.CustomizationFormText = "formViewRoot_LayoutControlGroup";
            this.formViewRoot_LayoutControlGroup.Items.AddRange (new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.description_LayoutControlItem,
            this.fileAttachment_LayoutControlItem,
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem,
            this.lastUpdateTimestamp_LayoutControlItem});
            this.formViewRoot_LayoutControlGroup.Location = new System.Drawing.Point (0, 0);
            this.formViewRoot_LayoutControlGroup.Name = "formViewRoot_LayoutControlGroup";
            this.formViewRoot_LayoutControlGroup.Size = new System.Drawing.Size (3000, 10000);
            this.formViewRoot_LayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding (0, 0, 0, 0);
            this.formViewRoot_LayoutControlGroup.Text = "formViewRoot_LayoutControlGroup";
            this.formViewRoot_LayoutControlGroup.TextVisible = false;
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bindingSource;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.EmbeddedNavigator.Name = "";
            this.gridControl.MainView = this.archivedFile_GridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange (new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.description_RepositoryItemMemoExEdit,
            this.fileAttachment_RepositoryItemFileAttachmentEdit,
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit,
            this.lastUpdateTimestamp_RepositoryItemTextEdit});
            this.gridControl.ShowOnlyPredefinedDetails = true;
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange (new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.archivedFile_CardView,
            this.archivedFile_GridView});
            // 
            // archivedFile_GridView
            // 
            this.archivedFile_GridView.Columns.AddRange (new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.description_GridColumn,
            this.fileAttachment_GridColumn,
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn,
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
            this.archivedFile_CardView.Columns.AddRange (new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.description_GridColumn1,
            this.fileAttachment_GridColumn1,
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn1,
            this.lastUpdateTimestamp_GridColumn1});
            this.archivedFile_CardView.FocusedCardTopFieldIndex = 0;
            this.archivedFile_CardView.GridControl = this.gridControl;
            this.archivedFile_CardView.Name = "archivedFile_CardView";
            this.archivedFile_CardView.OptionsBehavior.AutoPopulateColumns = false;
            this.archivedFile_CardView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.archivedFile_CardView.OptionsBehavior.FieldAutoHeight = true;
            this.archivedFile_CardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            // 
            // dataNavigator
            // 
            this.dataNavigator.DataSource = this.bindingSource;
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
            this.description_RepositoryItemMemoExEdit.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.description_RepositoryItemMemoExEdit.MaxLength = 200;
            this.description_RepositoryItemMemoExEdit.Name = "description_RepositoryItemMemoExEdit";
            this.description_RepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // description_LayoutControlItem
            // 
            this.description_LayoutControlItem.Control = this.description_LtbMemoEdit;
            this.description_LayoutControlItem.CustomizationFormText = "description_LayoutControlItem";
            this.description_LayoutControlItem.Location = new System.Drawing.Point (0, 0);
            this.description_LayoutControlItem.MinSize = new System.Drawing.Size (1, 108);
            this.description_LayoutControlItem.Name = "description_LayoutControlItem";
            this.description_LayoutControlItem.Size = new System.Drawing.Size (357, 108);
            this.description_LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.description_LayoutControlItem.Text = "Description";
            this.description_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.description_LayoutControlItem.TextSize = new System.Drawing.Size (99, 20);
            // 
            // description_LtbMemoEdit
            // 
            this.description_LtbMemoEdit.DataBindings.Add (new System.Windows.Forms.Binding ("EditValue", this.bindingSource, "Description", true));
            this.description_LtbMemoEdit.Name = "description_LtbMemoEdit";
            this.description_LtbMemoEdit.Properties.MaxLength = 200;
            this.description_LtbMemoEdit.StyleController = this.formView_LayoutControl;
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
            this.fileAttachment_RepositoryItemFileAttachmentEdit.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Attach File", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut (System.Windows.Forms.Keys.None), "Attach File", "Attach"),
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Delete Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut (System.Windows.Forms.Keys.None), "Delete Attachment", "Delete"),
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Save Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(resources.GetObject ("fileAttachment_RepositoryItemFileAttachmentEdit.Buttons"))), new DevExpress.Utils.KeyShortcut (System.Windows.Forms.Keys.None), "Save Attachment", "Save")});
            this.fileAttachment_RepositoryItemFileAttachmentEdit.Name = "fileAttachment_RepositoryItemFileAttachmentEdit";
            // 
            // fileAttachment_LayoutControlItem
            // 
            this.fileAttachment_LayoutControlItem.Control = this.fileAttachment_FaeFileAttachmentEdit;
            this.fileAttachment_LayoutControlItem.CustomizationFormText = "fileAttachment_LayoutControlItem";
            this.fileAttachment_LayoutControlItem.Location = new System.Drawing.Point (0, 108);
            this.fileAttachment_LayoutControlItem.Name = "fileAttachment_LayoutControlItem";
            this.fileAttachment_LayoutControlItem.Size = new System.Drawing.Size (357, 31);
            this.fileAttachment_LayoutControlItem.Text = "File Attachment";
            this.fileAttachment_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.fileAttachment_LayoutControlItem.TextSize = new System.Drawing.Size (99, 20);
            // 
            // fileAttachment_FaeFileAttachmentEdit
            // 
            this.fileAttachment_FaeFileAttachmentEdit.DataBindings.Add (new System.Windows.Forms.Binding ("EditValue", this.bindingSource, "FileAttachment", true));
            this.fileAttachment_FaeFileAttachmentEdit.Name = "fileAttachment_FaeFileAttachmentEdit";
            this.fileAttachment_FaeFileAttachmentEdit.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Attach File", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut (System.Windows.Forms.Keys.None), "Attach File", "Attach"),
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Delete Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut (System.Windows.Forms.Keys.None), "Delete Attachment", "Delete"),
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Save Attachment", -1, false, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(resources.GetObject ("fileAttachment_FaeFileAttachmentEdit.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut (System.Windows.Forms.Keys.None), "Save Attachment", "Save")});
            this.fileAttachment_FaeFileAttachmentEdit.StyleController = this.formView_LayoutControl;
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
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Open", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut (System.Windows.Forms.Keys.None), "Open", "Open")});
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.Columns.AddRange (new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo ("ObjectId", "Category Name", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo ("CategoryName", "Category Name", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.DataSource = typeof (Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList);
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.DisplayMember = "CategoryName";
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.EntityClass = Belvevo.BelvevoFileArchive.DAL.EntityClass.ArchiveCategory;
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.Name = "parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit";
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.NullText = "NULL";
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.ValueMember = "ObjectId";
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.OpenEntityObject += new Belvevo.BelvevoFileArchive.WinPL.OpenEntityObjectEventHandler (this.EntityPanelControl_OpenEntityObject);
            // 
            // parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem
            // 
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Control = this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit;
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.CustomizationFormText = "parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem";
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Location = new System.Drawing.Point (0, 139);
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Name = "parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem";
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Size = new System.Drawing.Size (357, 31);
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Text = "Archive Category";
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.TextSize = new System.Drawing.Size (99, 20);
            // 
            // parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit
            // 
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.DataBindings.Add (new System.Windows.Forms.Binding ("EditValue", this.bindingSource, "ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue", true));
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Name = "parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit";
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Open", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut (System.Windows.Forms.Keys.None), "Open", "Open")});
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.Columns.AddRange (new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo ("ObjectId", "Category Name", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo ("CategoryName", "Category Name", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.DataSource = typeof (Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList);
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.DisplayMember = "CategoryName";
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.NullText = "";
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.ValueMember = "ObjectId";
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.OpenEntityObject += new Belvevo.BelvevoFileArchive.WinPL.OpenEntityObjectEventHandler (this.EntityPanelControl_OpenEntityObject);
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.EntityClass = Belvevo.BelvevoFileArchive.DAL.EntityClass.ArchiveCategory;
            this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.StyleController = this.formView_LayoutControl;
            // 
            // lastUpdateTimestamp_LayoutControlItem
            // 
            this.lastUpdateTimestamp_LayoutControlItem.Control = this.lastUpdateTimestamp_LtbTextEdit;
            this.lastUpdateTimestamp_LayoutControlItem.CustomizationFormText = "lastUpdateTimestamp_LayoutControlItem";
            this.lastUpdateTimestamp_LayoutControlItem.Location = new System.Drawing.Point (0, 170);
            this.lastUpdateTimestamp_LayoutControlItem.Name = "lastUpdateTimestamp_LayoutControlItem";
            this.lastUpdateTimestamp_LayoutControlItem.Size = new System.Drawing.Size (357, 31);
            this.lastUpdateTimestamp_LayoutControlItem.Text = "Last Updated";
            this.lastUpdateTimestamp_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.lastUpdateTimestamp_LayoutControlItem.TextSize = new System.Drawing.Size (99, 20);
            // 
            // lastUpdateTimestamp_LtbTextEdit
            // 
            this.lastUpdateTimestamp_LtbTextEdit.DataBindings.Add (new System.Windows.Forms.Binding ("EditValue", this.bindingSource, "LastUpdateTimestamp", true));
            this.lastUpdateTimestamp_LtbTextEdit.Name = "lastUpdateTimestamp_LtbTextEdit";
            this.lastUpdateTimestamp_LtbTextEdit.Properties.MaxLength = 8;
            this.lastUpdateTimestamp_LtbTextEdit.StyleController = this.formView_LayoutControl;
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
            // BaseChildRelatedArchivedFilePanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add (this.formView_LayoutControl);
            this.Controls.Add (this.gridControl);
            this.Name = "BaseChildRelatedArchivedFilePanelControl";
            this.Controls.SetChildIndex (this.gridControl, 0);
            this.Controls.SetChildIndex (this.formView_LayoutControl, 0);
            this.Controls.SetChildIndex (this.dataNavigator, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.archivedFile_GridView)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.archivedFile_CardView)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.description_RepositoryItemMemoExEdit)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.description_LayoutControlItem)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.description_LtbMemoEdit.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.fileAttachment_RepositoryItemFileAttachmentEdit)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.fileAttachment_LayoutControlItem)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.fileAttachment_FaeFileAttachmentEdit.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LayoutControlItem)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LtbTextEdit.Properties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.formView_LayoutControl)).EndInit ();
            this.formView_LayoutControl.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize)(this.formViewRoot_LayoutControlGroup)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerImageCollection16)).EndInit ();
            this.ResumeLayout (false);

		}
		
		#endregion
		
		#region Methods: Constructor, Destructor

        public BaseChildRelatedArchivedFilePanelControl () {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs after InitializeComponent, so every designer-created control already exists
			// when it runs.
			CustomInitializeComponent();
		}

        #endregion

        #region Methods: RuntimeControl management

        /// <summary>
        /// Control.DesignMode is true only for a component sited directly on a designer. For
        /// example, if this panel is nested in a form open in the designer, DesignMode is false
        /// here, but the form's site reports DesignMode true and the walk up the parents returns
        /// true.
        /// </summary>
        protected override bool IsInDesignMode {
            get {
                bool designMode = this.DesignMode;

                if (designMode)
                    return true;
                else {
                    Control parent = this.Parent;
                    while (parent != null) {
                        ISite site = parent.Site;

                        if ((site != null) && site.DesignMode)
                            return true;

                        parent = parent.Parent;
                    }
                }

                // Only reached when neither this control nor any ancestor has a site in design
                // mode.
                return false;
            }
        }

        /// <summary>
        /// No runtime-only setup is needed beyond what the base panel does.
        /// </summary>
        protected override void CustomInitializeRuntimeComponent () {
        }

        #endregion

        #region Properties: RuntimeControl

        public override EntityClass EntityClass {
            get {
                return EntityClass.ArchivedFile;
            }
        }

        /// <summary>
        /// Marks the panel as listing the many archived files that belong to one parent, rather
        /// than a single record.
        /// </summary>
        public override Cardinality Cardinality {
            get {
                return Cardinality.Children;
            }
        }

        public override LayoutControl FormView_LayoutControl {
            get {
                return formView_LayoutControl;
            }
        }

        public override GridControl GridControl {
            get {
                return gridControl;
            }
        }

        public override CardView CardView {
            get {
                return archivedFile_CardView;
            }
        }

        public override GridView GridView {
            get {
                return archivedFile_GridView;
            }
        }

        #endregion
        #region Methods: RuntimeControl lookup data management

        /// <summary>
        /// The base data loads first. Each category editor then runs its own
        /// FindArchiveCategory(-1, null) query, so the grid and form editors never share a list
        /// instance.
        /// </summary>
        public override void LoadSupportingData() {
        	base.LoadSupportingData();

            if (parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit != null) {
                parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup = (ArchiveCategoryList) Global.ClassFactory.GetDALRepository().FindArchiveCategory(-1, null);
                parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit.DataSource = parentRelatedArchiveCategoryEntityObjectId_RepositoryItemEntityLookUpEdit_Lookup;
            }

            if (parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit != null) {
                parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit_Lookup = (ArchiveCategoryList) Global.ClassFactory.GetDALRepository().FindArchiveCategory(-1, null);
                // Only the form editor's list gets this call; the grid editor's list is used as
                // returned.
                parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit_Lookup.AddNew(true);
                parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.Properties.DataSource = parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit_Lookup;
                // Replacing the data source does not refresh the editor's value, so the binding
                // re-reads the current record's category ID so it displays against the new list.
                parentRelatedArchiveCategoryEntityObjectId_LcbEntityLookupEdit.DataBindings["EditValue"].ReadValue();
            }

        }

        /// <summary>
        /// Both category editors send their Open button here, and the request is passed on through
        /// the panel's own OnOpenEntityObject.
        /// </summary>
        protected virtual void EntityPanelControl_OpenEntityObject(object sender, OpenEntityObjectEventArgs e) {
			this.OnOpenEntityObject(e);
        }

        /// <summary>
        /// Looks the property up by name through TypeDescriptor, ignoring case, so "categoryname"
        /// also matches CategoryName. It returns null when the object is null or no property
        /// matches. A null property value becomes an empty string through Convert.ToString.
        /// </summary>
        protected virtual String GetText(object entityObject, string displayMember) {
            String text = null;

            if (entityObject != null) {
                System.ComponentModel.PropertyDescriptor propertyDescriptor = System.ComponentModel.TypeDescriptor.GetProperties(entityObject).Find(displayMember, true);

                if (propertyDescriptor != null) {
                    text = Convert.ToString(propertyDescriptor.GetValue(entityObject));
                }
            }

            return text; 
        }

        #endregion
        #region Methods: Control security management

        public override bool GetPanelReadOnlyStatus(bool defaultStatus) {
            // Ignores defaultStatus, so the panel is always reported as read-only.
            return true;
        }

        public override bool GetControlReadOnlyStatus(BaseEntityObject entityObject, string controlName, bool newRow, bool defaultStatus) {
            // Controls are matched by their designer Name strings, so renaming a field in the
            // designer breaks the match silently.
            switch (controlName) {
                case "lastUpdateTimestamp_LtbTextEdit":
                case "lastUpdateTimestamp_GridColumn":
                    // The timestamp form editor and the grid-view timestamp column are always
                    // read-only, whatever the row or default status.
                    return true;
                default:
                    // Every other control defers to the base rule.
                    return base.GetControlReadOnlyStatus(entityObject, controlName, newRow, defaultStatus);
            }
        }

        #endregion
        #region Methods - Keystroke management

        protected override void dataNavigator_ButtonClick (object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e) {
            // The base navigator handling runs first, so any new row already exists before focus
            // moves.
            base.dataNavigator_ButtonClick(sender, e);

            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append) {
                SetDefaultAppendFocus();
            }
        }
        
        public override void SetDefaultAppendFocus() {
            switch (ViewMode) {
                case ViewMode.FormView:
                    // The description editor is at the top of the form layout (location 0,0), so a
                    // new record starts there.
                    description_LtbMemoEdit.Focus();
                    break;
                case ViewMode.CardView:
                case ViewMode.GridView:
                    gridControl.Focus();
                    break;
                // Any other view mode leaves focus where it is.
                default :
                    break;
            }
        }

        #endregion

    }
}
