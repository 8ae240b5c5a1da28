using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Kernel.dotnet.Database;

namespace Kernel.dotnet
{
    // What the WPF windows (047, 050) ask of HN_Utils beside HN_Utils.cs.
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

        /// <summary>The first column of each row that the query reads from the program's database.</summary>
        public static List<string> ExecuteQueryStrList(string query)
        {
            var rows = new List<FirstColumn>();
            new DataBase("ccsbase").Execute(rows, query);
            return rows.ConvertAll(r => r.Text);
        }

        private class FirstColumn : IItem
        {
            public string Text;

            public void Set(IDatas data)
            {
                Text = data.GetString(0);
            }
        }
    }
}
