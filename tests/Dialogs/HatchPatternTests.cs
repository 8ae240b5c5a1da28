/*
 * Loads a pattern file with two line families into a new hatch's editor, hosted in a plain form.
 * Answers is built from that file's path, and the test checks the window titles it collects. A
 * scale of 0.5 must raise no "Hatch Error", while 0.1 must raise exactly one.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.Ccs;
using Xunit;

namespace Tests.Dialogs
{
    // A hatch pattern file loaded in the hatch editor of a new hatch (as the main window's New
    // makes it): the hatch keeps the file's line families, and the thumbnail's scale is judged
    // from them.
    [Collection("Dialogs")]
    public class HatchPatternTests
    {
        [Fact]
        public void HatchOfTwoLineFamiliesIsLaidAtOneScaleAndTooSmallAtAnother()
        {
            string file = Path.Combine(Path.GetTempPath(), "hatch-" + Guid.NewGuid().ToString("N") + ".pat");
            File.WriteAllText(file, "*GRID, Two families\n0, 0,0, 0,0.5\n90, 0,0, 0,1\n");
            var hatch = (global::Ccs.HN_Hatch)new HN_Manager().CreatePermanentData(CCS_pt_type.CCS_pt_Hatch, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT).ItemData;
            hatch.Edit();
            try
            {
                using (var host = new Form())
                {
                    host.Controls.Add((Control)hatch.LocalForm);
                    host.Show();
                    var scale = (DevComponents.Editors.DoubleInput)host.Controls.Find("dScale", true)[0];
                    using (var answers = new Answers(file))
                    {
                        ((Button)host.Controls.Find("bLoadHatch", true)[0]).PerformClick();
                        scale.Value = 0.5;
                        // Pumping messages lets the scale change be handled before the titles are
                        // checked.
                        Application.DoEvents();
                        Assert.Empty(answers.Titles.Where(t => t.Contains("Hatch Error")));

                        scale.Value = 0.1;
                        // The error may arrive after queued messages, so up to 20 pumps are tried
                        // before asserting.
                        for (int i = 0; i < 20 && !answers.Titles.Any(t => t.Contains("Hatch Error")); i++)
                            Application.DoEvents();
                        Assert.Single(answers.Titles.Where(t => t.Contains("Hatch Error")));
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
