using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.Ccs
{
    // The piece article definition (IPA) page over a piece article, built as the article's tab control
    // builds it into its panel_IPA. (That tab control holds a WPF ElementHost, which Mono lacks, so the
    // page is built here without it.)
    [Collection("Dialogs")]
    public class IpaPageTests
    {
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // The page over a new piece article, shown in a form.
        static void OnPage(Action<global::Ccs.Dlg_WU_IPA> use)
        {
            var manager = new HN_Manager();
            var article = new global::Ccs.HN_PieceArticle("P1", "Piece", CCS_pt_type.CCS_PT_PIECE_ARTICLE, manager);
            var ipa = new global::Ccs.Dlg_WU_IPA(article, manager) { Dock = DockStyle.Fill };
            using (var host = new Form())
            {
                host.Controls.Add(ipa);
                host.Show();
                use(ipa);
            }
        }

        // A rotational movement added from the mechanical property grid's menu becomes a row of the
        // grid, and the Delete key on its cell takes it out of the grid (and the article) again.
        [Fact]
        public void MechanicalPropertyGridAddsAndDeletesARotationalMovement()
        {
            OnPage(ipa =>
            {
                Field<ToolStripMenuItem>(ipa, "addDefinitionRotationalMovementProperty").PerformClick();
                DataGridView grid = Field<DataGridView>(ipa, "dataGridViewDefinitionMechanicalProperties");
                Assert.Equal(1, grid.Rows.Count);

                grid.CurrentCell = grid.Rows[0].Cells[1];
                ipa.GetType().GetMethod("dataGridViewDefinitionMechanicalProperties_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ipa, new object[] { grid, new KeyEventArgs(Keys.Delete) });
                Assert.Equal(0, grid.Rows.Count);
            });
        }

        // A profile position box emptied by the user: its increment button leaves the box as it is.
        [Fact]
        public void ProfilePositionButtonLeavesAnEmptyBoxAsItIs()
        {
            OnPage(ipa =>
            {
                TextBox position = Field<TextBox>(ipa, "textBoxProfPosX");
                position.Text = "";
                ipa.GetType().GetMethod("buttonProfPosXInc_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ipa, new object[] { ipa, EventArgs.Empty });
                Assert.Equal("", position.Text);
            });
        }
    }
}
