using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using Presentation.Winforms.ReportGenerator;
using Presentation.Winforms.ReportGenerator.ContextTree;
using Tests.Ccs;
using Xunit;

namespace Tests.Report
{
    // The report designer over a WYSIWYG report that the main window created (its window embeds
    // a WPF host, which Mono can't load: its model is driven as the window drives it).
    [Collection("Dialogs")]
    public class ReportDesignerTests
    {
        // The designer's window as far as its dialogs and event manager use it: its base form and
        // its texts (its own constructor builds the WPF-hosted trees, which Mono can't load).
        private static MainForm designer()
        {
            var main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            var ctor = new DynamicMethod("RibbonFormCtor", null, new[] { typeof(object) }, typeof(ReportDesignerTests).Module, true);
            ILGenerator il = ctor.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, typeof(DevComponents.DotNetBar.Office2007RibbonForm).GetConstructor(Type.EmptyTypes));
            il.Emit(OpCodes.Ret);
            ctor.Invoke(null, new object[] { main });
            main.Loc = new Presentation.Winforms.ReportGenerator.Localization.LocalizationManager("REPORT_GEN");
            return main;
        }

        // The report is opened as its edit opens it, its text saved as the designer's Save saves
        // it (the working data copied into the report's data and stored with a history entry),
        // and reopened as the designer's initializeData reopens it.
        [Fact]
        public void SavedReportTextIsReopenedInTheDesignersModel()
        {
            var manager = new HN_Manager();
            var report = (HN_FormLanguageText)manager.CreatePermanentData(CCS_pt_type.CCS_FORMLANGUAGE_PT, E_OBJECT_CREATION_MODE.E_OCM_WYSIWYG, "Offer").ItemData;
            Assert.Equal(E_DB_ACCESS.E_DB_ACCESS_READ_WRITE, report.OpenCCSObjectFromDB(true));

            HP_FormLanguageTextPtr text = HP_FormLanguageTextPtr.Get(report.Code);
            Assert.True(text.IsWYSIWYG());
            using (var control = new MyTextControl())
            {
                control.Initialize(null, null, new M_Error());
                control.Structure.InitializeEntryPoint("Job");
                control.Text = "Offer for the job";
                control.Structure.DataToBuffer();
                WYSIWYGDataPtr working = WYSIWYGDataPtr.Create();
                working.SetGlobalData(control.Structure.WriteGlobal());
                working.SetReportData(control.Structure.WriteReport());
                working.SetReportText(control.Structure.ExtractBinary());
                working.SetStartingLocation("Job");
                working.CopyTo(text.GetLanguageText().GetWYSIWYGData());
                text.SaveDescription("Offer of the job", false);
                Assert.True(text.CompressAndStoreWithHistory("first version"));
                working.Release();
            }

            HP_FormLanguageTextPtr reopened = HP_FormLanguageTextPtr.Get(report.Code);
            WYSIWYGDataPtr saved = reopened.GetLanguageText().GetWYSIWYGData();
            using (var control = new MyTextControl())
            {
                control.Initialize(saved.GetGlobalData(), saved.GetReportData(), new M_Error());
                control.Structure.SetText(saved.GetReportText());
                Assert.Equal("Offer for the job", control.Text.Trim());
            }
            Assert.Equal("Job", saved.GetStartingLocation());
            Assert.Equal("Offer of the job", reopened.GetDescription());
            Assert.Equal("first version", reopened.GetLastHistory());
            Assert.Null(HP_FormLanguageTextPtr.Get("no such report"));
        }

        // A file link to a file outside the working folder, typed in the hyperlink form and
        // confirmed, shows the same path when the form is opened again on the link.
        [Fact]
        public void FileLinkOutsideTheWorkingFolderIsReopenedAsTyped()
        {
            using (var control = new MyTextControl())
            {
                control.Initialize(null, null, new M_Error());
                var form = (HyperlinkForm)Activator.CreateInstance(typeof(HyperlinkForm), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { control }, null);
                MainWindow.Get<TextBox>(form, "_linkedTextTextBox").Text = "Drawing";
                MainWindow.Get<TextBox>(form, "_linkTargetTextBox").Text = @"D:\Drawings\a.pdf";
                MainWindow.Call(form, "OnOkButtonClick", form, EventArgs.Empty);
                control.Selection.Start = 1;

                var reopened = (HyperlinkForm)Activator.CreateInstance(typeof(HyperlinkForm), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { control }, null);
                MainWindow.Call(reopened, "OnHyperlinkFormLoad", reopened, EventArgs.Empty);
                Assert.Equal("Drawing", MainWindow.Get<TextBox>(reopened, "_linkedTextTextBox").Text);
                Assert.Equal(@"D:\Drawings\a.pdf", MainWindow.Get<TextBox>(reopened, "_linkTargetTextBox").Text);
            }
        }

        // Deleting a folder of the scripts tree (confirmed) deletes the scripts in it, not a script
        // elsewhere in the tree that has the folder's name.
        [Fact]
        public void DeletingAScriptsFolderKeepsTheScriptNamedLikeIt()
        {
            var scripts = new Dictionary<string, Script>
            {
                { "SumNet", new Script("SumNet", "SumNet", Script.eScriptType.Text) },
                { "Gross", new Script("Gross", "Sales/SumNet/Gross", Script.eScriptType.Text) }
            };
            using (var tree = new ScriptsTreeUserControl())
            using (new Tests.Servers.Dialogs())
            {
                tree.Init(new TextStructure((byte[])null, null, null, new M_Error()), scripts);
                var view = MainWindow.Get<TreeView>(tree, "_treeView");
                view.SelectedNode = view.Nodes["Sales"].Nodes["SumNet"];
                MainWindow.Call(tree, "evDeleteFolder", tree, EventArgs.Empty);
                Assert.Equal(new[] { "SumNet" }, scripts.Keys);
                Assert.Null(view.Nodes["Sales"].Nodes["SumNet"]);
            }
        }

        // Go to: a page number typed above the number of sections, then "Section" picked, goes to
        // the last section, not past it.
        [Fact]
        public void GoToSectionClampsANumberTypedForAPage()
        {
            var go = new GoToForm(designer()) { MaxPages = 5, MaxSections = 2 };
            MainWindow.Get<TextBox>(go, "_numberTextBox").Text = "4";
            MainWindow.Get<System.Windows.Forms.ListBox>(go, "_pageListBox").SelectedIndex = 1;
            Assert.True(go.IsSection);
            Assert.Equal(2, go.Number);
        }

        // The editor's boxes while the user types: a size of 10.5 points sets 210 twips, and a
        // decimal separator box cleared before the new one is typed keeps the old separator.
        [Fact]
        public void FontSizeAndDecimalSeparatorBoxesTakeWhatIsTyped()
        {
            MainForm main = designer();
            using (var control = new MyTextControl())
            {
                control.Initialize(null, null, new M_Error());
                control.Structure.SetCulture(new System.Globalization.CultureInfo("en-US"));
                typeof(MainForm).GetField("_textControl", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, control);
                typeof(MainForm).GetProperty("Structure").SetValue(main, control.Structure);
                typeof(MainForm).GetField("tbCultureDecimalSeparator", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, new DevComponents.DotNetBar.TextBoxItem());
                var events = new MainForm.EventManager(main);

                events.OnFontSizeComboBoxTextChanged(new DevComponents.DotNetBar.ComboBoxItem { Text = 10.5.ToString() });
                Assert.Equal(210, control.Selection.FontSize);

                events.evCultureDecimalSeparatorChanged();
                Assert.Equal(".", control.Structure.SelectedCulture.NumberFormat.NumberDecimalSeparator);
            }
        }

        // A placeholder image put into the report and deleted with the caret back in the text: the
        // context menu's frame row, following the frames' layout, finds no frame selected.
        [Fact]
        public void ImageDeletedWithTheCaretInTheTextLeavesTheFrameRowAlone()
        {
            using (var control = new MyTextControl())
            {
                control.Initialize(null, null, new M_Error());
                control.Structure.InitializeEntryPoint("Job");
                var fields = new FieldManager(control);
                using (new ContextMenuReport(control, null, fields))
                {
                    control.Text = "Offer";
                    control.Selection.Start = 0;
                    ContextImageField field = control.Structure.CreateContextImageField(control, 100, new ContextInfo("Job.Logo", "Job.Image"), 0);
                    control.Selection.Start = control.Text.Length;
                    Assert.True(control.Images.Remove(field.Field));
                    Assert.Null(control.Images.GetItem(field.Field.ID));
                }
            }
        }

        // The zoom typed in the zoom dialog: a number past the integer range is refused like any
        // other unreadable text, and the box still follows what is typed next.
        [Fact]
        public void ZoomPastTheIntegerRangeDisablesOkAndTheBoxStillFollowsTyping()
        {
            using (var form = new ZoomForm())
            {
                var box = (System.Windows.Forms.DomainUpDown)form.Controls.Find("_zoomDomainUpDown", true)[0];
                var ok = form.Controls.Find("_okButton", true)[0];
                box.Text = "99999999999";
                Assert.False(ok.Enabled);
                box.Text = "150";
                Assert.True(ok.Enabled);
                Assert.Equal(150, form.Zoom);
            }
        }
    }
}
