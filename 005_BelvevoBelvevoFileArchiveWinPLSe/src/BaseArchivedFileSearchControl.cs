/*
 * Searches stored ArchivedFile records and shows them in a grid. Find turns the description text
 * box and the two lookup editors into one SearchCondition, asks the DAL repository for at most
 * MaxResultCount rows in the current SortSpecification, binds them and switches to the results
 * tab. RefreshDomainLists loads the category and watched-folder lists twice: once for the filter
 * editors and once for the grid's lookup columns. Open gathers the ObjectIds of the selected rows
 * and raises the selection event that hosting popups pass on. Clear resets the filters.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Text;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;
using Belvevo.BelvevoFileArchive.WinPL;

namespace Belvevo.BelvevoFileArchive.WinPL.SearchControls
{
    // The SearchControl class for the ArchivedFile business object.

    [ToolboxItem(false)]
    public class BaseArchivedFileSearchControl: EntitySearchControl
    {
        #region Domain Related Properties (Search Condition)
		#region Cached Look Up Properties
		// Lookup properties are saved temporarily here
		// to prevent refreshing the back-end persistence source
		protected Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit_Lookup;
		/// <summary>
		/// Each related entity has two cached lists, one for its filter editor and one for its grid
		/// column editor; RefreshDomainLists replaces all four on every call.
		/// </summary>
		protected Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit_Lookup;
		protected Belvevo.BelvevoFileArchive.BL.WatchedFolderList parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit_Lookup;
		protected Belvevo.BelvevoFileArchive.BL.WatchedFolderList parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit_Lookup;
		#endregion
        #endregion // Domain Related Properties (Search Condition)

        #region Sorting
        // This member variable is used to store the current sort specification.
        private SortSpecification sortSpecification;

        /// <summary>
        /// Find passes this to FindArchivedFile exactly as set; it starts null because nothing in
        /// this class assigns it.
        /// </summary>
        public SortSpecification SortSpecification
        {
            get
            {
                return this.sortSpecification;
            }
            set
            {
                this.sortSpecification = value;
            }
        }
        #endregion

        // best fit properties
        public int BestFitMaxRowCount = 200;
        public int ColumnMaxWidth = 450;
        /// <summary>
        /// Passed to FindArchivedFile as the row limit for every search.
        /// </summary>
        public int MaxResultCount = 2000;

        /// <summary>
        /// CustomInitializeComponent runs last, so an override sees every designer and base control
        /// already created; being a virtual call from a constructor, it runs before the derived
        /// constructor body.
        /// </summary>
        public BaseArchivedFileSearchControl()
        {
            InitializeComponent();
            BaseInitializeComponent();
            CustomInitializeComponent();
        }

        /// <summary>
        /// Hook for subclasses; the base version does nothing.
        /// </summary>
        protected virtual void CustomInitializeComponent()
        {
            // no customization
        }

        /// <summary>
        /// Hands the designer-built view and grid to the base class, which reaches them only
        /// through these overrides.
        /// </summary>
        protected override DevExpress.XtraGrid.Views.Grid.GridView MainGridView
        {
            get
            {
                return this.mainGridView;
            }
        }

        protected override GridControl GridControl
        {
            get
            {
                return resultsGridControl;
            }
        }

        #region Search

        /// <summary>
        /// Each filter is added only when it has a value, and And is appended only once the
        /// condition is non-empty, so the first term never has a leading operator. Example:
        /// description "invoice" and category 5 give Description Like "%invoice%" And
        /// ArchiveCategoryId Equal 5.
        /// </summary>
        public override void Find()
        {
            // build search condition

            SearchCondition sc = new SearchCondition();

            // description
			 { 
            // Null when the box is empty, DBNull or holds a non-string; otherwise the text,
            // wrapped in % unless it already contains LIKE wildcards.
            object filterValue = GetTextFilterValue(description_LftbTextEdit.EditValue); 
            if (filterValue != null)
            { 
                if (!sc.IsNullCondition())
                    sc.AppendOperator(SearchConditionOperator.And);
                sc.AppendSearchCondition(ArchivedFilePropertyName.Description, SearchConditionExpressionOperator.Like, filterValue);
            }}

            // parentRelatedArchiveCategoryEntityObjectId
			 { 
            // A lookup's EditValue is the chosen row's ObjectId (its ValueMember), or null when
            // nothing is chosen, which leaves that filter out.
            object filterValue = parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.EditValue;
            if (filterValue != null)
            { 
                if (!sc.IsNullCondition())
                    sc.AppendOperator(SearchConditionOperator.And);
                sc.AppendSearchCondition(ArchivedFilePropertyName.ArchiveCategoryId, SearchConditionExpressionOperator.Equal, filterValue);
            }}

            // parentRelatedWatchedFolderEntityObjectId
			 { 
            object filterValue = parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.EditValue;
            if (filterValue != null)
            { 
                if (!sc.IsNullCondition())
                    sc.AppendOperator(SearchConditionOperator.And);
                sc.AppendSearchCondition(ArchivedFilePropertyName.WatchedFolderEntityObjectId, SearchConditionExpressionOperator.Equal, filterValue);
            }}
            
            SortSpecification sortSpec = this.SortSpecification;

            // Any pending edit on the current result row is dropped, and binding is suspended,
            // before the data source is swapped.
            resultsBindingSource.CancelEdit();
            resultsBindingSource.SuspendBinding();

            try
            {
            this.Cursor = Cursors.WaitCursor;

            // An empty condition is passed as null, so the query is unfiltered and still limited
            // to MaxResultCount rows.
            if (sc.IsNullCondition())
                resultsBindingSource.DataSource = Global.ClassFactory.GetDALRepository().FindArchivedFile(MaxResultCount, null, sortSpec);
            else
                resultsBindingSource.DataSource = Global.ClassFactory.GetDALRepository().FindArchivedFile(MaxResultCount, sc, sortSpec);
            }
            finally
            {
                // In the finally block so the wait cursor is cleared and the binding resumed
                // even when the search throws.
                this.Cursor = Cursors.Default;
                resultsBindingSource.ResumeBinding();
            }

            // Runs after binding resumes so column widths are computed from the new rows.
            SizeColumns();

            // switch to the results tab
            tabbedControlGroup.SelectedTabPageIndex = 1;
        }

        /// <summary>
        /// Empties the three filter editors and binds a fresh list object from the class factory
        /// rather than querying; SortSpecification is left unchanged.
        /// </summary>
        public override void Clear()
        {
            description_LftbTextEdit.EditValue = null;
            parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.EditValue = null;
            parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.EditValue = null;
            resultsBindingSource.DataSource = Global.ClassFactory.GetEntityListObject(EntityClass.ArchivedFile);
        }
        #endregion

        /// <summary>
        /// Nothing is raised when no row is selected or no selected row has an ObjectId, so
        /// listeners only ever receive a non-empty identifier list.
        /// </summary>
        public override void Open()
        {
            List<ArchivedFile> archivedFileList = GetSelectedArchivedFileList();
            if (archivedFileList.Count > 0)
            {
                List<IIdentifier> archivedFileIdentifierList = new List<IIdentifier>();
                foreach (ArchivedFile archivedFile in archivedFileList)
                {
                    if (archivedFile.ObjectId.HasValue)
                        archivedFileIdentifierList.Add(archivedFile.ObjectId.Value);
                }

                if (archivedFileIdentifierList.Count > 0)
                {
                    this.OnEntityObjectSelectionEvent(new BelvevoFileArchive.WinPL.EntityObjectSelectionEventArgs(archivedFileIdentifierList));
                }
            }
        }

        #region Refresh Display
        /// <summary>
        /// Only the single assignment below depends on Mode; the braced blocks after it run in
        /// every mode. In Edit mode the results grid is also rebound to a fresh list object.
        /// </summary>
        public override void RefreshDomainLists()
        {
            resultsBindingSource.SuspendBinding();

			if (Mode == SearchControlMode.Edit)
                resultsBindingSource.DataSource = Global.ClassFactory.GetEntityListObject(EntityClass.ArchivedFile);
			{
				// The current selection is saved, the list reloaded, and the value put back, so a
				// reload keeps the user's chosen category as long as its ObjectId is still in the
				// new list.
				object displayValue = parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.EditValue;
				parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit_Lookup = (ArchiveCategoryList)Global.ClassFactory.GetDALRepository().FindArchiveCategory(-1, null);
				parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit_Lookup.AddNew(true);
				this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.Properties.DataSource = parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit_Lookup;
				parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.EditValue = displayValue;
			}
			{
				// The grid columns get their own lists, separate from the ones used by the filter
				// editors, and without the blank row.
				parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit_Lookup = (ArchiveCategoryList)Global.ClassFactory.GetDALRepository().FindArchiveCategory(-1, null);
				this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit.DataSource = parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit_Lookup;
			}
			{
				// Same save-reload-restore sequence as the category editor, for the watched-folder
				// filter.
				object displayValue = parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.EditValue;
				parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit_Lookup = (WatchedFolderList)Global.ClassFactory.GetDALRepository().FindWatchedFolder(-1, null);
				parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit_Lookup.AddNew(true);
				this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.Properties.DataSource = parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit_Lookup;
				parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.EditValue = displayValue;
			}
			{
				parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit_Lookup = (WatchedFolderList)Global.ClassFactory.GetDALRepository().FindWatchedFolder(-1, null);
				this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit.DataSource = parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit_Lookup;
			}
			
            // Binding resumes before RefreshDataSource so the grid redraws its lookup columns
            // against the newly loaded lists.
            resultsBindingSource.ResumeBinding();
            resultsGridControl.RefreshDataSource();
        }
        #endregion

        /// <summary>
        /// Always returns a list, never null; it is empty when no rows are selected.
        /// </summary>
        public virtual List<ArchivedFile> GetSelectedArchivedFileList()
        {
            List<ArchivedFile> ArchivedFileList = new List<ArchivedFile>();

            int[] selectedRows = this.mainGridView.GetSelectedRows();

            if (selectedRows != null)
            {
                ArchivedFile ArchivedFile;

                // SelectedRowsCount bounds the loop over selectedRows. Rows that do not resolve to
                // a ArchivedFile are dropped, so the list can be shorter than the selection.
                for (int count = 0; count < this.mainGridView.SelectedRowsCount; count++)
                {
                    ArchivedFile = this.mainGridView.GetRow(selectedRows[count]) as ArchivedFile;
                    if (ArchivedFile != null)
                        ArchivedFileList.Add(ArchivedFile);
                }
            }

            return ArchivedFileList;
        }

        #region Summary Columns
        /// <summary>
        /// Reads a property by name through TypeDescriptor, ignoring case, so "categoryname" finds
        /// CategoryName. Returns null for a null object or an unknown property; a property whose
        /// value is null gives an empty string from Convert.ToString.
        /// </summary>
        protected virtual string GetText(object entityObject, string displayMember)
        {
            string text = null;
            if (entityObject != null)
            {
                PropertyDescriptor displayPropertyDescriptor =
                    TypeDescriptor.GetProperties(entityObject).Find(displayMember, true);

                if (displayPropertyDescriptor != null)
                {
                    text = Convert.ToString(displayPropertyDescriptor.GetValue(entityObject));
                }
            }
            return text;
        }
        #endregion

        // this method returns a filter value from any text that might be in the edit value
        protected string GetTextFilterValue(object editValue)
        {
            // The regex looks for %, _ or a bracket class such as [0-9] or [^abc]. When one is
            // present the text is passed on unchanged, so the user controls the pattern; otherwise
            // it becomes a contains-match. Examples: "report" becomes "%report%", while "rep%" and
            // "file_1" stay as typed.
            if (editValue != System.DBNull.Value && !string.IsNullOrEmpty(editValue as string)) // <> null or ""
            {
                string s = (string)editValue;
                // match to find posible LIKE clause
                Regex r = new Regex("%|_|(" + @"\[(\^?)(\w+)((-(\w+))?)\]" + ")");
                Match m = r.Match(s);
                if (!m.Success)
                    s = "%" + s + "%";
                return s;
            }
            else
                return null;
        }

        #region Search/Default Sorting
        /// <summary>
        /// Returns null here; subclasses may override it to supply a default order.
        /// </summary>
        public virtual SortSpecification DefaultSortSpecification
        {
            get { return null; }
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container, then lets the base class dispose the controls
        /// it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Belvevo.BelvevoFileArchive.WinPL.SearchControls.BaseArchivedFileSearchControl));
            this.resultsGridControl = new DevExpress.XtraGrid.GridControl();
            this.mainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.resultsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.description_LftbTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.description_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.description_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.description_RepositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.description_LftbTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.description_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.description_RepositoryItemMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit)).BeginInit();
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
            this.searchCriteriaLayoutControl.Controls.Add(this.description_LftbTextEdit);
            this.searchCriteriaLayoutControl.Controls.Add(this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit);
            this.searchCriteriaLayoutControl.Controls.Add(this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit);
            // 
            // searchCriteriaRootLayoutControlGroup
            // 
            this.searchCriteriaRootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.description_LayoutControlItem,
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem,
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem});
            this.searchCriteriaRootLayoutControlGroup.Size = new System.Drawing.Size(359, 374);
            // 
            // resultsBindingSource
            // 
            this.resultsBindingSource.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.ArchivedFileList);
            // 
            // description_LftbTextEdit
            // 
            this.description_LftbTextEdit.Name = "description_LftbTextEdit";
            this.description_LftbTextEdit.StyleController = this.searchCriteriaLayoutControl;
            // 
            // description_LayoutControlItem
            // 
            this.description_LayoutControlItem.Control = this.description_LftbTextEdit;
            this.description_LayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.description_LayoutControlItem.Name = "description_LayoutControlItem";
            this.description_LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.description_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
            this.description_LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.description_LayoutControlItem.Text = "Description";
            this.description_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
            this.description_LayoutControlItem.TextVisible = true;
            // 
            // parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit
            // 
            this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.Name = "parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit";
            this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectId", "Category Name", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CategoryName", "Category Name", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.Properties.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList);
            this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.Properties.DisplayMember = "CategoryName";
            this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.Properties.NullText = "";
            this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.Properties.ValueMember = "ObjectId";
            this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.StyleController = this.searchCriteriaLayoutControl;
            // 
            // parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit
            // 
            this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.Name = "parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit";
            this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectId", "Description", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.Properties.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.WatchedFolderList);
            this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.Properties.DisplayMember = "Description";
            this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.Properties.NullText = "";
            this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.Properties.ValueMember = "ObjectId";
            this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.StyleController = this.searchCriteriaLayoutControl;
            // 
            // parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem
            // 
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Control = this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit;
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Location = new System.Drawing.Point(0, 31);
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Name = "parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem";
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.Text = "Archive Category";
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
            this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem.TextVisible = true;
            // 
            // parentRelatedWatchedFolderEntityObjectId_LayoutControlItem
            // 
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Control = this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit;
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Location = new System.Drawing.Point(0, 62);
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Name = "parentRelatedWatchedFolderEntityObjectId_LayoutControlItem";
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.Text = "Watched Folder";
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
            this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem.TextVisible = true;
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
            this.description_RepositoryItemMemoExEdit,
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit,
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit,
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
            this.description_GridColumn,
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn,
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn,
            this.lastUpdateTimestamp_GridColumn});
            this.mainGridView.GridControl = this.resultsGridControl;
            this.mainGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.mainGridView.Name = "mainGridView";
            this.mainGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.mainGridView.OptionsView.ColumnAutoWidth = false;
            this.mainGridView.OptionsView.ShowAutoFilterRow = true;
            this.mainGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            // 
            // description_GridColumn
            // 
            this.description_GridColumn.Caption = "Description";
            this.description_GridColumn.ColumnEdit = this.description_RepositoryItemMemoExEdit;
            this.description_GridColumn.FieldName = "Description";
            this.description_GridColumn.MinWidth = 225;
            this.description_GridColumn.Name = "description_GridColumn";
            this.description_GridColumn.OptionsColumn.AllowEdit = false;
            this.description_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.description_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.description_GridColumn.OptionsColumn.ReadOnly = true;
            this.description_GridColumn.Visible = true;
            this.description_GridColumn.VisibleIndex = 2;
            // 
            // description_RepositoryItemMemoExEdit
            // 
            this.description_RepositoryItemMemoExEdit.AutoHeight = false;
            this.description_RepositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.description_RepositoryItemMemoExEdit.Name = "description_RepositoryItemMemoExEdit";
            this.description_RepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // parentRelatedArchiveCategoryEntityObjectId_GridColumn
            // 
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.Caption = "Archive Category";
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.ColumnEdit = this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit;
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.FieldName = "ParentRelatedArchiveCategoryEntityObjectId_DBObjectValue";
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.MinWidth = 75;
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.Name = "parentRelatedArchiveCategoryEntityObjectId_GridColumn";
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.OptionsColumn.AllowEdit = false;
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.OptionsColumn.ReadOnly = true;
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.Visible = true;
            this.parentRelatedArchiveCategoryEntityObjectId_GridColumn.VisibleIndex = 3;
            // 
            // parentRelatedWatchedFolderEntityObjectId_GridColumn
            // 
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.Caption = "Watched Folder";
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.ColumnEdit = this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit;
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.FieldName = "ParentRelatedWatchedFolderEntityObjectId_DBObjectValue";
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.MinWidth = 75;
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.Name = "parentRelatedWatchedFolderEntityObjectId_GridColumn";
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.OptionsColumn.AllowEdit = false;
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.OptionsColumn.ReadOnly = true;
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.Visible = true;
            this.parentRelatedWatchedFolderEntityObjectId_GridColumn.VisibleIndex = 4;
            // 
            // parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit
            // 
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit.AutoHeight = false;
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectId", "Category Name", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CategoryName", "Category Name", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList);
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit.DisplayMember = "CategoryName";
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit.Name = "parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit";
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit.NullText = "NULL";
            this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit.ValueMember = "ObjectId";
            // 
            // parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit
            // 
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit.AutoHeight = false;
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ObjectId", "Description", 48, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.WatchedFolderList);
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit.DisplayMember = "Description";
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit.Name = "parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit";
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit.NullText = "NULL";
            this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit.ValueMember = "ObjectId";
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
            // BaseArchivedFileSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BaseArchivedFileSearchControl";
            this.Text = "ArchivedFileSearchControl";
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
            ((System.ComponentModel.ISupportInitialize)(this.description_LftbTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.description_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.description_RepositoryItemMemoExEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		#region Field Declarations
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Designer-created controls, built in InitializeComponent and public so hosting code can
		/// reach them.
		/// </summary>
		public DevExpress.XtraGrid.GridControl resultsGridControl;
		public DevExpress.XtraGrid.Views.Grid.GridView mainGridView;
		public DevExpress.XtraLayout.LayoutControlItem resultsLayoutControlItem;
		public DevExpress.XtraEditors.TextEdit description_LftbTextEdit;
		public DevExpress.XtraLayout.LayoutControlItem description_LayoutControlItem;
		public DevExpress.XtraGrid.Columns.GridColumn description_GridColumn;
		public DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit description_RepositoryItemMemoExEdit;
		/// <summary>
		/// Filter editors whose EditValue is an ObjectId; Find reads them and RefreshDomainLists
		/// reloads their lists.
		/// </summary>
		public DevExpress.XtraEditors.LookUpEdit parentRelatedArchiveCategoryEntityObjectId_LfcbLookupEdit;
		public DevExpress.XtraEditors.LookUpEdit parentRelatedWatchedFolderEntityObjectId_LfcbLookupEdit;
		public DevExpress.XtraLayout.LayoutControlItem parentRelatedArchiveCategoryEntityObjectId_LayoutControlItem;
		public DevExpress.XtraLayout.LayoutControlItem parentRelatedWatchedFolderEntityObjectId_LayoutControlItem;
		public DevExpress.XtraGrid.Columns.GridColumn parentRelatedArchiveCategoryEntityObjectId_GridColumn;
		public DevExpress.XtraGrid.Columns.GridColumn parentRelatedWatchedFolderEntityObjectId_GridColumn;
		/// <summary>
		/// Grid column editors that show CategoryName or Description for the id held in each row's
		/// DBObjectValue field, and "NULL" when that value is null.
		/// </summary>
		public DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit parentRelatedArchiveCategoryEntityObjectId_RepositoryItemLookUpEdit;
		public DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit parentRelatedWatchedFolderEntityObjectId_RepositoryItemLookUpEdit;
		public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn;
		public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lastUpdateTimestamp_RepositoryItemTextEdit;
		#endregion
    }
}
