/*
 * Drives two order-line windows of the program over a native line placed in unmanaged memory. Each
 * test finds the line's wrapper type, the window type and the manager type by name. It builds the
 * wrapper over the pointer with Line, opens the window on the manager and the wrapper, and reaches
 * the window's private boxes through Field. Edits are checked straight in the native block, so the
 * window has to write into that block.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Tests.Ccs
{
    // The windows of an order's lines, over a line of the native order: a quantity typed in goes to
    // the line and its prices follow; Cancel puts the line back as it was.
    public unsafe class OrderArticleWindowTests
    {
        /// <summary>
        /// Types are taken by name from the assembly that holds HN_PermanentDataListItem.
        /// Assembly.GetType gives null for a name it lacks, hence the NotNull checks before use.
        /// </summary>
        private static readonly Assembly Program = typeof(HN_PermanentDataListItem).Assembly;

        [Fact]
        public void GlassTableWindowTakesTheQuantityTypedIn()
        {
            Type articleType = Program.GetType("Ccs.HN_OrderGlassTable");
            Type windowType = Program.GetType("Ccs.Dlg_WF_OrderGlassTable");
            Type managerType = Program.GetType("HN_Manager");
            Assert.NotNull(articleType);
            Assert.NotNull(windowType);
            Assert.NotNull(managerType);

            // 64 bytes of unmanaged memory, cleared by the default assignment before its fields
            // are set.
            H_OrderArticle* line = (H_OrderArticle*)Marshal.AllocHGlobal(64);
            *line = default(H_OrderArticle);
            line->quantityWanted = 3;
            line->quantityToOrder = 3;
            line->price.gross = 12;
            line->price.net = 10;
            object manager = Activator.CreateInstance(managerType);
            object article = Line(articleType, managerType, line, manager);
            using (var window = (Form)Activator.CreateInstance(windowType, manager, article, null, false))
            {
                window.Show();
                TextBox quantity = Field<TextBox>(window, "TXT_QuantToOrder");
                Assert.Equal("3", quantity.Text);

                quantity.Text = "5";
                Assert.Equal(5, line->quantityToOrder);
                // The expected total is quantity times gross price: 5 × 12 = 60. It is formatted
                // with two decimals in the current culture, so the check holds under any decimal
                // separator.
                Assert.Equal(60.ToString("F2", CultureInfo.CurrentCulture), Field<TextBox>(window, "TXT_PriceTotal").Text);
            }
        }

        [Fact]
        public void VulcanizedFrameWindowPutsTheLineBackOnCancel()
        {
            Type articleType = Program.GetType("Ccs.HN_OrderVulcanizedFrame");
            Type windowType = Program.GetType("Ccs.Dlg_WF_OrderVulcanizedFrame");
            Type managerType = Program.GetType("HN_Manager");
            Assert.NotNull(articleType);
            Assert.NotNull(windowType);
            Assert.NotNull(managerType);

            var frame = (H_OrderVulcanizedFrame*)Marshal.AllocHGlobal(64);
            *frame = default(H_OrderVulcanizedFrame);
            frame->dQuantToOrder = 2;
            object manager = Activator.CreateInstance(managerType);
            // The frame's pointer is passed as a line pointer because the wrapper's constructor is
            // looked up with an H_OrderArticle* parameter.
            object article = Line(articleType, managerType, (H_OrderArticle*)frame, manager);
            var window = (Form)Activator.CreateInstance(windowType, manager, article, null, false);
            window.Show();
            Field<TextBox>(window, "TXT_QuantToOrder").Text = "7";
            Assert.Equal(7, frame->dQuantToOrder);

            // The Cancel result is set before Close. After closing, the typed 7 must be back to 2
            // in native memory.
            window.DialogResult = DialogResult.Cancel;
            window.Close();
            Assert.Equal(2, frame->dQuantToOrder);
            window.Dispose();
        }

        // The program's wrapper of an order line, over the native line (Mono takes a pointer argument as an IntPtr).
        private static object Line(Type articleType, Type managerType, H_OrderArticle* line, object manager)
        {
            return articleType.GetConstructor(new[] { typeof(H_OrderArticle*), managerType }).Invoke(new object[] { (IntPtr)line, manager });
        }

        private static T Field<T>(object owner, string name)
        {
            // Walks from the window's own type up through its base types until one declares the
            // field. A name found nowhere ends with BaseType null, and GetField then throws
            // NullReferenceException.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
        }
    }
}
