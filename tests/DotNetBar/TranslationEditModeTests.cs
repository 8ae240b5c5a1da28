/*
 * Builds forms holding a ribbon bar whose items carry integer tags or none, switches translation
 * edit mode with AddMouseTranslationEvent, and checks the colours and MouseDown handlers it leaves
 * on the items. H_Translate.TagEnabled is a static flag that follows the switch, so each test
 * resets it in finally to keep later tests from starting in edit mode. Handlers are counted by
 * reading the private MouseDown delegate field of BaseItem by reflection.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Presentation.Winforms.Translation;
using Xunit;

namespace Tests.DotNetBar
{
    public class TranslationEditModeTests
    {
        /// <summary>
        /// Edit mode walks a form down into its ribbon bars, their item containers and sub items:
        /// tagged items turn blue, untagged ones keep their colour, and switching off turns them black.
        /// </summary>
        [Fact]
        public void EditModeColoursTaggedRibbonItemsAndSwitchesBack()
        {
            using (Form form = new Form())
            {
                ButtonItem open = new ButtonItem("open", "Open") { Tag = 1 };
                ButtonItem recent = new ButtonItem("recent", "Recent") { Tag = 2 };
                ButtonItem save = new ButtonItem("save", "Save");
                CheckBoxItem grid = new CheckBoxItem("grid", "Grid") { Tag = 3 };
                // recent is reachable only as a sub item of open, and save and grid only through
                // the container, so the walk must descend both ways to colour them.
                open.SubItems.Add(recent);
                ItemContainer container = new ItemContainer();
                container.SubItems.AddRange(new BaseItem[] { save, grid });
                RibbonBar bar = new RibbonBar();
                bar.Items.AddRange(new BaseItem[] { open, container });
                form.Controls.Add(bar);
                try
                {
                    TranslationControlEvents.AddMouseTranslationEvent(form, true);

                    Assert.True(H_Translate.TagEnabled);
                    Assert.Equal(Color.Blue, open.ForeColor);
                    Assert.Equal(Color.Blue, recent.ForeColor);
                    // A CheckBoxItem is coloured through TextColor, while the buttons are checked
                    // through ForeColor.
                    Assert.Equal(Color.Blue, grid.TextColor);
                    // save has no Tag, so it must keep its own colour.
                    Assert.NotEqual(Color.Blue, save.ForeColor);

                    TranslationControlEvents.AddMouseTranslationEvent(form, false);

                    Assert.False(H_Translate.TagEnabled);
                    Assert.Equal(Color.Black, open.ForeColor);
                    Assert.Equal(Color.Black, grid.TextColor);
                }
                finally
                {
                    // Restores the static flag even if an assertion threw.
                    H_Translate.TagEnabled = false;
                }
            }
        }

        /// <summary>
        /// Switching edit mode on, off and on again leaves one editor handler on each item, and
        /// switching it off leaves none.
        /// </summary>
        [Fact]
        public void EditModeTogglesKeepOneEditorHandler()
        {
            using (Form form = new Form())
            {
                ButtonItem open = new ButtonItem("open", "Open") { Tag = 1 };
                CheckBoxItem grid = new CheckBoxItem("grid", "Grid") { Tag = 2 };
                RibbonBar bar = new RibbonBar();
                bar.Items.AddRange(new BaseItem[] { open, grid });
                form.Controls.Add(bar);
                // This is the backing field of BaseItem's MouseDown event: null means no handler
                // is attached, and a one-entry invocation list means exactly one.
                FieldInfo mouseDown = typeof(BaseItem).GetField("MouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                try
                {
                    TranslationControlEvents.AddMouseTranslationEvent(form, true);
                    TranslationControlEvents.AddMouseTranslationEvent(form, false);
                    Assert.Null(mouseDown.GetValue(open));
                    Assert.Null(mouseDown.GetValue(grid));

                    // Switching on again after on and off checks that the off step removed the
                    // handler, so a new one does not stack beside it.
                    TranslationControlEvents.AddMouseTranslationEvent(form, true);
                    Assert.Single(((Delegate)mouseDown.GetValue(open)).GetInvocationList());
                    Assert.Single(((Delegate)mouseDown.GetValue(grid)).GetInvocationList());
                }
                finally
                {
                    H_Translate.TagEnabled = false;
                }
            }
        }
    }
}
