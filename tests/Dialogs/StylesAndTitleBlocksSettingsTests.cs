/*
 * Drives the styles and title block controllers against the stored user configuration, so state
 * saved by one controller is expected in a new one. The styles test saves a text style and a
 * dimension style that names it, then reopens and checks both came back linked, while a style
 * added on an unsaved controller is lost. The title blocks test registers a temporary file under
 * two ids, lists them by kind, removes one and sets the chosen title block id on the shared
 * configuration model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using HDialogControllers;
using Kernel.dotnet;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The general settings' styles page (text and dimension styles) and title blocks page (title
    /// block and frame drawings imported from DXF files), through their controllers.
    /// </summary>
    public class StylesAndTitleBlocksSettingsTests
    {
        [Fact]
        public void SavedStylesAreListedAgainAndUnsavedOnesAreNot()
        {
            var styles = new HN_CADStyleController();
            styles.BindStyleLists();
            styles.AddNewTextStyle("Title", 7, "Courier");
            styles.AddNewDimensionStyle("Dim7", "Title");
            styles.SaveConfiguration();
            // This controller is never saved, so its style must not reach what the reopened
            // controller loads.
            new HN_CADStyleController().AddNewTextStyle("Unsaved", 3, "Arial");

            var reopened = new HN_CADStyleController();
            reopened.BindStyleLists();

            Assert.False(reopened.CheckIfTextStyleExistsByName("Unsaved"));
            var text = reopened.FindTextStyleItemByName("Title");
            Assert.Equal(7, text.Size);
            Assert.Equal("Courier", text.FontName);
            // Assert.Same rather than Equal: the dimension style must point at the very text style
            // object that was loaded, not at a copy.
            Assert.Same(text, reopened.FindDimensionStyleItemByName("Dim7").TextStyle);
        }

        [Fact]
        public void ImportedTitleBlocksAndFramesAreListedByKindAndCanBeRemoved()
        {
            H_TitleBlockConfigurationPtr model = HN_UserConfiguration.GetInstance().GetOtherConfiguration().GetTitleBlockConfiguration();
            var logic = new HN_TitleBlocksLogic(model);
            // GetTempFileName creates an empty file on disk, which is enough for
            // UpdateDrawingsList; the ".missing" path has no file behind it and is refused.
            string dxf = Path.GetTempFileName();
            try
            {
                Assert.True(logic.UpdateDrawingsList(dxf, "K/TitleBlock_A3", true));
                Assert.True(logic.UpdateDrawingsList(dxf, "K/Frame_A3", false));
                Assert.False(logic.UpdateDrawingsList(dxf + ".missing", "K/TitleBlock_A4", true));

                var titleBlocks = new List<Tuple<string, string>>();
                var frames = new List<Tuple<string, string>>();
                logic.InitializeTitleBlocksAndTitleBlocksFramesComboLists(ref titleBlocks, ref frames);
                Assert.Contains(Tuple.Create("K/TitleBlock_A3", "A3"), titleBlocks);
                Assert.DoesNotContain(titleBlocks, t => t.Item1 == "K/TitleBlock_A4");
                Assert.Equal(new[] { Tuple.Create("K/Frame_A3", "A3") }, frames);

                Assert.True(logic.RemoveFromDrawingsList("K/Frame_A3", false));
                frames.Clear();
                logic.InitializeTitleBlocksAndTitleBlocksFramesComboLists(ref titleBlocks, ref frames);
                Assert.Empty(frames);

                model.TitleBlockId = "K/TitleBlock_A3";
                // The model is the object held by the configuration singleton, so the new id is
                // seen through a fresh lookup.
                Assert.Equal("K/TitleBlock_A3", HN_UserConfiguration.GetInstance().GetOtherConfiguration().GetTitleBlockConfiguration().TitleBlockId);
            }
            finally
            {
                // Runs even when an assertion throws, so the temporary file does not outlive the
                // test.
                File.Delete(dxf);
            }
        }
    }
}
