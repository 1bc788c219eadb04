using System.Drawing;
using System.Resources;

namespace QRCode_Reader.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx: the software name and the images
    /// used by ConnnectForm and MyMessageBox.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("QRCode_Reader.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string mSoftWareName
        {
            get { return ResourceManager.GetString("mSoftWareName"); }
        }

        internal static Bitmap btm2
        {
            get { return (Bitmap)ResourceManager.GetObject("btm2"); }
        }

        internal static Bitmap warning
        {
            get { return (Bitmap)ResourceManager.GetObject("warning"); }
        }

        internal static Bitmap error
        {
            get { return (Bitmap)ResourceManager.GetObject("error"); }
        }

        internal static Bitmap hint
        {
            get { return (Bitmap)ResourceManager.GetObject("hint"); }
        }

        internal static Bitmap question
        {
            get { return (Bitmap)ResourceManager.GetObject("question"); }
        }
    }
}
