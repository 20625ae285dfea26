// Stand-in for DevExpress.Utils.AppearanceObject, built for WinForms: it only stores the values set on it
// (no appearance engine).
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();

        public Color ForeColor { get; set; }

        public AppearanceOptions Options
        {
            get { return options; }
        }
    }

    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }
    }
}
