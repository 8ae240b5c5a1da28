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

        /// <summary>
        /// The brand colour of the title and menu bars. The commit holds no brand art, so the
        /// system's highlight colour stands as the placeholder.
        /// </summary>
        public static System.Drawing.Color GetBrandColor()
        {
            return System.Drawing.SystemColors.Highlight;
        }

        /// <summary>The folder the program runs from, where its own data folders lie.</summary>
        public static string GetCcsDirectory()
        {
            return System.AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Lets the user pick a folder, starting at the given one, in a dialog owned by the given
        /// window; on OK the path holds the chosen folder and true is returned.
        /// </summary>
        public static bool OpenBrowseFolderDialog(ref string path, System.IntPtr owner)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                dialog.SelectedPath = path ?? "";
                if (dialog.ShowDialog(new OwnerWindow(owner)) != System.Windows.Forms.DialogResult.OK)
                    return false;
                path = dialog.SelectedPath;
                return true;
            }
        }

        private class OwnerWindow : System.Windows.Forms.IWin32Window
        {
            public OwnerWindow(System.IntPtr handle) { Handle = handle; }
            public System.IntPtr Handle { get; private set; }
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
