/*
 * Holds the string constants that report generation shares: two language codes, the separators for
 * field text, context paths and script paths, the field-kind names, the entry-point names, and the
 * .NET type names used for variables.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.ReportGenerator
{
	#region namespace member Constants

	public class Constants
	{
		#region public member variables
		/// <summary>
		/// These are const fields, so their values are inlined into the callers at compile time.
		/// Changing a value means rebuilding every assembly that uses it.
		/// </summary>
		public const string kReportGeneratorLanguageCode = "REPORT_GEN";
		public const string kContextLanguageCode = "CONTEXT_RG";

		/// <summary>
		/// The four separators are single characters: % for field type, ; for parameters, . for
		/// context paths and / for script paths.
		/// </summary>
		public const string kFieldTypeSeparator = "%";
		public const string kFieldParameterSeparator = ";";
		public const string kContextPathSeparator = ".";
		public const string kScriptPathSeparator = "/";

		public const string kContextField = "Context";
		public const string kScriptTextField = "Script";
		public const string kHyperlinkTextField = "Hyperlink";
		public const string kParameterTextField = "Parameter";
		public const string kConditionalTextField = "Condition";
		public const string kTranslationField = "Translation";

		public const string kReportEntryPointPrefix = "R_";

		public const string kRepetitiveContextNameKeyword = "ITEMS";

		public const string kRepetitiveContextProcessNameKeyword = "_IM";
		public const string kRepetitiveItemContextProcessNameKeyword = "_I";
		public const string kVariableListFrom = "_LF";
		public const string kVariableListTo = "_LT";

		public const string kEntryPointGlobal = "Global";
		public const string kEntryPointJob = "Job";
		public const string kEntryPointOrder = "Order";
		public const string kEntryPointSumList = "SumList";
		public const string kEntryPointJobItem = "JobItem";
		public const string kEntryPointStatic = "StaticConstruction";
		public const string kEntryPointMachine = "Machine";
		public const string kEntryPointDrawingInformation = "DrawingInformation";
		public const string kEntryPointStock = "Stock";
		public const string kEntryPointConstruction = "Construction";
		public const string kEntryPointDrawing = "ImageDrawing";
		public const string kEntryPointFramework3D = "Framework3DStatic3D";
		public const string kEntryPointPriceGridData = "PriceGridData";

		// .NET Type names
		public const string kStringVariableType = "String";
		/// <summary>
		/// These are the CLR Type.Name spellings: Int32 and Double are what int and double report
		/// at run time.
		/// </summary>
		public const string kIntegerVariableType = "Int32";
		public const string kRealVariableType = "Double";
		public const string kBoolVariableType = "bool";
		public const string kDateTimeVariableType = "DateTime";
		/// <summary>
		/// A backtick followed by a digit is how the CLR names generic types by arity. Type.Name
		/// gives List`1 for List&lt;T&gt; and Dictionary`2 for Dictionary&lt;TKey,TValue&gt;, so
		/// these constants match the open generic name and not a constructed type.
		/// </summary>
		public const string kListType = "List`1";
		public const string kDictionaryType = "Dictionary`2";
		public const string kKeyValuePairType = "KeyValuePair`2";

		public const string kBarcodeVariableType = "ImageBarcode";
		#endregion
	}

	#endregion
}
