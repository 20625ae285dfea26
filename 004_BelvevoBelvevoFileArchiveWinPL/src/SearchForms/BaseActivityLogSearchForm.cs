namespace Belvevo.BelvevoFileArchive.WinPL.SearchForms {
  using System.ComponentModel; // Browsable, DesignerSerializationVisibility, IContainer
  using System.Windows.Forms; // Cursors
  using Belvevo.BelvevoFileArchive.WinPL.SearchControls; // ActivityLogSearchControl, EntitySearchControl
  using Belvevo.BelvevoFileArchive.DAL; // ActivityLogIdentifier, EntityClass, Repository
  using Belvevo.BelvevoFileArchive.BL; // ActivityLog, ActivityLogList, Global
  using System.Drawing; // Point, Size
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Grid;
  using Belvevo.BelvevoFileArchive.WinPL;

  /// <summary>
  /// Search form for activity log entries.
  /// </summary>
  public class BaseActivityLogSearchForm : EntitySearchForm {

    #region Fields
    public ActivityLogSearchControl entitySearchControl;
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Constructor
    public BaseActivityLogSearchForm()
      : base() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Runs second, so the entitySearchControl field already exists when the base setup uses it.
      BaseInitializeComponent();
    }
    #endregion

    #region Public Instance Properties
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override EntitySearchControl EntitySearchControl {
      // Returns the designer field, so it is null until InitializeComponent has run in the
      // constructor.
      get { return entitySearchControl; }
    }
    #endregion

    #region Protected Instance Methods
    /// <summary>
    /// Loads each selected entry by its identifier and opens them together in the main
    /// window.
    /// Without an IMainForm parent the form just closes and nothing is loaded.
    /// </summary>
    protected override void
    OnEntityObjectSelectionEvent(EntityObjectSelectionEventArgs e) {
      base.OnEntityObjectSelectionEvent(e);

      IMainForm mainForm = this.ParentForm as IMainForm;
      if (mainForm == null) {
        this.Close();
      }
      else {
        Repository repository = Global.ClassFactory.GetDALRepository();
        ActivityLogList entityList = (ActivityLogList)Global.ClassFactory.GetEntityListObject(EntityClass.ActivityLog);
        try {
          this.Cursor = Cursors.WaitCursor;
          for (int i = 0; i < e.SelectedEntityObjectList.Count; ++i) {
            ActivityLogIdentifier entityObjectIdentifier = (ActivityLogIdentifier)e.SelectedEntityObjectList[i];
            ActivityLog entityObject = (ActivityLog)repository.GetActivityLog(entityObjectIdentifier);
            // Identifiers the repository returns null for are skipped without notice.
            if (entityObject != null)
              entityList.Add(entityObject);
          }
        }
        finally {
          // Runs even when a lookup throws; the exception still propagates and no main form is
          // opened.
          this.Cursor = Cursors.Default;
        }

        // An empty selection, or one where none was found, opens nothing.
        if (entityList.Count > 0)
          mainForm.OpenMainForm(EntityClass.ActivityLog, entityList);
      }
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Belvevo.BelvevoFileArchive.WinPL.SearchForms.BaseActivityLogSearchForm));
      this.entitySearchControl = new Belvevo.BelvevoFileArchive.WinPL.SearchControls.ActivityLogSearchControl();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
      this.SuspendLayout();
      // 
      // imageCollection
      // 
      this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
      // 
      // entitySearchControl
      // 
      this.entitySearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.entitySearchControl.Location = new System.Drawing.Point(0, 51);
      this.entitySearchControl.Name = "entitySearchControl";
      this.entitySearchControl.Size = new System.Drawing.Size(792, 515);
      this.entitySearchControl.TabIndex = 4;
      // 
      // BaseActivityLogSearchForm
      // 
      this.ClientSize = new System.Drawing.Size(792, 566);
      this.Controls.Add(this.entitySearchControl);
      this.Name = "BaseActivityLogSearchForm";
      this.Text = "Activity Log Search";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Controls.SetChildIndex(this.entitySearchControl, 0);
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
