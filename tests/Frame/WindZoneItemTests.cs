using System.Collections.Generic;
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
                var item = (WindZoneItem)box.ListBoxItems[1];
                var confirm = (Control)typeof(WindZoneItem).GetField("pb_redDelete", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(confirm, new object[] { System.EventArgs.Empty });
            }

            Assert.Single(zones);
            Assert.Equal("D", zones[0].Name);
        }
    }
}
