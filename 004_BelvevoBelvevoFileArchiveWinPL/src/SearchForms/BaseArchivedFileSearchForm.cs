/*
 * Hosts an ArchivedFileSearchControl and turns the user's selection into opened records. When a
 * selection arrives, each selected identifier is loaded from the repository, and the records that
 * load are gathered into an ArchivedFileList. That list is handed to the parent IMainForm to open.
 * If the form has no such parent, it just closes.
 */
namespace Belvevo.BelvevoFileArchive.WinPL.SearchForms {
  using System.ComponentModel; // Browsable, DesignerSerializationVisibility, IContainer
  using System.Windows.Forms; // Cursors
  using Belvevo.BelvevoFileArchive.WinPL.SearchControls; // ArchivedFileSearchControl, EntitySearchControl
  using Belvevo.BelvevoFileArchive.DAL; // ArchivedFileIdentifier, EntityClass, Repository
  using Belvevo.BelvevoFileArchive.BL; // ArchivedFile, ArchivedFileList, Global
  using System.Drawing; // Point, Size
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Grid;
  using Belvevo.BelvevoFileArchive.WinPL;

  /// <summary>
  /// Search form for archived files.
  /// </summary>
  public class BaseArchivedFileSearchForm : EntitySearchForm {

    #region Fields
    public ArchivedFileSearchControl entitySearchControl;
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Constructor
    /// <summary>
    /// BaseInitializeComponent runs after InitializeComponent so that entitySearchControl already
    /// exists when the base setup reads EntitySearchControl.
    /// </summary>
    public BaseArchivedFileSearchForm()
      : base() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      BaseInitializeComponent();
    }
    #endregion

    #region Public Instance Properties
    /// <summary>
    /// Hidden from the property grid and from serialization because it only exposes the designer
    /// field.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override EntitySearchControl EntitySearchControl {
      get { return entitySearchControl; }
    }
    #endregion

    #region Protected Instance Methods
    /// <summary>
    /// The base handling runs before any records are loaded.
    /// </summary>
    protected override void
    OnEntityObjectSelectionEvent(EntityObjectSelectionEventArgs e) {
      base.OnEntityObjectSelectionEvent(e);

      // With no parent main form there is nowhere to open the results, so the form closes without
      // touching the repository.
      IMainForm mainForm = this.ParentForm as IMainForm;
      if (mainForm == null) {
        this.Close();
      }
      else {
        Repository repository = Global.ClassFactory.GetDALRepository();
        ArchivedFileList entityList = (ArchivedFileList)Global.ClassFactory.GetEntityListObject(EntityClass.ArchivedFile);
        // The finally block puts the cursor back even if a load throws partway through the
        // selection.
        try {
          this.Cursor = Cursors.WaitCursor;
          for (int i = 0; i < e.SelectedEntityObjectList.Count; ++i) {
            ArchivedFileIdentifier entityObjectIdentifier = (ArchivedFileIdentifier)e.SelectedEntityObjectList[i];
            // An identifier that returns no record is skipped, so 3 selected items with one
            // missing give a list of 2.
            ArchivedFile entityObject = (ArchivedFile)repository.GetArchivedFile(entityObjectIdentifier);
            if (entityObject != null)
              entityList.Add(entityObject);
          }
        }
        finally {
          this.Cursor = Cursors.Default;
        }

        // The main form is opened only if at least one record loaded; an all-missing selection
        // opens nothing.
        if (entityList.Count > 0)
          mainForm.OpenMainForm(EntityClass.ArchivedFile, entityList);
      }
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Belvevo.BelvevoFileArchive.WinPL.SearchForms.BaseArchivedFileSearchForm));
      this.entitySearchControl = new Belvevo.BelvevoFileArchive.WinPL.SearchControls.ArchivedFileSearchControl();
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
      // BaseArchivedFileSearchForm
      // 
      this.ClientSize = new System.Drawing.Size(792, 566);
      this.Controls.Add(this.entitySearchControl);
      this.Name = "BaseArchivedFileSearchForm";
      this.Text = "Archived File Search";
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
