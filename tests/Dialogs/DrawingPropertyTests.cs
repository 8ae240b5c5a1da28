using System.ComponentModel;
using System.Windows.Forms;
using HCadModulePlugins;
using HDrawingGeneratorContainer;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The drawing generator's property panels keep an edited rotation within one turn and show
    /// yes/no flags as Yes and No, and the snap-point question of the move tool answers with the
    /// button the user presses.
    /// </summary>
    public class DrawingPropertyTests
    {
        [Theory]
        [InlineData(725, 5)]
        [InlineData(-400, -40)]
        [InlineData(90, 90)]
        [InlineData(3600000005, 5)]
        public unsafe void RotationIsBroughtWithinOneTurn(double typed, double kept)
        {
            double rotation = typed;
            new HN_Property().ValidateRotation(&rotation);
            Assert.Equal(kept, rotation);
        }

        /// <summary>
        /// A view's yes/no flags are shown and typed in the property grid through their converter.
        /// </summary>
        [Fact]
        public void YesNoFlagsAreShownAndReadInTheGrid()
        {
            TypeConverter converter = TypeDescriptor.GetProperties(typeof(JALDENOR_ViewProperty))["ShowInfillId"].Converter;
            Assert.Equal("Yes", converter.ConvertToString(true));
            Assert.Equal("No", converter.ConvertToString(false));
            Assert.False((bool)converter.ConvertFromString("No"));
        }

        [Fact]
        public void SnapPointQuestionAnswersYesOnlyWithYes()
        {
            using (var question = new Dlg_InfoSelectSnapPoint())
            {
                var yes = (Button)typeof(Dlg_InfoSelectSnapPoint).GetField("btnYes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(question);
                Assert.Equal("Yes", yes.Text);
                question.Show();
                yes.PerformClick();
                Assert.Equal(DialogResult.Yes, question.DialogResult);
            }
            using (var question = new Dlg_InfoSelectSnapPoint())
            {
                var no = (Button)typeof(Dlg_InfoSelectSnapPoint).GetField("btnNo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(question);
                question.Show();
                no.PerformClick();
                Assert.NotEqual(DialogResult.Yes, question.DialogResult);
            }
        }
    }
}
