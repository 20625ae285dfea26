// Stand-in for DevExpress.Utils.KeyShortcut, built on System.Windows.Forms.Keys: the key combination of an
// editor button (stored; Keys.None means no shortcut).
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }
}
