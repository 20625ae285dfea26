using System.Windows.Forms;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// The Find, Clear and Open commands of a search control, for the form or popup that hosts
    /// it (the control has no buttons of its own). The control is read at each click, so it may
    /// be created after the tool strip.
    /// </summary>
    public class EntitySearchToolStrip : ToolStrip
    {
        public delegate EntitySearchControl GetEntitySearchControl();

        public EntitySearchToolStrip(GetEntitySearchControl entitySearchControl)
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
            Items.Add(new ToolStripButton("Find", null, delegate { entitySearchControl().Find(); }, "Find"));
            Items.Add(new ToolStripButton("Clear", null, delegate { entitySearchControl().Clear(); }, "Clear"));
            Items.Add(new ToolStripButton("Open", null, delegate { entitySearchControl().Open(); }, "Open"));
        }
    }
}
