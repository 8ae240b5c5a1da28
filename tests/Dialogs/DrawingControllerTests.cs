using System.Collections.Generic;
using HDialogControllers;
using HDialogsDataModels;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The drawing editor's controller: its drawing picker lists the kinds of records a drawing
    /// takes, and the editor is told which commands an empty selection allows.
    /// </summary>
    public class DrawingControllerTests
    {
        [Fact]
        public unsafe void PickerListsTheDrawingKindsAndAnEmptySelectionAllowsNothing()
        {
            var controller = new HN_DrawingController(new HN_DrawingModel(), null);
            var names = new List<string>();
            controller.GetDrawingPickerController().SetItemsList += items => items.ForEach(i => names.Add(i.Description));
            var flags = new List<bool>();
            controller.SelectionWasChanged += (remove, group, dissolve, rotate, mirrorV, mirrorH) => flags.AddRange(new[] { remove, group, dissolve, rotate, mirrorV, mirrorH });

            controller.SetDrawingTypePickerView();
            controller.UpdatePopupMenuItemsVisibility();

            Assert.Equal(new[] { "Length article", "Edge type", "Piece article", "Drawing" }, names);
            Assert.Equal(new bool[6], flags);
            Assert.False(controller.CreateDrawingFromSelectedGroup("Corner"));
        }
    }
}
