/*
 * Puts a Static3DWindZoneBindableList into a Presentation.Winforms.ListBox whose factory builds a
 * WindZoneItem row per zone, inside a form so the controls get created. The list and the box stay
 * linked: removing, clearing or adding zones changes ListBoxItems, which the tests read back by
 * index. Rows are driven through private members by reflection and through SelectItem.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Framework3D.Static3D;
using Kernel.dotnet.Wireframe;
using Presentation.Winforms;
using SolraVio.Forms;
using Xunit;

namespace Tests.Frame
{
    public class WindZoneItemTests
    {
        [Fact]
        public void ConfirmingTheDeleteOfAWindZoneTakesItOutOfTheList()
        {
            // Two zones, D and E, with no covering faces, so each row depends only on its name and
            // numbers.
            var zones = new Static3DWindZoneBindableList(new[]
            {
                new Static3DWindZoneResult("D", 500, 1, 1, new List<WireframeCoveringFace>()),
                new Static3DWindZoneResult("E", -300, 1, 1, new List<WireframeCoveringFace>()),
            });
            // The list as the wind zone forms build it.
            var box = new Presentation.Winforms.ListBox { Factory = new ListBoxItemFactory<WindZoneItem>() };
            using (var form = new Form())
            {
                form.Controls.Add(box);
                box.Objects = zones;
                // Index 1 is zone E's row. Its private pb_redDelete control is clicked by invoking
                // the protected Control.OnClick, and after that only D remains in the list.
                var item = (WindZoneItem)box.ListBoxItems[1];
                var confirm = (Control)typeof(WindZoneItem).GetField("pb_redDelete", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(confirm, new object[] { System.EventArgs.Empty });
            }

            Assert.Single(zones);
            Assert.Equal("D", zones[0].Name);
        }

        // Zones shift-selected from D, then D deleted: a shift click on F selects from E, the zone
        // selected last; the list cleared and filled again, a shift click selects the zone clicked.
        [Fact]
        public void ShiftSelectionStartsAgainWhenItsFirstZoneIsDeletedOrTheListCleared()
        {
            var zones = new Static3DWindZoneBindableList(new[] { "D", "E", "F" }.Select(n => new Static3DWindZoneResult(n, 500, 1, 1, new List<WireframeCoveringFace>())));
            var box = new Presentation.Winforms.ListBox { Factory = new ListBoxItemFactory<WindZoneItem>(), MultiSelection = true };
            using (var form = new Form())
            {
                form.Controls.Add(box);
                box.Objects = zones;
                // A plain selection of D, then a call with the extra true argument, which is the
                // shift click on E and selects D through E.
                box.SelectItem(box.ListBoxItems[0], true, false);
                box.SelectItem(box.ListBoxItems[1], true, false, true);
                // Removing D shifts the rows, so index 1 is now F. The shift click on it selects
                // from E, the zone selected last, giving E and F.
                zones.RemoveAt(0);
                box.SelectItem(box.ListBoxItems[1], true, false, true);
                Assert.Equal(new[] { "E", "F" }, box.SelectedItem.Select(i => ((WindZoneItem)i).WindZone.Name));

                // Clearing and refilling rebuilds the rows with no selection to start from, so a
                // shift click on B (index 1) selects B alone.
                zones.Clear();
                zones.Add(new Static3DWindZoneResult("A", 500, 1, 1, new List<WireframeCoveringFace>()));
                zones.Add(new Static3DWindZoneResult("B", 500, 1, 1, new List<WireframeCoveringFace>()));
                box.SelectItem(box.ListBoxItems[1], true, false, true);
                Assert.Equal(new[] { "B" }, box.SelectedItem.Select(i => ((WindZoneItem)i).WindZone.Name));
            }
        }
    }
}
