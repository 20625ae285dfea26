namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.ActivityLogPanels {
  using System;
  using System.ComponentModel; // ToolboxItem, ISite
  using System.Windows.Forms; // Control
  using DevExpress.XtraGrid.Views.Grid;
  using Belvevo.BelvevoFileArchive.DAL;
  using Belvevo.BelvevoFileArchive.BL;
  using Belvevo.BelvevoFileArchive.WinPL.SearchControls;
  using Belvevo.BelvevoFileArchive.WinPL.SearchForms;
  using DevExpress.XtraEditors;

  [ToolboxItem(true)]
  public class ParentActivityLogPanelControl : BaseParentActivityLogPanelControl {
    #region Constructor
    public ParentActivityLogPanelControl()
      : base() {
    }
    #endregion

    #region Protected Methods
    /// <summary>
    /// base.DesignMode is true only when this control itself is sited on a design surface. A panel
    /// placed inside a control that is being designed has no site of its own, so the ancestors'
    /// sites are checked too.
    /// </summary>
    protected override bool IsInDesignMode {
      get {
        bool designMode = base.DesignMode;
        if (designMode) return true; // This is a designer control
        // Walk up the parent chain to see if we are being displayed on an Environment Clr
        // designer form
        Control parent = this.Parent;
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
  }
}
