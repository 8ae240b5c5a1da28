using HDialogControllers;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The drawing settings dialogs edit the user's title block corner and print colour through their
    /// controllers; the title block corner reaches the profile only when saved.
    /// </summary>
    public class TitleBlockAndPrinterSetupTests
    {
        [Fact]
        public void TitleBlockCornerIsKeptUntilSaved()
        {
            using (var first = new HN_TitleBlocksLogic())
            {
                first.SetTitleBlockUpperLeftCorner();
                first.SaveToUserConfiguration();
            }
            using (var logic = new HN_TitleBlocksLogic())
            {
                logic.SetTitleBlockBottomRightCorner();
                Assert.Equal((int)TITLE_CORNER.TOP_LEFT, logic.GetTitleBlockCorner());

                logic.SaveToUserConfiguration();
                Assert.Equal((int)TITLE_CORNER.BOTTOM_RIGHT, logic.GetTitleBlockCorner());
            }
        }

        [Fact]
        public void PrintColourIsWrittenToTheProfile()
        {
            var printerSetup = new HN_PrinterSetupLogic();
            printerSetup.SetPrintInColorInUserConfig(true);
            Assert.True(printerSetup.GetPrintInColor());
            printerSetup.SetPrintInColorInUserConfig(false);
            Assert.False(new HN_PrinterSetupLogic().GetPrintInColor());
        }
    }
}
