using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Kernel.dotnet
{
    public partial class HN_Utils
    {
        /// <summary>
        /// The brand icon that the WPF windows show in their title bar. The commit holds no brand
        /// art, so it is a blank 16x16 placeholder.
        /// </summary>
        public static ImageSource GetBrandIconAsImageSource()
        {
            BitmapSource icon = BitmapSource.Create(16, 16, 96, 96, PixelFormats.Bgra32, null, new byte[16 * 16 * 4], 16 * 4);
            icon.Freeze();
            return icon;
        }
    }
}
