/*
 * Tests the print control and the SVG library on small drawings. Tests that open the print control
 * run it on their own STA thread: a WinForms timer polls the spooler's static Mainform every 200
 * ms, and once the form is visible it reads private state through reflection, resets the stored
 * printer settings and closes the form, which lets the PrinterSpooler constructor return and the
 * thread end. After 50 ticks without a shown form, the tick closes all open forms and records a
 * timeout. ShowPrintControl wraps that loop for a given drawing, culture and check; the other
 * tests use SvgDoc directly or a VisualDrawingDatabase with the GDI factory and drawing control.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils.Geometry;
using Presentation.VisualDrawing;
using Presentation.Winforms.PrintControl;
using Presentation.Winforms.SVGLib;
using Xunit;

namespace Tests.Math
{
    public class SvgPrintTests
    {
        /// <summary>
        /// One element of each kind the print control draws, plus a group with an id that the
        /// library lists as a symbol; the polygon mixes comma and space separators.
        /// </summary>
        const string Drawing =
            "<svg xmlns='http://www.w3.org/2000/svg'>" +
            "<line x1='0' y1='0' x2='3000' y2='0' stroke='#ff0000'/>" +
            "<circle cx='500' cy='500' r='250' style='fill:blue'/>" +
            "<polygon points='0,0 1000,0 1000 1500'/>" +
            "<path d='M 0 0 L 100 100'/>" +
            "<g id='symbolArrow' fill='green'><line x1='0' y1='0' x2='10' y2='0'/><text x='0' y='0' font-size='12px' text-anchor='middle'>A</text></g>" +
            "</svg>";

        /// <summary>
        /// Reads a static member of any visibility, trying a property first and then a field of
        /// that name.
        /// </summary>
        static object Static(Type type, string name)
        {
            const BindingFlags all = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            PropertyInfo property = type.GetProperty(name, all);
            return property != null ? property.GetValue(null) : type.GetField(name, all).GetValue(null);
        }

        // The test runner shadow-copies the program; its native gdi32 stand-in must sit beside it.
        static void PlaceGdiStandIn()
        {
            // CodeBase points to the folder the assembly was built into, Location to the shadow
            // copy the runner loads it from.
            Assembly program = typeof(PrinterSpooler).Assembly;
            string built = Path.GetDirectoryName(new Uri(program.CodeBase).LocalPath);
            string used = Path.GetDirectoryName(program.Location);
            // The library is copied only when the run folder lacks it and the build folder has it;
            // an existing copy is kept.
            if (!File.Exists(Path.Combine(used, "libgdi32.so")) && File.Exists(Path.Combine(built, "libgdi32.so")))
                File.Copy(Path.Combine(built, "libgdi32.so"), Path.Combine(used, "libgdi32.so"));
        }

        [Fact]
        public void PrintControlLaysOutTheSvgDrawing()
        {
            PlaceGdiStandIn();
            // Each run gets a fresh folder, so drawings of other tests cannot collide with this
            // one.
            string dir = Path.Combine(Path.GetTempPath(), "svgprint" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string svg = Path.Combine(dir, "drawing.svg");
            File.WriteAllText(svg, Drawing);

            // These are written on the UI thread and read only after Join has returned.
            Exception failure = null;
            string[] kinds = null;
            AABB2 extent = default(AABB2);
            var ui = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                int ticks = 0;
                timer.Tick += (s, e) =>
                {
                    // The form is read through the spooler's static Mainform, which is null until
                    // the control has created it.
                    var form = (Form)Static(typeof(PrinterSpooler), "Mainform");
                    // After 50 ticks, about ten seconds, the test gives up: it records which forms
                    // are open and their texts, closes them all so the constructor returns, and
                    // stops the timer.
                    if (++ticks > 50) { failure = failure ?? new TimeoutException("print control not shown; open forms: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text + ":" + string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text))))); foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); timer.Stop(); return; }
                    // Until the form is shown, a tick only waits for the next one.
                    if (form == null || !form.Visible) return;
                    // The timer stops before the work so no later tick runs it a second time.
                    timer.Stop();
                    try
                    {
                        var mainForm = form.GetType();
                        object framework = Static(mainForm, "Framework");
                        var database = (VisualDrawingDatabase)framework.GetType().GetProperty("Database2D").GetValue(framework);
                        // Type names of all elements in the 2D database, sorted.
                        kinds = database.Select(el => el.GetType().Name).OrderBy(n => n).ToArray();
                        object manager = Static(mainForm, "mSvgManager");
                        // The SVG manager's bounding box must have a positive width and height.
                        extent = (AABB2)manager.GetType().GetProperty("BoundingBox").GetValue(manager);
                    }
                    catch (Exception ex) { failure = ex; }
                    // Under Mono the stored printer has no name and Duplex 0 (no such value), which the settings cannot store.
                    object pages = Static(form.GetType(), "PageManager");
                    // PrinterSetting is a private property of the page manager.
                    var printer = (System.Drawing.Printing.PrinterSettings)pages.GetType().GetProperty("PrinterSetting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pages);
                    printer.PrinterName = new System.Drawing.Printing.PrinterSettings().PrinterName;
                    printer.Duplex = System.Drawing.Printing.Duplex.Simplex;
                    // Closing the form ends the window that the PrinterSpooler constructor waits
                    // on.
                    form.Close();
                };
                timer.Start();
                // none.xml does not exist in the fresh folder; the constructor opens the control
                // on the SVG and returns once the form is closed.
                try { new PrinterSpooler(Path.Combine(dir, "none.xml"), svg); }
                catch (Exception ex) { failure = ex; }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Sixty seconds leaves room for the ten-second give-up and the closing.
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "print control did not close");
            Assert.Null(failure);
            // Each SVG element kind shows up under its element type name.
            Assert.Contains("Line", kinds);
            Assert.Contains("Circle", kinds);
            Assert.Contains("Polygon", kinds);
            Assert.Contains("Path", kinds);
            Assert.Contains("Text", kinds);
            Assert.True(extent.Width > 0 && extent.Height > 0);
        }

        [Fact]
        public void SvgDocumentReadsElementsAndSymbols()
        {
            string svg = Path.GetTempFileName();
            File.WriteAllText(svg, Drawing);
            var doc = new SvgDoc();
            // A well-formed SVG file loads and returns true.
            Assert.True(doc.LoadFromFile(svg));
            // Only the group with an id is reported as a symbol.
            Assert.Equal(new[] { "symbolArrow" }, doc.GetSvgSymbols());
            var symbol = doc.GetSvgElement("symbolArrow");
            // Elements form a tree: getChild gives the first child, getNext the next sibling and
            // getParent the enclosing group.
            var line = (SvgLine)symbol.getChild();
            var text = (SvgText)line.getNext();
            Assert.Same(symbol, text.getParent());
            // The text has no fill of its own and takes the group's green, ARGB (255,0,128,0).
            Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 128, 0).ToArgb(), text.Fill.ToArgb());
            Assert.Equal("middle", text.TextAnchor);
            // FontSize keeps the number without its px unit.
            Assert.Equal("12", text.FontSize);
            Assert.Equal("A", text.Value);
            var root = doc.GetSvgRoot();
            // The root's first child is the line, whose stroke #ff0000 reads back as red.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), ((SvgLine)root.getChild()).Stroke.ToArgb());
            var circle = (SvgCircle)root.getChild().getNext();
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), circle.Fill.ToArgb());
            // The comma and space separators of the polygon come back as one comma-separated list.
            Assert.Equal("0,0,1000,0,1000,1500", ((SvgPolygon)circle.getNext()).Points);

            File.WriteAllText(svg, "<html><body/></html>");
            // A well-formed file whose root is not svg fails, and so does a truncated one.
            Assert.False(doc.LoadFromFile(svg));
            File.WriteAllText(svg, "<svg><line");
            Assert.False(doc.LoadFromFile(svg));
            // After a failed load the document has no root.
            Assert.Null(doc.GetSvgRoot());
            File.Delete(svg);
        }

        // Opens the print control on the drawing, in the given culture, runs the check while it is
        // shown and closes it; what either throws is returned.
        static Exception ShowPrintControl(string drawing, string culture, Action<Form> check)
        {
            PlaceGdiStandIn();
            string dir = Path.Combine(Path.GetTempPath(), "svgprint" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string svg = Path.Combine(dir, "drawing.svg");
            File.WriteAllText(svg, drawing);
            Exception failure = null;
            // Exceptions raised on the UI thread while the form runs reach
            // Application.ThreadException; the first one is kept and the thread's message loop
            // ends.
            ThreadExceptionEventHandler thrown = (s, e) => { failure = failure ?? e.Exception; Application.ExitThread(); };
            var ui = new Thread(() =>
            {
                // The culture is set on the UI thread, so parsing inside the print control uses
                // it.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                Application.ThreadException += thrown;
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                int ticks = 0;
                timer.Tick += (s, e) =>
                {
                    var form = (Form)Static(typeof(PrinterSpooler), "Mainform");
                    // The same limit of 50 ticks as above, after which all forms are closed and a
                    // timeout is recorded.
                    if (++ticks > 50) { failure = failure ?? new TimeoutException("print control not shown"); foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); timer.Stop(); return; }
                    if (form == null || !form.Visible) return;
                    timer.Stop();
                    try
                    {
                        // The check runs while the form is open; its failure is caught below like
                        // any other.
                        check(form);
                        // Under Mono the stored printer has no name and Duplex 0 (no such value), which the settings cannot store.
                        object pages = Static(form.GetType(), "PageManager");
                        var printer = (System.Drawing.Printing.PrinterSettings)pages.GetType().GetProperty("PrinterSetting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pages);
                        printer.PrinterName = new System.Drawing.Printing.PrinterSettings().PrinterName;
                        printer.Duplex = System.Drawing.Printing.Duplex.Simplex;
                        form.Close();
                    }
                    catch (Exception ex) { failure = failure ?? ex; Application.ExitThread(); }
                };
                timer.Start();
                try { new PrinterSpooler(Path.Combine(dir, "none.xml"), svg); }
                catch (Exception ex) { failure = failure ?? ex; }
                // Application.ThreadException is static, so the handler is removed before the
                // thread ends.
                Application.ThreadException -= thrown;
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "print control did not close");
            // null means the control was shown, checked and closed without error.
            return failure;
        }

        // Where the decimal separator is a comma, the drawing's polygon points (with dots, as SVG
        // writes them) are still read.
        [Fact]
        public void PolygonsWithDecimalPointsAreReadInAFrenchCulture()
        {
            double width = 0;
            // In fr-FR the decimal separator is a comma, while the points here use dots.
            Exception failure = ShowPrintControl(
                "<svg xmlns='http://www.w3.org/2000/svg'>" +
                "<polygon points='0,0 1000.5,0 1000 1500.25'/>" +
                "</svg>", "fr-FR", form =>
                {
                    object manager = Static(form.GetType(), "mSvgManager");
                    width = (double)manager.GetType().GetProperty("OriginalWidth").GetValue(manager);
                });
            Assert.Null(failure);
            // The x span of the points is 1000.5, and the asserted width of 1.0005 is that span
            // divided by 1000.
            Assert.Equal(1.0005, width, 6);
        }

        // A relative arc is drawn and moves the current point; a close-path sets it back to the
        // subpath's start, where the next relative line begins.
        [Fact]
        public void PathDrawsRelativeArcsAndRestartsAfterClosing()
        {
            Presentation.VisualDrawing.Elements.VisualDrawingElement[] parts = null;
            Exception failure = ShowPrintControl(
                "<svg xmlns='http://www.w3.org/2000/svg'>" +
                "<path d='M 0 0 l 1000 0 a 500 500 0 0 1 0 1000 z l 0 -500'/>" +
                "</svg>", "en-US", form =>
                {
                    object framework = Static(form.GetType(), "Framework");
                    var database = (VisualDrawingDatabase)framework.GetType().GetProperty("Database2D").GetValue(framework);
                    // A path arrives as a VisualSymbol named Path whose Collection holds its
                    // pieces.
                    parts = database.OfType<Presentation.VisualDrawing.Elements.VisualSymbol>().Single(el => el.GetType().Name == "Path").Collection.ToArray();
                });
            Assert.Null(failure);
            // Traced: l 1000 0 draws the first line to (1000,0), a draws the arc to (1000,1000), z
            // draws the second line back to (0,0), and l 0 -500 draws the third line from (0,0).
            Assert.Single(parts.OfType<Presentation.VisualDrawing.Elements.VisualEllipticalArc>());
            var lines = parts.OfType<Presentation.VisualDrawing.Elements.VisualLine>().ToArray();
            Assert.Equal(3, lines.Length);
            // The third line starts at (0,0), the start of the first, because z set the current
            // point back there.
            Assert.True(lines[2].StartVertex.ApproximateEquals(lines[0].StartVertex));
        }

        // A symbol drawn as a polygon and a path: the print control opens and draws both.
        [Fact]
        public void SymbolsOfPolygonsAndPathsAreDrawn()
        {
            string[] kinds = null;
            Exception failure = ShowPrintControl(
                "<svg xmlns='http://www.w3.org/2000/svg'>" +
                "<line x1='0' y1='0' x2='3000' y2='0'/>" +
                "<g id='symbolArrow'><polygon points='1000,0 1100,50 1000,100'/><path d='M 1000 50 L 900 50'/></g>" +
                "</svg>", "en-US", form =>
                {
                    object framework = Static(form.GetType(), "Framework");
                    var database = (VisualDrawingDatabase)framework.GetType().GetProperty("Database2D").GetValue(framework);
                    kinds = database.Select(el => el.GetType().Name).ToArray();
                });
            Assert.Null(failure);
            // The polygon and the path inside the symbol are both drawn.
            Assert.Contains("Polygon", kinds);
            Assert.Contains("Path", kinds);
        }

        // A drawing with nothing in it (as left by a file that does not load as SVG) opens on one page.
        [Fact]
        public void EmptyDrawingOpensOnOnePage()
        {
            decimal columns = 0, rows = 0;
            // A self-closing svg root holds no elements at all.
            Exception failure = ShowPrintControl("<svg xmlns='http://www.w3.org/2000/svg'/>", "en-US", form =>
            {
                // The private NumericUpDown fields numUDColumn and numUDRow hold the page grid,
                // here one page.
                columns = ((NumericUpDown)form.GetType().GetField("numUDColumn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Value;
                rows = ((NumericUpDown)form.GetType().GetField("numUDRow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Value;
            });
            Assert.Null(failure);
            Assert.Equal(1, columns);
            Assert.Equal(1, rows);
        }

        // A fractional scale typed into the boxes is rounded and saved when the print control closes.
        [Fact]
        public void FractionalScalesAreSavedOnClosing()
        {
            // The Default settings instance is found by its type name in the print control's
            // assembly.
            var settings = (ApplicationSettingsBase)typeof(PrinterSpooler).Assembly.GetType("Presentation.Winforms.PrintControl.Properties.Settings").GetProperty("Default").GetValue(null);
            try
            {
                // 40.4 and 120.4 are typed into the private drawing-scale and symbol-scale boxes.
                Exception failure = ShowPrintControl(Drawing, "en-US", form =>
                {
                    ((TextBox)form.GetType().GetField("dltbDrawingScale", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "40.4";
                    ((TextBox)form.GetType().GetField("dltbSymbolScalePercent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "120.4";
                });
                Assert.Null(failure);
                // Reload rereads what closing saved: 40.4 is stored as 40 and 120.4 as 120.
                settings.Reload();
                Assert.Equal(40, settings["DrawingScale"]);
                Assert.Equal(120, settings["TextScale"]);
            }
            finally
            {
                // 30 and 100 are written back and saved even when an assertion above fails.
                settings["DrawingScale"] = 30;
                settings["TextScale"] = 100;
                settings.Save();
            }
        }

        // An element drawn with the database's own resource (none of its own) is copied with the drawing.
        [Fact]
        public void ACopiedDrawingKeepsAnElementWithoutResource()
        {
            var database = new VisualDrawingDatabase(new Presentation.Winforms.GdiDrawingControl.GdiVisualDrawingFactory());
            // The line has a null resource argument, so it draws with the database's own resource.
            var line = database.Factory.GetVisualLine(database.DefaultLayerID, 0, null, Kernel.dotnet.MathUtils.LinearAlgebra.Matrix3x3.Identity, null, new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(0, 0), new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(10, 0));
            database.AddElement(line);
            // DeepCopy must carry the element over with its GraphicsResource still null.
            var copy = (VisualDrawingDatabase)database.DeepCopy();
            Assert.Null(copy.Single().GraphicsResource);
        }

        // A line 10 long, moved 100 to the right after its box was read, lies wholly inside a band
        // drawn round where it now is, in the drawing control at zoom 1.
        [Fact]
        public void AMovedLineIsPickedByABandRoundWhereItNowLies()
        {
            var database = new VisualDrawingDatabase(new Presentation.Winforms.GdiDrawingControl.GdiVisualDrawingFactory());
            var line = database.Factory.GetVisualLine(database.DefaultLayerID, 0, null, Kernel.dotnet.MathUtils.LinearAlgebra.Matrix3x3.Identity, null, new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(0, 0), new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(10, 0));
            database.AddElement(line);
            // The box is read before the move, for the line from (0,0) to (10,0).
            Assert.Equal(10, line.BoundingBox.Max.x, 6);
            // The translation moves the line to (100,0)-(110,0).
            line.ExecuteTransform(Kernel.dotnet.MathUtils.LinearAlgebra.Matrix3x3.CreateTranslation(100, 0));
            // The band runs from (95,-5) with size (20,10), that is x 95 to 115 and y -5 to 5: it
            // holds the moved line but not the box read before the move.
            var band = new Rectangle(new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(95, -5), new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(20, 10));
            using (var control = new Presentation.Winforms.GdiDrawingControl.GdiUserControl(database))
                Assert.Single(control.Pick(band, true));
        }

        // Near the top of an arc of an ellipse 200 wide and 100 high (half radii), the snap lands on
        // the ellipse, 100 above its centre.
        [Fact]
        public void ASnapNearAnEllipticalArcLandsOnTheEllipse()
        {
            var database = new VisualDrawingDatabase(new Presentation.Winforms.GdiDrawingControl.GdiVisualDrawingFactory());
            // Centre (0,0), radii 200 and 100, from 0 to 180 degrees: the upper half, with its top
            // at (0,100).
            var arc = database.Factory.GetVisualEllipticalArc(database.DefaultLayerID, 0, null, Kernel.dotnet.MathUtils.LinearAlgebra.Matrix3x3.Identity, null, new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(0, 0), 200, 100, 0, 180);
            database.AddElement(arc);
            SnapResult snap;
            using (var control = new Presentation.Winforms.GdiDrawingControl.GdiUserControl(database))
                snap = database.Snap(new Kernel.dotnet.MathUtils.LinearAlgebra.Vect2(0, 103), 5, control.Device);
            // The snap lands on the edge itself, at (0,100), not at the queried point.
            Assert.Equal(Presentation.VisualDrawing.SnapType.Edge, snap.Type);
            Assert.Equal(0, snap.Location.x, 6);
            Assert.Equal(100, snap.Location.y, 6);
        }
    }
}
