// Stand-in for the DevExpress XtraTabControl and XtraTabPage, built on System.Windows.Forms.TabControl and
// TabPage. SelectedTabPage may be set before the page is added (the page is selected when it arrives), and
// SelectedPageChanged reports the previous and the new page.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage pendingPage;
        private XtraTabPage lastPage;

        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>The shown page; a page set before it is added is selected once it is added.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set
            {
                if (value != null && !TabPages.Contains(value))
                {
                    pendingPage = value;
                    return;
                }
                pendingPage = null;
                SelectedTab = value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (pendingPage != null && TabPages.Contains(pendingPage))
            {
                SelectedTabPage = pendingPage;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (pendingPage != null && e.Control == pendingPage)
            {
                XtraTabPage page = pendingPage;
                pendingPage = null;
                SelectedTab = page;
            }
            if (lastPage == null)
            {
                lastPage = SelectedTab as XtraTabPage;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTab as XtraTabPage;
            if (page == lastPage)
            {
                return;
            }
            XtraTabPage previous = lastPage;
            lastPage = page;
            OnSelectedPageChanged(new TabPageChangedEventArgs(previous, page));
        }

        protected virtual void OnSelectedPageChanged(TabPageChangedEventArgs e)
        {
            TabPageChangedEventHandler handler = SelectedPageChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
