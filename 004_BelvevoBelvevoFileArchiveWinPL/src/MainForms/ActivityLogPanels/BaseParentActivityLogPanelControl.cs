/*
 * Provides a data-entry panel for activity log entries, with one binding source feeding a form
 * layout, a grid view and a card view. Each view shows three fields: ActivityType, ActivityDetails
 * and LastUpdateTimestamp. The constructor builds the controls and then runs the custom
 * initialization. The overriding properties hand the designer-created layout, grid and views to
 * the EntityPanelControl base. The panel also overrides the base's read-only lookup so the
 * timestamp editors are read-only, and moves focus after an Append click.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.ActivityLogPanels
{
    [ToolboxItem(false)]
	public partial class BaseParentActivityLogPanelControl : EntityPanelControl
	{
		#region Initialize Component

		/// <summary>
		/// Holds designer-added components so Dispose can release them; it stays null when none are
		/// added.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Each BeginInit is matched by an EndInit near the end, so settings are applied as a
		/// batch. The grid view and the card view each get their own column objects, the
		/// _GridColumn1 set, but both read the same field names from the same binding source.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseParentActivityLogPanelControl));
            this.formView_LayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.formViewRoot_LayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.activityLog_GridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.activityLog_CardView = new DevExpress.XtraGrid.Views.Card.CardView();
            this.activityType_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityType_LtbTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.activityType_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activityType_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activityType_RepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.activityDetails_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activityDetails_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.activityDetails_RepositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.activityDetails_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityDetails_LtbMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.lastUpdateTimestamp_GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lastUpdateTimestamp_GridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lastUpdateTimestamp_RepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lastUpdateTimestamp_LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.lastUpdateTimestamp_LtbTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerImageCollection16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formView_LayoutControl)).BeginInit();
            this.formView_LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formViewRoot_LayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityLog_GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityLog_CardView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_LtbTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_RepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_RepositoryItemMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_LtbMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LtbTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerImageCollection16
            // 
            this.barManagerImageCollection16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("barManagerImageCollection16.ImageStream")));
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Belvevo.BelvevoFileArchive.BL.ActivityLogList);
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bindingSource;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.EmbeddedNavigator.Name = "";
            this.gridControl.MainView = this.activityLog_GridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.activityType_RepositoryItemTextEdit,
            this.activityDetails_RepositoryItemMemoExEdit,
            this.lastUpdateTimestamp_RepositoryItemTextEdit});
            this.gridControl.ShowOnlyPredefinedDetails = true;
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.activityLog_CardView,
            this.activityLog_GridView});
            // 
            // activityLog_GridView
            // 
            this.activityLog_GridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.activityType_GridColumn,
            this.activityDetails_GridColumn,
            this.lastUpdateTimestamp_GridColumn});
            this.activityLog_GridView.GridControl = this.gridControl;
            this.activityLog_GridView.Name = "activityLog_GridView";
            this.activityLog_GridView.OptionsBehavior.AutoPopulateColumns = false;
            this.activityLog_GridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.activityLog_GridView.OptionsView.ColumnAutoWidth = false;
            this.activityLog_GridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            // 
            // activityLog_CardView
            // 
            this.activityLog_CardView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.activityType_GridColumn1,
            this.activityDetails_GridColumn1,
            this.lastUpdateTimestamp_GridColumn1});
            this.activityLog_CardView.FocusedCardTopFieldIndex = 0;
            this.activityLog_CardView.GridControl = this.gridControl;
            this.activityLog_CardView.Name = "activityLog_CardView";
            this.activityLog_CardView.OptionsBehavior.AutoPopulateColumns = false;
            this.activityLog_CardView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.activityLog_CardView.OptionsBehavior.FieldAutoHeight = true;
            this.activityLog_CardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // formView_LayoutControl
            // 
            this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.formView_LayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.formView_LayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.formView_LayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.formView_LayoutControl.Controls.Add(this.activityType_LtbTextEdit);
            this.formView_LayoutControl.Controls.Add(this.activityDetails_LtbMemoEdit);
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
            this.activityType_LayoutControlItem,
            this.activityDetails_LayoutControlItem,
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
            // activityType_LtbTextEdit
            // 
            this.activityType_LtbTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ActivityType", true));
            this.activityType_LtbTextEdit.Name = "activityType_LtbTextEdit";
            this.activityType_LtbTextEdit.Properties.MaxLength = 100;
            this.activityType_LtbTextEdit.StyleController = this.formView_LayoutControl;
            // 
            // activityType_LayoutControlItem
            // 
            this.activityType_LayoutControlItem.Control = this.activityType_LtbTextEdit;
            this.activityType_LayoutControlItem.CustomizationFormText = "activityType_LayoutControlItem";
            this.activityType_LayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.activityType_LayoutControlItem.Name = "activityType_LayoutControlItem";
            this.activityType_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
            this.activityType_LayoutControlItem.Text = "Activity Type";
            this.activityType_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.activityType_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
            // 
            // activityType_GridColumn
            // 
            this.activityType_GridColumn.Caption = "Activity Type";
            this.activityType_GridColumn.ColumnEdit = this.activityType_RepositoryItemTextEdit;
            this.activityType_GridColumn.FieldName = "ActivityType";
            this.activityType_GridColumn.MinWidth = 125;
            this.activityType_GridColumn.Name = "activityType_GridColumn";
            this.activityType_GridColumn.Visible = true;
            this.activityType_GridColumn.VisibleIndex = 2;
            // 
            // activityType_GridColumn1
            // 
            this.activityType_GridColumn1.Caption = "Activity Type";
            this.activityType_GridColumn1.ColumnEdit = this.activityType_RepositoryItemTextEdit;
            this.activityType_GridColumn1.FieldName = "ActivityType";
            this.activityType_GridColumn1.MinWidth = 125;
            this.activityType_GridColumn1.Name = "activityType_GridColumn1";
            this.activityType_GridColumn1.Visible = true;
            this.activityType_GridColumn1.VisibleIndex = 2;
            // 
            // activityType_RepositoryItemTextEdit
            // 
            this.activityType_RepositoryItemTextEdit.AutoHeight = false;
            this.activityType_RepositoryItemTextEdit.MaxLength = 100;
            this.activityType_RepositoryItemTextEdit.Name = "activityType_RepositoryItemTextEdit";
            // 
            // activityDetails_GridColumn
            // 
            this.activityDetails_GridColumn.Caption = "Activity Details";
            this.activityDetails_GridColumn.ColumnEdit = this.activityDetails_RepositoryItemMemoExEdit;
            this.activityDetails_GridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.activityDetails_GridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.activityDetails_GridColumn.FieldName = "ActivityDetails";
            this.activityDetails_GridColumn.MinWidth = 225;
            this.activityDetails_GridColumn.Name = "activityDetails_GridColumn";
            this.activityDetails_GridColumn.Visible = true;
            this.activityDetails_GridColumn.VisibleIndex = 3;
            // 
            // activityDetails_GridColumn1
            // 
            this.activityDetails_GridColumn1.Caption = "Activity Details";
            this.activityDetails_GridColumn1.ColumnEdit = this.activityDetails_RepositoryItemMemoExEdit;
            this.activityDetails_GridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.activityDetails_GridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.activityDetails_GridColumn1.FieldName = "ActivityDetails";
            this.activityDetails_GridColumn1.MinWidth = 225;
            this.activityDetails_GridColumn1.Name = "activityDetails_GridColumn1";
            this.activityDetails_GridColumn1.Visible = true;
            this.activityDetails_GridColumn1.VisibleIndex = 3;
            // 
            // activityDetails_RepositoryItemMemoExEdit
            // 
            this.activityDetails_RepositoryItemMemoExEdit.AutoHeight = false;
            this.activityDetails_RepositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.activityDetails_RepositoryItemMemoExEdit.MaxLength = 500;
            this.activityDetails_RepositoryItemMemoExEdit.Name = "activityDetails_RepositoryItemMemoExEdit";
            this.activityDetails_RepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // activityDetails_LayoutControlItem
            // 
            this.activityDetails_LayoutControlItem.Control = this.activityDetails_LtbMemoEdit;
            this.activityDetails_LayoutControlItem.CustomizationFormText = "activityDetails_LayoutControlItem";
            this.activityDetails_LayoutControlItem.Location = new System.Drawing.Point(0, 31);
            this.activityDetails_LayoutControlItem.MinSize = new System.Drawing.Size(1, 108);
            this.activityDetails_LayoutControlItem.Name = "activityDetails_LayoutControlItem";
            this.activityDetails_LayoutControlItem.Size = new System.Drawing.Size(357, 108);
            this.activityDetails_LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.activityDetails_LayoutControlItem.Text = "Activity Details";
            this.activityDetails_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.activityDetails_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
            // 
            // activityDetails_LtbMemoEdit
            // 
            this.activityDetails_LtbMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "ActivityDetails", true));
            this.activityDetails_LtbMemoEdit.Name = "activityDetails_LtbMemoEdit";
            this.activityDetails_LtbMemoEdit.Properties.MaxLength = 500;
            this.activityDetails_LtbMemoEdit.StyleController = this.formView_LayoutControl;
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
            // lastUpdateTimestamp_LayoutControlItem
            // 
            this.lastUpdateTimestamp_LayoutControlItem.Control = this.lastUpdateTimestamp_LtbTextEdit;
            this.lastUpdateTimestamp_LayoutControlItem.CustomizationFormText = "lastUpdateTimestamp_LayoutControlItem";
            this.lastUpdateTimestamp_LayoutControlItem.Location = new System.Drawing.Point(0, 139);
            this.lastUpdateTimestamp_LayoutControlItem.Name = "lastUpdateTimestamp_LayoutControlItem";
            this.lastUpdateTimestamp_LayoutControlItem.Size = new System.Drawing.Size(357, 31);
            this.lastUpdateTimestamp_LayoutControlItem.Text = "Last Updated";
            this.lastUpdateTimestamp_LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.lastUpdateTimestamp_LayoutControlItem.TextSize = new System.Drawing.Size(99, 20);
            // 
            // lastUpdateTimestamp_LtbTextEdit
            // 
            this.lastUpdateTimestamp_LtbTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "LastUpdateTimestamp", true));
            this.lastUpdateTimestamp_LtbTextEdit.Name = "lastUpdateTimestamp_LtbTextEdit";
            this.lastUpdateTimestamp_LtbTextEdit.Properties.MaxLength = 8;
            this.lastUpdateTimestamp_LtbTextEdit.StyleController = this.formView_LayoutControl;
            // 
            // BaseParentActivityLogPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.formView_LayoutControl);
            this.Controls.Add(this.gridControl);
            this.Name = "BaseParentActivityLogPanelControl";
            this.Controls.SetChildIndex(this.gridControl, 0);
            this.Controls.SetChildIndex(this.formView_LayoutControl, 0);
            this.Controls.SetChildIndex(this.dataNavigator, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityLog_GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityLog_CardView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_LtbTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityType_RepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_RepositoryItemMemoExEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityDetails_LtbMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_RepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lastUpdateTimestamp_LtbTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formView_LayoutControl)).EndInit();
            this.formView_LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formViewRoot_LayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerImageCollection16)).EndInit();
            this.ResumeLayout(false);

		}

		public DevExpress.XtraLayout.LayoutControl formView_LayoutControl;
		public DevExpress.XtraLayout.LayoutControlGroup formViewRoot_LayoutControlGroup;
		public DevExpress.XtraGrid.GridControl gridControl;
		public DevExpress.XtraGrid.Views.Grid.GridView activityLog_GridView;
		public DevExpress.XtraGrid.Views.Card.CardView activityLog_CardView;
		public DevExpress.XtraLayout.LayoutControlItem activityType_LayoutControlItem;
		public DevExpress.XtraEditors.TextEdit activityType_LtbTextEdit;
		public DevExpress.XtraGrid.Columns.GridColumn activityType_GridColumn;
		public DevExpress.XtraGrid.Columns.GridColumn activityType_GridColumn1;
		public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit activityType_RepositoryItemTextEdit;
		public DevExpress.XtraGrid.Columns.GridColumn activityDetails_GridColumn;
		public DevExpress.XtraGrid.Columns.GridColumn activityDetails_GridColumn1;
		public DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit activityDetails_RepositoryItemMemoExEdit;
		public DevExpress.XtraLayout.LayoutControlItem activityDetails_LayoutControlItem;
		public DevExpress.XtraEditors.MemoEdit activityDetails_LtbMemoEdit;
		public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn;
		public DevExpress.XtraGrid.Columns.GridColumn lastUpdateTimestamp_GridColumn1;
		public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lastUpdateTimestamp_RepositoryItemTextEdit;
		public DevExpress.XtraLayout.LayoutControlItem lastUpdateTimestamp_LayoutControlItem;
		public DevExpress.XtraEditors.TextEdit lastUpdateTimestamp_LtbTextEdit;
		#endregion

		/// <summary>
		/// InitializeComponent must run first because CustomInitializeComponent works on the fields
		/// it creates.
		/// </summary>
		public BaseParentActivityLogPanelControl()
		{
			InitializeComponent();
			CustomInitializeComponent();
		}

		/// <summary>
		/// DesignMode is only true for the component the designer hosts directly, so this also
		/// walks up the parent chain. For example, a panel placed on a form open in the designer
		/// gets true from the form's site.
		/// </summary>
		protected override bool IsInDesignMode
		{
			get
			{
				if (base.DesignMode)
				{
					return true;
				}

				Control parent = this.Parent;
				while (parent != null)
				{
					ISite site = parent.Site;
					if (site != null && site.DesignMode)
					{
						return true;
					}
					parent = parent.Parent;
				}

				return false;
			}
		}

		protected override void CustomInitializeRuntimeComponent()
		{
		}

		public override EntityClass EntityClass
		{
			get { return EntityClass.ActivityLog; }
		}

		public override Cardinality Cardinality
		{
			get { return Cardinality.Many; }
		}

		/// <summary>
		/// These overrides pass the designer fields to the base class, which works through these
		/// properties and not the field names.
		/// </summary>
		public override DevExpress.XtraLayout.LayoutControl FormView_LayoutControl
		{
			get { return formView_LayoutControl; }
		}

		public override DevExpress.XtraGrid.GridControl GridControl
		{
			get { return gridControl; }
		}

		public override DevExpress.XtraGrid.Views.Card.CardView CardView
		{
			get { return activityLog_CardView; }
		}

		public override DevExpress.XtraGrid.Views.Grid.GridView GridView
		{
			get { return activityLog_GridView; }
		}

		public override void LoadSupportingData()
		{
			base.LoadSupportingData();
		}

		protected virtual void EntityPanelControl_OpenEntityObject(object sender, OpenEntityObjectEventArgs e)
		{
			this.OnOpenEntityObject(e);
		}

		/// <summary>
		/// Looks the property up by name, ignoring case. It returns null when entityObject is null
		/// or has no such property. A property whose value is null yields an empty string, because
		/// Convert.ToString returns "" for null.
		/// </summary>
		protected virtual string GetText(object entityObject, string displayMember)
		{
			string text = null;
			if (entityObject != null)
			{
				PropertyDescriptor property = TypeDescriptor.GetProperties(entityObject).Find(displayMember, true);
				if (property != null)
				{
					text = Convert.ToString(property.GetValue(entityObject));
				}
			}
			return text;
		}

		/// <summary>
		/// These two control names are always read-only, whatever the row or default status. Every
		/// other name is decided by the base class.
		/// </summary>
		public override bool GetControlReadOnlyStatus(BaseEntityObject entityObject, string controlName, bool newRow, bool defaultStatus)
		{
			switch (controlName)
			{
				case "lastUpdateTimestamp_GridColumn":
				case "lastUpdateTimestamp_LtbTextEdit":
					return true;
			}
			return base.GetControlReadOnlyStatus(entityObject, controlName, newRow, defaultStatus);
		}

		/// <summary>
		/// The base handler runs first; only an Append click then moves focus.
		/// </summary>
		protected override void dataNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
		{
			base.dataNavigator_ButtonClick(sender, e);
			if (e.Button.ButtonType == NavigatorButtonType.Append)
			{
				this.SetDefaultAppendFocus();
			}
		}

		/// <summary>
		/// In form view, focus goes to the Activity Type editor, the first item in the layout. In
		/// grid or card view, it goes to the grid control. Any other view mode leaves focus
		/// unchanged.
		/// </summary>
		public override void SetDefaultAppendFocus()
		{
			switch (this.ViewMode)
			{
				case ViewMode.FormView:
					activityType_LtbTextEdit.Focus();
					break;
				case ViewMode.GridView:
				case ViewMode.CardView:
					gridControl.Focus();
					break;
			}
		}
	}
}
