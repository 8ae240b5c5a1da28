/*
 * Static helpers that connect native structures, passed as raw pointers, to the managed WinForms
 * and WPF user interface. They fill and select entries in combo boxes whose items are
 * HN_SelectItem objects, choose a culture from the application configuration and parse numbers.
 * They show modal dialogs that read native settings and write the user's choices back through the
 * same pointers, and they copy bytes between managed arrays and unmanaged memory. They also keep
 * managed hatch models reachable from native structs through GCHandles and reference-count the
 * shared FrameworkBuilder, whose Create and Release calls must be paired. The combo-box helpers
 * cast every item to HN_SelectItem, so any item of another type throws InvalidCastException.
 */
using _3DFramework;

using _3DfwkEditor;

using _JalnoVia;

using AzureCloud;

using MelneRen;

using Ccs;

using ConstructionExport;

using DevComponents.DotNetBar;

using DevComponents.Editors;

using DevComponents.WpfRibbon;

using GlmSharp;

using HColorSetting;

using HComp;

using HDialogs;

using HDialogsControllers;

using HDialogsDataModels;

using HWindLoad;

using Kernel.dotnet;

using Kernel.dotnet.cli.ReportGenerator;

using Kernel.dotnet.Database;

using Kernel.dotnet.Error;

using Kernel.dotnet.Framework;

using Kernel.dotnet.GlassIO;


using Kernel.dotnet.MathUtils;

using Kernel.dotnet.MemoryBuffer;

using Kernel.dotnet.ParametricBlocks;

using Kernel.dotnet.SceneGraph;

using Kernel.dotnet.Translation;


using Kernel.StaticConstruction.FrameworkHelper;

using LicenseTools.dotNet;

using LicenseWeb;

using Presentation.Model.Velranex;

using Presentation.Model.Velranex.CustomControls;

using Presentation.Model.Velranex.CustomControls._2DCadViewer;

using Presentation.Model.Velranex.CustomControls._3DViewer;

using Presentation.Model.Velranex.Key;

using Presentation.Model.Velranex.Layers;

using Presentation.Model.Velranex.Layers.StaticConstruction;

using Presentation.Model.Velranex.LoadItem;

using Presentation.Model.Velranex.Popup;

using Presentation.Model.Velranex.SceneGraph_Autodesk;

using Presentation.Model.Velranex.SceneGraph_Construction;

using Presentation.Model.Velranex.SymbolContainer;

using Presentation.Model.Velranex.Tables;

using Presentation.Model.Velranex.Tables.StaticConstruction;

using Presentation.Model.Velranex.TreeViewDataSet;

using Presentation.StaticConstruction.Layers;

using Presentation.StaticConstruction.Layers.StaticConstruction;

using Presentation.StaticConstruction.LoadItem;

using Presentation.StaticConstruction.Tables;

using Presentation.StaticConstruction.Tables.StaticConstruction;

using Presentation.Winforms;

using Presentation.Winforms.Ccs.StaticConstruction.Exports.ConstructionExport;

using Presentation.Winforms.Ccs.StaticConstruction.Forms;

using Presentation.Winforms.Ccs.Tables;

using Presentation.Winforms.Elements.Ccs;

using Presentation.Winforms.Ccs.Export.Forms;

using Presentation.Winforms.Ccs.Exports.ReportGenerator;

using Presentation.Winforms.Forms;

using Presentation.Winforms.GraphicPanel;

using Presentation.Winforms.PrintControl;

using Presentation.Winforms.PrintControl.Operations;

using Presentation.Winforms.ReportGenerator;

using Presentation.Winforms.SceneGraphViewer;

using Presentation.Winforms.Translation;

using Presentation.WPF;

using Presentation.WPF.ExcelIO;

using Presentation.WPF.MergeDataType;

using Presentation.WPF.PluginFactory;

using Presentation.WPF.SearchAndReplace;

using Presentation.WPF.VariableExpression;

using SharpDX;

using SharpDX.Direct3D;

using SharpDX.Direct3D11;

using SharpDX.Mathematics.Interop;

using System;




using System.Diagnostics;

using System.Drawing;

using System.IO;

using System.Linq;

using System.Net;

using System.Printing;


using System.Resources;

using System.Runtime.CompilerServices;

using System.Runtime.InteropServices;

using System.Security;

using System.Security.Cryptography.X509Certificates;


using System.Web;

using System.Windows;

using System.Windows.Controls;


using System.Windows.Media;

using System.Windows.Media.Animation;


using System.Windows.Threading;


using Control = System.Windows.Forms.Control;

using TXBarcode;

using TXDocumentServer;

using TXDrawing;

using TXTextControl;

internal unsafe partial class Module1
{
	/// <summary>
	/// Maps the configured language to a specific culture, falling back to en-US for any value
	/// without a case. The second constructor argument lets user overrides from the operating
	/// system apply.
	/// </summary>
	internal static System.Globalization.CultureInfo GetCultureInfoBasedOnConfig()
	{
		System.Globalization.CultureInfo cultureInfo;
		System.Globalization.CultureInfo currentCulture = System.Globalization.CultureInfo.CurrentCulture;
		switch (GetLanguage(GetAppConfig()))
		{
		case language_type.German:
			cultureInfo = new System.Globalization.CultureInfo("de-DE", true);
			break;
		case language_type.EnglishUK:
			cultureInfo = new System.Globalization.CultureInfo("en-GB", true);
			break;
		case language_type.French:
			cultureInfo = new System.Globalization.CultureInfo("fr-FR", true);
			break;
		case language_type.Dutch:
			cultureInfo = new System.Globalization.CultureInfo("nl-NL", true);
			break;
		case language_type.Italian:
			cultureInfo = new System.Globalization.CultureInfo("it-IT", true);
			break;
		case language_type.Portuguese:
			cultureInfo = new System.Globalization.CultureInfo("pt-PT", true);
			break;
		case language_type.Polish:
			cultureInfo = new System.Globalization.CultureInfo("pl-PL", true);
			break;
		case language_type.Swedish:
			cultureInfo = new System.Globalization.CultureInfo("sv-SE", true);
			break;
		case language_type.Norwegian:
			cultureInfo = new System.Globalization.CultureInfo("nb-NO", true);
			break;
		case language_type.Danish:
			cultureInfo = new System.Globalization.CultureInfo("da-DK", true);
			break;
		case language_type.Czech:
			cultureInfo = new System.Globalization.CultureInfo("cs-CZ", true);
			break;
		case language_type.Russian:
			cultureInfo = new System.Globalization.CultureInfo("ru-RU", true);
			break;
		case language_type.Spanish:
			cultureInfo = new System.Globalization.CultureInfo("es-ES", true);
			break;
		case language_type.PortugueseBrazil:
			cultureInfo = new System.Globalization.CultureInfo("pt-BR", true);
			break;
		case language_type.Greek:
			cultureInfo = new System.Globalization.CultureInfo("el-GR", true);
			break;
		case language_type.Belarusian:
			cultureInfo = new System.Globalization.CultureInfo("be-BY", true);
			break;
		case language_type.Bulgarian:
			cultureInfo = new System.Globalization.CultureInfo("bg-BG", true);
			break;
		case language_type.Bosnian:
			cultureInfo = new System.Globalization.CultureInfo("bs-Latn-BA", true);
			break;
		case language_type.Croatian:
			cultureInfo = new System.Globalization.CultureInfo("hr-HR", true);
			break;
		case language_type.Hungarian:
			cultureInfo = new System.Globalization.CultureInfo("hu-HU", true);
			break;
		case language_type.Romanian:
			cultureInfo = new System.Globalization.CultureInfo("ro-RO", true);
			break;
		case language_type.Serbian:
			cultureInfo = new System.Globalization.CultureInfo("sr-Latn-CS", true);
			break;
		case language_type.Slovak:
			cultureInfo = new System.Globalization.CultureInfo("sk-SK", true);
			break;
		case language_type.Slovenian:
			cultureInfo = new System.Globalization.CultureInfo("sl-SI", true);
			break;
		case language_type.Ukrainian:
			cultureInfo = new System.Globalization.CultureInfo("uk-UA", true);
			break;
		case language_type.EnglishUS:
			cultureInfo = new System.Globalization.CultureInfo("en-US", true);
			break;
		case language_type.Finnish:
			cultureInfo = new System.Globalization.CultureInfo("fi-FI", true);
			break;
		default:
			cultureInfo = new System.Globalization.CultureInfo("en-US", true);
			break;
		}
		// Only the texts and dates follow the configured language. Number formatting, such as
		// decimal and group separators, is copied from the thread's current culture, so numbers
		// are entered and shown as the system is set up.
		cultureInfo.NumberFormat = currentCulture.NumberFormat;
		return cultureInfo;
	}

	/// <summary>
	/// Forwards to the five-argument overload with 0f as the final argument.
	/// </summary>
	internal static System.Drawing.Bitmap GenerateBitmapFromSceneCallback(object scene, int width, int height, int antiAliasing)
	{
		return GenerateBitmapFromSceneCallback(scene, width, height, antiAliasing, 0f);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ValidateDate(H_Date* ADate)
	{
		if (GetYear(ADate) <= 1u)
		{
			return false;
		}
		if (GetMonth(ADate) >= 1u && GetMonth(ADate) <= 12u)
		{
			if (GetDay(ADate) >= 1u && GetDay(ADate) <= 31u)
			{
				return true;
			}
			return false;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ValidateDate(PtDate* ADate)
	{
		if (GetYear(ADate) <= 1)
		{
			return false;
		}
		if (GetMonth(ADate) >= 1 && GetMonth(ADate) <= 12)
		{
			if (GetDay(ADate) >= 1 && GetDay(ADate) <= 31)
			{
				return true;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Returns an empty string, not null, when nothing is selected, so callers can compare the
	/// result directly.
	/// </summary>
	internal static string GetDataFromComboBox(System.Windows.Forms.ComboBox AComboBox)
	{
		if (AComboBox.SelectedItem != null)
		{
			return ((HN_SelectItem)AComboBox.SelectedItem).Description;
		}
		return "";
	}

	/// <summary>
	/// Returns -1 when no item is selected. The cast of a null SelectedItem yields null, so it does
	/// not throw.
	/// </summary>
	internal static int GetIDFromComboBox(System.Windows.Forms.ComboBox AComboBox)
	{
		HN_SelectItem hN_SelectItem = (HN_SelectItem)AComboBox.SelectedItem;
		if (hN_SelectItem != null)
		{
			return hN_SelectItem.ID;
		}
		return -1;
	}

	/// <summary>
	/// Scans from index 0 and selects the first item whose ID equals AID. An AID of -1 matches the
	/// first item whatever its ID. Returns the selected index, or -1 when the box is empty or
	/// nothing matched, and the selection is then left unchanged.
	/// </summary>
	internal static int SelectComboBoxItemByIDAndReturnIndex(System.Windows.Forms.ComboBox AComboBox, int AID)
	{
		int itemIndex = 0;
		if (itemIndex < AComboBox.Items.Count)
		{
			do
			{
				if (((HN_SelectItem)AComboBox.Items[itemIndex]).ID == AID || AID == -1)
				{
					AComboBox.SelectedIndex = itemIndex;
					return itemIndex;
				}
				itemIndex++;
			}
			while (itemIndex < AComboBox.Items.Count);
		}
		return -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SelectComboBoxItemByID(System.Windows.Forms.ComboBox AComboBox, int AID)
	{
		int itemIndex = 0;
		bool result = false;
		if (itemIndex < AComboBox.Items.Count)
		{
			while (!result)
			{
				if (((HN_SelectItem)AComboBox.Items[itemIndex]).ID == AID || AID == -1)
				{
					result = true;
					AComboBox.SelectedIndex = itemIndex;
				}
				itemIndex++;
				if (itemIndex >= AComboBox.Items.Count)
				{
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Replaces all items with the list's items in list order. BeginUpdate and EndUpdate wrap the
	/// adds so the box repaints once. An empty list leaves the box empty.
	/// </summary>
	internal static void PopulateComboBoxWithSelectList(System.Windows.Forms.ComboBox AComboBox, HN_SelectItemList SIList)
	{
		AComboBox.Items.Clear();
		AComboBox.BeginUpdate();
		int itemIndex = 0;
		if (itemIndex < SIList.Count)
		{
			do
			{
				AComboBox.Items.Add(SIList[itemIndex]);
				itemIndex++;
			}
			while (itemIndex < SIList.Count);
		}
		AComboBox.EndUpdate();
	}

	internal static void PopulateComboBoxWithSelectListAndIdPrefix(System.Windows.Forms.ComboBox AComboBox, HN_SelectItemList SIList)
	{
		AComboBox.Items.Clear();
		AComboBox.BeginUpdate();
		HN_SelectItem hN_SelectItem;
		int itemIndex = 0;
		if (itemIndex < SIList.Count)
		{
			do
			{
				hN_SelectItem = SIList[itemIndex];
				int iD = hN_SelectItem.ID;
				// Rewrites the item's description before it is added. For example, ID 7 with
				// description "Door" is shown as "(7) Door".
				hN_SelectItem.Description = "(" + iD.ToString() + ") " + hN_SelectItem.Description;
				AComboBox.Items.Add(hN_SelectItem);
				itemIndex++;
			}
			while (itemIndex < SIList.Count);
		}
		AComboBox.EndUpdate();
	}

	/// <summary>
	/// Builds a temporary choice list for ADI, loads it with its ID prefixes into the box, and then
	/// disposes the list.
	/// </summary>
	internal static void PopulateComboBoxWithChoiceAndIdPrefix(System.Windows.Forms.ComboBox AComboBox, HN_DbId ADI)
	{
		HN_SelectItemList hN_SelectItemList = new HN_SelectItemList();
		hN_SelectItemList.PopulateWithChoice(ADI, false);
		PopulateComboBoxWithSelectListAndIdPrefix(AComboBox, hN_SelectItemList);
		if (hN_SelectItemList != null)
		{
			((IDisposable)hN_SelectItemList).Dispose();
		}
	}

	/// <summary>
	/// Same flow as PopulateComboBoxWithChoiceAndIdPrefix, filling the list through
	/// PopulateWithChoiceAlphaCode and adding the items without an ID prefix.
	/// </summary>
	internal static void PopulateComboBoxWithChoiceAlphaCode(System.Windows.Forms.ComboBox AComboBox, HN_DbId ADI)
	{
		HN_SelectItemList hN_SelectItemList = new HN_SelectItemList();
		hN_SelectItemList.PopulateWithChoiceAlphaCode(ADI);
		PopulateComboBoxWithSelectList(AComboBox, hN_SelectItemList);
		if (hN_SelectItemList != null)
		{
			((IDisposable)hN_SelectItemList).Dispose();
		}
	}

	internal static unsafe void PopulateComboBoxWithPartnerPrefix(System.Windows.Forms.ComboBox AComboBox, [MarshalAs(UnmanagedType.U1)] bool bWithMinusItem)
	{
		HN_SelectItemList hN_SelectItemList = new HN_SelectItemList();
		if (hN_SelectItemList != null)
		{
			hN_SelectItemList.PopulateWithPartnerPrefix(bWithMinusItem);
			PopulateComboBoxWithSelectList(AComboBox, hN_SelectItemList);
			// When prefix selection mode 1 is configured, the exact entry "K" is preselected if
			// present. If it is absent, the selection stays as the fill left it.
			if (GetPrefixSelectionMode(GetAppConfig()) == 1)
			{
				int foundIndex = AComboBox.FindStringExact("K");
				if (foundIndex >= 0)
				{
					AComboBox.SelectedIndex = foundIndex;
				}
			}
			((IDisposable)hN_SelectItemList).Dispose();
		}
	}

	internal static unsafe void PopulateComboBoxWithFabricatorPrefixForSpecificity(System.Windows.Forms.ComboBox AComboBox, [MarshalAs(UnmanagedType.U1)] bool bWithMinusItem)
	{
		HN_SelectItemList hN_SelectItemList = new HN_SelectItemList();
		if (hN_SelectItemList != null)
		{
			hN_SelectItemList.PopulateWithFabricatorPrefixForSpecificity(bWithMinusItem);
			PopulateComboBoxWithSelectList(AComboBox, hN_SelectItemList);
			// Unlike the partner variant, a missing "K" entry here falls back to the first item.
			if (GetPrefixSelectionMode(GetAppConfig()) == 1)
			{
				int foundIndex = AComboBox.FindStringExact("K");
				if (foundIndex >= 0)
				{
					AComboBox.SelectedIndex = foundIndex;
				}
				else
				{
					AComboBox.SelectedIndex = 0;
				}
			}
			((IDisposable)hN_SelectItemList).Dispose();
		}
	}

	/// <summary>
	/// Chooses the fill method by object type. User and Layer each have their own source,
	/// Fabricator and FabricatorSystem share a description fill that honours bOnlyCustomerData, and
	/// every other type uses the partner prefix fill.
	/// </summary>
	internal static void PopulatePrefixForPermanentData(CCS_pt_type aType, HN_SelectItemList m_pLibrairieList, [MarshalAs(UnmanagedType.U1)] bool bOnlyCustomerData)
	{
		if (aType == CCS_pt_type.User)
		{
			PopulateWithUserPrefix(m_pLibrairieList);
		}
		else if (aType == CCS_pt_type.Layer)
		{
			PopulateWithPartnerPrefixForLayer(m_pLibrairieList);
		}
		else if (aType == CCS_pt_type.Fabricator || aType == CCS_pt_type.FabricatorSystem)
		{
			PopulateWithFabricatorDescription(m_pLibrairieList, aType, bOnlyCustomerData);
		}
		else
		{
			PopulateWithPartnerPrefixForPermanentData(m_pLibrairieList, aType);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool String_To_Double(string aString, double* value)
	{
		return StringToDouble(aString, value);
	}

	internal static string DoubleToString(double Val, byte DigitsAfterComma)
	{
		double num = Val;
		return num.ToString();
	}

	/// <summary>
	/// Accepts a dot as the decimal separator in any culture by first turning every '.' into the
	/// current culture's separator. In a culture that uses ',' the text "3.5" becomes "3,5" and
	/// parses to 3.5. Text that does not parse returns 0.0, so a caller cannot tell it apart from a
	/// real zero.
	/// </summary>
	internal static double GetDoubleValueFromString(string sTextValue)
	{
		double result = default(double);
		string currentInfo = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
		sTextValue = sTextValue.Replace(".", currentInfo);
		if (double.TryParse(sTextValue, out result))
		{
			return result;
		}
		return 0.0;
	}

	/// <summary>
	/// Returns the drop-down width needed to show the widest item in aFont, but never less than
	/// aWidth. A throwaway Label exists only to obtain a Graphics for MeasureString.
	/// </summary>
	internal static int DropDownWidthCalculation(HN_SelectItemList acalcVarList, System.Drawing.Font aFont, int aWidth)
	{
		System.Windows.Forms.Label label = new System.Windows.Forms.Label();
		System.Drawing.Graphics graphics = label.CreateGraphics();
		int val = aWidth;
		int itemIndex;
		if (acalcVarList.Count > 0)
		{
			for (itemIndex = 0; itemIndex < acalcVarList.Count; itemIndex++)
			{
				HN_SelectItem hN_SelectItem = acalcVarList[itemIndex];
				System.Drawing.SizeF size = graphics.MeasureString(hN_SelectItem.ToString(), aFont);
				// Math.Max picks its float overload here, and Convert.ToInt32 rounds the result.
				// With aWidth 100 and items measuring 80.4 and 120.6, val stays 100 and then
				// becomes 121.
				val = System.Convert.ToInt32(System.Math.Max(val, size.Width));
			}
		}
		if (label != null)
		{
			((IDisposable)label).Dispose();
		}
		if (graphics != null)
		{
			graphics.Dispose();
		}
		return val;
	}

	/// <summary>
	/// Walks the control tree depth first, children before the control itself, and sets Enabled
	/// only on TextBox controls. All other controls keep their state, but their children are still
	/// visited. A null collection does nothing.
	/// </summary>
	internal static void EnabledDisabledControlsForm(System.Windows.Forms.Control.ControlCollection aCurrentCollection, [MarshalAs(UnmanagedType.U1)] bool aEnabled)
	{
		if (aCurrentCollection != null)
		{
			int controlIndex = 0;
			if (controlIndex < aCurrentCollection.Count)
			{
				do
				{
					Control.ControlCollection controls = aCurrentCollection[controlIndex].Controls;
					EnabledDisabledControlsForm(controls, aEnabled);
					System.Windows.Forms.TextBox textBox = aCurrentCollection[controlIndex] as System.Windows.Forms.TextBox;
					if (textBox != null)
					{
						textBox.Enabled = aEnabled;
					}
					controlIndex++;
				}
				while (controlIndex < aCurrentCollection.Count);
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SelectComboBoxItemByDescription(System.Windows.Forms.ComboBox AComboBox, string aDescription)
	{
		int itemIndex = 0;
		bool result = false;
		if (itemIndex < AComboBox.Items.Count)
		{
			while (!result)
			{
				if (((HN_SelectItem)AComboBox.Items[itemIndex]).Description == aDescription)
				{
					result = true;
					AComboBox.SelectedIndex = itemIndex;
				}
				itemIndex++;
				if (itemIndex >= AComboBox.Items.Count)
				{
					break;
				}
			}
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SelectComboBoxItemByDescriptionStart(System.Windows.Forms.ComboBox AComboBox, string aDescription)
	{
		int itemIndex = 0;
		bool result = false;
		if (itemIndex < AComboBox.Items.Count)
		{
			while (!result)
			{
				HN_SelectItem hN_SelectItem = (HN_SelectItem)AComboBox.Items[itemIndex];
				if (hN_SelectItem.ID == -1)
				{
					string[] array = hN_SelectItem.Description.Split(new char[2]
					{
						';',
						'\0'
					});
					if (array.Length > 0 && array[0].Equals(aDescription))
					{
						result = true;
						AComboBox.SelectedIndex = itemIndex;
					}
				}
				itemIndex++;
				if (itemIndex >= AComboBox.Items.Count)
				{
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Disposes each object in the list, nulls its slot, and finally empties the list. size() is
	/// read again on every pass, and null entries are skipped without error.
	/// </summary>
	internal static void UnlockDB(HN_PtObjectList locked)
	{
		int itemIndex = 0;
		if (itemIndex < locked.size())
		{
			do
			{
				HN_PtObject hN_PtObject = locked[itemIndex];
				if (hN_PtObject != null)
				{
					((IDisposable)hN_PtObject).Dispose();
				}
				locked[itemIndex] = null;
				itemIndex++;
			}
			while (itemIndex < locked.size());
		}
		locked.clear();
	}

	internal static HN_TreeNode GetNode(HN_EditedObject parent, HN_EditedObject @object)
	{
		foreach (HN_TreeNode item in @object.TreeNodeList)
		{
			HN_TreeNode parent2 = item.Parent;
			if (parent2 != null && parent2.ItemData == parent)
			{
				return item;
			}
		}
		return null;
	}

	/// <summary>
	/// Selects the entry whose text exactly equals the first article's fabricator prefix, or the
	/// first entry when there is no such entry.
	/// </summary>
	internal static unsafe void SetComboboxFromArticleFabricatorPrefix(CcsComboBox aComboBox, H_CcsObjectHandler* aCcsObjectHandler, [MarshalAs(UnmanagedType.U1)] bool bLongPrefix)
	{
		int foundIndex = aComboBox.FindStringExact(FirstArticleFabricatorPrefix(aCcsObjectHandler, bLongPrefix));
		if (foundIndex >= 0)
		{
			aComboBox.SelectedIndex = foundIndex;
		}
		else
		{
			aComboBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Works like SetComboboxFromArticleFabricatorPrefix, using the first article's partner prefix.
	/// </summary>
	internal static void SetComboboxFromArticlePartnerPrefix(CcsComboBox aComboBox)
	{
		int foundIndex = aComboBox.FindStringExact(FirstArticlePartnerPrefix());
		if (foundIndex >= 0)
		{
			aComboBox.SelectedIndex = foundIndex;
		}
		else
		{
			aComboBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Loads any image file that GDI+ can read and re-encodes it as PNG. After Save the stream's
	/// position is at its end, so a reader must seek back first. CreateImage avoids this by calling
	/// ToArray.
	/// </summary>
	internal static MemoryStream CreatePNGStream(string sPNGFileName)
	{
		System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(sPNGFileName);
		MemoryStream memoryStream = new MemoryStream();
		bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
		return memoryStream;
	}

	/// <summary>
	/// The returned block comes from AllocHGlobal and must be released with Marshal.FreeHGlobal by
	/// the caller.
	/// </summary>
	internal static nint CreateUnmanagedMemoryPointer(byte[] hByteArray)
	{
		nint unmanagedMemory = Marshal.AllocHGlobal(hByteArray.Length);
		Marshal.Copy(hByteArray, 0, unmanagedMemory, hByteArray.Length);
		return unmanagedMemory;
	}

	/// <summary>
	/// Copies exactly iLength bytes starting at pSource into a new managed array.
	/// </summary>
	internal static unsafe byte[] CreateByteArray(void* pSource, int iLength)
	{
		nint intPtr = new IntPtr(pSource);
		byte[] array = new byte[iLength];
		Marshal.Copy(intPtr, array, 0, iLength);
		return array;
	}

	/// <summary>
	/// Turns an image file into a native H_Image. The file is re-encoded as PNG, copied into
	/// unmanaged memory, and passed with its byte length to ConstructImage, which builds the image
	/// in place in an 80-byte native allocation.
	/// </summary>
	internal static unsafe H_Image* CreateImage(string sPNGFileName)
	{
		MemoryStream memoryStream = CreatePNGStream(sPNGFileName);
		IntPtr intPtr = CreateUnmanagedMemoryPointer(memoryStream.ToArray());
		void* ptr = @new(80uL);
		H_Image* result = default(H_Image*);
		bool completed = false;
		try
		{
			// If the allocation returned null, no image is built and result stays null. Either way
			// completed is set, so the finally block keeps the block.
			if (ptr != null)
			{
				result = ConstructImage((H_Image*)ptr, (byte*)(void*)intPtr, 0u, 0u, 0u, (uint)memoryStream.Length);
				completed = true;
			}
			else
			{
				completed = true;
			}
		}
		finally
		{
			// Frees the 80-byte block only when ConstructImage threw, so a failed construction
			// does not leave the allocation behind.
			if (!completed)
			{
				delete(ptr, 80uL);
			}
		}
		// The unmanaged copy of the PNG bytes is needed only for the duration of ConstructImage,
		// so it is freed here.
		Marshal.FreeHGlobal(intPtr);
		return result;
	}

	internal static void InitFramework3DInterface()
	{
		HN_InheritedInterfCom.Init();
		HN_WireframeInheritedInterfCom.Init();
	}

	internal static void InitWYSIWYGReportGeneratorInterface()
	{
		HN_KernelDotNetCcsInterface.Init();
	}

	internal static void InitTranslationEvent([MarshalAs(UnmanagedType.U1)] bool enabled)
	{
		H_Translate.TagEnabled = enabled;
		ITranslationDialog.TranslationDialog = new TranslationDialog();
	}

	/// <summary>
	/// Creates the shared language item list only once. Later calls keep the existing instance.
	/// </summary>
	internal static void InitManageLanguageItemList()
	{
		if (LanguageItemListWrapper.Instance == null)
		{
			LanguageItemListWrapper.Instance = new HN_LanguageItemList();
		}
	}

	internal static void ReleaseLanguageItemListWrapper()
	{
		IDisposable disposable = LanguageItemListWrapper.Instance as IDisposable;
		if (disposable != null)
		{
			disposable.Dispose();
		}
	}

	internal static void InitGlobalTool()
	{
		HN_GlobalTool.SetInstance(new HN_GlobalToolImpl());
	}

	/// <summary>
	/// Returns 1 when the pack-unit optimisation option is off or the user answers Yes, and 2 for
	/// any other dialog result. The three criteria are written through the pointers as ints: taken
	/// from the dialog when the option is on, and set to 0 when it is off.
	/// </summary>
	internal static unsafe int SelectOrderPaOptimParams(opti_krit_stueck* a_PUFittings, opti_krit_stueck* a_PUAccessories, opti_krit_stueck* a_PUAddPieceArticles)
	{
		Dlg_WF_OrderPaOptimParamSelect dlg_WF_OrderPaOptimParamSelect;
		int result = 1;
		if (IsOptionSet(GetPackUnitOption(GetOptimisationConfig(GetOrderConfig(GetAppConfig())))) != 0)
		{
			dlg_WF_OrderPaOptimParamSelect = new Dlg_WF_OrderPaOptimParamSelect(Dlg_WF_Main.Manager);
			result = ((dlg_WF_OrderPaOptimParamSelect.ShowDialog() == System.Windows.Forms.DialogResult.Yes) ? 1 : 2);
			*(int*)a_PUFittings = (int)dlg_WF_OrderPaOptimParamSelect.GetPackUnitFittings();
			*(int*)a_PUAccessories = (int)dlg_WF_OrderPaOptimParamSelect.GetPackUnitAccessories();
			*(int*)a_PUAddPieceArticles = (int)dlg_WF_OrderPaOptimParamSelect.GetPackUnitAddPieceArticles();
			if (dlg_WF_OrderPaOptimParamSelect != null)
			{
				dlg_WF_OrderPaOptimParamSelect.Dispose();
			}
		}
		else
		{
			*(int*)a_PUFittings = 0;
			*(int*)a_PUAccessories = 0;
			*(int*)a_PUAddPieceArticles = 0;
		}
		return result;
	}

	/// <summary>
	/// Modal dialog that edits the native configuration in place through the pointer.
	/// </summary>
	internal static unsafe void EditPrintAllDocumentsConfiguration(H_PrintAllDocuments* printAllDocumentsConfiguration)
	{
		new Dlg_WF_PrintAllDocuments(Dlg_WF_Main.Manager, printAllDocumentsConfiguration, false).ShowDialog();
	}

	/// <summary>
	/// Returns whatever the dialog's isImportOK reports after it closes.
	/// </summary>
	internal static int ImportLocalSourcing()
	{
		Dlg_WF_LocalSourcingImport dlg_WF_LocalSourcingImport = new Dlg_WF_LocalSourcingImport();
		dlg_WF_LocalSourcingImport.ShowDialog();
		int result = dlg_WF_LocalSourcingImport.isImportOK();
		if (dlg_WF_LocalSourcingImport != null)
		{
			dlg_WF_LocalSourcingImport.Dispose();
		}
		return result;
	}

	/// <summary>True when the type's classes were confirmed (OK) in the window.</summary>
	internal static unsafe bool ShowTypeRefClass(H_FrameworkTypeReference* pRef)
	{
		Velranex.Dlg_WF_TypeRefClass dlg_WF_TypeRefClass;
		H_TypeReference* intPtr = GetTypeReference(pRef);
		bool confirmed = false;
		if (intPtr != null)
		{
			dlg_WF_TypeRefClass = new Velranex.Dlg_WF_TypeRefClass();
			dlg_WF_TypeRefClass.ObjectType = GetObjectType(GetTypeReference(pRef));
			dlg_WF_TypeRefClass.TypeClass = GetTypeClass(intPtr);
			// The dialog is shown only when IsReady is true. The type class is written back to the
			// native reference only when the user confirms with OK.
			if (dlg_WF_TypeRefClass.IsReady && dlg_WF_TypeRefClass.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				SetTypeClass(GetTypeReference(pRef), dlg_WF_TypeRefClass.TypeClass);
				confirmed = true;
			}
			if (dlg_WF_TypeRefClass != null)
			{
				dlg_WF_TypeRefClass.Dispose();
			}
		}
		return confirmed;
	}

	/// <summary>
	/// Waits for finalizers after collecting, so objects freed by finalizers are gone before the
	/// call returns.
	/// </summary>
	internal static void GCCollect()
	{
		GC.Collect();
		GC.WaitForPendingFinalizers();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OptionGeneralSetting(HP_OrderNumberConfig* pOptionsGeneralConfig)
	{
		Dlg_WF_OptionGeneral dlg_WF_OptionGeneral = new Dlg_WF_OptionGeneral(Dlg_WF_Main.Manager, pOptionsGeneralConfig);
		// Returns true only for OK. The dialog receives the native configuration pointer and edits
		// it directly.
		int result = ((dlg_WF_OptionGeneral.ShowDialog() == System.Windows.Forms.DialogResult.OK) ? 1 : 0);
		if (dlg_WF_OptionGeneral != null)
		{
			dlg_WF_OptionGeneral.Dispose();
		}
		return result != 0;
	}

	internal static void OpenWFViewModules()
	{
		Dlg_WF_ListModules dlg_WF_ListModules = new Dlg_WF_ListModules();
		dlg_WF_ListModules.ShowDialog();
		if (dlg_WF_ListModules != null)
		{
			dlg_WF_ListModules.Dispose();
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OpenWFCheckForLicense()
	{
		Dlg_WF_CheckLicense dlg_WF_CheckLicense = new Dlg_WF_CheckLicense();
		dlg_WF_CheckLicense.ShowDialog();
		// The return value comes from ShouldExitProgram, not from the dialog result, so true means
		// the program should exit.
		bool result = dlg_WF_CheckLicense.ShouldExitProgram();
		if (dlg_WF_CheckLicense != null)
		{
			dlg_WF_CheckLicense.Dispose();
		}
		return result;
	}

	internal static void CheckZoneAndShellForLengthArticle()
	{
		Dlg_WF_CheckArticleIntegrity dlg_WF_CheckArticleIntegrity = new Dlg_WF_CheckArticleIntegrity(Dlg_WF_Main.Manager);
		dlg_WF_CheckArticleIntegrity.ShowDialog();
		if (dlg_WF_CheckArticleIntegrity != null)
		{
			dlg_WF_CheckArticleIntegrity.Dispose();
		}
	}

	internal static void DoCleanUpGroup(CCS_pt_type t)
	{
		HN_CleanUpGroup.CleanUpt(null, t);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ShowRtfViewerWF(H_Help* help)
	{
		Dlg_WF_RtfViewer dlg_WF_RtfViewer = new Dlg_WF_RtfViewer(help);
		int result = ((dlg_WF_RtfViewer.ShowDialog() == System.Windows.Forms.DialogResult.OK) ? 1 : 0);
		if (dlg_WF_RtfViewer != null)
		{
			dlg_WF_RtfViewer.Dispose();
		}
		return result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EditLanguageFormText(HP_FormLanguageText* languageText)
	{
		// Returns true only when the editor closes with OK.
		return new Dlg_WF_RtfEditor(languageText).ShowDialog() == System.Windows.Forms.DialogResult.OK;
	}

	/// <summary>
	/// Turns each native total-length option into a flag, where any nonzero value counts as true.
	/// The flags go to the dialog in the order gaskets, thermal break, fire resistant, followed by
	/// the part-list relation.
	/// </summary>
	internal static unsafe void printPartListConfiguration(H_PartsListInformation* partListInformation)
	{
		byte b;
		if (GetOptionValue(GetFireResistantTotalLengthOption(partListInformation)) == 0)
		{
			b = 0;
		}
		else
		{
			b = 1;
		}
		byte b2 = b;
		byte b3;
		if (GetOptionValue(GetThermalBreakTotalLengthOption(partListInformation)) == 0)
		{
			b3 = 0;
		}
		else
		{
			b3 = 1;
		}
		byte b4 = b3;
		byte b5;
		if (GetOptionValue(GetGasketsTotalLengthOption(partListInformation)) == 0)
		{
			b5 = 0;
		}
		else
		{
			b5 = 1;
		}
		byte b6 = b5;
		Presentation.Winforms.Forms.PartListConfiguration partListConfiguration;
		partListConfiguration = new Presentation.Winforms.Forms.PartListConfiguration(0 != b6, 0 != b4, 0 != b2, GetPartListRelation(partListInformation));
		// The three options and the relation are written back only on OK, each flag stored as 1 or
		// 0. Cancelling leaves the native structure untouched.
		if (partListConfiguration.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			SetOptionValue(GetGasketsTotalLengthOption(partListInformation), partListConfiguration.GetTotalLengthGaskets() ? 1 : 0);
			SetOptionValue(GetThermalBreakTotalLengthOption(partListInformation), partListConfiguration.GetTotalLengthThermalBreak() ? 1 : 0);
			SetOptionValue(GetFireResistantTotalLengthOption(partListInformation), partListConfiguration.GetTotalLengthFireResistant() ? 1 : 0);
			SetPartListRelation(partListInformation, partListConfiguration.GetRelation());
		}
	}

	internal static void OpenGlassExport()
	{
		Dlg_ExcelExportGlass dlg_ExcelExportGlass = new Dlg_ExcelExportGlass(new HN_GlassIO());
		dlg_ExcelExportGlass.WindowStartupLocation = WindowStartupLocation.CenterScreen;
		// Show is modeless, so the export window stays open after this method returns.
		dlg_ExcelExportGlass.Show();
	}

	internal static void OpenGlassImport()
	{
		new Dlg_SelectExportDataType(false).OpenExcelGlassImport();
	}

	internal static void InitTLSProtocol()
	{
		// Sets the process-wide protocol used by ServicePointManager-based connections to TLS 1.2
		// only, replacing any other protocol flags that were set.
		ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
	}

	internal static unsafe std.pz* GetOwnerTreeControlsCache(PermanentData* @object, std.da* cache_name)
	{
		return HN_MemoryList.GetCache(@object, cache_name);
	}

	internal static unsafe void DestroyContainer(std.ank* a)
	{
		TidyContainer(a);
	}

	internal static unsafe void DestroyContainer(std.anw* a)
	{
		TidyContainer(a);
	}

	internal static unsafe void DestroyRange(H_SUPPLIER** _First, H_SUPPLIER** _Last, std.anz* _Al)
	{
	}

	internal static unsafe void DestroyRange(H_TypeClassID* _First, H_TypeClassID* _Last, std.aoa* _Al)
	{
	}

	/// <summary>
	/// The first 8 bytes of the structure hold the block address. A zero address means nothing was
	/// allocated, so nothing is freed.
	/// </summary>
	internal static unsafe void ReleaseStorage(std.aob* a)
	{
		ulong blockAddress = (ulong)(*(long*)a);
		if (blockAddress != 0)
		{
			FreeBlock(blockAddress);
		}
	}

	/// <summary>
	/// Allocates room for _Count elements of 24 bytes each.
	/// </summary>
	internal static unsafe std.db* AllocateElements(std.anx* a, ulong _Count)
	{
		// The limit is the largest count whose size in bytes, count times 24, still fits in a
		// ulong. Anything above it triggers a length error instead of overflowing.
		if (_Count > 768614336404564650uL)
		{
			ThrowLengthError();
		}
		ulong byteCount = _Count * 24uL;
		void* ptr;
		// Blocks of 4096 bytes or more go through AllocateLargeBlock. For example, 171 elements
		// (4104 bytes) take that path, 170 elements (4080 bytes) use @new, and a count of zero
		// returns null.
		if (byteCount >= 4096)
		{
			ptr = AllocateLargeBlock(byteCount);
		}
		else if (byteCount != 0)
		{
			ptr = @new(byteCount);
		}
		else
		{
			ptr = null;
		}
		return (std.db*)ptr;
	}

	internal static unsafe void DestroySystemErrorCategory(std._System_error_category* a)
	{
	}

	internal static unsafe std._System_error_category* GetSystemErrorCategory(std._System_error_category* _Val)
	{
		return _Val;
	}

	internal static unsafe long* GetStorageAddress(std.lv* _Source)
	{
		return (long*)(void*)_Source;
	}

	internal static unsafe void DestroyErrorCategory(std.error_category* a)
	{
	}

	internal static unsafe void DestroyGenericErrorCategory(std._Generic_error_category* a)
	{
	}

	internal static unsafe std._Generic_error_category* GetGenericErrorCategory(std._Generic_error_category* _Val)
	{
		return _Val;
	}

	internal static unsafe long* GetValueAddress(std.lv* _Source)
	{
		return (long*)(void*)_Source;
	}

	internal static unsafe long ReadInt64(ulong* _Source)
	{
		return *(long*)_Source;
	}

	/// <summary>
	/// The struct's first 8 bytes hold a GCHandle stored as an integer. The handle is converted
	/// back and its target returned as the hatch model.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe HN_HatchModel GetHatchModel(HatchModelRoot* a)
	{
		nint intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (HN_HatchModel)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeHatchModel(HatchModelRoot* a)
	{
		nint intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = 0L;
	}

	[SpecialName]
	internal static unsafe HatchModelRoot* AssignHatchModel(HatchModelRoot* a, HatchModelRoot* r)
	{
		IntPtr intPtr = new IntPtr(*(long*)r);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		nint newHandle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(gCHandle.Target);
		*(long*)a = newHandle;
		return a;
	}

	/// <summary>
	/// Replaces the three part dictionaries on constrInfo with empty ones, discarding any earlier
	/// contents. A fresh edge-info cache keyed by string is then shared through the overload's
	/// whole fill.
	/// </summary>
	internal static unsafe void FillPartData(H_Construction* construction, ConstructionExport.IFC.ConstructionInfo constrInfo)
	{
		constrInfo.edgePartData = new System.Collections.Generic.Dictionary<uint, ConstructionExport.IFC.EdgePartInfo>();
		constrInfo.glassPartData = new System.Collections.Generic.Dictionary<uint, ConstructionExport.IFC.GlassPartInfo>();
		constrInfo.glassData = new System.Collections.Generic.Dictionary<uint, ConstructionExport.IFC.GlassInfo>();
		System.Collections.Generic.Dictionary<string, ConstructionExport.IFC.EdgeInfo> edgeInfoCache = new System.Collections.Generic.Dictionary<string, ConstructionExport.IFC.EdgeInfo>();
		FillPartData(construction, constrInfo, edgeInfoCache);
	}

	/// <summary>
	/// Reference-counted teardown of the shared builder. A positive Counter is only decremented,
	/// and a Counter of 0 releases the builder and clears the static field. For example, starting
	/// from Counter 2, three calls go 2 to 1, then 1 to 0, then release. The method always returns
	/// 1.
	/// </summary>
	internal static int Release3DFrameworkInstance()
	{
		if (FrameworkBuilder.builder != null)
		{
			int counter = FrameworkBuilder.builder.Counter;
			if (counter > 0)
			{
				FrameworkBuilder.builder.Counter = counter - 1;
			}
			else
			{
				FrameworkBuilder.builder.Release();
				FrameworkBuilder.builder = null;
			}
		}
		return 1;
	}

	/// <summary>
	/// The first call creates the shared builder, and each further call while it exists increments
	/// Counter, so every call must be matched by a Release3DFrameworkInstance call. The method
	/// always returns 1.
	/// </summary>
	internal static int Create3DFrameworkInstance()
	{
		if (FrameworkBuilder.builder != null)
		{
			++FrameworkBuilder.builder.Counter;
		}
		else
		{
			FrameworkBuilder.builder = new FrameworkBuilder();
		}
		return 1;
	}
}
