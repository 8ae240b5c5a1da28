using System;
using System.IO;
using System.Windows.Forms;

namespace HDialogs.Utils
{
    /// <summary>
    /// What the drawing editor can paste from the clipboard besides its own objects.
    /// </summary>
    public static class CadClipboardUtils
    {
        /// <summary>
        /// The first DWG or DXF file among the files copied to the clipboard; null when there is none.
        /// </summary>
        public static string GetDwgFileNameFromCLipboard()
        {
            if (!Clipboard.ContainsFileDropList())
                return null;
            foreach (string file in Clipboard.GetFileDropList())
            {
                string extension = Path.GetExtension(file);
                if (string.Equals(extension, ".dwg", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".dxf", StringComparison.OrdinalIgnoreCase))
                    return file;
            }
            return null;
        }

        /// <summary>
        /// Widens the property grid's name column to its longest property name.
        /// </summary>
        public static void AutoSizeSplitter(this PropertyGrid grid)
        {
            if (grid.SelectedObject == null && (grid.SelectedObjects == null || grid.SelectedObjects.Length == 0))
                return;
            int width = 0;
            using (var graphics = grid.CreateGraphics())
            {
                foreach (object selected in grid.SelectedObjects ?? new[] { grid.SelectedObject })
                    foreach (System.ComponentModel.PropertyDescriptor property in System.ComponentModel.TypeDescriptor.GetProperties(selected))
                        width = Math.Max(width, (int)graphics.MeasureString(property.DisplayName, grid.Font).Width + 24);
            }
            foreach (Control view in grid.Controls)
            {
                var moveSplitter = view.GetType().GetMethod("MoveSplitterTo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (moveSplitter != null)
                    moveSplitter.Invoke(view, new object[] { width });
            }
        }
    }
}
