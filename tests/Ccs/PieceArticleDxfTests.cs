/*
 * Drives the piece article's DXF dialog through reflection. A temporary folder holding one
 * front-view DXF file is imported into a native article record, and a second dialog on that same
 * record is then checked to enable the front view alone. The two private helpers reach non-public
 * instance members by name, so renaming those controls or handlers fails only when the test runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ccs;
using Xunit;

namespace Tests.Ccs
{
    public unsafe class PieceArticleDxfTests
    {
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        // The piece article's views: the front view's DXF file is imported into the article, and
        // the export window then offers that view alone.
        [Fact]
        public void ImportedViewIsOfferedForExport()
        {
            // The GUID in "N" format keeps each run's folder apart.
            string dir = Path.Combine(Path.GetTempPath(), "pa-dxf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A minimal DXF: an empty ENTITIES section, then EOF, with group codes and values on
            // alternating lines.
            File.WriteAllText(Path.Combine(dir, "Part_Fnt.dxf"), "0\nSECTION\n2\nENTITIES\n0\nENDSEC\n0\nEOF\n");
            // Both dialogs work on this one unmanaged block, so it is freed only after the export
            // dialog is disposed.
            HP_PieceArticleRoot* article = (HP_PieceArticleRoot*)System.Runtime.InteropServices.Marshal.AllocHGlobal(64);
            try
            {
                using (var import = new Dlg_WF_PieceArticleDXFImportExport(article, true))
                {
                    import.Show();
                    // The folder is set and the front view checked before the file box is read,
                    // which must then hold the matching file name.
                    Field<TextBox>(import, "ccsTextBoxFolder").Text = dir;
                    Field<CheckBox>(import, "ccsCheckFront").Checked = true;
                    Assert.Equal("Part_Fnt.dxf", Field<TextBox>(import, "ccsTextBoxFrontFile").Text);
                    Call(import, "ccsButtonOK_Click", import, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, import.DialogResult);
                }
                // Built with false on the same article, the dialog offers only views the import
                // filled.
                using (var export = new Dlg_WF_PieceArticleDXFImportExport(article, false))
                {
                    export.Show();
                    Assert.True(Field<CheckBox>(export, "ccsCheckFront").Enabled);
                    Assert.False(Field<CheckBox>(export, "ccsCheckBack").Enabled);
                }
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)article);
                Directory.Delete(dir, true);
            }
        }
    }
}
