/*
 * Builds a solar protection object and its manager by reflection from the program's assembly, then
 * takes the object's edit form. It checks that the form's boxes show the code and description
 * given to the constructor. It then checks that a changed description reaches the object once
 * SaveControlsToObjects is called.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.Ccs
{
    // The edit form of a permanent-data object, as the object makes it (LocalForm): it shows the
    // object's code and writes what is typed back into the object.
    public class EditFormTests
    {
        private static readonly Assembly Program = typeof(HN_PermanentDataListItem).Assembly;

        [Fact]
        public void SolarProtectionFormShowsAndSavesTheObject()
        {
            // Each type is tried under two names, with and without the Ccs namespace. GetType
            // returns null on a miss, so ?? falls through to the second name, and NotNull catches
            // a miss of both.
            Type objectType = Program.GetType("HN_SolarProtection") ?? Program.GetType("Ccs.HN_SolarProtection");
            Type managerType = Program.GetType("Ccs.HN_Manager") ?? Program.GetType("HN_Manager");
            Assert.NotNull(objectType);
            Assert.NotNull(managerType);

            object manager = Activator.CreateInstance(managerType);
            // The arguments are code, description and manager, in that order; the boxes are
            // expected to show the first two.
            object shading = Activator.CreateInstance(objectType, "SP1", "Blind", manager);
            var form = (UserControl)objectType.GetProperty("LocalForm").GetValue(shading);
            Assert.Equal("Dlg_WU_SolarProtection", form.GetType().Name);

            TextBox code = Field<TextBox>(form, "TextBox_Code");
            TextBox description = Field<TextBox>(form, "TextBox_Description");
            Assert.Equal("SP1", code.Text);
            Assert.Equal("Blind", description.Text);

            description.Text = "Screen";
            // The object's Description is read only after this save is invoked.
            form.GetType().GetMethod("SaveControlsToObjects").Invoke(form, null);
            Assert.Equal("Screen", objectType.GetProperty("Description").GetValue(shading));
        }

        /// <summary>
        /// Reads a public or non-public instance field by name. On an unknown name GetField returns
        /// null, and the call throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
