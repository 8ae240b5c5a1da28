/*
 * Builds small scenes of named layers and a short hatch list, binds them to the layer panel, its
 * row list and the hatch gallery, and drives them by raising Click on items those controls keep in
 * private fields, as a mouse click would. The layer tests reach those items through Click, which
 * reads the field by name, so they depend on the names layerName and lockButton. The hatch test
 * reads gPatterns directly. The asserts then check what the handlers received and what was written
 * back onto the layer objects.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DevComponents.DotNetBar;
using HDialogs.Hatch;
using HDialogsDataModels;
using Kernel.dotnet;
using Layer;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The drawing editor's layer panel shows the scene's layers one row each and tells the editor
    /// which layer the user picks; its hatch gallery hands on the hatch whose button is pressed.
    /// </summary>
    public class LayerAndHatchTests
    {
        /// <summary>
        /// GetField with NonPublic and Instance searches only the item's own runtime type, so the
        /// field must be declared there and not on a base class. A wrong name makes GetValue throw
        /// a NullReferenceException instead of failing an assertion.
        /// </summary>
        private static void Click(BaseItem owner, string field)
        {
            var item = (BaseItem)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
            item.RaiseClick();
        }

        private static HN_Layer NewLayer(string name)
        {
            return new HN_Layer { Name = name, Visible = true, Color = System.Drawing.Color.Black };
        }

        [Fact]
        public void LayerPickedInThePanelIsHandedToTheEditor()
        {
            var scene = new HN_Scene();
            HN_Layer walls = NewLayer("Walls"), glass = NewLayer("Glass");
            scene.AddLayer(walls);
            scene.AddLayer(glass);

            var panel = new LayerButton();
            panel.BindData(scene);
            HN_Layer picked = null;
            panel.LayerChange += layer => picked = layer;
            // The row list sits two levels down, as the first sub item of the panel's first sub
            // item, and the cast fails if that nesting changes.
            var rows = (LayerControl)panel.SubItems[0].SubItems[0];
            Assert.Equal(2, rows.SubItems.Count);

            // Row 1 is expected to be Glass because rows follow the order in which the layers were
            // added to the scene.
            Click(rows.SubItems[1], "layerName");

            Assert.Same(glass, picked);
            Assert.True(glass.Selected);
            Assert.Same(glass, panel.getSelectedLayer());
        }

        [Fact]
        public void LockedLayerIsNotDeletedAndAddedLayerGetsARow()
        {
            var scene = new HN_Scene();
            scene.AddLayer(NewLayer("Walls"));
            var rows = new LayerControl();
            // The rows are bound to the scene's own layer list, so the layer added afterwards
            // through the scene is expected to appear as a second row without binding again.
            rows.BindData(scene._layerList);

            HN_Layer frame = NewLayer("Frame");
            scene.AddLayer(frame);
            Assert.Equal(2, rows.SubItems.Count);
            Assert.Equal("Frame", rows.SubItems[1].Text);

            Click(rows.SubItems[1], "layerName");
            // The lock is set after the row was selected, so DeleteNewLayer has to check ReadOnly
            // when it runs and not when the row is picked.
            frame.ReadOnly = true;
            rows.DeleteNewLayer();
            Assert.Contains(frame, scene._layerList);

            frame.ReadOnly = false;
            rows.DeleteNewLayer();
            Assert.DoesNotContain(frame, scene._layerList);
            Assert.Equal(1, rows.SubItems.Count);
        }

        [Fact]
        public void LockButtonLocksAndUnlocksTheLayer()
        {
            var scene = new HN_Scene();
            HN_Layer walls = NewLayer("Walls");
            scene.AddLayer(walls);
            var rows = new LayerControl();
            rows.BindData(scene._layerList);

            // The same button toggles: the first click locks and the second unlocks.
            Click(rows.SubItems[0], "lockButton");
            Assert.True(walls.ReadOnly);
            Click(rows.SubItems[0], "lockButton");
            Assert.False(walls.ReadOnly);
        }

        [Fact]
        public void HatchPickedInTheGalleryIsHandedOn()
        {
            var gallery = new HatchButton();
            var brick = new HN_HatchItem("K-BRICK", "Brick wall", null);
            var sand = new HN_HatchItem("K-SAND", "Sand", null);
            gallery.AddHatchesToGallery(new List<HN_HatchItem> { brick, sand });
            HN_HatchItem picked = null;
            // The handler reads the hatch back from the pressed button's Tag, so the gallery must
            // store each HN_HatchItem there.
            gallery.OnPatternButtonClick += (sender, e) => picked = (HN_HatchItem)((ButtonItem)sender).Tag;

            // Buttons follow the order of the list passed in, so index 1 is Sand, with its code as
            // text and its description as tooltip.
            var patterns = (GalleryContainer)typeof(HatchButton).GetField("gPatterns", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gallery);
            var sandButton = (ButtonItem)patterns.SubItems[1];
            Assert.Equal("K-SAND", sandButton.Text);
            Assert.Equal("Sand", sandButton.Tooltip);
            sandButton.RaiseClick();

            Assert.Same(sand, picked);
        }
    }
}
