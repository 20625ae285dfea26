using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// Base of the search controls: a Search Criteria tab (page 0) holding the derived class's
    /// criteria editors and a Results tab (page 1) holding its results grid. The derived class
    /// supplies Find, Clear, Open and RefreshDomainLists; the hosting form or popup calls them.
    /// </summary>
    public class EntitySearchControl : UserControl
    {
        // Best fit measures at most this many rows (beyond that only the displayed rows), and no
        // column is made wider than the cap.
        private const int SizeColumnsMaxRowCount = 200;
        private const int SizeColumnsMaxWidth = 450;

        // Created here, because the derived InitializeComponent uses them before
        // BaseInitializeComponent runs.
        protected LayoutControl layoutControl;
        protected LayoutControlGroup rootLayoutControlGroup;
        protected TabbedControlGroup tabbedControlGroup;
        protected LayoutControlGroup searchCriteriaLayoutControlGroup;
        protected LayoutControlGroup resultsLayoutControlGroup;
        protected DevExpress.XtraEditors.PanelControl searchCriteriaPanelControl;
        protected LayoutControlItem searchCriteriaLayoutControlItem;
        protected LayoutControl searchCriteriaLayoutControl;
        protected LayoutControlGroup searchCriteriaRootLayoutControlGroup;
        protected BindingSource resultsBindingSource;

        private SearchControlMode mode = SearchControlMode.FormSearch;

        /// <summary>
        /// Raised by Open with the identifiers of the selected rows.
        /// </summary>
        public event EventHandler<EntityObjectSelectionEventArgs> EntityObjectSelectionEvent;

        public EntitySearchControl()
        {
            layoutControl = new LayoutControl();
            rootLayoutControlGroup = new LayoutControlGroup();
            tabbedControlGroup = new TabbedControlGroup();
            searchCriteriaLayoutControlGroup = new LayoutControlGroup();
            resultsLayoutControlGroup = new LayoutControlGroup();
            searchCriteriaPanelControl = new DevExpress.XtraEditors.PanelControl();
            searchCriteriaLayoutControlItem = new LayoutControlItem();
            searchCriteriaLayoutControl = new LayoutControl();
            searchCriteriaRootLayoutControlGroup = new LayoutControlGroup();
            resultsBindingSource = new BindingSource();

            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Root = rootLayoutControlGroup;
            layoutControl.Controls.Add(searchCriteriaPanelControl);
            rootLayoutControlGroup.TextVisible = false;
            rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { tabbedControlGroup });
            searchCriteriaLayoutControlGroup.Text = "Search Criteria";
            resultsLayoutControlGroup.Text = "Results";
            tabbedControlGroup.TabPages.AddRange(new BaseLayoutItem[] { searchCriteriaLayoutControlGroup, resultsLayoutControlGroup });
            searchCriteriaLayoutControlItem.Control = searchCriteriaPanelControl;
            searchCriteriaLayoutControlItem.TextVisible = false;
            searchCriteriaLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { searchCriteriaLayoutControlItem });
            searchCriteriaLayoutControl.Dock = DockStyle.Fill;
            searchCriteriaLayoutControl.Root = searchCriteriaRootLayoutControlGroup;
            searchCriteriaRootLayoutControlGroup.TextVisible = false;
            searchCriteriaPanelControl.Controls.Add(searchCriteriaLayoutControl);
            Controls.Add(layoutControl);
        }

        public SearchControlMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        protected virtual GridView MainGridView
        {
            get { return null; }
        }

        protected virtual GridControl GridControl
        {
            get { return null; }
        }

        public virtual void Find() { }

        public virtual void Clear() { }

        public virtual void Open() { }

        public virtual void RefreshDomainLists() { }

        /// <summary>
        /// Runs after the derived InitializeComponent: several results rows can be selected and
        /// opened together, and a double-click on a row opens the selection.
        /// </summary>
        protected void BaseInitializeComponent()
        {
            MainGridView.OptionsSelection.MultiSelect = true;
            GridControl.DoubleClick += delegate { Open(); };
        }

        /// <summary>
        /// Best-fits the result columns, then caps each width. The results page is shown first,
        /// since the grid measures only rows it shows (each Find shows that page next anyway).
        /// </summary>
        protected void SizeColumns()
        {
            tabbedControlGroup.SelectedTabPageIndex = 1;
            MainGridView.BestFitMaxRowCount = SizeColumnsMaxRowCount;
            MainGridView.BestFitColumns();
            foreach (GridColumn column in MainGridView.Columns)
            {
                if (column.Width > SizeColumnsMaxWidth)
                    column.Width = SizeColumnsMaxWidth;
            }
        }

        protected virtual void OnEntityObjectSelectionEvent(EntityObjectSelectionEventArgs e)
        {
            if (EntityObjectSelectionEvent != null)
                EntityObjectSelectionEvent(this, e);
        }
    }
}
