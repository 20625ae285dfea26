// Stand-in for the DevExpress GridControl, built on System.Windows.Forms controls: it shows its DataSource (a
// BindingSource, used as it is, or a list, wrapped in a BindingSource of its own) through its MainView (a
// GridView shows a DataGridView, a CardView cards), with an optional embedded DataNavigator below. A Type set as
// DataSource (design time) shows no rows until a real list replaces it.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly ViewRepositoryCollection viewCollection;
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private readonly DataNavigator embeddedNavigator = new DataNavigator();
        private object dataSource;
        private BindingSource source;
        private bool ownsSource;
        private BaseView mainView;
        private Control shownViewControl;
        private int initCount;

        public GridControl()
        {
            viewCollection = new ViewRepositoryCollection(this);
            embeddedNavigator.Dock = DockStyle.Bottom;
            embeddedNavigator.Visible = false;
            Controls.Add(embeddedNavigator);
            Size = new Size(400, 200);
        }

        /// <summary>A BindingSource or a list; a Type counts as an empty list of that type.</summary>
        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (ownsSource && source != null)
                {
                    source.Dispose();
                }
                dataSource = value;
                source = value as BindingSource;
                ownsSource = source == null && value != null;
                if (ownsSource)
                {
                    source = new BindingSource();
                    source.DataSource = value;
                }
                embeddedNavigator.DataSource = source;
                EnsureMainView();
                foreach (BaseView view in viewCollection)
                {
                    view.OnDataSourceChanged();
                }
            }
        }

        /// <summary>The BindingSource the views show; null without a DataSource.</summary>
        public BindingSource Source
        {
            get { return source; }
        }

        /// <summary>The shown view; it joins the ViewCollection.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value)
                {
                    return;
                }
                BaseView previous = mainView;
                mainView = value;
                if (value != null)
                {
                    if (value.GridControl != this)
                    {
                        value.GridControl = this;
                    }
                    if (!viewCollection.Contains(value))
                    {
                        viewCollection.Add(value);
                    }
                }
                ShowMainView();
                if (previous != null)
                {
                    previous.OnActiveChanged();
                }
                if (value != null)
                {
                    value.OnActiveChanged();
                }
            }
        }

        /// <summary>All views of the grid.</summary>
        public ViewRepositoryCollection ViewCollection
        {
            get { return viewCollection; }
        }

        /// <summary>The repository items the columns use (kept so they are disposed with the grid).</summary>
        public RepositoryItemCollection RepositoryItems
        {
            get { return repositoryItems; }
        }

        /// <summary>Stored only: the stand-in shows no detail views.</summary>
        public bool ShowOnlyPredefinedDetails { get; set; }

        public bool UseEmbeddedNavigator
        {
            get { return embeddedNavigator.Visible; }
            set { embeddedNavigator.Visible = value; }
        }

        /// <summary>The navigator below the rows, shown when UseEmbeddedNavigator is true.</summary>
        public DataNavigator EmbeddedNavigator
        {
            get { return embeddedNavigator; }
        }

        /// <summary>Shows the rows of the data source again (after the list changed without telling).</summary>
        public void RefreshDataSource()
        {
            if (source != null)
            {
                source.ResetBindings(false);
            }
            foreach (BaseView view in viewCollection)
            {
                view.RefreshData();
            }
        }

        public void BeginInit()
        {
            initCount++;
        }

        /// <summary>Also accepted without a BeginInit.</summary>
        public void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            if (initCount == 0)
            {
                EnsureMainView();
                ShowMainView();
            }
        }

        /// <summary>Raises DoubleClick (the views call it for a double click on a row or card).</summary>
        protected internal void RaiseDoubleClick()
        {
            OnDoubleClick(EventArgs.Empty);
        }

        /// <summary>Raises KeyDown (the views pass on the keys pressed in them).</summary>
        protected internal void RaiseKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureMainView();
        }

        /// <summary>A grid with data but no MainView (once set up) shows a GridView with a column per member.</summary>
        private void EnsureMainView()
        {
            if (mainView == null && source != null && initCount == 0 && IsHandleCreated)
            {
                MainView = new GridView();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (shownViewControl != null && shownViewControl.CanFocus)
            {
                shownViewControl.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (RepositoryItem item in repositoryItems)
                {
                    item.Dispose();
                }
                if (ownsSource && source != null)
                {
                    source.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void ShowMainView()
        {
            Control viewControl = mainView != null ? mainView.ViewControl : null;
            if (viewControl == shownViewControl)
            {
                return;
            }
            if (shownViewControl != null)
            {
                Controls.Remove(shownViewControl);
            }
            shownViewControl = viewControl;
            if (viewControl != null)
            {
                viewControl.Dock = DockStyle.Fill;
                Controls.Add(viewControl);
                // Laid out last (front of the z-order), so it fills what the navigator leaves.
                viewControl.BringToFront();
            }
        }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        private readonly GridControl grid;

        internal ViewRepositoryCollection(GridControl grid)
        {
            this.grid = grid;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                if (!Contains(view))
                {
                    Add(view);
                }
            }
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            if (item.GridControl != grid)
            {
                item.GridControl = grid;
            }
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
            {
                Add(item);
            }
        }
    }
}
