// Stand-in for the DevExpress PanelControl, built on System.Windows.Forms.UserControl: a container with a
// border (BorderStyles.Default = a single line, NoBorder = none).
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : UserControl, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            BorderStyle = BorderStyles.Default;
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
