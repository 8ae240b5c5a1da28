/*
 * A WinForms property panel for editing one script field of a report. The constructor loads the
 * field, translates the labels, then copies the field's values into the controls. From then on,
 * change handlers write each edit straight back to the ScriptField. The six styling properties
 * (bold, italic, underline, colour, hide, symbol) share one context menu. Its Tag holds the button
 * that opened it, so the menu handler knows which property to change. SaveData serialises the
 * field into the shared TextStructure under the field's ID.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator;

public class ScriptFieldUserControl : UserControl, IPropertiesUserControl
{
	/// <summary>
	/// Its implicit values 0 to 3 follow the same order as the ilBindings images and the literal
	/// indices that getImageIndexFromBinding returns (none 0, custom 1, script 2, parameter 3).
	/// </summary>
	public enum eIconIndexToolScript
	{
		None,
		Custom,
		Script,
		Parameter
	}

	/// <summary>
	/// Shared structure that SaveData writes into. It also feeds each BindingForm through Init, and
	/// it is where a linked script's definition is looked up by name.
	/// </summary>
	private Kernel.dotnet.ReportGenerator.TextStructure _explorer;

	/// <summary>
	/// Each Translate call passes a numeric key and fallback text. The fallback is either the
	/// control's designer text or a "__" literal.
	/// </summary>
	private HN_Localization _loc = new HN_Localization("REPORT_GEN");

	private IContainer components;

	private Button btnBindingHide;

	private ImageList ilBindings;

	private Button btnBindingColor;

	private Button btnBindingUnderline;

	private Button btnBindingItalic;

	private PictureBox pbTitle;

	private Panel _mainPanel;

	private Label lHideField;

	private Label lColor;

	private Label lUnderline;

	private Label lItalic;

	private Button btnBindingBold;

	private Label lBold;

	private Label lTitle;

	private TextBox _tbScriptName;

	private Label lScriptName;

	private ToolStripMenuItem tsmiEventScript;

	private ToolStripMenuItem tsmiEventCustom;

	private ToolStripMenuItem tsmiEventNone;

	/// <summary>
	/// Shared by all six binding buttons. Each click handler stores its button in Tag before
	/// showing the menu, and evBindingEventTypeSelected branches on that Tag.
	/// </summary>
	private ContextMenuStrip cmsEvents;

	private ToolTip toolTip1;

	private TextBox tbFormat;

	private Label lFormat;

	private CheckBox cbLinkedScript;

	private PictureBox pbLinked;

	private TextBox tbInlineCode;

	private Label lInlineCode;

	private Button btnBindingSymbol;

	private Label lSymbol;

	private ToolStripMenuItem tsmiEventParameter;

	/// <summary>
	/// Every handler casts this to ScriptField with "as", so the value is expected to be the
	/// ScriptField given to the constructor.
	/// </summary>
	public ReportField Field { get; set; }

	/// <summary>
	/// Raised for the Custom binding choice with the page type, a property name such as "Bold", and
	/// the field ID. The subscriber opens the code for editing.
	/// </summary>
	public event EventDelegates.TabPageReportGenerateEventHandler OnOpenCustomScript;

	/// <summary>
	/// Asked for the parameter list when the Parameter binding is chosen. If there is no
	/// subscriber, or it returns null, the choice does nothing.
	/// </summary>
	public event EventDelegates.ParametersEvent GetCurrentParameters;

	/// <summary>
	/// Field and _explorer are set before the controls exist, and Translate runs before
	/// InitFromModelObject. initTexts then prefixes the already translated title with the field ID,
	/// for example "7 - Text options".
	/// </summary>
	public ScriptFieldUserControl(ScriptField scriptTextField, Kernel.dotnet.ReportGenerator.TextStructure explorer)
	{
		Field = scriptTextField;
		_explorer = explorer;
		InitializeComponent();
		Translate();
		InitFromModelObject();
	}

	private void Translate()
	{
		lTitle.Text = _loc.Translate(396, lTitle.Text);
		lScriptName.Text = _loc.Translate(530, lScriptName.Text);
		lFormat.Text = _loc.Translate(297, lFormat.Text);
		lBold.Text = _loc.Translate(412, lBold.Text);
		lItalic.Text = _loc.Translate(413, lItalic.Text);
		lUnderline.Text = _loc.Translate(414, lUnderline.Text);
		lColor.Text = _loc.Translate(419, lColor.Text);
		lHideField.Text = _loc.Translate(655, lHideField.Text);
		lSymbol.Text = _loc.Translate(596, lSymbol.Text);
		tsmiEventNone.Text = _loc.Translate(501, "__None");
		tsmiEventScript.Text = _loc.Translate(533, "__Script");
		tsmiEventCustom.Text = _loc.Translate(840, "__Custom");
		tsmiEventParameter.Text = _loc.Translate(669, "__Parameter");
		toolTip1.SetToolTip(pbLinked, _loc.Translate(723, "__Is ScriptField linked to an existing Script"));
		toolTip1.SetToolTip(btnBindingBold, _loc.Translate(593, "__Binding"));
		toolTip1.SetToolTip(btnBindingItalic, _loc.Translate(593, "__Binding"));
		toolTip1.SetToolTip(btnBindingUnderline, _loc.Translate(593, "__Binding"));
		toolTip1.SetToolTip(btnBindingColor, _loc.Translate(593, "__Binding"));
		toolTip1.SetToolTip(btnBindingHide, _loc.Translate(593, "__Binding"));
		toolTip1.SetToolTip(btnBindingSymbol, _loc.Translate(593, "__Binding"));
	}

	/// <summary>
	/// Texts and binding icons come first. updateControlIsLinked runs last and also validates the
	/// name shown.
	/// </summary>
	private void InitFromModelObject()
	{
		initTexts();
		initToolScripts();
		updateControlIsLinked(((ScriptField)Field).IsLinked);
	}

	/// <summary>
	/// The checkbox handler is detached while Checked is set. Otherwise loading a linked field
	/// would run linkedScriptCheckedChanged and open the script picker. Setting tbFormat.Text does
	/// raise evFormatChanged, which writes the same value back.
	/// </summary>
	private void initTexts()
	{
		ScriptField scriptField = Field as ScriptField;
		// Format is editable unless the field is linked to a script whose type is not Text.
		tbFormat.Enabled = !scriptField.IsLinked || scriptField.Script.Type == Kernel.dotnet.ReportGenerator.Script.eScriptType.Text;
		lTitle.Text = string.Format("{0} - {1}", scriptField.ID, lTitle.Text);
		cbLinkedScript.CheckedChanged -= linkedScriptCheckedChanged;
		cbLinkedScript.Checked = scriptField.IsLinked;
		cbLinkedScript.CheckedChanged += linkedScriptCheckedChanged;
		tbFormat.Text = scriptField.Format;
	}

	/// <summary>
	/// Icons are set for every binding. A tooltip naming the target is set only for Script and
	/// Parameter bindings. Custom or absent bindings keep the generic "Binding" tooltip from
	/// Translate.
	/// </summary>
	private void initToolScripts()
	{
		ScriptField scriptField = Field as ScriptField;
		btnBindingBold.ImageIndex = getImageIndexFromBinding(scriptField.ScriptBold);
		btnBindingItalic.ImageIndex = getImageIndexFromBinding(scriptField.ScriptItalic);
		btnBindingUnderline.ImageIndex = getImageIndexFromBinding(scriptField.ScriptUnderline);
		btnBindingColor.ImageIndex = getImageIndexFromBinding(scriptField.ScriptColor);
		btnBindingHide.ImageIndex = getImageIndexFromBinding(scriptField.ScriptHide);
		btnBindingSymbol.ImageIndex = getImageIndexFromBinding(scriptField.ScriptSymbol);
		if (scriptField.ScriptBold.HasValue && (scriptField.ScriptBold.Value.Type == eBindingType.Script || scriptField.ScriptBold.Value.Type == eBindingType.Parameter))
		{
			toolTip1.SetToolTip(btnBindingBold, _loc.Translate(839, "__Bound on '{0}'", scriptField.ScriptBold.Value.Value));
		}
		if (scriptField.ScriptItalic.HasValue && (scriptField.ScriptItalic.Value.Type == eBindingType.Script || scriptField.ScriptItalic.Value.Type == eBindingType.Parameter))
		{
			toolTip1.SetToolTip(btnBindingItalic, _loc.Translate(839, "__Bound on '{0}'", scriptField.ScriptItalic.Value.Value));
		}
		if (scriptField.ScriptUnderline.HasValue && (scriptField.ScriptUnderline.Value.Type == eBindingType.Script || scriptField.ScriptUnderline.Value.Type == eBindingType.Parameter))
		{
			toolTip1.SetToolTip(btnBindingUnderline, _loc.Translate(839, "__Bound on '{0}'", scriptField.ScriptUnderline.Value.Value));
		}
		if (scriptField.ScriptColor.HasValue && (scriptField.ScriptColor.Value.Type == eBindingType.Script || scriptField.ScriptColor.Value.Type == eBindingType.Parameter))
		{
			toolTip1.SetToolTip(btnBindingColor, _loc.Translate(839, "__Bound on '{0}'", scriptField.ScriptColor.Value.Value));
		}
		if (scriptField.ScriptHide.HasValue && (scriptField.ScriptHide.Value.Type == eBindingType.Script || scriptField.ScriptHide.Value.Type == eBindingType.Parameter))
		{
			toolTip1.SetToolTip(btnBindingHide, _loc.Translate(839, "__Bound on '{0}'", scriptField.ScriptHide.Value.Value));
		}
		if (scriptField.ScriptSymbol.HasValue && (scriptField.ScriptSymbol.Value.Type == eBindingType.Script || scriptField.ScriptSymbol.Value.Type == eBindingType.Parameter))
		{
			toolTip1.SetToolTip(btnBindingSymbol, _loc.Translate(839, "__Bound on '{0}'", scriptField.ScriptSymbol.Value.Value));
		}
	}

	/// <summary>
	/// In linked mode the inline box shows the script's path, and both boxes are read-only.
	/// ReadOnly is set before the name text when linking and after it when unlinking. The
	/// TextChanged handler picks its background colour from ReadOnly, so this order matters. The
	/// direct call at the end validates the name even when the text did not change, which raises no
	/// TextChanged.
	/// </summary>
	private void updateControlIsLinked(bool isLinked)
	{
		ScriptField scriptField = Field as ScriptField;
		if (isLinked)
		{
			lInlineCode.Text = _loc.Translate(722, "__Path");
			tbInlineCode.Text = scriptField.Script.GetPathWithoutScriptName();
			tbInlineCode.ReadOnly = true;
			_tbScriptName.Text = scriptField.ScriptName;
			_tbScriptName.ReadOnly = true;
		}
		else
		{
			lInlineCode.Text = _loc.Translate(720, "__Inline Code");
			tbInlineCode.Text = scriptField.InlineCode;
			tbInlineCode.ReadOnly = false;
			_tbScriptName.ReadOnly = false;
			_tbScriptName.Text = scriptField.ScriptName;
		}
		evScriptNameChanged(this, new EventArgs());
	}

	/// <summary>
	/// With no binding the result is 0. Script gives 2, Parameter 3 and Custom 1. Any other binding
	/// type falls through the switch and also gives 0.
	/// </summary>
	private int getImageIndexFromBinding(BindingCode? binding)
	{
		int result = 0;
		if (!binding.HasValue)
		{
			return result;
		}
		switch (binding.Value.Type)
		{
		case eBindingType.Script:
			result = 2;
			break;
		case eBindingType.Parameter:
			result = 3;
			break;
		case eBindingType.Custom:
			result = 1;
			break;
		}
		return result;
	}

	/// <summary>
	/// Serialises the whole field with Write and stores it in the explorer under the field's ID.
	/// </summary>
	public void SaveData()
	{
		ScriptField scriptField = Field as ScriptField;
		_explorer.UpdateScriptData(scriptField.ID, scriptField.Write());
	}

	/// <summary>
	/// Tag must be set before Show so the menu handler knows the target. The x offset of minus the
	/// menu width puts the menu's right edge at the button's left edge. With the designer width of
	/// 153 the point is (-153, 24), just below the 24-pixel button.
	/// </summary>
	private void btnBindingBold_Click(object sender, EventArgs e)
	{
		cmsEvents.Tag = btnBindingBold;
		cmsEvents.Show(btnBindingBold, new System.Drawing.Point(-cmsEvents.Width, btnBindingBold.Height));
	}

	private void btnBindingItalic_Click(object sender, EventArgs e)
	{
		cmsEvents.Tag = btnBindingItalic;
		cmsEvents.Show(btnBindingItalic, new System.Drawing.Point(-cmsEvents.Width, btnBindingItalic.Height));
	}

	private void btnBindingUnderline_Click(object sender, EventArgs e)
	{
		cmsEvents.Tag = btnBindingUnderline;
		cmsEvents.Show(btnBindingUnderline, new System.Drawing.Point(-cmsEvents.Width, btnBindingUnderline.Height));
	}

	private void btnBindingColor_Click(object sender, EventArgs e)
	{
		cmsEvents.Tag = btnBindingColor;
		cmsEvents.Show(btnBindingColor, new System.Drawing.Point(-cmsEvents.Width, btnBindingColor.Height));
	}

	private void btnBindingHide_Click(object sender, EventArgs e)
	{
		cmsEvents.Tag = btnBindingHide;
		cmsEvents.Show(btnBindingHide, new System.Drawing.Point(-cmsEvents.Width, btnBindingHide.Height));
	}

	private void btnBindingSymbol_Click(object sender, EventArgs e)
	{
		cmsEvents.Tag = btnBindingSymbol;
		cmsEvents.Show(btnBindingSymbol, new System.Drawing.Point(-cmsEvents.Width, btnBindingSymbol.Height));
	}

	/// <summary>
	/// None clears the property named by Tag and resets its icon and tooltip. Script goes through
	/// setNewBinding with icon 2. Parameter is handled only for bold, italic, underline and hide.
	/// For the colour or symbol button that click reaches the final branch and returns there,
	/// because it is not Custom.
	/// </summary>
	private void evBindingEventTypeSelected(object sender, ToolStripItemClickedEventArgs e)
	{
		ScriptField scriptField = Field as ScriptField;
		if (e.ClickedItem == tsmiEventNone)
		{
			if (cmsEvents.Tag == btnBindingBold)
			{
				scriptField.ScriptBold = null;
			}
			else if (cmsEvents.Tag == btnBindingItalic)
			{
				scriptField.ScriptItalic = null;
			}
			else if (cmsEvents.Tag == btnBindingUnderline)
			{
				scriptField.ScriptUnderline = null;
			}
			else if (cmsEvents.Tag == btnBindingColor)
			{
				scriptField.ScriptColor = null;
			}
			else if (cmsEvents.Tag == btnBindingHide)
			{
				scriptField.ScriptHide = null;
			}
			else if (cmsEvents.Tag == btnBindingSymbol)
			{
				scriptField.ScriptSymbol = null;
			}
			toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(593, "__Binding"));
			((Button)cmsEvents.Tag).ImageIndex = 0;
		}
		else if (e.ClickedItem == tsmiEventScript)
		{
			setNewBinding(scriptField, eBindingType.Script, 2);
		}
		else if (e.ClickedItem == tsmiEventParameter && cmsEvents.Tag != btnBindingColor && cmsEvents.Tag != btnBindingSymbol)
		{
			// This is null when nobody subscribes, as well as when the subscriber returns null.
			var parameters = this.GetCurrentParameters?.Invoke();
			if (parameters == null)
			{
				return;
			}
			if (parameters.Count == 0)
			{
				MessageBox.Show("__There is no parameter right now");
				return;
			}
			ContextTree.ParametersViewer viewer = new ContextTree.ParametersViewer(parameters);
			viewer.EnableSelectionMode();
			if (viewer.ShowDialog() == DialogResult.OK && viewer.SelectedParameter != null)
			{
				// Bold, italic, underline and hide take a yes/no value, so only Boolean parameters
				// are accepted (no parameter gives a colour or a symbol).
				if (viewer.SelectedParameter.GetParameterType() != Parameter.eParameterType.Boolean)
				{
					MessageBox.Show("__Parameter must be Boolean");
					return;
				}
				BindingCode binding = new BindingCode(eBindingType.Parameter, viewer.SelectedParameter.ParameterName);
				if (cmsEvents.Tag == btnBindingBold)
				{
					scriptField.ScriptBold = binding;
				}
				else if (cmsEvents.Tag == btnBindingItalic)
				{
					scriptField.ScriptItalic = binding;
				}
				else if (cmsEvents.Tag == btnBindingUnderline)
				{
					scriptField.ScriptUnderline = binding;
				}
				else if (cmsEvents.Tag == btnBindingHide)
				{
					scriptField.ScriptHide = binding;
				}
				toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(839, "__Bound on '{0}'", viewer.SelectedParameter.ParameterName));
				((Button)cmsEvents.Tag).ImageIndex = 3;
			}
		}
		else
		{
			// The Custom choice keeps existing custom code. Only a missing or non-Custom binding
			// is replaced by a default body: "return false;" for the flags, "return Color.Black;"
			// for colour and a SymbolFormat template for the symbol. The editor is then opened
			// through OnOpenCustomScript.
			if (!(e.ClickedItem == tsmiEventCustom))
			{
				return;
			}
			if (cmsEvents.Tag == btnBindingBold)
			{
				if (!scriptField.ScriptBold.HasValue || scriptField.ScriptBold.Value.Type != eBindingType.Custom)
				{
					scriptField.ScriptBold = new BindingCode(eBindingType.Custom, "return false;");
				}
				this.OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Bold", scriptField.ID);
			}
			else if (cmsEvents.Tag == btnBindingItalic)
			{
				if (!scriptField.ScriptItalic.HasValue || scriptField.ScriptItalic.Value.Type != eBindingType.Custom)
				{
					scriptField.ScriptItalic = new BindingCode(eBindingType.Custom, "return false;");
				}
				this.OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Italic", scriptField.ID);
			}
			else if (cmsEvents.Tag == btnBindingUnderline)
			{
				if (!scriptField.ScriptUnderline.HasValue || scriptField.ScriptUnderline.Value.Type != eBindingType.Custom)
				{
					scriptField.ScriptUnderline = new BindingCode(eBindingType.Custom, "return false;");
				}
				this.OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Underline", scriptField.ID);
			}
			else if (cmsEvents.Tag == btnBindingColor)
			{
				if (!scriptField.ScriptColor.HasValue || scriptField.ScriptColor.Value.Type != eBindingType.Custom)
				{
					scriptField.ScriptColor = new BindingCode(eBindingType.Custom, "return Color.Black;");
				}
				this.OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Color", scriptField.ID);
			}
			else if (cmsEvents.Tag == btnBindingHide)
			{
				if (!scriptField.ScriptHide.HasValue || scriptField.ScriptHide.Value.Type != eBindingType.Custom)
				{
					scriptField.ScriptHide = new BindingCode(eBindingType.Custom, "return false;");
				}
				this.OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Hide", scriptField.ID);
			}
			else if (cmsEvents.Tag == btnBindingSymbol)
			{
				if (!scriptField.ScriptSymbol.HasValue || scriptField.ScriptSymbol.Value.Type != eBindingType.Custom)
				{
					scriptField.ScriptSymbol = new BindingCode(eBindingType.Custom, getDefaultSymbolCode());
				}
				this.OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Custom, "Symbol", scriptField.ID);
			}
			// Custom bindings get icon 1 and the generic tooltip, matching what initToolScripts
			// shows when a field with custom code is loaded again.
			toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(593, "__Binding"));
			((Button)cmsEvents.Tag).ImageIndex = 1;
		}
	}

	/// <summary>
	/// Builds the default symbol code as source text. It declares a SymbolFormat with empty text,
	/// no prefix and no space, leaves a blank line after the declaration and after the settings,
	/// and ends with "return symbol;".
	/// </summary>
	private string getDefaultSymbolCode()
	{
		string text = "TextFieldFormat.SymbolFormat symbol = new TextFieldFormat.SymbolFormat();" + Environment.NewLine + Environment.NewLine;
		text = text + "symbol.Text = \"\";" + Environment.NewLine;
		text = text + "symbol.IsPrefix = false;" + Environment.NewLine;
		text = text + "symbol.AddSpace = false;" + Environment.NewLine + Environment.NewLine;
		return text + "return symbol;";
	}

	/// <summary>
	/// The dialog is prefilled only when the existing binding has the same type. Changing a
	/// Parameter binding to Script starts it empty. Cancel, or a null Value, returns before
	/// anything changes, so the old binding, icon and tooltip stay.
	/// </summary>
	private void setNewBinding(ScriptField sf, eBindingType bindingType, int imageIndex)
	{
		BindingCode? bindingFromTag = getBindingFromTag(cmsEvents.Tag as Button, sf);
		BindingForm bindingForm = new BindingForm(bindingType, (bindingFromTag.HasValue && bindingFromTag.Value.Type == bindingType) ? bindingFromTag.Value.Value : null);
		bindingForm.Init(_explorer);
		if (bindingForm.ShowDialog() != DialogResult.OK || bindingForm.Value == null)
		{
			return;
		}
		if (cmsEvents.Tag == btnBindingBold)
		{
			sf.ScriptBold = new BindingCode(bindingType, bindingForm.Value);
		}
		else if (cmsEvents.Tag == btnBindingItalic)
		{
			sf.ScriptItalic = new BindingCode(bindingType, bindingForm.Value);
		}
		else if (cmsEvents.Tag == btnBindingUnderline)
		{
			sf.ScriptUnderline = new BindingCode(bindingType, bindingForm.Value);
		}
		else if (cmsEvents.Tag == btnBindingColor)
		{
			sf.ScriptColor = new BindingCode(bindingType, bindingForm.Value);
		}
		else if (cmsEvents.Tag == btnBindingHide)
		{
			sf.ScriptHide = new BindingCode(bindingType, bindingForm.Value);
		}
		else if (cmsEvents.Tag == btnBindingSymbol)
		{
			sf.ScriptSymbol = new BindingCode(bindingType, bindingForm.Value);
		}
		toolTip1.SetToolTip((Button)cmsEvents.Tag, _loc.Translate(839, "__Bound on '{0}'", bindingForm.Value));
		((Button)cmsEvents.Tag).ImageIndex = imageIndex;
	}

	/// <summary>
	/// Chooses the property by comparing cmsEvents.Tag with each button. An unknown Tag gives null.
	/// </summary>
	private BindingCode? getBindingFromTag(Button tag, ScriptField sf)
	{
		BindingCode? result = null;
		if (cmsEvents.Tag == btnBindingBold)
		{
			result = sf.ScriptBold;
		}
		else if (cmsEvents.Tag == btnBindingItalic)
		{
			result = sf.ScriptItalic;
		}
		else if (cmsEvents.Tag == btnBindingUnderline)
		{
			result = sf.ScriptUnderline;
		}
		else if (cmsEvents.Tag == btnBindingColor)
		{
			result = sf.ScriptColor;
		}
		else if (cmsEvents.Tag == btnBindingHide)
		{
			result = sf.ScriptHide;
		}
		else if (cmsEvents.Tag == btnBindingSymbol)
		{
			result = sf.ScriptSymbol;
		}
		return result;
	}

	/// <summary>
	/// Null or empty text is stored as string.Empty, so Format is never set to null from here.
	/// </summary>
	private void evFormatChanged(object sender, EventArgs e)
	{
		ScriptField scriptField = Field as ScriptField;
		if (string.IsNullOrEmpty(tbFormat.Text))
		{
			scriptField.Format = string.Empty;
		}
		else
		{
			scriptField.Format = tbFormat.Text;
		}
	}

	/// <summary>
	/// When SetName returns false, the box turns pale red (255, 215, 215) and stays that way until
	/// a later change succeeds. On success a read-only box gets the Control colour: it is made
	/// editable for the colour change and then read-only again. An editable box turns white.
	/// </summary>
	private void evScriptNameChanged(object sender, EventArgs e)
	{
		ScriptField scriptField = Field as ScriptField;
		if (!scriptField.SetName(_tbScriptName.Text))
		{
			_tbScriptName.BackColor = System.Drawing.Color.FromArgb(255, 215, 215);
			return;
		}
		if (_tbScriptName.ReadOnly)
		{
			_tbScriptName.ReadOnly = false;
			_tbScriptName.BackColor = System.Drawing.SystemColors.Control;
			_tbScriptName.ReadOnly = true;
		}
		else
		{
			_tbScriptName.BackColor = System.Drawing.Color.White;
		}
	}

	/// <summary>
	/// On leaving the box, a name that SetName rejects is replaced by the field's current
	/// ScriptName. That raises TextChanged again and clears the red background.
	/// </summary>
	private void evOnFocusLeave(object sender, EventArgs e)
	{
		ScriptField scriptField = Field as ScriptField;
		if (!scriptField.SetName(_tbScriptName.Text))
		{
			_tbScriptName.Text = scriptField.ScriptName;
		}
	}

	/// <summary>
	/// Runs on every keystroke, and also whenever code assigns tbInlineCode.Text, as
	/// updateControlIsLinked does.
	/// </summary>
	private void evInlineScriptChanged(object sender, EventArgs e)
	{
		ScriptField scriptField = Field as ScriptField;
		scriptField.InlineCode = tbInlineCode.Text;
	}

	/// <summary>
	/// Checking clears Script and asks for a script. On OK, a new Script is built from the Write
	/// output of the chosen definition, and the name box is filled with TextChanged detached. On
	/// cancel the box is unchecked without re-entering this handler, and IsLinked is left
	/// unchanged. Unchecking sets InlineCode to "0". Both paths that continue then update IsLinked,
	/// reapply the name and refresh the controls.
	/// </summary>
	private void linkedScriptCheckedChanged(object sender, EventArgs e)
	{
		ScriptField scriptField = Field as ScriptField;
		if (cbLinkedScript.Checked)
		{
			scriptField.Script = null;
			BindingForm bindingForm = new BindingForm(eBindingType.Script, null);
			bindingForm.Init(_explorer);
			if (bindingForm.ShowDialog() == DialogResult.OK)
			{
				scriptField.Script = new Kernel.dotnet.ReportGenerator.Script(_explorer.ScriptsDefinitions[bindingForm.Value].Write());
				_tbScriptName.TextChanged -= evScriptNameChanged;
				_tbScriptName.Text = bindingForm.Value;
				_tbScriptName.TextChanged += evScriptNameChanged;
			}
			else
			{
				cbLinkedScript.CheckedChanged -= linkedScriptCheckedChanged;
				cbLinkedScript.Checked = false;
				cbLinkedScript.CheckedChanged += linkedScriptCheckedChanged;
				return;
			}
		}
		else
		{
			scriptField.InlineCode = "0";
		}
		scriptField.SetIsLinked(cbLinkedScript.Checked);
		scriptField.SetName(_tbScriptName.Text);
		updateControlIsLinked(scriptField.IsLinked);
	}

	/// <summary>
	/// Disposes the designer container, which owns the image list, context menu and tooltip created
	/// with it.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout and wires the handlers used above. The image list entries keep the none,
	/// custom, script, parameter order that the icon indices rely on. The name box starts
	/// read-only. The menu items are added in the order None, Custom, Script, Parameter, and all
	/// their clicks go to evBindingEventTypeSelected.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Presentation.Winforms.ReportGenerator.ScriptFieldUserControl));
		ilBindings = new System.Windows.Forms.ImageList(components);
		_mainPanel = new System.Windows.Forms.Panel();
		btnBindingSymbol = new System.Windows.Forms.Button();
		lSymbol = new System.Windows.Forms.Label();
		tbInlineCode = new System.Windows.Forms.TextBox();
		lInlineCode = new System.Windows.Forms.Label();
		pbLinked = new System.Windows.Forms.PictureBox();
		cbLinkedScript = new System.Windows.Forms.CheckBox();
		tbFormat = new System.Windows.Forms.TextBox();
		lFormat = new System.Windows.Forms.Label();
		btnBindingHide = new System.Windows.Forms.Button();
		lHideField = new System.Windows.Forms.Label();
		btnBindingColor = new System.Windows.Forms.Button();
		btnBindingUnderline = new System.Windows.Forms.Button();
		lColor = new System.Windows.Forms.Label();
		lUnderline = new System.Windows.Forms.Label();
		btnBindingItalic = new System.Windows.Forms.Button();
		lItalic = new System.Windows.Forms.Label();
		btnBindingBold = new System.Windows.Forms.Button();
		lBold = new System.Windows.Forms.Label();
		lTitle = new System.Windows.Forms.Label();
		pbTitle = new System.Windows.Forms.PictureBox();
		_tbScriptName = new System.Windows.Forms.TextBox();
		lScriptName = new System.Windows.Forms.Label();
		cmsEvents = new System.Windows.Forms.ContextMenuStrip(components);
		tsmiEventNone = new System.Windows.Forms.ToolStripMenuItem();
		tsmiEventCustom = new System.Windows.Forms.ToolStripMenuItem();
		tsmiEventScript = new System.Windows.Forms.ToolStripMenuItem();
		toolTip1 = new System.Windows.Forms.ToolTip(components);
		tsmiEventParameter = new System.Windows.Forms.ToolStripMenuItem();
		_mainPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pbLinked).BeginInit();
		((System.ComponentModel.ISupportInitialize)pbTitle).BeginInit();
		cmsEvents.SuspendLayout();
		SuspendLayout();
		ilBindings.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ilBindings.ImageStream");
		ilBindings.TransparentColor = System.Drawing.Color.Transparent;
		ilBindings.Images.SetKeyName(0, "icons8-unchecked-checkbox-none-16.png");
		ilBindings.Images.SetKeyName(1, "icons8-unchecked-checkbox-custom-16.png");
		ilBindings.Images.SetKeyName(2, "icons8-unchecked-checkbox-script-16.png");
		ilBindings.Images.SetKeyName(3, "icons8-unchecked-checkbox-parameter-16.png");
		_mainPanel.AutoScroll = true;
		_mainPanel.Controls.Add(btnBindingSymbol);
		_mainPanel.Controls.Add(lSymbol);
		_mainPanel.Controls.Add(tbInlineCode);
		_mainPanel.Controls.Add(lInlineCode);
		_mainPanel.Controls.Add(pbLinked);
		_mainPanel.Controls.Add(cbLinkedScript);
		_mainPanel.Controls.Add(tbFormat);
		_mainPanel.Controls.Add(lFormat);
		_mainPanel.Controls.Add(btnBindingHide);
		_mainPanel.Controls.Add(lHideField);
		_mainPanel.Controls.Add(btnBindingColor);
		_mainPanel.Controls.Add(btnBindingUnderline);
		_mainPanel.Controls.Add(lColor);
		_mainPanel.Controls.Add(lUnderline);
		_mainPanel.Controls.Add(btnBindingItalic);
		_mainPanel.Controls.Add(lItalic);
		_mainPanel.Controls.Add(btnBindingBold);
		_mainPanel.Controls.Add(lBold);
		_mainPanel.Controls.Add(lTitle);
		_mainPanel.Controls.Add(pbTitle);
		_mainPanel.Controls.Add(_tbScriptName);
		_mainPanel.Controls.Add(lScriptName);
		_mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		_mainPanel.Location = new System.Drawing.Point(0, 0);
		_mainPanel.Name = "_mainPanel";
		_mainPanel.Padding = new System.Windows.Forms.Padding(10);
		_mainPanel.Size = new System.Drawing.Size(280, 240);
		_mainPanel.TabIndex = 11;
		btnBindingSymbol.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		btnBindingSymbol.FlatAppearance.BorderSize = 0;
		btnBindingSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		btnBindingSymbol.ImageIndex = 0;
		btnBindingSymbol.ImageList = ilBindings;
		btnBindingSymbol.Location = new System.Drawing.Point(253, 216);
		btnBindingSymbol.Name = "btnBindingSymbol";
		btnBindingSymbol.Size = new System.Drawing.Size(24, 24);
		btnBindingSymbol.TabIndex = 37;
		btnBindingSymbol.UseVisualStyleBackColor = true;
		btnBindingSymbol.Click += new System.EventHandler(btnBindingSymbol_Click);
		lSymbol.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		lSymbol.Location = new System.Drawing.Point(3, 217);
		lSymbol.Name = "lSymbol";
		lSymbol.Size = new System.Drawing.Size(244, 23);
		lSymbol.TabIndex = 38;
		lSymbol.Text = "__Symbol";
		lSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		tbInlineCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		tbInlineCode.Location = new System.Drawing.Point(108, 57);
		tbInlineCode.Name = "tbInlineCode";
		tbInlineCode.Size = new System.Drawing.Size(169, 20);
		tbInlineCode.TabIndex = 2;
		tbInlineCode.TextChanged += new System.EventHandler(evInlineScriptChanged);
		lInlineCode.Location = new System.Drawing.Point(3, 56);
		lInlineCode.Name = "lInlineCode";
		lInlineCode.Size = new System.Drawing.Size(99, 20);
		lInlineCode.TabIndex = 36;
		lInlineCode.Text = "__Inline Code:";
		lInlineCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		pbLinked.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		pbLinked.Image = (System.Drawing.Image)resources.GetObject("pbLinked.Image");
		pbLinked.Location = new System.Drawing.Point(261, 13);
		pbLinked.Name = "pbLinked";
		pbLinked.Size = new System.Drawing.Size(16, 16);
		pbLinked.TabIndex = 35;
		pbLinked.TabStop = false;
		cbLinkedScript.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		cbLinkedScript.AutoSize = true;
		cbLinkedScript.Location = new System.Drawing.Point(262, 37);
		cbLinkedScript.Name = "cbLinkedScript";
		cbLinkedScript.Size = new System.Drawing.Size(15, 14);
		cbLinkedScript.TabIndex = 1;
		cbLinkedScript.UseVisualStyleBackColor = true;
		cbLinkedScript.CheckedChanged += new System.EventHandler(linkedScriptCheckedChanged);
		tbFormat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		tbFormat.Location = new System.Drawing.Point(108, 79);
		tbFormat.Name = "tbFormat";
		tbFormat.Size = new System.Drawing.Size(169, 20);
		tbFormat.TabIndex = 3;
		tbFormat.TextChanged += new System.EventHandler(evFormatChanged);
		lFormat.Location = new System.Drawing.Point(3, 76);
		lFormat.Name = "lFormat";
		lFormat.Size = new System.Drawing.Size(99, 23);
		lFormat.TabIndex = 32;
		lFormat.Text = "__Format";
		lFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		btnBindingHide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		btnBindingHide.FlatAppearance.BorderSize = 0;
		btnBindingHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		btnBindingHide.ImageIndex = 0;
		btnBindingHide.ImageList = ilBindings;
		btnBindingHide.Location = new System.Drawing.Point(253, 193);
		btnBindingHide.Name = "btnBindingHide";
		btnBindingHide.Size = new System.Drawing.Size(24, 24);
		btnBindingHide.TabIndex = 8;
		btnBindingHide.UseVisualStyleBackColor = true;
		btnBindingHide.Click += new System.EventHandler(btnBindingHide_Click);
		lHideField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		lHideField.Location = new System.Drawing.Point(3, 194);
		lHideField.Name = "lHideField";
		lHideField.Size = new System.Drawing.Size(244, 23);
		lHideField.TabIndex = 29;
		lHideField.Text = "__Hide field";
		lHideField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		btnBindingColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		btnBindingColor.FlatAppearance.BorderSize = 0;
		btnBindingColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		btnBindingColor.ImageIndex = 0;
		btnBindingColor.ImageList = ilBindings;
		btnBindingColor.Location = new System.Drawing.Point(253, 170);
		btnBindingColor.Name = "btnBindingColor";
		btnBindingColor.Size = new System.Drawing.Size(24, 24);
		btnBindingColor.TabIndex = 7;
		btnBindingColor.UseVisualStyleBackColor = true;
		btnBindingColor.Click += new System.EventHandler(btnBindingColor_Click);
		btnBindingUnderline.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		btnBindingUnderline.FlatAppearance.BorderSize = 0;
		btnBindingUnderline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		btnBindingUnderline.ImageIndex = 0;
		btnBindingUnderline.ImageList = ilBindings;
		btnBindingUnderline.Location = new System.Drawing.Point(253, 148);
		btnBindingUnderline.Name = "btnBindingUnderline";
		btnBindingUnderline.Size = new System.Drawing.Size(24, 24);
		btnBindingUnderline.TabIndex = 6;
		btnBindingUnderline.UseVisualStyleBackColor = true;
		btnBindingUnderline.Click += new System.EventHandler(btnBindingUnderline_Click);
		lColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		lColor.Location = new System.Drawing.Point(3, 171);
		lColor.Name = "lColor";
		lColor.Size = new System.Drawing.Size(244, 23);
		lColor.TabIndex = 26;
		lColor.Text = "__Foreground color";
		lColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		lUnderline.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		lUnderline.Location = new System.Drawing.Point(3, 148);
		lUnderline.Name = "lUnderline";
		lUnderline.Size = new System.Drawing.Size(244, 23);
		lUnderline.TabIndex = 25;
		lUnderline.Text = "__Underline";
		lUnderline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		btnBindingItalic.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		btnBindingItalic.FlatAppearance.BorderSize = 0;
		btnBindingItalic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		btnBindingItalic.ImageIndex = 0;
		btnBindingItalic.ImageList = ilBindings;
		btnBindingItalic.Location = new System.Drawing.Point(253, 124);
		btnBindingItalic.Name = "btnBindingItalic";
		btnBindingItalic.Size = new System.Drawing.Size(24, 24);
		btnBindingItalic.TabIndex = 5;
		btnBindingItalic.UseVisualStyleBackColor = true;
		btnBindingItalic.Click += new System.EventHandler(btnBindingItalic_Click);
		lItalic.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		lItalic.Location = new System.Drawing.Point(3, 125);
		lItalic.Name = "lItalic";
		lItalic.Size = new System.Drawing.Size(244, 23);
		lItalic.TabIndex = 23;
		lItalic.Text = "__Italic";
		lItalic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		btnBindingBold.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		btnBindingBold.FlatAppearance.BorderSize = 0;
		btnBindingBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		btnBindingBold.ImageIndex = 0;
		btnBindingBold.ImageList = ilBindings;
		btnBindingBold.Location = new System.Drawing.Point(253, 101);
		btnBindingBold.Name = "btnBindingBold";
		btnBindingBold.Size = new System.Drawing.Size(24, 24);
		btnBindingBold.TabIndex = 4;
		btnBindingBold.UseVisualStyleBackColor = true;
		btnBindingBold.Click += new System.EventHandler(btnBindingBold_Click);
		lBold.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		lBold.Location = new System.Drawing.Point(3, 102);
		lBold.Name = "lBold";
		lBold.Size = new System.Drawing.Size(244, 23);
		lBold.TabIndex = 14;
		lBold.Text = "__Bold";
		lBold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		lTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		lTitle.Location = new System.Drawing.Point(33, 4);
		lTitle.Name = "lTitle";
		lTitle.Size = new System.Drawing.Size(227, 23);
		lTitle.TabIndex = 11;
		lTitle.Text = "__Text options";
		lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		pbTitle.Image = (System.Drawing.Image)resources.GetObject("pbTitle.Image");
		pbTitle.Location = new System.Drawing.Point(3, 3);
		pbTitle.Name = "pbTitle";
		pbTitle.Size = new System.Drawing.Size(24, 24);
		pbTitle.TabIndex = 10;
		pbTitle.TabStop = false;
		_tbScriptName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		_tbScriptName.Location = new System.Drawing.Point(108, 34);
		_tbScriptName.Name = "_tbScriptName";
		_tbScriptName.ReadOnly = true;
		_tbScriptName.Size = new System.Drawing.Size(148, 20);
		_tbScriptName.TabIndex = 0;
		_tbScriptName.TextChanged += new System.EventHandler(evScriptNameChanged);
		_tbScriptName.LostFocus += new System.EventHandler(evOnFocusLeave);
		lScriptName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		lScriptName.Location = new System.Drawing.Point(3, 33);
		lScriptName.Name = "lScriptName";
		lScriptName.Size = new System.Drawing.Size(99, 20);
		lScriptName.TabIndex = 9;
		lScriptName.Text = "__Script Name:";
		lScriptName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		cmsEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[4] { tsmiEventNone, tsmiEventCustom, tsmiEventScript, tsmiEventParameter });
		cmsEvents.Name = "cmsEvents";
		cmsEvents.Size = new System.Drawing.Size(153, 114);
		cmsEvents.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(evBindingEventTypeSelected);
		tsmiEventNone.Image = (System.Drawing.Image)resources.GetObject("tsmiEventNone.Image");
		tsmiEventNone.Name = "tsmiEventNone";
		tsmiEventNone.Size = new System.Drawing.Size(152, 22);
		tsmiEventNone.Text = "__None";
		tsmiEventCustom.Image = (System.Drawing.Image)resources.GetObject("tsmiEventCustom.Image");
		tsmiEventCustom.Name = "tsmiEventCustom";
		tsmiEventCustom.Size = new System.Drawing.Size(152, 22);
		tsmiEventCustom.Text = "__Custom";
		tsmiEventScript.Image = (System.Drawing.Image)resources.GetObject("tsmiEventScript.Image");
		tsmiEventScript.Name = "tsmiEventScript";
		tsmiEventScript.Size = new System.Drawing.Size(152, 22);
		tsmiEventScript.Text = "__Script";
		tsmiEventParameter.Image = (System.Drawing.Image)resources.GetObject("tsmiEventParameter.Image");
		tsmiEventParameter.Name = "tsmiEventParameter";
		tsmiEventParameter.Size = new System.Drawing.Size(152, 22);
		tsmiEventParameter.Text = "__Parameter";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.SystemColors.Window;
		Controls.Add(_mainPanel);
		MinimumSize = new System.Drawing.Size(280, 240);
		Name = "ScriptFieldUserControl";
		Size = new System.Drawing.Size(280, 240);
		_mainPanel.ResumeLayout(performLayout: false);
		_mainPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)pbLinked).EndInit();
		((System.ComponentModel.ISupportInitialize)pbTitle).EndInit();
		cmsEvents.ResumeLayout(performLayout: false);
		ResumeLayout(performLayout: false);
	}
}
