namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// One entry of a main form's master-detail chain: PanelControl lists the DataMember of the
    /// object current in DataSourcePanelControl. The root entry has neither.
    /// </summary>
    public class EntityPanelControlBinding
    {
        private EntityPanelControl panelControl;
        private EntityPanelControl dataSourcePanelControl;
        private string dataMember;

        public EntityPanelControl PanelControl
        {
            get { return panelControl; }
            set { panelControl = value; }
        }

        public EntityPanelControl DataSourcePanelControl
        {
            get { return dataSourcePanelControl; }
            set { dataSourcePanelControl = value; }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value; }
        }
    }
}
