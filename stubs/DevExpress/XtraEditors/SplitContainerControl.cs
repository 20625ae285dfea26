// Stand-in for the DevExpress SplitContainerControl, built on System.Windows.Forms.SplitContainer: two panels
// (Panel1, Panel2) and a movable splitter. Horizontal = true (the default) puts them side by side, false one
// above the other. SplitterPosition is Panel1's width (or height); until set, the split is in the middle.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private readonly SplitContainer splitContainer = new SplitContainer();
        private readonly SplitGroupPanel panel1 = new SplitGroupPanel();
        private readonly SplitGroupPanel panel2 = new SplitGroupPanel();
        private bool horizontal = true;
        private int splitterPosition = -1;

        public SplitContainerControl()
        {
            panel1.Dock = DockStyle.Fill;
            panel2.Dock = DockStyle.Fill;
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Panel1.Controls.Add(panel1);
            splitContainer.Panel2.Controls.Add(panel2);
            splitContainer.Orientation = Orientation.Vertical;
            splitContainer.SplitterMoved += SplitContainer_SplitterMoved;
            Controls.Add(splitContainer);
            Size = new Size(400, 300);
        }

        public SplitGroupPanel Panel1
        {
            get { return panel1; }
        }

        public SplitGroupPanel Panel2
        {
            get { return panel2; }
        }

        /// <summary>True: Panel1 left of Panel2; false: Panel1 above Panel2.</summary>
        [DefaultValue(true)]
        public bool Horizontal
        {
            get { return horizontal; }
            set
            {
                horizontal = value;
                splitContainer.Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
                ApplySplitterPosition();
            }
        }

        /// <summary>Panel1's width (Horizontal) or height; -1 until set or moved: the middle.</summary>
        public int SplitterPosition
        {
            get { return splitContainer.SplitterDistance; }
            set
            {
                splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplySplitterPosition();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            int length = horizontal ? splitContainer.Width : splitContainer.Height;
            int distance = splitterPosition >= 0 ? splitterPosition : length / 2;
            int max = length - splitContainer.SplitterWidth - splitContainer.Panel2MinSize;
            distance = Math.Max(splitContainer.Panel1MinSize, Math.Min(distance, max));
            if (max > splitContainer.Panel1MinSize && distance != splitContainer.SplitterDistance)
            {
                moving = true;
                splitContainer.SplitterDistance = distance;
                moving = false;
            }
        }

        private bool moving;

        private void SplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Only a drag by the user fixes the position; resizing keeps the split proportional.
            if (!moving && Control.MouseButtons != MouseButtons.None)
            {
                splitterPosition = splitContainer.SplitterDistance;
            }
        }
    }

    /// <summary>One panel of a SplitContainerControl.</summary>
    public class SplitGroupPanel : PanelControl
    {
        public SplitGroupPanel()
        {
            BorderStyle = BorderStyles.NoBorder;
        }
    }
}
