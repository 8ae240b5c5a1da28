/*
 * Builds report templates in code and runs them through the report engine, then checks the plain
 * text that comes out. template builds a "Cooperation" structure holding a "Client" parameter
 * field and a one-row table looped three times, and generate runs any structure's extracted binary
 * through an Executer that has only a "Global" entry point. Tests change or remove a parameter
 * between the two steps, and others check text frames, empty and malformed templates, and the
 * merge of saved user parameters.
 */
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using TXTextControl;
using Xunit;

namespace Tests.Report
{
    public class ReportGenerationTests
    {
        /// <summary>
        /// Makes a parameter of the given name and type that already holds a value, for parameter
        /// definitions and saved parameter sets alike.
        /// </summary>
        private static Parameter param(string name, Parameter.eParameterType type, object value)
        {
            var p = new Parameter(name, type);
            p.SetValue(value);
            return p;
        }

        /// <summary>A template: "Client: %Client%", then a table whose loop gives one row an item, each row
        /// holding the %Total% field.</summary>
        private static TextStructure template(M_Error errors)
        {
            var s = new TextStructure((byte[])null, null, null, errors);
            s.InitializeEntryPoint("Cooperation");
            s.ParametersDefinitions.Add("Client", param("Client", Parameter.eParameterType.String, "ACME"));
            s.ParametersDefinitions.Add("Total", param("Total", Parameter.eParameterType.Integer, 42));
            IFormattedText body = s.TextControl.Get<ServerTextControl>();
            body.Selection.Text = "Client: ";
            s.CreateParameterField(body, s.ParametersDefinitions["Client"]);
            // Moves the caret past the Client field before the line break, so the table starts on
            // a new line after "Client: ACME".
            body.Selection.Start = body.Text.Length;
            body.Selection.Text = "\n";
            body.Tables.Add(1, 2, s.GetNextTableUniqueID());
            Table table = body.Tables.GetItem();
            table.Cells.GetItem(1, 1).Text = "Row";
            // Puts the caret in the table's second cell, so the Total field is created beside the
            // "Row" label.
            body.Selection.Start = table.Cells.GetItem(1, 2).Start - 1;
            s.CreateParameterField(body, s.ParametersDefinitions["Total"]);
            var loop = (LoopableField)s.AddTable(table, body);
            // The custom loop yields three single-item lists (1, 2, 3), so the row is printed
            // three times.
            BindingCode? binding = new BindingCode(eBindingType.Custom, "foreach (var i in new[] { 1, 2, 3 }) yield return new List<object> { i };");
            Assert.True(s.SetLoopOnField(loop, ref binding, "1", errors));
            // Called once every field and the loop exist, as each template here does before its
            // binary is extracted.
            s.DataToBuffer();
            return s;
        }

        private static string generate(TextStructure s, M_Error errors)
        {
            // ExecuteAll must return true, and on failure the message lists every collected error;
            // the generated document is then saved as plain text.
            var executer = new Executer(s.ExtractBinary(), s, new Dictionary<string, Kernel.dotnet.wrapper.IEntryPoint> { { "Global", new Kernel.dotnet.wrapper.Global() } }, errors);
            Assert.True(executer.ExecuteAll(null), string.Join("\n", errors.GetErrors().Select(e => e.ToString())));
            executer.Structure.TextControl.Save(out string text, StringStreamType.PlainText);
            return text;
        }

        [Fact]
        public void GeneratesFieldsAndTableRowsFromTemplate()
        {
            var errors = new M_Error();
            string text = generate(template(errors), errors);
            Assert.Contains("Client: ACME", text);
            // Total is 42 in every iteration, so each of the three rows carries both "Row" and
            // "42".
            Assert.Equal(3, text.Split('\n').Count(l => l.Contains("Row") && l.Contains("42")));
        }

        // A value holding rich-text's own characters (braces, backslash) or accents is printed as typed.
        [Fact]
        public void FieldValueWithBracesBackslashAndAccentsIsPrintedAsTyped()
        {
            var errors = new M_Error();
            TextStructure s = template(errors);
            // The value is changed after the template is built, and the printed text shows the new
            // value.
            s.ParametersDefinitions["Client"].SetValue(@"Müller {Nord} \\srv\offers");
            Assert.Contains(@"Client: Müller {Nord} \\srv\offers", generate(s, errors));
        }

        // A loopable text frame in the header takes the header's loopable; the body's frame keeps its own.
        [Fact]
        public void LoopableTextFrameInTheHeaderTakesItsOwnFieldAndLeavesTheBodyFrameItsOwn()
        {
            var s = new TextStructure((byte[])null, null, null, new M_Error());
            s.InitializeEntryPoint("Cooperation");
            var body = s.TextControl.Get<ServerTextControl>();
            body.HeadersAndFooters.Add(HeaderFooterType.Header);
            HeaderFooter header = body.HeadersAndFooters.GetItem(HeaderFooterType.Header);
            var headerFrame = new TextFrame(new System.Drawing.Size(2000, 1000));
            header.TextFrames.Add(headerFrame, -1);
            var bodyFrame = new TextFrame(new System.Drawing.Size(2000, 1000));
            body.TextFrames.Add(bodyFrame, -1);
            // Each frame is registered with the container that holds it, the header's frame with
            // the header and the body's with the body.
            var headerField = s.AddTextFrame(headerFrame, header);
            var bodyField = s.AddTextFrame(bodyFrame, body);

            var rtf = new Kernel.dotnet.ReportGenerator.RTFParser.RTFManager();
            Assert.True(rtf.Load(s));
            // The parser finds both frames, and each frame's content carries its own field's ID
            // after \txframeid.
            Assert.Equal(2, rtf.AllContainers.Count);
            foreach (var frame in rtf.AllContainers.Cast<Kernel.dotnet.ReportGenerator.RTFParser.TextFrame>())
                Assert.Contains(@"\txframeid" + frame.Field.ID + @"\", frame.Content);
            Assert.NotEqual(headerField.ID, bodyField.ID);
        }

        [Fact]
        public void FieldOfUnknownParameterFailsTheGeneration()
        {
            var errors = new M_Error();
            TextStructure s = template(errors);
            // The field stays in the text while its definition is removed, and no entry points are
            // given, so ExecuteAll returns false with an error naming an unknown parameter.
            s.ParametersDefinitions.Remove("Total");
            var executer = new Executer(s.ExtractBinary(), s, new Dictionary<string, Kernel.dotnet.wrapper.IEntryPoint>(), errors);
            Assert.False(executer.ExecuteAll(null));
            Assert.Contains(errors.GetErrors(), e => e.ToString().Contains("Parameter") && e.ToString().Contains("unknown"));
        }

        [Fact]
        public void EmptyTemplateGeneratesEmptyText()
        {
            var errors = new M_Error();
            var s = new TextStructure((byte[])null, null, null, errors);
            s.InitializeEntryPoint("Cooperation");
            // The output is compared after Trim, so only whitespace may remain.
            Assert.Equal(string.Empty, generate(s, errors).Trim());
        }

        /// <summary>The report parameters a user saves for a starting location: written, read back and
        /// merged into the stored ones; without special rights a protected parameter is not overwritten.</summary>
        [Fact]
        public void SavedUserParametersMergeButKeepProtectedOnes()
        {
            var locked = param("Locked", Parameter.eParameterType.Integer, 1);
            locked.IsProtected = true;
            // Both parameters go through a write and read round trip before the merge.
            var saved = Parameter.ReadUserParameters(Parameter.WriteUserParameters(new SortedDictionary<string, Parameter>
                { { "Client", param("Client", Parameter.eParameterType.String, "ACME") }, { "Locked", locked } }));
            var stored = new SortedDictionary<string, Parameter> { { "Locked", param("Locked", Parameter.eParameterType.Integer, 7) } };
            // Client, which the stored set lacks, is added as "ACME"; the saved Locked is
            // protected, so the stored value 7 stays in place of 1.
            Parameter.MergeUserParameters(saved, stored);
            Assert.Equal("ACME", stored["Client"].Value);
            Assert.Equal(7, stored["Locked"].Value);
        }

        [Fact]
        public void MalformedTemplateTextLeavesNoDocument()
        {
            // The bytes open two groups and never close them, and the structure ends up with no
            // text control.
            var s = new TextStructure(System.Text.Encoding.UTF8.GetBytes("{\\rtf1 {\\b unclosed"), null, null, new M_Error());
            Assert.Null(s.TextControl);
        }
    }
}
