using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// The base of every entity main form: the list of root objects on the left, the generated
    /// panels on the right. The root panel is the binding entry without a data source; give the
    /// form its objects through rootPanelControl.bindingSource.DataSource before showing it. Each
    /// other panel lists the DataMember of the object current in its source panel.
    /// </summary>
    public class EntityMainForm : Form
    {
        public SplitContainerControl baseSplitContainerControl;
        public LayoutControl objectListLayoutControl;
        public LayoutControlGroup objectListRootLayoutControlGroup;
        public LayoutControlItem objectListLayoutControlItem;
        public ListBox objectListListBox;

        private EntityPanelControl root;
        private bool panelsBound;

        public EntityMainForm()
        {
            InitializeComponent();
        }

        protected virtual bool IsInDesignMode
        {
            get { return DesignMode; }
        }

        /// <summary>
        /// The panel of the form's root objects. The Get methods read the generated fields, so it
        /// is found on first use, not in this constructor.
        /// </summary>
        public EntityPanelControl rootPanelControl
        {
            get
            {
                if (root == null)
                {
                    List<EntityPanelControlBinding> bindings;
                    GetEntityPanelControlBindings(out bindings);
                    root = bindings.Find(IsRoot).PanelControl;
                }
                return root;
            }
        }

        public virtual bool GetEntityPanelControlBindings(out List<EntityPanelControlBinding> entityPanelControlBindingList)
        {
            entityPanelControlBindingList = new List<EntityPanelControlBinding>();
            return false;
        }

        public virtual bool GetTabControls(out List<XtraTabControl> tabControlList)
        {
            tabControlList = new List<XtraTabControl>();
            return false;
        }

        public virtual bool GetPanelControls(out List<PanelControl> panelControlList)
        {
            panelControlList = new List<PanelControl>();
            return false;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Before the panels are created and loaded, so they find their sources and handlers.
            if (!panelsBound)
            {
                panelsBound = true;
                BindPanels();
            }
            base.OnHandleCreated(e);
        }

        private void BindPanels()
        {
            List<EntityPanelControlBinding> bindings;
            GetEntityPanelControlBindings(out bindings);
            foreach (EntityPanelControlBinding binding in bindings)
            {
                if (!IsRoot(binding))
                {
                    EntityPanelControlBinding childBinding = binding;
                    object noObjectDataSource = binding.PanelControl.bindingSource.DataSource;
                    // Mono's BindingSource raises neither CurrentChanged nor CurrentItemChanged.
                    binding.DataSourcePanelControl.bindingSource.PositionChanged += delegate
                    {
                        ShowDataMember(childBinding, noObjectDataSource);
                    };
                    binding.DataSourcePanelControl.bindingSource.ListChanged += delegate
                    {
                        ShowDataMember(childBinding, noObjectDataSource);
                    };
                    ShowDataMember(binding, noObjectDataSource);
                }
                binding.PanelControl.OpenEntityObject += EntityPanelControl_OpenEntityObject;
                binding.PanelControl.QueryPanelReadOnlyStatus += EntityPanelControl_QueryPanelReadOnlyStatus;
            }

            List<PanelControl> panels;
            GetPanelControls(out panels);
            foreach (PanelControl panel in panels)
            {
                panel.ToolBarButtonClick += PanelControl_ToolBarButtonClick;
            }

            List<XtraTabControl> tabControls;
            GetTabControls(out tabControls);
            foreach (XtraTabControl tabControl in tabControls)
            {
                tabControl.SelectedPageChanged += XtraTabControl_SelectedPageChanged;
            }

            // Sharing the root bindingSource keeps the list's selection and the panel's current
            // object in step.
            objectListListBox.DataSource = rootPanelControl.bindingSource;
            objectListListBox.DisplayMember = "ObjectPrimaryDescriptor";
            rootPanelControl.bindingSource.ListChanged += delegate(object sender, ListChangedEventArgs e)
            {
                // Mono's list box drops its selection when the list is reset.
                if (e.ListChangedType == ListChangedType.Reset)
                {
                    objectListListBox.SelectedIndex = rootPanelControl.bindingSource.Position;
                }
                objectListListBox.Invalidate();
            };
        }

        /// <summary>
        /// Lists the DataMember of the source panel's current object in the panel, or the
        /// designed (empty) data source while there is none. (Mono's BindingSource does not
        /// follow a BindingSource data source with a DataMember, so this is done here.)
        /// </summary>
        private static void ShowDataMember(EntityPanelControlBinding binding, object noObjectDataSource)
        {
            // Read by position: Mono's Current throws while the list is being reset.
            BindingSource source = binding.DataSourcePanelControl.bindingSource;
            object current = source.Position >= 0 && source.Position < source.Count ? source[source.Position] : null;
            PropertyDescriptor property = current != null ? TypeDescriptor.GetProperties(current)[binding.DataMember] : null;
            object dataSource = property != null ? property.GetValue(current) : noObjectDataSource;
            if (binding.PanelControl.bindingSource.DataSource != dataSource)
            {
                // A grid's open editor writes to the list it was opened on.
                binding.PanelControl.GridView.CloseEditor();
                // Mono keeps the old position through the swap, which a shorter list may not have and
                // where its form view's editors would read: the swap starts from the first object.
                binding.PanelControl.bindingSource.Position = 0;
                binding.PanelControl.bindingSource.DataSource = dataSource;
            }
        }

        private static bool IsRoot(EntityPanelControlBinding binding)
        {
            return binding.DataSourcePanelControl == null && binding.DataMember == null;
        }

        /// <summary>
        /// Acts on the toolbar of the panel that raised it: Save, Delete, Refresh and the views.
        /// </summary>
        protected virtual void PanelControl_ToolBarButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            EntityPanelControl panel = (EntityPanelControl)sender;
            // Writes the value being edited to its object: clicking the toolbar does not leave
            // the editor.
            panel.GridView.CloseEditor();
            foreach (Control control in panel.FormView_LayoutControl.Controls)
            {
                BaseEdit edit = control as BaseEdit;
                if (edit != null)
                {
                    edit.DoValidate();
                }
            }
            Repository repository = Global.ClassFactory.GetDALRepository();
            try
            {
                switch ((string)e.Button.Tag)
                {
                    case "Save":
                        panel.bindingSource.EndEdit();
                        repository.Save(panel.bindingSource.List);
                        // The editors show what the save stored (Last Updated).
                        panel.bindingSource.ResetBindings(false);
                        break;
                    case "Delete":
                        BaseEntityObject current = panel.bindingSource.Current as BaseEntityObject;
                        if (current != null)
                        {
                            // A new object has no stored row.
                            if (current.ObjectStatus != ObjectStatus.New)
                            {
                                repository.Delete(current);
                            }
                            panel.bindingSource.RemoveCurrent();
                        }
                        break;
                    case "Refresh":
                        RefreshObjects(repository);
                        break;
                    case "FormView":
                        panel.ViewMode = ViewMode.FormView;
                        break;
                    case "GridView":
                        panel.ViewMode = ViewMode.GridView;
                        break;
                    case "CardView":
                        panel.ViewMode = ViewMode.CardView;
                        break;
                }
            }
            catch (DALException exception)
            {
                // A save or delete the database refused (a collision, a row still referenced): the
                // database's reason is the inner exception.
                string reason = exception.InnerException != null ? Environment.NewLine + exception.InnerException.Message : "";
                MessageBox.Show(this, exception.Message + reason, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads the root objects from the repository (with them their child lists), drops the
        /// ones gone or never saved, and reloads the panels' supporting data.
        /// </summary>
        private void RefreshObjects(Repository repository)
        {
            IList list = rootPanelControl.bindingSource.List;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                BaseEntityObject entityObject = (BaseEntityObject)list[i];
                IEntityObject loaded = entityObject.ObjectStatus == ObjectStatus.New
                    ? null : repository.Get(entityObject.EntityClass, entityObject.ContextKey);
                if (loaded == null)
                {
                    list.RemoveAt(i);
                }
                else
                {
                    list[i] = loaded;
                }
            }
            List<EntityPanelControlBinding> bindings;
            GetEntityPanelControlBindings(out bindings);
            foreach (EntityPanelControlBinding binding in bindings)
            {
                binding.PanelControl.LoadSupportingData();
            }
            // The editors and the object list show the reloaded objects.
            rootPanelControl.bindingSource.ResetBindings(false);
        }

        /// <summary>
        /// A lookup's Open: loads the object by its id into a list and has the main window open
        /// that entity's main form on it.
        /// </summary>
        protected virtual void EntityPanelControl_OpenEntityObject(object sender, OpenEntityObjectEventArgs e)
        {
            IMainForm mainForm = this.ParentForm as IMainForm;
            if (mainForm != null)
            {
                IEntityObject entityObject = Global.ClassFactory.GetDALRepository().Get(e.EntityClass, e.ObjectId);
                if (entityObject != null)
                {
                    IEntityList entityList = Global.ClassFactory.GetEntityListObject(e.EntityClass);
                    entityList.Add(entityObject);
                    mainForm.OpenMainForm(e.EntityClass, entityList);
                }
            }
        }

        /// <summary>The panels are editable unless a form says otherwise.</summary>
        protected virtual void EntityPanelControl_QueryPanelReadOnlyStatus(object sender, QueryReadOnlyStatusEventArgs e)
        {
        }

        protected virtual void XtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
        }

        /// <summary>Draws a root object as its ObjectPrimaryDescriptor.</summary>
        protected virtual void objectListListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < objectListListBox.Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, objectListListBox.GetItemText(objectListListBox.Items[e.Index]), e.Font,
                    e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
        }

        private void InitializeComponent()
        {
            baseSplitContainerControl = new SplitContainerControl();
            objectListLayoutControl = new LayoutControl();
            objectListRootLayoutControlGroup = new LayoutControlGroup();
            objectListLayoutControlItem = new LayoutControlItem();
            objectListListBox = new ListBox();
            SuspendLayout();

            objectListListBox.DrawMode = DrawMode.OwnerDrawFixed;
            objectListListBox.IntegralHeight = false;
            objectListListBox.Name = "objectListListBox";
            objectListListBox.DrawItem += objectListListBox_DrawItem;

            objectListLayoutControlItem.Control = objectListListBox;
            objectListLayoutControlItem.MinSize = new Size(1, 100);
            objectListLayoutControlItem.Name = "objectListLayoutControlItem";
            objectListLayoutControlItem.TextVisible = false;

            objectListRootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { objectListLayoutControlItem });
            objectListRootLayoutControlGroup.Name = "objectListRootLayoutControlGroup";
            objectListRootLayoutControlGroup.TextVisible = false;

            objectListLayoutControl.Controls.Add(objectListListBox);
            objectListLayoutControl.Dock = DockStyle.Fill;
            objectListLayoutControl.Name = "objectListLayoutControl";
            objectListLayoutControl.Root = objectListRootLayoutControlGroup;

            baseSplitContainerControl.Dock = DockStyle.Fill;
            baseSplitContainerControl.Name = "baseSplitContainerControl";
            baseSplitContainerControl.Panel1.Controls.Add(objectListLayoutControl);
            baseSplitContainerControl.SplitterPosition = 160;

            Controls.Add(baseSplitContainerControl);
            Name = "EntityMainForm";
            ResumeLayout(false);
        }
    }
}
