/*
 * Converts a TX Text Control document to RTF and cuts the RTF into an ordered list of plain RTF
 * strings and containers (tables and text frames) that carry loopable report fields. Load gathers
 * loopable fields from the control, parses the RTF, and pairs fields with containers by their
 * order and location, main text or header/footer. Callers can then replace field and image
 * placeholders with values, move cell content out of a table, or drop breaks around deleted
 * containers. Generate writes the elements back in order and rebuilds the color table. Text values
 * that are themselves RTF become hash placeholders, which GenerateRTFVariables swaps for the real
 * RTF afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using HLoggerManager;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.wrapper;
using TXTextControl;
using Image = System.Drawing.Image;
using Table = Kernel.dotnet.ReportGenerator.RTFParser.Table;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
	#region RTFContainer

	public class RTFManager
	{
		#region Attributes & Properties

		/// <summary>
		/// Marks the points where analyseElements cuts the RTF: a locked field group, a shape
		/// group, or a table row definition.
		/// </summary>
		public static Regex RegexElements = new Regex(@"{\\field\\fldedit\\fldlock|{\\shp|\\trowd");

		public static Regex RegexColors = new Regex(@"\\red(?<red>\d*)\\green(?<green>\d*)\\blue(?<blue>\d*)",
			RegexOptions.Singleline);

		/// <summary>
		/// tbldef takes the row-level definition up to the first \cl control word; content takes
		/// everything from that word on.
		/// </summary>
		public static Regex RegexRows = new Regex(@"(?<tbldef>.*?)(?<content>\\cl[a-z]+.*)", RegexOptions.Singleline);

		public static Regex RegexTextFields =
			new Regex(@"txfielddataval(?<id>\d*)", RegexOptions.Singleline);

		/// <summary>
		/// Captures a \pict group named through the wzName shape property, its picture type, native
		/// and goal sizes, and the data after the space up to the closing brace.
		/// </summary>
		public static Regex RegexImages = new Regex(
			@"(?:{\\pict.*?{\\sp{\\sn wzName}{\\sv )(?<name>.*?)}(?:.*?)}}}\\(?<pictype>.*?)\\picw(?<picw>\d*).*?\\pich(?<pich>\d*).*?\\picwgoal(?<picwgoal>\d*).*?\\pichgoal(?<pichgoal>\d*).*? (?<bin>.*?)}",
			RegexOptions.Singleline);

		/// <summary>
		/// RightToLeft makes Match return the last break in the string before a container: a \par
		/// followed by \sect up to the next \par, a \page\par, or a lone \par; the (?![a-z]) keeps
		/// words such as \pard from matching.
		/// </summary>
		public static Regex RegexNewLineBreakPageBefore = new Regex(
			@"(\\par\r?\n?\\sect(?:(?!\\par(?![a-z])).)*\\par|\\page\\par|\\par)(?![a-z])", RegexOptions.Singleline | RegexOptions.RightToLeft);

		/// <summary>
		/// Scans left to right, so it finds the first break in the string after a container.
		/// </summary>
		public static Regex RegexNewLineBreakPageAfter = new Regex(
			@"(\\par\r?\n?\\sect(?:\\sectd)?|\\page\\par|\\par)(?![a-z])", RegexOptions.Singleline);

		/// <summary>
		/// Filled in discovery order; applyFieldsMainContainers and
		/// applyFieldsHeaderFooterContainers rely on that order to pair fields.
		/// </summary>
		public List<Container> AllContainers = new List<Container>();
		public List<Color> AllColors = new List<Color>();
		public List<Variable> AllVariables = new List<Variable>();

		private List<string> _fonts = new List<string>();

		/// <summary>
		/// Top-level sequence of RTF text pieces and containers; generateElements writes them in
		/// this order.
		/// </summary>
		public List<object> Elements = new List<object>();
		public List<Variable> Variables = new List<Variable>();

		/// <summary>
		/// Each pair is [offset of the opening brace, offset just past the closing brace) within
		/// the saved RTF; getElementLocation tests offsets against these ranges.
		/// </summary>
		private List<KeyValuePair<int, int>> _headers = new List<KeyValuePair<int, int>>();
		private List<KeyValuePair<int, int>> _footers = new List<KeyValuePair<int, int>>();
		private List<int> _sections = new List<int>();

		/// <summary>
		/// Pairs a SHA-256 hex placeholder with the RTF text it stands for.
		/// </summary>
		private List<KeyValuePair<string, string>> _rtfVariables { get; set; } =
			new List<KeyValuePair<string, string>>();

		/// <summary>
		/// Raw text between {\colortbl and its closing brace; Generate searches for this exact text
		/// to swap in the rebuilt table.
		/// </summary>
		private string _colortbl;
		private CultureInfo _currentCulture;
		private bool _applyDefaultDecimalDigits = true;

		#endregion

		#region Constructors

		public RTFManager()
		{
		}

		#endregion

		/// <summary>
		/// Returns false if parsing or field pairing throws. The loopable lists are consumed by
		/// position, so their count and order must match the containers the RTF scan finds in each
		/// location. An extra container indexes past a list, and Load returns false.
		/// </summary>
		public bool Load(TextStructure structure)
		{
			var loopableTablesInMainContainers = new List<LoopableField>();
			var loopableFramesInMainContainers = new List<LoopableField>();

			var loopablesInHeadersFooters = new List<LoopableField>();
			var loopableFramesInHeadersFooters = new List<LoopableField>();

			foreach (TXTextControl.IFormattedText formattedText in structure.TextControl.TextParts)
			{
				foreach (TXTextControl.Table table in formattedText.Tables)
				{
					LoopableField loopable = structure.GetFieldByID(table.ID, ReportField.eFieldType.Loopable) as
						LoopableField;
					if (loopable != null)
					{
						if (formattedText is TXTextControl.HeaderFooter)
							loopablesInHeadersFooters.Add(loopable);
						else
							loopableTablesInMainContainers.Add(loopable);
					}
				}

				// loop goes through all textframes
				foreach (TXTextControl.FrameBase frameBase in formattedText.Frames)
				{
					// Only text frames can carry loopables here; other frame kinds are skipped.
					if (!(frameBase is TXTextControl.TextFrame)) continue;
					LoopableField loopable = structure.GetFieldByID(frameBase.ID, ReportField.eFieldType.Loopable) as
						LoopableField;
					if (loopable != null)
					{
						if (formattedText is TXTextControl.HeaderFooter)
							loopableFramesInHeadersFooters.Add(loopable);
						else
							loopableFramesInMainContainers.Add(loopable);
					}
				}
			}

			string rtf;
			// All offsets stored by the analysis refer to this RTF string.
			structure.TextControl.Save(out rtf, StringStreamType.RichTextFormat);
			this._currentCulture = structure.SelectedCulture;
			this._applyDefaultDecimalDigits = structure.ApplyNumberOfDigitsByDefault;

			try
			{
				// Must run before the apply steps, which walk the AllContainers list built here.
				analyse(rtf);
				applyFieldsMainContainers(loopableTablesInMainContainers, loopableFramesInMainContainers);
				applyFieldsHeaderFooterContainers(loopablesInHeadersFooters, loopableFramesInHeadersFooters);


				// sync fields
				foreach (var rf in structure.AllFields)
				{
					if ((rf is LoopableField)) continue;
					// Every non-loopable field must match exactly one variable. A missing or
					// duplicated ID throws and makes Load return false.
					AllVariables.SingleOrDefault(v => v.ID == rf.ID).Field = rf;
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		#region Synchronization

		/// <summary>
		/// make a link between the top context and the variables
		/// call once
		/// </summary>
		public void SynchronizeParentOnContext(LoopableField parent = null)
		{
			// A container with a text frame parent is attached at (1, 1), a nested table at its
			// own row and column, and any other container at (0, 0). Each variable's field is then
			// attached at its cell position and added to the container's context, script,
			// parameter or translation list according to its type.
			foreach (var t in AllContainers)
			{
				if (t.Parent != null)
				{
					if(t.Parent is TextFrame)
						t.Field.AssignParent(t.Parent.Field, 1, 1);
					else if (t is NestedTable)
					{
						var testTable = t as NestedTable;
						t.Field.AssignParent(t.Parent.Field, testTable.RowIndex, testTable.ColumnIndex);
					}
					else
						t.Field.AssignParent(t.Parent.Field, 0, 0);

					t.Parent.Field.ChildrenLoopables.Add(t.Field);
				}

				foreach (Variable variable in t.Variables)
				{
					// Variables with no matching report field are skipped.
					if (variable.Field == null) continue;
					variable.Field.AssignParent(t.Field, variable.RowIndex, variable.ColumnIndex);

					if (variable.Field is ContextField)
						t.Field.AddContext(variable.Field as ContextField);
					else if (variable.Field is ScriptField)
						t.Field.AddScript(variable.Field as ScriptField);
					else if (variable.Field is ParameterField)
						t.Field.AddParameter(variable.Field as ParameterField);
					else if (variable.Field is TranslationField)
						t.Field.AddTranslation(variable.Field as TranslationField);
				}
			}
		}

		#endregion

		#region Analyse

		/// <summary>
		/// analyseSections must precede analyseElements, because getElementLocation reads the
		/// header and footer ranges. initContainers needs the finished Elements list.
		/// </summary>
		private void analyse(string rtf)
		{
			analyseColors(rtf);
			analyseFonts(rtf);
			analyseSections(rtf);
			analyseElements(rtf);
			initContainers();
		}

		/// <summary>
		/// For ";\red255\green0\blue0;" this adds one red entry. The leading empty auto-color entry
		/// has no digits and gives no match, so AllColors[i] is color table entry i+1.
		/// </summary>
		private void analyseColors(string rtf)
		{
			var colorTblTag = @"{\colortbl";
			var idx = rtf.IndexOf(colorTblTag);
			var idxEnd = GetNextClosingBracket(rtf, idx + colorTblTag.Length);
			// idxEnd points just past the closing brace, hence the extra -1 that drops it.
			_colortbl = rtf.Substring(idx + colorTblTag.Length, idxEnd - idx - colorTblTag.Length - 1);

			foreach (Match r in RegexColors.Matches(_colortbl))
			{
				var red = int.Parse(r.Groups["red"].Value);
				var green = int.Parse(r.Groups["green"].Value);
				var blue = int.Parse(r.Groups["blue"].Value);
				AllColors.Add(Color.FromArgb(red, green, blue));
			}
		}

		/// <summary>
		/// Records each font table entry, meaning the text after the \fN digit, in order. When an
		/// entry's number is below the count already seen, a remap from that number to its position
		/// is queued at the front. The remaps are applied to a copy of the RTF, which is returned.
		/// </summary>
		private string analyseFonts(string rtf)
		{
			var regexFontTable = new Regex(@"\\f(\d)(.*)");

			var idx = rtf.IndexOf("{\\fonttbl");
			var idxEnd = GetNextClosingBracket(rtf, idx + "{\\fonttbl".Length);

			var fontTable = rtf.Substring(idx + "{\\fonttbl".Length, idxEnd - idx - "{\\fonttbl".Length - 1);

			var start = 0;
			var fontIndexes = new List<KeyValuePair<int, int>>();
			while (true)
			{
				start = fontTable.IndexOf("{", start);
				if (start == -1) break;
				var end = GetNextClosingBracket(fontTable, start + 1);
				// start+1 skips the opening brace, and the double -1 drops the closing brace that
				// end lies past.
				var font = fontTable.Substring(start + 1, end - start - 1 - 1);
				var match = regexFontTable.Match(font);
				if (match != null && match.Success)
				{
					var index = int.Parse(match.Groups[1].Value);
					if (index < _fonts.Count)
						fontIndexes.Insert(0, new KeyValuePair<int, int>(index, _fonts.Count));
					_fonts.Add(match.Groups[2].Value);
				}

				start = end;
			}

			foreach (var font in fontIndexes)
			{
				rtf = Regex.Replace(rtf, @"\\f" + font.Key, @"\f" + font.Value);
			}

			return rtf;
		}

		/// <summary>
		/// Records the offset of each \sect\ and the brace ranges of each header and footer group.
		/// The more specific headerf, headerl and headerr alternatives are listed before the bare
		/// header so they win at the same position.
		/// </summary>
		private void analyseSections(string rtf)
		{
			var start = 0;
			var idx = 0;
			var idxEnd = 0;
			while (true)
			{
				var regexSect = new Regex(@"(\\sect\\|{\\headerf|{\\headerl|{\\headerr|{\\header|{\\footerf|{\\footerl|{\\footerr|{\\footer)");
				var match = regexSect.Match(rtf, start);

				if (match == null || !match.Success) break;
				idx = match.Index;

				switch (match.Groups[0].Value)
				{
					case @"\sect\":
						// Skips the five characters of "\sect", so the search resumes at the
						// trailing backslash.
						idxEnd = idx + 5;
						_sections.Add(idx);
						break;
					case @"{\headerf":
					case @"{\headerl":
					case @"{\headerr":
					case @"{\header":
						idxEnd = GetNextClosingBracket(rtf, idx + match.Length);
						_headers.Add(new KeyValuePair<int, int>(idx, idxEnd));
						break;
					case @"{\footerf":
					case @"{\footerl":
					case @"{\footerr":
					case "{\\footer":
						idxEnd = GetNextClosingBracket(rtf, idx + match.Length);
						_footers.Add(new KeyValuePair<int, int>(idx, idxEnd));
						break;
				}

				// Resuming past a whole header or footer group means nothing inside it is recorded
				// separately.
				start = idxEnd;
			}
		}

		/// <summary>
		/// Text before each match becomes a string element. Field and shape groups span to their
		/// closing brace and go to analyseTextFrame. A \trowd starts a table run, and
		/// AnalyseRowsTable returns the offset after its last \row.
		/// </summary>
		private void analyseElements(string rtf)
		{
			var start = 0;

			// search the text frames
			while (true)
			{
				var match = RegexElements.Match(rtf, start);
				if (match == null || !match.Success)
				{
					// The remainder is always added, so it may be an empty string when a container
					// ends the RTF.
					Elements.Add(rtf.Substring(start));
					break;
				}

				if (start != match.Index)
					Elements.Add(rtf.Substring(start, match.Index - start));

				switch (match.Groups[0].Value)
				{
					case @"{\field\fldedit\fldlock":
					case @"{\shp":
						start = GetNextClosingBracket(rtf, match.Index + match.Length);
						analyseTextFrame(rtf, match.Groups[0].Value, match.Index, start);
						continue;
					case @"\trowd":
						start = AnalyseRowsTable(rtf, match.Index, Elements, null);
						continue;
					default:
						continue;
				}
			}
		}

		/// <summary>
		/// Top-level string variables get a null parent and come first in AllVariables. Each
		/// container's variables follow, in AllContainers order, after its Init.
		/// </summary>
		private void initContainers()
		{
			foreach (var element in Elements)
				if (element is string)
					Variables.AddRange(GetVariablesFromContent((string)element, null));
			AllVariables.AddRange(Variables);

			foreach (var container in AllContainers)
			{
				container.Init();
				AllVariables.AddRange(container.Variables);
			}
		}

		#endregion

		#region Search tools

		/// <summary>
		/// Starts inside a group and returns the offset just past the brace that closes it, or -1
		/// if none. For "{\b x}y}" from 0, depth goes 1, 0, -1 at index 7, returning 8.
		/// </summary>
		public static int GetNextClosingBracket(string rtf, int startContent)
		{
			var depth = 0;
			for (var idx = startContent; idx < rtf.Length; idx++)
			{
				if (rtf[idx] == '{') depth++;
				else if (rtf[idx] == '}') depth--;
				if (depth < 0) return idx + 1;
			}

			return -1;
		}

		/// <summary>
		/// searchTag is inserted into the pattern as regex text. The return value is the group's
		/// content after the tag, without the closing brace; start gets the opening brace and end
		/// the offset past the closing one. end and tagFound stay unchanged when null is returned.
		/// </summary>
		public static string SearchTag(string content, int startContent, string searchTag, ref int start, ref int end,
			ref string tagFound)
		{
			var regexTxFieldDef = new Regex(@"{\\(?<tag>" + searchTag + ")");
			var match = regexTxFieldDef.Match(content, startContent);
			if (match != null && match.Success)
			{
				var depth = 0;
				start = match.Index;
				for (var idx = start + match.Length; idx < content.Length; idx++)
				{
					if (content[idx] == '{') depth++;
					else if (content[idx] == '}') depth--;
					if (depth < 0)
					{
						end = idx + 1;
						tagFound = match.Groups["tag"].Value;
						return content.Substring(start + match.Length, end - start - match.Length - 1);
					}
				}
			}

			return null;
		}

		#endregion

		#region Containers

		#region Analyse

		/// <summary>
		/// Header ranges are tested first, then footers; any other offset is Main.
		/// </summary>
		private eElementLocation getElementLocation(int index)
		{
			foreach (var header in _headers)
				if (index >= header.Key && index < header.Value)
					return eElementLocation.Header;

			foreach (var footer in _footers)
				if (index >= footer.Key && index < footer.Value)
					return eElementLocation.Footer;

			return eElementLocation.Main;
		}

		/// <summary>
		/// Non-text-box shapes and field groups stay plain string elements, so their fields are
		/// later collected as top-level variables.
		/// </summary>
		private void analyseTextFrame(string rtf, string tag, int start, int end)
		{
			var textFrame = new TextFrame(this);
			textFrame.Location = getElementLocation(start);
			textFrame.Content = rtf.Substring(start, end - start);
			textFrame.AutoLoad();

			if (textFrame.Properties["shapeType"] != "202") // this check if the shape is a textframe (format of a rtf shape object)
			{
				Elements.Add(textFrame.Content);
				return;
			}

			Elements.Add(textFrame);
			AllContainers.Add(textFrame);
		}

		/// <summary>
		/// Collects consecutive table rows from a \trowd. A row may repeat \trowd before its \row,
		/// so test lets only the first occurrence raise depth; \row lowers it. When depth is back
		/// to zero, the row text between \trowd and \row is stored and end moves past \row.
		/// Collection continues only if the next \trowd starts exactly there.
		/// </summary>
		private List<KeyValuePair<int, string>> getNextRowsTable(string rtf, int start, ref int end)
		{
			var contents = new List<KeyValuePair<int, string>>();
			var tag = @"\trowd";
			var rowTag = @"\row";
			var nestedTableTag = @"{\*\nesttableprops";
			var nonesttablesTag = @"{\nonesttables\par}";

			var depth = 0;
			var test = false;
			for (var idx = start; idx < rtf.Length; idx++)
			{
				if (rtf.Substring(idx, nestedTableTag.Length) == nestedTableTag)
				{
					var start1 = 0;
					var end1 = 0;
					string strFound = null;
					SearchTag(rtf, idx, @"\*\\nesttableprops", ref start1, ref end1, ref strFound);
					// Jumps past the nested table properties group and the {\nonesttables\par}
					// expected after it; the -1 offsets the loop increment.
					idx = end1 + nonesttablesTag.Length;
					idx--;
					continue;
				}

				if (rtf.Substring(idx, tag.Length) == tag)
				{
					if (!test)
					{
						depth++;
						test = true;
					}
					else
						test = false;
				}
				else if (rtf.Substring(idx, rowTag.Length) == rowTag)
					depth--;
				if (depth != 0) continue;

				contents.Add(new KeyValuePair<int, string>(start, rtf.Substring(start + tag.Length, idx - start - tag.Length)));
				end = idx + rowTag.Length;
				start = end;
				idx = start;

				var nextIdx = rtf.IndexOf(tag, idx);
				if ((nextIdx != -1) && (nextIdx == idx))
					idx--;
				else
					break;
			}

			return contents;
		}

		/// <summary>
		/// Turns collected rows into Table containers and adds them to both elements and
		/// AllContainers. When a row's cell count differs from the current table's first row, a new
		/// table starts with that row re-indexed to 0. For rows with 1, 1 and 3 cells, the first
		/// table gets rows 0 and 1 and the second starts at row 0.
		/// </summary>
		public int AnalyseRowsTable(string rtf, int start, List<object> elements, TextFrame textFrame)
		{
			var end = start;
			var contents = getNextRowsTable(rtf, start, ref end);
			Table table = null;
			var rowIndex = 0;

			foreach (var content in contents)
			{
				if (table == null)
				{
					table = new Table(this);
					table.Parent = textFrame;
					if (textFrame == null)
						table.Location = getElementLocation(start);
					rowIndex = 0;
					elements.Add(table);
					AllContainers.Add(table);
				}

				var row = new Row(this, table, rowIndex++);
				var match = RegexRows.Match(content.Value);

				row.Definition = match.Groups["tbldef"].Value;
				row.Content = match.Groups["content"].Value;
				row.AutoLoad();

				if (table.Rows.Count > 0 && table.Rows.First().Cells.Count != row.Cells.Count)
				{
					var location = table.Location;
					table = new Table(this);
					table.Parent = textFrame;
					if (textFrame == null)
						table.Location = location;
					row.ForceIndex(0);
					rowIndex = 1;
					elements.Add(table);
					AllContainers.Add(table);
				}

				table.Rows.Add(row);
				foreach (Cell cell in row.Cells)
				{
					// Gives tables nested in the cells the outer table's location, recursively.
					applyLocation(cell.GetContainers(), table.Location);
				}
			}

			return end;
		}

		private void applyLocation(List<Container> containers, eElementLocation location)
		{
			foreach (var cell in containers)
			{
				if (cell is Table)
				{
					(cell as Table).Location = location;

					foreach (NestedRow cellRow in (cell as Table).Rows)
					{
						foreach (NestedCell nestedCell in cellRow.Cells)
						{
							applyLocation(nestedCell.GetContainers(), location);
						}
					}
				}
			}
		}

		#endregion

		#region Synchronization

		private void applyFieldsMainContainers(List<LoopableField> tables, List<LoopableField> textFrames)
		{
			int idxTable = 0;
			int idxTextFrame = 0;

			foreach (var container in AllContainers)
			{
				if ((container is Table) && ((container as Table).Location == eElementLocation.Main))
					container.Field = tables[idxTable++];
				else if ((container is TextFrame) && ((container as TextFrame).Location == eElementLocation.Main))
					container.Field = textFrames[idxTextFrame++];
			}
		}

		/// <summary>
		/// Header and footer tables share one list, and text frames use another, both consumed in
		/// AllContainers order.
		/// </summary>
		private void applyFieldsHeaderFooterContainers(List<LoopableField> loopables, List<LoopableField> textFrames)
		{
			int idx = 0;
			int idxTextFrame = 0;

			foreach (var container in AllContainers)
			{
				if (container is Table)
				{
					if (((container as Table).Location == eElementLocation.Header) ||
					    ((container as Table).Location == eElementLocation.Footer))
						container.Field = loopables[idx++];
				}
				else if (container is TextFrame)
				{
					if ((container as TextFrame).Location != eElementLocation.Main)
						container.Field = textFrames[idxTextFrame++];
				}
			}
		}

		#endregion

		#region Tools

		/// <summary>
		/// Returns only top-level containers; nested ones are not included.
		/// </summary>
		public List<Container> GetMainContainers()
		{
			var containers = new List<Container>();
			foreach (var element in Elements)
				if (element is Container)
					containers.Add(element as Container);
			return containers;
		}

		public Container GetContainerByID(int id)
		{
			return AllContainers.FirstOrDefault(container => container.Field != null && container.Field.ID == id);
		}

		/// <summary>
		/// Replaces the last non-deleted top-level table with this field ID by its cells' content.
		/// Each row's single cell is inserted in place, nested tables become tables and strings
		/// lose \intbl and \cell, with \page or \par between rows. If that table has no rows or its
		/// first row has more than one cell, the search stops with no change.
		/// </summary>
		public void MoveCellContent(int id, bool addBreakPage)
		{
			for (var idx = Elements.Count - 1; idx >= 0; idx--)
			{
				var offset = 0;
				if (Elements[idx] is Table)
				{
					var table = Elements[idx] as Table;
					if ((table.Field != null) && (table.Field.ID == id) && !table.IsDeleted)
					{
						if ((table.Rows.Count < 1) || (table.Rows.First().Cells.Count != 1))
							break; // break command because the root table must have only one cell
						for (var r = 0; r < table.Rows.Count; r++)
						{
							if (r != 0)
								Elements.Insert(idx + offset++, (addBreakPage ? @"\page" : @"\par"));
							var cell = (table.Rows[r] as Row).Cells.First() as Cell;
							if (cell.NestedElements.Count > 0)
							{
								foreach (var element in cell.NestedElements)
								{
									if (element is NestedTable)
										Elements.Insert(idx + offset++, Table.FromNestedTable(element as NestedTable));
									else if (element is string)
										Elements.Insert(idx + offset++,
											((string)element).Replace(@"\intbl", string.Empty)
												.Replace(@"\cell", string.Empty));
									else
										Elements.Insert(idx + offset++, element);
								}
							}
							else
								Elements.Insert(idx + offset++,
									cell.Content.Replace(@"\intbl", string.Empty).Replace(@"\cell", string.Empty));
						}

						// The inserted items pushed the table forward by offset positions.
						Elements.RemoveAt(idx + offset);
						return;
					}
				}
			}
		}

		#endregion

		#endregion

		#region Generate

		/// <summary>
		/// The first pass only measures output size with a StringCalculator, so the second pass can
		/// build into a pre-sized buffer. The color table is rewritten from AllColors with a
		/// leading ';' for the auto entry, keeping \cf indexes counted from 1.
		/// </summary>
		public string Generate(ReportProgress reportProgress)
		{
			var listColors = new List<string>();

			foreach (var color in AllColors)
				listColors.Add($@"\red{color.R}\green{color.G}\blue{color.B}");

			DeleteNewLinesOrBreakPages(Elements);

			var srb = new StringCalculator();
			generateElements(srb, null);

			StringGenerator rtf = new StringGenerator(srb.Capacity);

			generateElements(rtf, reportProgress);

			rtf.Builder.Replace(_colortbl, $@";{string.Join(";", listColors)};");
			return rtf.Builder.ToString();
		}

		/// <summary>
		/// Each placeholder is found case-sensitively from the start and replaced by its loaded
		/// RTF. A hash stored twice reaches its second occurrence because the first was already
		/// replaced.
		/// </summary>
		public void GenerateRTFVariables(ServerTextControl stc)
		{
			foreach (var variable in _rtfVariables)
			{
				int start = stc.Find(variable.Key, 0, FindOptions.MatchCase | FindOptions.NoMessageBox);
				stc.Select(start, variable.Key.Length);
				stc.Selection.Load(variable.Value, StringStreamType.RichTextFormat);
			}
		}

		/// <summary>
		/// Walks backwards. For each deleted container whose field asks for it, removes the last
		/// break from the string just before and the first break from the string just after.
		/// Neighbors that are containers are left alone, so "text\par\par" before becomes
		/// "text\par".
		/// </summary>
		public static void DeleteNewLinesOrBreakPages(List<object> elements)
		{
			for (int idx = elements.Count - 1; idx >= 0; idx--)
			{
				object element = elements[idx];
				if ((element is Container) && (element as Container).IsDeleted)
				{
					if ((element as Container).Field.DeleteLineBreakBefore)
					{
						object previousElement = (idx > 0) ? elements[idx - 1] : null;
						if ((previousElement != null) && (previousElement is string))
						{
							var previousString = (string)previousElement;
							var match = RegexNewLineBreakPageBefore.Match(previousString);
							if ((match != null) && match.Success)
							{
								string prevous = previousString.Substring(0, match.Index);
								prevous += previousString.Substring(match.Index + match.Length);
								elements[idx - 1] = prevous;
							}
						}
					}

					if ((element as Container).Field.DeleteLineBreakAfter)
					{
						object nextElement = (idx == elements.Count - 1) ? null : elements[idx + 1];
						if ((nextElement != null) && (nextElement is string))
						{
							var nextString = (string)nextElement;
							var match = RegexNewLineBreakPageAfter.Match(nextString);
							if ((match != null) && match.Success)
							{
								string next = nextString.Substring(0, match.Index);
								next += nextString.Substring(match.Index + match.Length);
								elements[idx + 1] = next;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Containers render themselves; other elements are appended through ToString. Progress
		/// calls happen only when reportProgress is given.
		/// </summary>
		private void generateElements(IStringGenerator rtf, ReportProgress reportProgress)
		{
			var translation = new HN_Localization("REPORT_GEN");
			var elementsCount = Elements.Count;

			reportProgress?.Init(0, elementsCount);

			for (int idx = 0; idx < elementsCount; idx++)
			{
				object element = Elements[idx];

				reportProgress?.Caption(translation.Translate(785, "__Doing element n°{0} / {1}..", idx, elementsCount));

				if (element is Container) (element as Container).Generate(rtf);
				else rtf.Append(element.ToString());

				reportProgress?.Increase(1);
			}
		}

		#endregion

		#region Variables

		/// <summary>
		/// Returns text variables from each {\txfielddef group that has a txfielddataval ID. After
		/// them come image variables whose wzName, split on '%', starts with Context, Script or
		/// Parameter and ends in a number; "Context%Logo%42" gives ID 42.
		/// </summary>
		public static List<Variable>
			GetVariablesFromContent(string content, Container parent, int row = 0, int column = 0)
		{
			var variables = new List<Variable>();
			if (content.Contains("txfielddef"))
			{
				var start = 0;

				while (true)
				{
					int startDef = 0;
					int endDef = 0;
					string tagFound = null;
					var def = SearchTag(content, start, "txfielddef", ref startDef, ref endDef, ref tagFound);
					if (def == null) break;
					start = endDef;

					var match =
						RegexTextFields.Match(def);
					if (match.Success)
						variables.Add(new Variable(parent)
						{ID = int.Parse(match.Groups["id"].Value), Type = Variable.eVariableType.Text, RowIndex = row, ColumnIndex = column});
				}
			}

			foreach (Match match in RegexImages.Matches(content))
			{
				var strName = match.Groups["name"].Value.Split('%');
				if ((strName.Length >= 2) &&
				    (strName[0] == "Context" || strName[0] == "Script" || strName[0] == "Parameter"))
				{
					if (int.TryParse(strName.Last(), out var id))
						variables.Add(new Variable(parent)
							{ID = id, Type = Variable.eVariableType.Image, RowIndex = row, ColumnIndex = column});
				}
			}

			return variables;
		}

		/// <summary>
		/// Only string elements are changed; containers replace their own values.
		/// </summary>
		public void ReplaceValues(Dictionary<int, KeyValuePair<object, TextFieldFormat>> reportValues)
		{
			if (Elements.Count == 0) return;
			for (int idx = Elements.Count - 1; idx >= 0; idx--)
			{
				if (Elements[idx] is Container) continue;
				Elements[idx] = ReplaceImageValue(Elements[idx].ToString(), reportValues);
				Elements[idx] = ReplaceTextValue(Elements[idx].ToString(), reportValues);
			}
		}

		/// <summary>
		/// Matches are replaced from last to first so earlier match indexes stay valid. A known ID
		/// with a non-null value gets a new PNG \pict group with hex data. Goal sizes are pixels ×
		/// 1440 / dpi in twips, so 300 px at 96 dpi gives 4500. Any other qualifying image is
		/// removed entirely.
		/// </summary>
		public string ReplaceImageValue(string content,
			Dictionary<int, KeyValuePair<object, TextFieldFormat>> reportValues)
		{
			var matches = RegexImages.Matches(content);

			for (var idx = matches.Count - 1; idx >= 0; idx--)
			{
				var match = matches[idx];
				var strName = match.Groups["name"].Value.Split('%');
				if ((strName.Length >= 2) &&
				    ((strName[0] == "Context") || (strName[0] == "Script") || (strName[0] == "Parameter")))
				{
					var content1 = new StringBuilder();
					content1.Append(content.Substring(0, match.Index));

					if ((int.TryParse(strName.Last(), out var id)) && reportValues.ContainsKey(id) &&
					    reportValues[id].Key != null)
					{
						var picW = int.Parse(match.Groups["picw"].Value);
						var picH = int.Parse(match.Groups["pich"].Value);
						var picWGoal = int.Parse(match.Groups["picwgoal"].Value);
						var picHGoal = int.Parse(match.Groups["pichgoal"].Value);

						var hexW = new MemoryStream();
						double w = ((dynamic)reportValues[id].Key).Width;
						double h = ((dynamic)reportValues[id].Key).Height;
						Image image = (dynamic)reportValues[id].Key;
						image.Save(hexW, ImageFormat.Png);
						var data = BitConverter.ToString(hexW.ToArray(), 0).Replace("-", string.Empty);
						var imageInfo =
							$@"\pict\pngblip\picw{w:#}\pich{h:#}\picwgoal{w * 1440 / image.VerticalResolution:#}\pichgoal{h * 1440 / image.HorizontalResolution:#}\bin {data}";
						content1.Append("{" + imageInfo + "}");
					}

					content1.Append(content.Substring(match.Index + match.Length));
					content = content1.ToString();
				}
			}

			return content;
		}

		/// <summary>
		/// Replaces each {\txfielddef group that has an ID with the formatted value, wrapped in one
		/// group per bold, italic, underline, color or background setting and closed in reverse
		/// order. A hidden field leaves nothing, and an ID missing from reportValues leaves " ???".
		/// Groups without an ID are skipped.
		/// </summary>
		public string ReplaceTextValue(string content,
			Dictionary<int, KeyValuePair<object, TextFieldFormat>> reportValues)
		{
			if (content.Contains("txfielddef"))
			{
				var start = 0;

				while (true)
				{
					int startDef = 0;
					int endDef = 0;
					string tagFound = null;
					var def = SearchTag(content, start, "txfielddef",
						ref startDef, ref endDef, ref tagFound);

					if (def == null)
						break;

					var match =
						RegexTextFields.Match(def);
					if (!match.Success)
						start = endDef;
					else
					{
						var content1 = new StringBuilder();
						var id = int.Parse(match.Groups["id"].Value);

						content1.Append(content.Substring(0, startDef));

						if (reportValues.ContainsKey(id))
						{
							var kvp = reportValues[id];
							if (!kvp.Value.Hidden)
							{
								content1.Append(kvp.Value.Bold ? @"{\b" : string.Empty);
								content1.Append(kvp.Value.Italic ? @"{\i" : string.Empty);
								content1.Append(kvp.Value.Underline ? @"{\ul" : string.Empty);

								// \cf0 is the auto color, hence the +1. A color at AllColors[2]
								// gives \cf3, and an unknown color gives -1+1, so \cf0.
								content1.Append(kvp.Value.Foreground != Color.Black
										? @"{" + $@"\cf{AllColors.FindIndex(c => c == kvp.Value.Foreground) + 1}"
										: string.Empty);

								content1.Append(kvp.Value.Background != Color.Transparent
										? @"{" + $@"\cb{AllColors.FindIndex(c => c == kvp.Value.Background) + 1}"
										: string.Empty);
								// Ends any control word opened above before the value text.
								content1.Append(" ");

								if ((kvp.Value.Symbol != null) && !string.IsNullOrEmpty(kvp.Value.Symbol.Text) &&
								    (kvp.Value.Symbol.IsPrefix))
								{
									content1.Append(kvp.Value.Symbol.Text);
									if (kvp.Value.Symbol.AddSpace)
										content1.Append(" ");
								}

								if (kvp.Key is Double)
								{
									var dec = (double)kvp.Key;
									var strFormat = kvp.Value.Format;
									// With no format and default digits enabled, 1234.5 in en-US
									// becomes N2, giving "1,234.50". Without a selected culture,
									// the thread culture is used.
									if (string.IsNullOrEmpty(kvp.Value.Format) && _applyDefaultDecimalDigits)
									{
										if (_currentCulture == null)
											strFormat = "N" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
										else
											strFormat = "N" + _currentCulture.NumberFormat.NumberDecimalDigits;
									}

									if (_currentCulture == null)
										content1.Append(dec.ToString(strFormat));
									else
										content1.Append(dec.ToString(strFormat, _currentCulture));
								}

								else if (kvp.Key is DateTime && !string.IsNullOrEmpty(kvp.Value.Format))
								{
									var dateTime = (DateTime)kvp.Key;
									// Uses the thread culture, not _currentCulture. A DateTime
									// without a format falls to the plain ToString branch.
									content1.Append(dateTime.ToString(kvp.Value.Format));
								}

								else
								{
									// A value that is an RTF document is stored under its hash,
									// and the hash is written instead. Other text is escaped and
									// its line feeds become \par.
									string str = kvp.Key?.ToString() ?? string.Empty;
									if (isTextRTF(str))
									{
										var hash = getHashString(str);
										_rtfVariables.Add(new KeyValuePair<string, string>(hash, trimEndRTF(str)));
										str = hash;
									}
									else if ((str = escapeRTF(str)).Contains("\n"))
										str = str.Replace("\n", @"\par ");
									content1.Append(str);
								}

								if ((kvp.Value.Symbol != null) && !string.IsNullOrEmpty(kvp.Value.Symbol.Text) &&
								    (!kvp.Value.Symbol.IsPrefix))
								{
									if (kvp.Value.Symbol.AddSpace)
										content1.Append(" ");
									content1.Append(kvp.Value.Symbol.Text);
								}

								content1.Append(kvp.Value.Background != Color.Transparent ? "}" : string.Empty);
								content1.Append(kvp.Value.Foreground != Color.Black ? "}" : string.Empty);
								content1.Append(kvp.Value.Underline ? "}" : string.Empty);
								content1.Append(kvp.Value.Italic ? "}" : string.Empty);
								content1.Append(kvp.Value.Bold ? "}" : string.Empty);
							}
						}

						else
							content1.Append(" " + "???");

						// Resumes the search after the inserted value, so the value is never
						// rescanned.
						start = content1.Length;
						content1.Append(content.Substring(endDef));
						content = content1.ToString();
					}
				}
			}

			return content;
		}

		private bool isTextRTF(string text)
		{
			return text.TrimStart().StartsWith(@"{\rtf1", StringComparison.Ordinal);
		}

		private static string escapeRTF(string text)
		{
			var sb = new StringBuilder(text.Length);
			foreach (var c in text)
			{
				if (c == '\\' || c == '{' || c == '}')
					sb.Append('\\').Append(c);
				else if (c > 127)
					sb.Append(@"\u").Append((int)(short)c).Append('?');
				else
					sb.Append(c);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Each pass removes one "\par\r\n" (7 characters counting the brace) before the final
		/// brace. The stored RTF then ends without empty trailing paragraphs.
		/// </summary>
		private string trimEndRTF(string rtf)
		{
			rtf = rtf.TrimEnd();
			while (rtf.EndsWith("\\par\r\n}"))
				rtf = rtf.Substring(0, rtf.Length - 7) + "}";
			return rtf;
		}

		static byte[] getHash(string inputString)
		{
			using (HashAlgorithm algorithm = SHA256.Create())
				return algorithm.ComputeHash(Encoding.UTF8.GetBytes(inputString));
		}

		/// <summary>
		/// Produces 64 uppercase hex characters; equal inputs give equal placeholders.
		/// </summary>
		static string getHashString(string inputString)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in getHash(inputString))
				sb.Append(b.ToString("X2"));

			return sb.ToString();
		}

		#endregion
	}

	#endregion
}
