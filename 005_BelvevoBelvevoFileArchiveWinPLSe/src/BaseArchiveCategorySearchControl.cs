/*
 * Search panel for archive categories. Find turns the category-name box into a search condition
 * and asks the DAL repository, obtained through the class factory, for at most MaxResultCount
 * matches ordered by SortSpecification. It binds them to the inherited resultsBindingSource behind
 * the grid, sizes the columns and switches to the results tab. Open reports the ObjectIds of the
 * selected grid rows through the entity selection event, and Clear resets the criteria and the
 * list. The constructor builds components in a fixed order: this class's designer parts, then
 * BaseInitializeComponent, then the CustomInitializeComponent hook.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;

using System.Collections.Generic;
using System.Data;

using DevExpress.XtraEditors.Repository;
using System.Text.RegularExpressions;

using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

using Belvevo.BelvevoFileArchive.BL;

using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.WinPL.SearchControls
{
	///<summary>
	///No description has been provided for this generated class.
	///</summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class BaseArchiveCategorySearchControl : Belvevo.BelvevoFileArchive.WinPL.EntitySearchControl
	{
		public System.Int32 BestFitMaxRowCount = 200;
		public System.Int32 ColumnMaxWidth = 450;

		/// <summary>
		/// Backing field for SortSpecification, null until a caller sets it; Find passes it to the
		/// repository unchanged.
		/// </summary>
		private SortSpecification sortSpecification;

		/// <summary>
		/// Grid, view and layout item are created in InitializeComponent and handed to the base
		/// class through the GridControl and MainGridView overrides.
		/// </summary>
		public GridControl resultsGridControl;
		public DevExpress.XtraGrid.Views.Grid.GridView mainGridView;
		public DevExpress.XtraLayout.LayoutControlItem resultsLayoutControlItem;

		///<summary>
		///No description has been provided for this generated class.
		///</summary>
		public Belvevo.BelvevoFileArchive.DAL.SortSpecification SortSpecification 
		{ 
			get { return sortSpecification; } 
			set { sortSpecification = value; } 
		}

		///<summary>
		///No description has been provided for this generated class.
		///</summary>
		public System.Int32 MaxResultCount = 2000;

		#region --- new constructor ---

		///<summary>
		///No description has been provided for this generated class.
		///</summary>
		public BaseArchiveCategorySearchControl() : base()
		{
			// Creates this class's grid, columns and criteria editor and adds them to the layout
			// controls inherited from EntitySearchControl.
			InitializeComponent();

			//*** Every code behind SearchControl htat derives from this BaseSearch Control will have to
			//*** re-initialize the new BaseSearchControl components because InitializeComponenet method will tell Visual Studio
			//*** to load the wrong components.
			//*** therefore, I have a BaseInitializeComponent() that gets calles for every new constructor call
			this.BaseInitializeComponent();

			// Runs last so an override sees every component already built; being called from the
			// constructor, an override runs before the derived constructor's own body.
			CustomInitializeComponent();
        }

        protected virtual void CustomInitializeComponent()
        {
        }
        #endregion --- new constructor ---

        /// <summary>
        /// The base class reaches the results grid view only through this property.
        /// </summary>
        protected override DevExpress.XtraGrid.Views.Grid.GridView MainGridView
        {
            get { return this.mainGridView; }
        }

        protected override DevExpress.XtraGrid.GridControl GridControl
        {
            get { return this.resultsGridControl; }
        }

        #region --- Find ---
        /// <summary>
        /// Builds the condition, queries the repository, rebinds the results and then sizes the
        /// columns, in that order.
        /// </summary>
        public override void Find()
        {
        	Belvevo.BelvevoFileArchive.DAL.SearchCondition compositeCondition = new Belvevo.BelvevoFileArchive.DAL.SearchCondition();
        	
        	// GetTextFilterValue yields null for an empty box, so no clause is added and every
        	// category matches.
        	System.String categoryName = this.GetTextFilterValue(this.categoryName_LftbTextEdit.EditValue);
        	
        	if (categoryName != null)
			{
				// An And operator is only put between clauses, never ahead of the first one.
				if (!compositeCondition.IsNullCondition())
					compositeCondition.AppendOperator(SearchConditionOperator.And);
                compositeCondition.AppendSearchCondition(ArchiveCategoryPropertyName.CategoryName, SearchConditionExpressionOperator.Like, categoryName);
			}
        	
			SortSpecification sortSpecification = this.SortSpecification;

			// Pending grid edits are dropped and binding suspended so the grid does not react
			// while its data source is swapped.
			this.resultsBindingSource.CancelEdit();
            this.resultsBindingSource.SuspendBinding();

			try
			{
				this.Cursor = Cursors.WaitCursor;

				// A condition with no clauses is sent as null, so the repository applies no
				// filter, only the row limit and sort.
				if (compositeCondition.IsNullCondition()) 
					this.resultsBindingSource.DataSource = Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetDALRepository().FindArchiveCategory(this.MaxResultCount, null, sortSpecification);
                else 
                    this.resultsBindingSource.DataSource = Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetDALRepository().FindArchiveCategory(this.MaxResultCount, compositeCondition, sortSpecification);
			}
			finally
			{
				// Restored in finally so a failed search does not leave the wait cursor showing,
				// nor the binding suspended.
				this.Cursor = Cursors.Default;
				this.resultsBindingSource.ResumeBinding();
			}

			// Sizing follows ResumeBinding so the column widths are computed from the new rows.
			this.SizeColumns();

			// set focused tabbedControlGroup to results page
			this.tabbedControlGroup.SelectedTabPageIndex = 1;
		}
		#endregion --- Find ---

		#region --- Clear ---
		/// <summary>
		/// Blanks the criterion and binds a new list object for ArchiveCategory from the class
		/// factory.
		/// </summary>
		public override void Clear()
		{
			this.categoryName_LftbTextEdit.EditValue = null;
			this.resultsBindingSource.DataSource = Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetEntityListObject(Belvevo.BelvevoFileArchive.DAL.EntityClass.ArchiveCategory);
		}
		#endregion --- Clear ---

		#region --- Open ---
		/// <summary>
		/// Rows whose ObjectId has no value are skipped, and the event is raised only when at least
		/// one identifier remains.
		/// </summary>
		public override void Open()
		{
			List<ArchiveCategory> archiveCategoryList = this.GetSelectedArchiveCategoryList();
			if (archiveCategoryList.Count > 0)
			{
				List<Belvevo.BelvevoFileArchive.DAL.IIdentifier> identifierList = new List<Belvevo.BelvevoFileArchive.DAL.IIdentifier>();

				foreach (ArchiveCategory archiveCategory in archiveCategoryList)
				{
					if (archiveCategory.ObjectId.HasValue)
						identifierList.Add(archiveCategory.ObjectId.Value);
				}

				if (identifierList.Count > 0)
				{
					this.OnEntityObjectSelectionEvent(new EntityObjectSelectionEventArgs(identifierList));
				}
			}
		}
		#endregion --- Open ---

		#region --- RefreshDomainLists ---
		///<summary>
		///No description has been provided for this generated class.
		///</summary>
		public override void RefreshDomainLists()
		{
            // Outside SelectEntityObject mode the current results stay bound.
            if (this.Mode == SearchControlMode.SelectEntityObject)
            {
			    this.resultsBindingSource.DataSource = Belvevo.BelvevoFileArchive.BL.Global.ClassFactory.GetEntityListObject(Belvevo.BelvevoFileArchive.DAL.EntityClass.ArchiveCategory);
            }
		}
		#endregion --- RefreshDomainLists ---

        #region --- GetSelectedArchiveCategoryList ---
        public virtual List<ArchiveCategory> GetSelectedArchiveCategoryList()
        {
            List<ArchiveCategory> selectedList = new List<ArchiveCategory>();

            // Selected row handles are read in selection order; any row that GetRow does not
            // return as an ArchiveCategory is left out, so the list can be shorter than the
            // selection.
            int[] rowHandles = this.mainGridView.GetSelectedRows();
            if (rowHandles != null)
            {
                for (int i = 0; i < this.mainGridView.SelectedRowsCount; i++)
                {
                    ArchiveCategory selectedArchiveCategory = this.mainGridView.GetRow(rowHandles[i]) as ArchiveCategory;
                    if (selectedArchiveCategory != null)
                        selectedList.Add(selectedArchiveCategory);
                }
            }

            return selectedList;
        }
        #endregion --- GetSelectedArchiveCategoryList ---
        
        #region --- misc methods ---

		#region --- GetText ---
		///<summary>
		///No description has been provided for this generated class.
		///</summary>
		protected virtual System.String GetText(System.Object entityObject, System.String displayMember)
		{
			// Looks up displayMember on the object's property descriptors, ignoring case; yields
			// null when the object is null or has no such property.
			System.String result = null;

			if (entityObject != null)
			{
				// retrieve the member through reflection
				PropertyDescriptor descriptor = TypeDescriptor.GetProperties(entityObject).Find(displayMember, true);

				if (descriptor != null)
				{
					// Convert.ToString turns a null property value into an empty string, not null.
					result = Convert.ToString(descriptor.GetValue(entityObject));
				}
			}

			return result;
		}
        #endregion --- GetText ---

		#region --- GetTextFilterValue ---
		///<summary>
		///No description has been provided for this generated class.
		///</summary>
		protected System.String GetTextFilterValue(System.Object editValue)
		{
			// DBNull, null, empty strings and non-string values all give null, meaning no filter.
			if (editValue != System.DBNull.Value && !String.IsNullOrEmpty(editValue as System.String))
			{
				String stringEditValue = (System.String)editValue;

				// Detects SQL LIKE wildcards: a percent sign, an underscore, or a bracket set such
				// as [a-z] or [^abc].
				Regex regularExpression = new Regex(@"%|_|(\[(\^?)(\w+)((-(\w+))?)\])");
				Match match = regularExpression.Match(stringEditValue);

				// Text without wildcards is wrapped for a contains search: "tax" becomes "%tax%",
				// while "tax%" is passed on unchanged.
				if (!match.Success)
					stringEditValue = "%" + stringEditValue + "%";

				return stringEditValue;
			}
			else
				return null;

		}
		#endregion --- GetTextFilterValue ---

        /// <summary>
        /// The default ORDER BY clause to use when searching
        /// </summary>
        public virtual SortSpecification DefaultSortSpecification
        {
            get
            {
                // Subclasses can override this to add custom sorting clauses when searching.
                return null;
            }
        }

        #endregion --- misc methods ---

        #region Generated Fields
        /// <summary>
        /// Holds designer components that need disposal; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public DevExpress.XtraEditors.TextEdit categoryName_LftbTextEdit;
        public DevExpress.XtraLayout.LayoutControlItem categoryName_LayoutControlItem;
        public DevExpress.XtraGrid.Columns.GridColumn categoryName_GridColumn;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit categoryName_RepositoryItemTextEdit;
        public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lastUpdateTimestamp_RepositoryItemTextEdit;
        #endregion--- Generated Fields ---

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, never from the
			// finalizer path, and the base class always gets its turn afterwards.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseArchiveCategorySearchControl));
            this.resultsGridControl = new DevExpress.XtraGrid.GridControl();
            this.mainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.resultsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.categoryName_LftbTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.categoryName_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.categoryName_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.categoryName_RepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.categoryName_LftbTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryName_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryName_RepositoryItemTextEdit)).BeginInit();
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
            this.searchCriteriaLayoutControl.Controls.Add(this.categoryName_LftbTextEdit);
            // 
            // searchCriteriaRootLayoutControlGroup
            // 
            this.searchCriteriaRootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.categoryName_LayoutControlItem});
            this.searchCriteriaRootLayoutControlGroup.Size = new System.Drawing.Size(359, 374);
            // 
            // resultsBindingSource
            // 
            this.resultsBindingSource.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.ArchiveCategoryList);
            // 
            // categoryName_LftbTextEdit
            // 
            this.categoryName_LftbTextEdit.Name = "categoryName_LftbTextEdit";
            this.categoryName_LftbTextEdit.StyleController = this.searchCriteriaLayoutControl;
            // 
            // categoryName_LayoutControlItem
            // 
            this.categoryName_LayoutControlItem.Control = this.categoryName_LftbTextEdit;
            this.categoryName_LayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.categoryName_LayoutControlItem.Name = "categoryName_LayoutControlItem";
            this.categoryName_LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.categoryName_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
            this.categoryName_LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.categoryName_LayoutControlItem.Text = "Category Name";
            this.categoryName_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
            this.categoryName_LayoutControlItem.TextVisible = true;
            // 
            // resultsGridControl
            // 
            this.resultsGridControl.DataSource = this.resultsBindingSource;
            // 
            // resultsGridControl.EmbeddedNavigator
            // 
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
            this.categoryName_RepositoryItemTextEdit,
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
            this.categoryName_GridColumn,
            this.lastUpdateTimestamp_GridColumn});
            this.mainGridView.GridControl = this.resultsGridControl;
            this.mainGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.mainGridView.Name = "mainGridView";
            this.mainGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.mainGridView.OptionsView.ColumnAutoWidth = false;
            this.mainGridView.OptionsView.ShowAutoFilterRow = true;
            this.mainGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
            // 
            // categoryName_GridColumn
            // 
            this.categoryName_GridColumn.Caption = "Category Name";
            this.categoryName_GridColumn.ColumnEdit = this.categoryName_RepositoryItemTextEdit;
            this.categoryName_GridColumn.FieldName = "CategoryName";
            this.categoryName_GridColumn.MinWidth = 75;
            this.categoryName_GridColumn.Name = "categoryName_GridColumn";
            this.categoryName_GridColumn.OptionsColumn.AllowEdit = false;
            this.categoryName_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.categoryName_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.categoryName_GridColumn.OptionsColumn.ReadOnly = true;
            this.categoryName_GridColumn.Visible = true;
            this.categoryName_GridColumn.VisibleIndex = 2;
            // 
            // categoryName_RepositoryItemTextEdit
            // 
            this.categoryName_RepositoryItemTextEdit.AutoHeight = false;
            this.categoryName_RepositoryItemTextEdit.Name = "categoryName_RepositoryItemTextEdit";
            // 
            // lastUpdateTimestamp_GridColumn
            // 
            this.lastUpdateTimestamp_GridColumn.Caption = "Last Updated";
            this.lastUpdateTimestamp_GridColumn.ColumnEdit = this.lastUpdateTimestamp_RepositoryItemTextEdit;
            this.lastUpdateTimestamp_GridColumn.FieldName = "LastUpdateTimestamp";
            this.lastUpdateTimestamp_GridColumn.MinWidth = 75;
            this.lastUpdateTimestamp_GridColumn.Name = "lastUpdateTimestamp_GridColumn";
            this.lastUpdateTimestamp_GridColumn.OptionsColumn.AllowEdit = false;
            this.lastUpdateTimestamp_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.lastUpdateTimestamp_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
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
            // BaseArchiveCategorySearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BaseArchiveCategorySearchControl";
            this.Text = "ArchiveCategorySearchControl";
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
            ((System.ComponentModel.ISupportInitialize)(this.categoryName_LftbTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryName_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryName_RepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion Component Designer generated code
	}
}
