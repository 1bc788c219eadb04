// Stand-in for the CCWin skin library, written for this project: the skinned context menu.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>A plain ContextMenuStrip; the skin colors, radii and styles are kept as settings only.</summary>
    public class SkinContextMenuStrip : ContextMenuStrip
    {
        public Color Arrow { get; set; }

        public Color Back { get; set; }

        public Color Base { get; set; }

        public Color Fore { get; set; }

        public Color HoverFore { get; set; }

        public Color DropDownImageSeparator { get; set; }

        public Color ItemBorder { get; set; }

        public Color ItemHover { get; set; }

        public Color ItemPressed { get; set; }

        public Color ItemSplitter { get; set; }

        public Color TitleColor { get; set; }

        public int BackRadius { get; set; }

        public int ItemRadius { get; set; }

        public int TitleRadius { get; set; }

        public bool ItemAnamorphosis { get; set; }

        public bool ItemBorderShow { get; set; }

        public bool SkinAllColor { get; set; }

        public bool TitleAnamorphosis { get; set; }

        public RoundStyle RadiusStyle { get; set; }

        public RoundStyle ItemRadiusStyle { get; set; }

        public RoundStyle TitleRadiusStyle { get; set; }
    }
}
