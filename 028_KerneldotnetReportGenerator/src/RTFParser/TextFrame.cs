/*
 * Holds the RTF text of a frame shape and, when that text contains table rows, splits it into
 * string pieces and parsed table containers. AutoLoad reads the shape type and fills
 * NestedElements through RTFManager.AnalyseRowsTable only if \trowd occurs. After that, Init,
 * ReplaceValues and Generate work on NestedElements when it is non-empty, and on Content
 * otherwise. Duplicates are inserted into the helper's Elements list just before the source frame,
 * and DuplicateAsLabel also moves the copy's shape rectangle to a given point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public class TextFrame : Container
    {
        /// <summary>
        /// Mixed list in output order: strings are raw RTF, and Container entries are parsed
        /// tables.
        /// </summary>
        public List<object> NestedElements { get; set; } = new List<object>();
        public string Content;
        public eElementLocation Location;
        public Dictionary<string, string> Properties = new Dictionary<string, string>();
        public static Regex RegexRows = new System.Text.RegularExpressions.Regex(@"\\trowd");
        /// <summary>
        /// Captures the digits of the shapeType shape property.
        /// </summary>
        public static Regex RegexProperties = new System.Text.RegularExpressions.Regex(@"{\\sp{\\sn shapeType}{\\sv (?<val>\d*)}}");

        public TextFrame(RTFManager helper) : base(helper)
        {
        }

        public override void Init()
        {
            // Frame variables are read with row and column 0.
            List<Variable> vars = new List<Variable>();
            if (NestedElements.Count > 0)
            {
                foreach (object element in NestedElements)
                {
                    if (element is string)
                        vars.AddRange(RTFManager.GetVariablesFromContent((string)element, this, 0, 0));
                }
            }
            else
                vars = RTFManager.GetVariablesFromContent(Content, this, 0, 0);
            // Replaces the list rather than appending to it.
            Variables = vars;
        }

        public override List<Container> GetContainers()
        {
            var containers = new List<Container>();
            foreach (var element in NestedElements)
            {
                if (element is Container)
                    containers.Add(element as Container);
            }
            return containers;
        }

        public override Container GetContainerByID(int id)
        {
            // Only direct containers are searched; returns null when none has a field with this
            // id.
            return GetContainers().FirstOrDefault(container => container.Field != null && container.Field.ID == id);
        }

        public void AutoLoad()
        {
            analyseProperties();
            // Splitting happens only when the text has table rows; otherwise NestedElements stays
            // empty and Content is used as is.
            if (Content.IndexOf(@"\trowd") != -1)
            {
                analyseElements();
            }
        }
        private void analyseProperties()
        {
            Match m = RegexProperties.Match(Content);
            if (m == null || !m.Success)
            {
                // A missing property is stored as an empty shapeType. Dictionary.Add throws if
                // AutoLoad has already filled this key.
                Properties.Add("shapeType", string.Empty);
                return;
            }
            Properties.Add("shapeType", m.Groups["val"].Value);
        }
        private void analyseElements()
        {
            // previousIndex is where scanning resumes. AnalyseRowsTable adds the rows it consumes
            // to NestedElements and returns the offset to continue from.
            int previousIndex = 0;
            while (true)
            {
                Match m = RegexRows.Match(Content, previousIndex);
                if (m == null || !m.Success)
                {
                    // Text after the last table is kept as the final piece, even when it is empty.
                    NestedElements.Add(Content.Substring(previousIndex));
                    break;
                }
                else
                {
                    // Text before a table is stored only when it is non-empty.
                    if (previousIndex != m.Index)
                        NestedElements.Add(Content.Substring(previousIndex, m.Index - previousIndex));
                    previousIndex = _helper.AnalyseRowsTable(Content, m.Index, NestedElements, this);
                }
            }
        }

        public void ReplaceValues(Dictionary<int, KeyValuePair<object, Kernel.dotnet.wrapper.TextFieldFormat>> reportValues)
        {
            if (NestedElements.Count > 0)
            {
                // Only string pieces are rewritten, and containers are left alone; image values
                // are substituted before text values.
                for (int i = NestedElements.Count - 1; i >= 0; i--)
                {
                    if (!(NestedElements[i] is Container))
                    {
                        NestedElements[i] = _helper.ReplaceImageValue(NestedElements[i].ToString(), reportValues);
                        NestedElements[i] = _helper.ReplaceTextValue(NestedElements[i].ToString(), reportValues);
                    }
                }
            }
            else
            {
                Content = _helper.ReplaceImageValue(Content, reportValues);
                Content = _helper.ReplaceTextValue(Content, reportValues);
            }
        }

        public override void Generate(IStringGenerator rtf)
        {
            if (!this.IsDeleted)
            {
                if (NestedElements.Count > 0)
                {
                    // NestedElements is passed to DeleteNewLinesOrBreakPages before anything is
                    // written.
                    RTFManager.DeleteNewLinesOrBreakPages(NestedElements);
                    foreach (object obj in NestedElements)
                    {
                        if (obj is Container)
                            (obj as Container).Generate(rtf);
                        else
                            rtf.Append(obj.ToString());
                    }
                }
                else
                {
                    rtf.Append(Content);
                }
            }
        }

        public TextFrame Duplicate()
        {
            var newTf = this.Clone() as TextFrame;
            // The search runs from the end, so the copy lands before the last occurrence of this
            // frame. If the frame is absent, the copy is returned but not inserted.
            for (int i = _helper.Elements.Count-1; i >= 0; i--)
            {
                if (_helper.Elements[i] == this)
                {
                    _helper.Elements.Insert(i, newTf);
                    break;
                }
            }
            return newTf;
        }

        public TextFrame DuplicateAsLabel(System.Drawing.Point location, bool addBreakPage, int index)
        {
            TextFrame newTf = this.Clone() as TextFrame;
            for (int i = _helper.Elements.Count - 1; i >= 0; i--)
            {
                if (_helper.Elements[i] == this)
                {
                    _helper.Elements.Insert(i, newTf);
                    // \sect goes in at the same index after the copy, so the order becomes \sect,
                    // copy, original.
                    if (addBreakPage)
                        _helper.Elements.Insert(i, @"\sect");
                    break;
                }
            }
            // For a split frame, only the first nested element is repositioned, and it must be a
            // string.
            if (NestedElements.Count > 0)
                newTf.NestedElements[0] = setTextFrameLabel(newTf.NestedElements[0] as string, location);
            else
                newTf.Content = setTextFrameLabel(newTf.Content, location);
            return newTf;
        }

        private string setTextFrameLabel(string content, System.Drawing.Point location)
        {
            // Expects \shpleft, \shptop, \shpright and \shpbottom in that order. Without a match
            // the groups are empty and Int32.Parse throws FormatException.
            var r = new Regex(@"\\shpleft(?<left>\d*)\\shptop(?<top>\d*)\\shpright(?<right>\d*)\\shpbottom(?<bottom>\d*)");
            Regex tofixr = new Regex(@"{\\sp{\\sn posrel(?<axe>h|v)}{\\sv (?<val>\d{1})}}");
            Regex fPseudoFixr = new Regex(@"{\\sp{\\sn fPseudoInline}{\\sv 1}}");
            // $1 is the axe group, so posrelh and posrelv values are set to 2; the fPseudoInline 1
            // property is then removed.
            content = tofixr.Replace(content, @"{\sp{\sn posrel$1}{\sv 2}}");
            content = fPseudoFixr.Replace(content, string.Empty);
            Match m = r.Match(content);
            int l = Int32.Parse(m.Groups["left"].Value);
            int right = Int32.Parse(m.Groups["right"].Value);
            int t = Int32.Parse(m.Groups["top"].Value);
            int b = Int32.Parse(m.Groups["bottom"].Value);
            int w = right - l;
            int h = b - t;

            // Width and height are kept while the rectangle moves. Example: left 100, top 50,
            // right 600, bottom 250 moved to (1000,2000) becomes 1000, 2000, 1500, 2200.
            content = r.Replace(content, String.Format(@"\shpleft{0}\shptop{1}\shpright{2}\shpbottom{3}", location.X, location.Y, location.X + w, location.Y + h));

            return content;
        }

        public override Container Clone()
        {
            // Field is shared with the source; Location is not set here.
            TextFrame tf = new TextFrame(this._helper) { Field = this.Field, Content = this.Content, IsDeleted = this.IsDeleted };
            foreach (Variable variable in this.Variables)
            {
                Variable clonedVariable = variable.Clone();
                // The clone is re-parented so the copied variables belong to the new frame.
                clonedVariable.Parent = tf;
                tf.Variables.Add(clonedVariable);
            }

            foreach (KeyValuePair<string, string> kvp in Properties)
                tf.Properties[kvp.Key] = kvp.Value;

            // Containers are deep-cloned through their own Clone, while string pieces are reused
            // as the same string objects.
            foreach (object element in NestedElements)
            {
                if (element is Container)
                    tf.NestedElements.Add((element as Container).Clone());
                else
                    tf.NestedElements.Add(element);
            }

            return tf;
        }

        public override string ToString()
        {
            // Uses 0 when the frame has no field.
            return string.Format("TextFrame n°{0}", Field != null ? Field.ID : 0);
        }
    }
}
