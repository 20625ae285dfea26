// Stand-in for DevExpress.XtraLayout.Utils.Padding, for the WinForms LayoutControl: the space around a layout
// item's content.
namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
            : this()
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public Padding(int all)
            : this(all, all, all, all)
        {
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}
