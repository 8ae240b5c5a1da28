/*
 * Implements a small ribbon toolbar row for header and footer work in a report editor. After
 * construction, Init must be called once to supply the text control, context menu, event manager
 * and field manager; until then every handler would dereference null fields. Button clicks go
 * straight to event-manager methods, and some also close the context menu. The checked and enabled
 * states are read back from the text control's current section, both when the host calls
 * UpdateMinitoolBar and whenever the text control raises PageFormatChanged.
 */
using DevComponents.DotNetBar;
using Kernel.dotnet;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator
{
   /// <summary>
   /// A designer-built user control that the host reaches through IMiniToolBarRow; its visible
   /// state is recomputed from the document rather than stored.
   /// </summary>
   public class UCHeaderFooterMiniToolBarReport : UserControl, IMiniToolBarRow
   {
      /// <summary>
      /// Set only in Init; orientation, margin and header/footer state are all read from this
      /// control's current selection and section.
      /// </summary>
      private MyTextControl _textControl;
      /// <summary>
      /// Closed by the handlers that open another view or act on the header or footer.
      /// </summary>
      private ContextMenuReport _contextMenuReport;
      /// <summary>
      /// Receives every user action and holds the four margin presets used to decide which margin
      /// button is checked.
      /// </summary>
      private MainForm.EventManager _eventManager;
      private FieldManager _fieldManager;
      /// <summary>
      /// Container disposed in Dispose when disposing is true.
      /// </summary>
      private IContainer components;
      private MiniRibbonToolBar miniRibbonToolBar2;
      private ItemContainer itemContainer7;
      private ButtonItem _HeaderFooterMarginButtonItem;
      private ItemContainer _itemcontainer8;
      private ButtonItem _HeaderFooterMarginNormalButtonItem;
      private ButtonItem _HeaderFooterMarginTightButtonItem;
      private ButtonItem _HeaderFooterMarginAverageButtonItem;
      private ButtonItem _HeaderFooterMarginLargeButtonItem;
      private ItemContainer itemContainer9;
      private ButtonItem _HeaderFooterPortraitButtonItem;
      private ButtonItem _HeaderFooterLandscapeButtonItem;
      private ItemContainer itemContainer10;
      private ButtonItem _HeaderFooterPropertyButton;
      private ItemContainer _itemcontainerheaderfooter;
      private ButtonItem _HeaderFooterInsertHeaderFooterButton;
      private ButtonItem _HeaderFooterRemoveHeaderFooterButton;
      private ButtonItem _HeaderFooterMarginAndPaperButtonItem;
      private ItemContainer _HeaderFooterNormalMarginContainer;
      private ItemContainer itemContainer2;
      private ItemContainer itemContainer3;
      private LabelItem _HeaderFooterlblTitleNormalMargin;
      private ItemContainer itemContainer4;
      private LabelItem _HeaderFooterlblTopNormalMargin;
      private LabelItem _HeaderFooterlblBottomNormalMargin;
      private ItemContainer itemContainer5;
      private ItemContainer _HeaderFooterNormalTightContainer;
      private ItemContainer itemContainer13;
      private ItemContainer itemContainer16;
      private LabelItem _HeaderFooterlblTitleTightMargin;
      private ItemContainer itemContainer17;
      private LabelItem _HeaderFooterlblBottomTightMargin;
      private ItemContainer itemContainer18;
      private ItemContainer _HeaderFooterAverageMarginContainer;
      private ItemContainer itemContainer14;
      private ItemContainer itemContainer19;
      private LabelItem _HeaderFooterlblTitleAverageMargin;
      private ItemContainer itemContainer20;
      private LabelItem _HeaderFooterlblTopAverageMargin;
      private LabelItem _HeaderFooterlblBottomAverageMargin;
      private ItemContainer itemContainer21;
      private ItemContainer _HeaderFooterLargeMarginContainer;
      private ItemContainer itemContainer15;
      private ItemContainer itemContainer22;
      private LabelItem _HeaderFooterlblTitleLargeMargin;
      private ItemContainer itemContainer23;
      private LabelItem _HeaderFooterlblTopLargeMargin;
      private LabelItem _HeaderFooterlblBottomLargeMargin;
      private ItemContainer itemContainer24;
      private ItemContainer itemContainer25;
      private ItemContainer itemContainer26;
      private ItemContainer itemContainer27;
      private ItemContainer itemContainer28;
      private LabelItem _HeaderFooterlblLeftNormalMargin;
      private LabelItem _HeaderFooterlblLeftTightMargin;
      private LabelItem _HeaderFooterlblLeftAverageMargin;
      private LabelItem _HeaderFooterlblLeftLargeMargin;
      private LabelItem _HeaderFooterlblRightNormalMargin;
      private LabelItem _HeaderFooterlblRightTightMargin;
      private LabelItem _HeaderFooterlblRightAverageMargin;
      private LabelItem _HeaderFooterlblRightLargeMargin;
      private LabelItem _HeaderFooterlblTopTightMargin;
      /// <summary>
      /// Captured in the constructor after InitializeComponent, so it reflects the designer layout
      /// and never changes afterwards.
      /// </summary>
      public int WidthUC { get; }
      public int HeightUC { get; }
      /// <summary>
      /// Chooses whether the edit and remove buttons act on the header (true) or the footer
      /// (false); the default is footer.
      /// </summary>
      public bool isHeader { get; set; }

      public UCMainMiniToolBarReport.IndexRowRibbonBar Index { get; set; }
      /// <summary>
      /// Starts true; nothing in this class changes it.
      /// </summary>
      public bool IsVisible { get; set; } = true;

      /// <summary>
      /// InitializeComponent must run first, or Width and Height would be read before the toolbar
      /// is added and sized.
      /// </summary>
      public UCHeaderFooterMiniToolBarReport()
      {
         InitializeComponent();
         WidthUC = this.Width;
         HeightUC = this.Height;
      }

      /// <summary>
      /// Order matters: fields are stored before Translate and before subscribing, because the
      /// PageFormatChanged handler reads _textControl and _eventManager.
      /// </summary>
      void IMiniToolBarRow.Init(MyTextControl textcontrol, ContextMenuReport contextMenuReport, MainForm.EventManager eventManager, FieldManager parameterManager)
      {
         _textControl = textcontrol;
         _contextMenuReport = contextMenuReport;
         _eventManager = eventManager;
         _fieldManager = parameterManager;
         Index = UCMainMiniToolBarReport.IndexRowRibbonBar.HeaderFooter;

         //translate
         Translate();

         // Keeps the orientation and margin buttons in step with page format changes made
         // anywhere, not only from this toolbar.
         _textControl.PageFormatChanged += _textControl_PageFormatChanged;
      }

      /// <summary>
      /// Ignores both arguments and refreshes all three button groups from the document as it is
      /// now.
      /// </summary>
      void IMiniToolBarRow.UpdateMinitoolBar(TXTextControl.TextContextMenuEventArgs e, eDisplayMode currentView)
      {
         updateButtonsOrientation();
         updateButtonsMargin();
         updateButtonsHeaderFooter();
      }

      /// <summary>
      /// Refreshes only orientation and margins; the remove button's state is refreshed only
      /// through UpdateMinitoolBar.
      /// </summary>
      private void _textControl_PageFormatChanged(object sender, EventArgs e)
      {
         updateButtonsOrientation();
         updateButtonsMargin();
      }

      /// <summary>
      /// Enables Remove if the section returned by GetItem has a header or a footer, whatever
      /// isHeader says; it is disabled only when both lookups return null.
      /// </summary>
      private void updateButtonsHeaderFooter()
      { 
         var SelectedSection = _textControl.Sections.GetItem();
         var SelectedHeader = SelectedSection.HeadersAndFooters.GetItem(TXTextControl.HeaderFooterType.Header);
         var SelectedFooter = SelectedSection.HeadersAndFooters.GetItem(TXTextControl.HeaderFooterType.Footer);
         _HeaderFooterRemoveHeaderFooterButton.Enabled = (SelectedHeader != null || SelectedFooter != null);
      }

      /// <summary>
      /// Closes the menu before asking the event manager to show the header/footer settings.
      /// </summary>
      private void _OnHeaderFooterPropertyButton(object sender, EventArgs e)
      {
         _contextMenuReport.Close();
         _eventManager.OnHeaderFooterPropertyButton();
      }

      /// <summary>
      /// Dispatches to the header or footer edit action according to isHeader, then closes the
      /// menu.
      /// </summary>
      private void _OnHeaderFooterInsertHeaderFooterButton(object sender, EventArgs e)
      {
         if (isHeader)
         {
            _eventManager.OnEditHeaderButtonClick();
         }
         else
         {
            _eventManager.OnEditFooterButtonClick();
         }
         _contextMenuReport.Close();
      }

      /// <summary>
      /// Same isHeader dispatch as the edit button, for removal.
      /// </summary>
      private void OnHeaderFooterRemoveHeaderFooterButton(object sender, EventArgs e)
      {
         if (isHeader)
         {
            _eventManager.OnRemoveHeaderButtonClick();
        }
        else
         {
            _eventManager.OnRemoveFooterButtonClick();
         }
         _contextMenuReport.Close();
      }

      /// <summary>
      /// Despite its name, this is wired to the button's Click event in InitializeComponent.
      /// </summary>
      private void OnPortraitButtonItemMouseDown(object sender, EventArgs e)
      {
         _eventManager.OnPortraitButtonItemClick();
      }

      private void OnLandscapeButtonItemMouseDown(object sender, EventArgs e)
      {
         _eventManager.OnLandscapeButtonItemClick();
      }
      /// <summary>
      /// Both states come from one Landscape flag, so exactly one of the two buttons is checked.
      /// </summary>
      private void updateButtonsOrientation()
      {
         _HeaderFooterLandscapeButtonItem.Checked = _textControl.Selection.SectionFormat.Landscape;
         _HeaderFooterPortraitButtonItem.Checked = !_textControl.Selection.SectionFormat.Landscape;
      }

      /// <summary>
      /// Each preset is checked only if all four sides match the current section margins. Custom
      /// margins leave every preset unchecked, and presets with identical values would all be
      /// checked together.
      /// </summary>
      private void updateButtonsMargin()
      {
         _HeaderFooterMarginNormalButtonItem.Checked = checkPageMarginAreEquals(_textControl.Selection.SectionFormat.PageMargins, _eventManager._normalMargin);
         _HeaderFooterMarginTightButtonItem.Checked = checkPageMarginAreEquals(_textControl.Selection.SectionFormat.PageMargins, _eventManager._tightMargin);
         _HeaderFooterMarginAverageButtonItem.Checked = checkPageMarginAreEquals(_textControl.Selection.SectionFormat.PageMargins, _eventManager._averageMargin);
         _HeaderFooterMarginLargeButtonItem.Checked = checkPageMarginAreEquals(_textControl.Selection.SectionFormat.PageMargins, _eventManager._largeMargin);
      }
      /// <summary>
      /// Exact comparison with no tolerance. For example, Top 100 against 100.5 counts as
      /// different, even if the two display alike.
      /// </summary>
      private bool checkPageMarginAreEquals(TXTextControl.PageMargins pageMargin1, TXTextControl.PageMargins pageMargin2)
      {
         if (pageMargin1.Top == pageMargin2.Top &&
             pageMargin1.Bottom == pageMargin2.Bottom &&
             pageMargin1.Left == pageMargin2.Left &&
             pageMargin1.Right == pageMargin2.Right)
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// The margin preset handlers leave the menu open; their checked state is refreshed through
      /// the PageFormatChanged handler.
      /// </summary>
      private void _HeaderFooterMarginNormalButtonItem_Click(object sender, EventArgs e)
      {
         _eventManager.OnNormalMarginButton();
      }

      private void _HeaderFooterMarginTightButtonItem_Click(object sender, EventArgs e)
      {
         _eventManager.OnTightMarginButton();
      }

      private void _HeaderFooterMarginAverageButtonItem_Click(object sender, EventArgs e)
      {
         _eventManager.OnAverageMarginButton();
      }

      private void _HeaderFooterMarginLargeButtonItem_Click(object sender, EventArgs e)
      {
         _eventManager.OnLargeMarginButton();
      }
      /// <summary>
      /// Closes the menu first, then opens the margins and paper view.
      /// </summary>
      private void _HeaderFooterMarginAndPaperButtonItem_Click(object sender, EventArgs e)
      {
         _contextMenuReport.Close();
         _eventManager.OnMarginsAndPaperButtonClick();
      }

      /// <summary>
      /// Each call passes a text id and a fallback: the current designer text for tooltips and
      /// buttons, or a literal for the labels. The margin labels also pass a centimetre value for
      /// the {0} slot.
      /// </summary>
      private void Translate()
      {
         HN_Localization p = new HN_Localization("REPORT_GEN");

         _HeaderFooterRemoveHeaderFooterButton.Tooltip = p.Translate(270, _HeaderFooterRemoveHeaderFooterButton.Tooltip); //"Remove";
         _HeaderFooterInsertHeaderFooterButton.Tooltip = p.Translate(728, _HeaderFooterInsertHeaderFooterButton.Tooltip); //"Edit";
         _HeaderFooterPropertyButton.Tooltip = p.Translate(729, _HeaderFooterPropertyButton.Tooltip); //"Header and footer settings";
         _HeaderFooterMarginAndPaperButtonItem.Text = p.Translate(248, _HeaderFooterMarginAndPaperButtonItem.Text); //"Marge and papers";
         _HeaderFooterMarginButtonItem.Tooltip = p.Translate(524, _HeaderFooterMarginButtonItem.Tooltip); //"Margin";
        
         // Title labels use literal fallbacks, which replace the designer texts that end in a
         // colon.
         _HeaderFooterlblTitleNormalMargin.Text = p.Translate(730, "__Normal margin");
         // Ids 741 to 744 are reused for all four presets; only the value argument differs between
         // rows.
         _HeaderFooterlblTopNormalMargin.Text = p.Translate(741, "__Top : {0} cm", "2,54");
         _HeaderFooterlblBottomNormalMargin.Text = p.Translate(742, "__Bottom : {0} cm", "2,54");
         _HeaderFooterlblLeftNormalMargin.Text = p.Translate(743, "__Left : {0} cm", "2,54");
         _HeaderFooterlblRightNormalMargin.Text = p.Translate(744, "__Right : {0} cm", "2,54");

         _HeaderFooterlblTitleTightMargin.Text = p.Translate(731, "__Tight margin");
         _HeaderFooterlblTopTightMargin.Text = p.Translate(741, "__Top : {0} cm", "1,27");
         _HeaderFooterlblBottomTightMargin.Text = p.Translate(742, "__Bottom : {0} cm", "1,27");
         _HeaderFooterlblLeftTightMargin.Text = p.Translate(743, "__Left : {0} cm", "1,27");
         _HeaderFooterlblRightTightMargin.Text = p.Translate(744, "__Right : {0} cm", "1,27");

         _HeaderFooterlblTitleAverageMargin.Text = p.Translate(732, "__Average margin");
         _HeaderFooterlblTopAverageMargin.Text = p.Translate(741, "__Top : {0} cm", "2,54");
         _HeaderFooterlblBottomAverageMargin.Text = p.Translate(742, "__Bottom : {0} cm", "2,54");
         // This preset differs from Normal only on its left and right sides.
         _HeaderFooterlblLeftAverageMargin.Text = p.Translate(743, "__Left : {0} cm", "1,91");
         _HeaderFooterlblRightAverageMargin.Text = p.Translate(744, "__Right : {0} cm", "1,91");

         _HeaderFooterlblTitleLargeMargin.Text = p.Translate(733, "__Large margin");
         _HeaderFooterlblTopLargeMargin.Text = p.Translate(741, "__Top : {0} cm", "2,54");
         _HeaderFooterlblBottomLargeMargin.Text = p.Translate(742, "__Bottom : {0} cm", "2,54");
         // Large uses the widest left and right value of the four presets.
         _HeaderFooterlblLeftLargeMargin.Text = p.Translate(743, "__Left : {0} cm", "5,08");
         _HeaderFooterlblRightLargeMargin.Text = p.Translate(744, "__Right : {0} cm", "5,08");

         _HeaderFooterPortraitButtonItem.Tooltip = p.Translate(250, _HeaderFooterPortraitButtonItem.Tooltip); //"Portrait";
         _HeaderFooterLandscapeButtonItem.Tooltip = p.Translate(251, _HeaderFooterLandscapeButtonItem.Tooltip); //"Landscape";
      }
      /// <summary>
      /// Standard designer disposal: owned components are released only on an explicit dispose, and
      /// base cleanup always runs.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds four top-level groups: the settings button, the edit and remove buttons, a margin
      /// drop-down and the portrait/landscape pair. The drop-down stacks four preset rows plus the
      /// margins-and-paper button. Each preset row pairs its button with a vertical block holding a
      /// title and two label columns (top/left and bottom/right). Click handlers are attached here,
      /// and the translated texts replace these defaults in Init.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(UCHeaderFooterMiniToolBarReport));
         miniRibbonToolBar2 = new MiniRibbonToolBar();
         itemContainer10 = new ItemContainer();
         _HeaderFooterPropertyButton = new ButtonItem();
         _itemcontainerheaderfooter = new ItemContainer();
         _HeaderFooterInsertHeaderFooterButton = new ButtonItem();
         _HeaderFooterRemoveHeaderFooterButton = new ButtonItem();
         itemContainer7 = new ItemContainer();
         _HeaderFooterMarginButtonItem = new ButtonItem();
         _itemcontainer8 = new ItemContainer();
         _HeaderFooterNormalMarginContainer = new ItemContainer();
         _HeaderFooterMarginNormalButtonItem = new ButtonItem();
         itemContainer2 = new ItemContainer();
         itemContainer3 = new ItemContainer();
         _HeaderFooterlblTitleNormalMargin = new LabelItem();
         itemContainer5 = new ItemContainer();
         itemContainer4 = new ItemContainer();
         _HeaderFooterlblTopNormalMargin = new LabelItem();
         _HeaderFooterlblLeftNormalMargin = new LabelItem();
         itemContainer25 = new ItemContainer();
         _HeaderFooterlblBottomNormalMargin = new LabelItem();
         _HeaderFooterlblRightNormalMargin = new LabelItem();
         _HeaderFooterNormalTightContainer = new ItemContainer();
         _HeaderFooterMarginTightButtonItem = new ButtonItem();
         itemContainer13 = new ItemContainer();
         itemContainer16 = new ItemContainer();
         _HeaderFooterlblTitleTightMargin = new LabelItem();
         itemContainer18 = new ItemContainer();
         itemContainer17 = new ItemContainer();
         _HeaderFooterlblTopTightMargin = new LabelItem();
         _HeaderFooterlblLeftTightMargin = new LabelItem();
         itemContainer26 = new ItemContainer();
         _HeaderFooterlblBottomTightMargin = new LabelItem();
         _HeaderFooterlblRightTightMargin = new LabelItem();
         _HeaderFooterAverageMarginContainer = new ItemContainer();
         _HeaderFooterMarginAverageButtonItem = new ButtonItem();
         itemContainer14 = new ItemContainer();
         itemContainer19 = new ItemContainer();
         _HeaderFooterlblTitleAverageMargin = new LabelItem();
         itemContainer21 = new ItemContainer();
         itemContainer20 = new ItemContainer();
         _HeaderFooterlblTopAverageMargin = new LabelItem();
         _HeaderFooterlblLeftAverageMargin = new LabelItem();
         itemContainer27 = new ItemContainer();
         _HeaderFooterlblBottomAverageMargin = new LabelItem();
         _HeaderFooterlblRightAverageMargin = new LabelItem();
         _HeaderFooterLargeMarginContainer = new ItemContainer();
         _HeaderFooterMarginLargeButtonItem = new ButtonItem();
         itemContainer15 = new ItemContainer();
         itemContainer22 = new ItemContainer();
         _HeaderFooterlblTitleLargeMargin = new LabelItem();
         itemContainer24 = new ItemContainer();
         itemContainer23 = new ItemContainer();
         _HeaderFooterlblTopLargeMargin = new LabelItem();
         _HeaderFooterlblLeftLargeMargin = new LabelItem();
         itemContainer28 = new ItemContainer();
         _HeaderFooterlblBottomLargeMargin = new LabelItem();
         _HeaderFooterlblRightLargeMargin = new LabelItem();
         _HeaderFooterMarginAndPaperButtonItem = new ButtonItem();
         itemContainer9 = new ItemContainer();
         _HeaderFooterPortraitButtonItem = new ButtonItem();
         _HeaderFooterLandscapeButtonItem = new ButtonItem();
         SuspendLayout();
         // 
         // miniRibbonToolBar2
         // 
         miniRibbonToolBar2.AutoOverflowEnabled = false;
         miniRibbonToolBar2.BackColor = System.Drawing.Color.White;
         miniRibbonToolBar2.BackgroundHoverEnabled = false;
         // 
         // 
         // 
         miniRibbonToolBar2.BackgroundMouseOverStyle.CornerType = eCornerType.Square;
         miniRibbonToolBar2.BackgroundStyle.BackColor = System.Drawing.Color.White;
         miniRibbonToolBar2.BackgroundStyle.CornerType = eCornerType.Square;
         miniRibbonToolBar2.ContainerControlProcessDialogKey = true;
         miniRibbonToolBar2.DragDropSupport = true;
         miniRibbonToolBar2.ForeColor = System.Drawing.Color.Black;
         miniRibbonToolBar2.Items.AddRange(new BaseItem[] { itemContainer10, _itemcontainerheaderfooter, itemContainer7, itemContainer9 });
         miniRibbonToolBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
         miniRibbonToolBar2.Location = new System.Drawing.Point(0, 0);
         miniRibbonToolBar2.Name = "miniRibbonToolBar2";
         miniRibbonToolBar2.Size = new System.Drawing.Size(271, 58);
         miniRibbonToolBar2.Style = eDotNetBarStyle.OfficeMobile2014;
         miniRibbonToolBar2.TabIndex = 2;
         // 
         // 
         // 
         miniRibbonToolBar2.TitleStyle.CornerType = eCornerType.Square;
         // 
         // 
         // 
         miniRibbonToolBar2.TitleStyleMouseOver.CornerType = eCornerType.Square;
         miniRibbonToolBar2.TitleVisible = false;
         // 
         // itemContainer10
         // 
         // 
         // 
         // 
         itemContainer10.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer10.Name = "itemContainer10";
         itemContainer10.SubItems.AddRange(new BaseItem[] { _HeaderFooterPropertyButton });
         // 
         // 
         // 
         itemContainer10.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterPropertyButton
         // 
         _HeaderFooterPropertyButton.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterPropertyButton.Image");
         _HeaderFooterPropertyButton.Name = "_HeaderFooterPropertyButton";
         _HeaderFooterPropertyButton.Tooltip = "__Header and footer settings";
         _HeaderFooterPropertyButton.Click += _OnHeaderFooterPropertyButton;
         // 
         // _itemcontainerheaderfooter
         // 
         // 
         // 
         // 
         _itemcontainerheaderfooter.BackgroundStyle.CornerType = eCornerType.Square;
         _itemcontainerheaderfooter.Name = "_itemcontainerheaderfooter";
         _itemcontainerheaderfooter.SubItems.AddRange(new BaseItem[] { _HeaderFooterInsertHeaderFooterButton, _HeaderFooterRemoveHeaderFooterButton });
         // 
         // 
         // 
         _itemcontainerheaderfooter.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterInsertHeaderFooterButton
         // 
         _HeaderFooterInsertHeaderFooterButton.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterInsertHeaderFooterButton.Image");
         _HeaderFooterInsertHeaderFooterButton.Name = "_HeaderFooterInsertHeaderFooterButton";
         _HeaderFooterInsertHeaderFooterButton.Tooltip = "__Edit";
         _HeaderFooterInsertHeaderFooterButton.Click += _OnHeaderFooterInsertHeaderFooterButton;
         // 
         // _HeaderFooterRemoveHeaderFooterButton
         // 
         _HeaderFooterRemoveHeaderFooterButton.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterRemoveHeaderFooterButton.Image");
         _HeaderFooterRemoveHeaderFooterButton.Name = "_HeaderFooterRemoveHeaderFooterButton";
         _HeaderFooterRemoveHeaderFooterButton.Tooltip = "__Remove";
         _HeaderFooterRemoveHeaderFooterButton.Click += OnHeaderFooterRemoveHeaderFooterButton;
         // 
         // itemContainer7
         // 
         // 
         // 
         // 
         itemContainer7.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer7.Name = "itemContainer7";
         itemContainer7.SubItems.AddRange(new BaseItem[] { _HeaderFooterMarginButtonItem });
         // 
         // 
         // 
         itemContainer7.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterMarginButtonItem
         // 
         _HeaderFooterMarginButtonItem.AutoExpandOnClick = true;
         _HeaderFooterMarginButtonItem.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterMarginButtonItem.Image");
         _HeaderFooterMarginButtonItem.ImagePosition = eImagePosition.Top;
         _HeaderFooterMarginButtonItem.Name = "_HeaderFooterMarginButtonItem";
         _HeaderFooterMarginButtonItem.SubItems.AddRange(new BaseItem[] { _itemcontainer8, _HeaderFooterMarginAndPaperButtonItem });
         _HeaderFooterMarginButtonItem.Tooltip = "__Margin";
         // 
         // _itemcontainer8
         // 
         // 
         // 
         // 
         _itemcontainer8.BackgroundStyle.CornerType = eCornerType.Square;
         _itemcontainer8.LayoutOrientation = eOrientation.Vertical;
         _itemcontainer8.Name = "_itemcontainer8";
         _itemcontainer8.SubItems.AddRange(new BaseItem[] { _HeaderFooterNormalMarginContainer, _HeaderFooterNormalTightContainer, _HeaderFooterAverageMarginContainer, _HeaderFooterLargeMarginContainer });
         // 
         // 
         // 
         _itemcontainer8.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterNormalMarginContainer
         // 
         // 
         // 
         // 
         _HeaderFooterNormalMarginContainer.BackgroundStyle.CornerType = eCornerType.Square;
         _HeaderFooterNormalMarginContainer.Name = "_HeaderFooterNormalMarginContainer";
         _HeaderFooterNormalMarginContainer.SubItems.AddRange(new BaseItem[] { _HeaderFooterMarginNormalButtonItem, itemContainer2 });
         // 
         // 
         // 
         _HeaderFooterNormalMarginContainer.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterMarginNormalButtonItem
         // 
         _HeaderFooterMarginNormalButtonItem.ButtonStyle = eButtonStyle.ImageAndText;
         _HeaderFooterMarginNormalButtonItem.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterMarginNormalButtonItem.Image");
         _HeaderFooterMarginNormalButtonItem.Name = "_HeaderFooterMarginNormalButtonItem";
         _HeaderFooterMarginNormalButtonItem.Click += _HeaderFooterMarginNormalButtonItem_Click;
         // 
         // itemContainer2
         // 
         // 
         // 
         // 
         itemContainer2.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer2.LayoutOrientation = eOrientation.Vertical;
         itemContainer2.Name = "itemContainer2";
         itemContainer2.SubItems.AddRange(new BaseItem[] { itemContainer3, itemContainer5 });
         // 
         // 
         // 
         itemContainer2.TitleStyle.CornerType = eCornerType.Square;
         // 
         // itemContainer3
         // 
         // 
         // 
         // 
         itemContainer3.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer3.Name = "itemContainer3";
         itemContainer3.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblTitleNormalMargin });
         // 
         // 
         // 
         itemContainer3.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblTitleNormalMargin
         // 
         _HeaderFooterlblTitleNormalMargin.Name = "_HeaderFooterlblTitleNormalMargin";
         _HeaderFooterlblTitleNormalMargin.Text = "__Normal margin:";
         // 
         // itemContainer5
         // 
         // 
         // 
         // 
         itemContainer5.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer5.Name = "itemContainer5";
         itemContainer5.SubItems.AddRange(new BaseItem[] { itemContainer4, itemContainer25 });
         // 
         // 
         // 
         itemContainer5.TitleStyle.CornerType = eCornerType.Square;
         // 
         // itemContainer4
         // 
         // 
         // 
         // 
         itemContainer4.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer4.LayoutOrientation = eOrientation.Vertical;
         itemContainer4.Name = "itemContainer4";
         itemContainer4.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblTopNormalMargin, _HeaderFooterlblLeftNormalMargin });
         // 
         // 
         // 
         itemContainer4.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblTopNormalMargin
         // 
         _HeaderFooterlblTopNormalMargin.Name = "_HeaderFooterlblTopNormalMargin";
         _HeaderFooterlblTopNormalMargin.Text = "__Top : {0} cm";
         // 
         // _HeaderFooterlblLeftNormalMargin
         // 
         _HeaderFooterlblLeftNormalMargin.Name = "_HeaderFooterlblLeftNormalMargin";
         _HeaderFooterlblLeftNormalMargin.Text = "__Left : {0} cm";
         // 
         // itemContainer25
         // 
         // 
         // 
         // 
         itemContainer25.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer25.LayoutOrientation = eOrientation.Vertical;
         itemContainer25.Name = "itemContainer25";
         itemContainer25.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblBottomNormalMargin, _HeaderFooterlblRightNormalMargin });
         // 
         // 
         // 
         itemContainer25.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblBottomNormalMargin
         // 
         _HeaderFooterlblBottomNormalMargin.Name = "_HeaderFooterlblBottomNormalMargin";
         _HeaderFooterlblBottomNormalMargin.Text = "__Bottom : {0} cm";
         // 
         // _HeaderFooterlblRightNormalMargin
         // 
         _HeaderFooterlblRightNormalMargin.Name = "_HeaderFooterlblRightNormalMargin";
         _HeaderFooterlblRightNormalMargin.Text = "__Right : {0} cm";
         // 
         // _HeaderFooterNormalTightContainer
         // 
         // 
         // 
         // 
         _HeaderFooterNormalTightContainer.BackgroundStyle.CornerType = eCornerType.Square;
         _HeaderFooterNormalTightContainer.Name = "_HeaderFooterNormalTightContainer";
         _HeaderFooterNormalTightContainer.SubItems.AddRange(new BaseItem[] { _HeaderFooterMarginTightButtonItem, itemContainer13 });
         // 
         // 
         // 
         _HeaderFooterNormalTightContainer.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterMarginTightButtonItem
         // 
         _HeaderFooterMarginTightButtonItem.ButtonStyle = eButtonStyle.ImageAndText;
         _HeaderFooterMarginTightButtonItem.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterMarginTightButtonItem.Image");
         _HeaderFooterMarginTightButtonItem.Name = "_HeaderFooterMarginTightButtonItem";
         _HeaderFooterMarginTightButtonItem.Click += _HeaderFooterMarginTightButtonItem_Click;
         // 
         // itemContainer13
         // 
         // 
         // 
         // 
         itemContainer13.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer13.LayoutOrientation = eOrientation.Vertical;
         itemContainer13.Name = "itemContainer13";
         itemContainer13.SubItems.AddRange(new BaseItem[] { itemContainer16, itemContainer18 });
         // 
         // 
         // 
         itemContainer13.TitleStyle.CornerType = eCornerType.Square;
         // 
         // itemContainer16
         // 
         // 
         // 
         // 
         itemContainer16.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer16.Name = "itemContainer16";
         itemContainer16.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblTitleTightMargin });
         // 
         // 
         // 
         itemContainer16.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblTitleTightMargin
         // 
         _HeaderFooterlblTitleTightMargin.Name = "_HeaderFooterlblTitleTightMargin";
         _HeaderFooterlblTitleTightMargin.Text = "__Tight margin:";
         // 
         // itemContainer18
         // 
         // 
         // 
         // 
         itemContainer18.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer18.Name = "itemContainer18";
         itemContainer18.SubItems.AddRange(new BaseItem[] { itemContainer17, itemContainer26 });
         // 
         // 
         // 
         itemContainer18.TitleStyle.CornerType = eCornerType.Square;
         // 
         // itemContainer17
         // 
         // 
         // 
         // 
         itemContainer17.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer17.LayoutOrientation = eOrientation.Vertical;
         itemContainer17.Name = "itemContainer17";
         itemContainer17.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblTopTightMargin, _HeaderFooterlblLeftTightMargin });
         // 
         // 
         // 
         itemContainer17.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblTopTightMargin
         // 
         _HeaderFooterlblTopTightMargin.Name = "_HeaderFooterlblTopTightMargin";
         _HeaderFooterlblTopTightMargin.Text = "__Top : {0} cm";
         // 
         // _HeaderFooterlblLeftTightMargin
         // 
         _HeaderFooterlblLeftTightMargin.Name = "_HeaderFooterlblLeftTightMargin";
         _HeaderFooterlblLeftTightMargin.Text = "__Left : {0} cm";
         // 
         // itemContainer26
         // 
         // 
         // 
         // 
         itemContainer26.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer26.LayoutOrientation = eOrientation.Vertical;
         itemContainer26.Name = "itemContainer26";
         itemContainer26.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblBottomTightMargin, _HeaderFooterlblRightTightMargin });
         // 
         // 
         // 
         itemContainer26.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblBottomTightMargin
         // 
         _HeaderFooterlblBottomTightMargin.Name = "_HeaderFooterlblBottomTightMargin";
         _HeaderFooterlblBottomTightMargin.Text = "__Bottom : {0} cm";
         // 
         // _HeaderFooterlblRightTightMargin
         // 
         _HeaderFooterlblRightTightMargin.Name = "_HeaderFooterlblRightTightMargin";
         _HeaderFooterlblRightTightMargin.Text = "__Right : {0} cm";
         // 
         // _HeaderFooterAverageMarginContainer
         // 
         // 
         // 
         // 
         _HeaderFooterAverageMarginContainer.BackgroundStyle.CornerType = eCornerType.Square;
         _HeaderFooterAverageMarginContainer.Name = "_HeaderFooterAverageMarginContainer";
         _HeaderFooterAverageMarginContainer.SubItems.AddRange(new BaseItem[] { _HeaderFooterMarginAverageButtonItem, itemContainer14 });
         // 
         // 
         // 
         _HeaderFooterAverageMarginContainer.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterMarginAverageButtonItem
         // 
         _HeaderFooterMarginAverageButtonItem.ButtonStyle = eButtonStyle.ImageAndText;
         _HeaderFooterMarginAverageButtonItem.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterMarginAverageButtonItem.Image");
         _HeaderFooterMarginAverageButtonItem.Name = "_HeaderFooterMarginAverageButtonItem";
         _HeaderFooterMarginAverageButtonItem.Click += _HeaderFooterMarginAverageButtonItem_Click;
         // 
         // itemContainer14
         // 
         // 
         // 
         // 
         itemContainer14.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer14.LayoutOrientation = eOrientation.Vertical;
         itemContainer14.Name = "itemContainer14";
         itemContainer14.SubItems.AddRange(new BaseItem[] { itemContainer19, itemContainer21 });
         // 
         // 
         // 
         itemContainer14.TitleStyle.CornerType = eCornerType.Square;
         // 
         // itemContainer19
         // 
         // 
         // 
         // 
         itemContainer19.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer19.Name = "itemContainer19";
         itemContainer19.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblTitleAverageMargin });
         // 
         // 
         // 
         itemContainer19.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblTitleAverageMargin
         // 
         _HeaderFooterlblTitleAverageMargin.Name = "_HeaderFooterlblTitleAverageMargin";
         _HeaderFooterlblTitleAverageMargin.Text = "__Average margin:";
         // 
         // itemContainer21
         // 
         // 
         // 
         // 
         itemContainer21.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer21.Name = "itemContainer21";
         itemContainer21.SubItems.AddRange(new BaseItem[] { itemContainer20, itemContainer27 });
         // 
         // 
         // 
         itemContainer21.TitleStyle.CornerType = eCornerType.Square;
         // 
         // itemContainer20
         // 
         // 
         // 
         // 
         itemContainer20.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer20.LayoutOrientation = eOrientation.Vertical;
         itemContainer20.Name = "itemContainer20";
         itemContainer20.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblTopAverageMargin, _HeaderFooterlblLeftAverageMargin });
         // 
         // 
         // 
         itemContainer20.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblTopAverageMargin
         // 
         _HeaderFooterlblTopAverageMargin.Name = "_HeaderFooterlblTopAverageMargin";
         _HeaderFooterlblTopAverageMargin.Text = "__Top : {0} cm";
         // 
         // _HeaderFooterlblLeftAverageMargin
         // 
         _HeaderFooterlblLeftAverageMargin.Name = "_HeaderFooterlblLeftAverageMargin";
         _HeaderFooterlblLeftAverageMargin.Text = "__Left : {0} cm";
         // 
         // itemContainer27
         // 
         // 
         // 
         // 
         itemContainer27.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer27.LayoutOrientation = eOrientation.Vertical;
         itemContainer27.Name = "itemContainer27";
         itemContainer27.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblBottomAverageMargin, _HeaderFooterlblRightAverageMargin });
         // 
         // 
         // 
         itemContainer27.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblBottomAverageMargin
         // 
         _HeaderFooterlblBottomAverageMargin.Name = "_HeaderFooterlblBottomAverageMargin";
         _HeaderFooterlblBottomAverageMargin.Text = "__Bottom : {0} cm";
         // 
         // _HeaderFooterlblRightAverageMargin
         // 
         _HeaderFooterlblRightAverageMargin.Name = "_HeaderFooterlblRightAverageMargin";
         _HeaderFooterlblRightAverageMargin.Text = "__Right : {0} cm";
         // 
         // _HeaderFooterLargeMarginContainer
         // 
         // 
         // 
         // 
         _HeaderFooterLargeMarginContainer.BackgroundStyle.CornerType = eCornerType.Square;
         _HeaderFooterLargeMarginContainer.Name = "_HeaderFooterLargeMarginContainer";
         _HeaderFooterLargeMarginContainer.SubItems.AddRange(new BaseItem[] { _HeaderFooterMarginLargeButtonItem, itemContainer15 });
         // 
         // 
         // 
         _HeaderFooterLargeMarginContainer.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterMarginLargeButtonItem
         // 
         _HeaderFooterMarginLargeButtonItem.ButtonStyle = eButtonStyle.ImageAndText;
         _HeaderFooterMarginLargeButtonItem.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterMarginLargeButtonItem.Image");
         _HeaderFooterMarginLargeButtonItem.Name = "_HeaderFooterMarginLargeButtonItem";
         _HeaderFooterMarginLargeButtonItem.Click += _HeaderFooterMarginLargeButtonItem_Click;
         // 
         // itemContainer15
         // 
         // 
         // 
         // 
         itemContainer15.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer15.LayoutOrientation = eOrientation.Vertical;
         itemContainer15.Name = "itemContainer15";
         itemContainer15.SubItems.AddRange(new BaseItem[] { itemContainer22, itemContainer24 });
         // 
         // 
         // 
         itemContainer15.TitleStyle.CornerType = eCornerType.Square;
         // 
         // itemContainer22
         // 
         // 
         // 
         // 
         itemContainer22.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer22.Name = "itemContainer22";
         itemContainer22.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblTitleLargeMargin });
         // 
         // 
         // 
         itemContainer22.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblTitleLargeMargin
         // 
         _HeaderFooterlblTitleLargeMargin.Name = "_HeaderFooterlblTitleLargeMargin";
         _HeaderFooterlblTitleLargeMargin.Text = "__Large margin:";
         // 
         // itemContainer24
         // 
         // 
         // 
         // 
         itemContainer24.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer24.Name = "itemContainer24";
         itemContainer24.SubItems.AddRange(new BaseItem[] { itemContainer23, itemContainer28 });
         // 
         // 
         // 
         itemContainer24.TitleStyle.CornerType = eCornerType.Square;
         // 
         // itemContainer23
         // 
         // 
         // 
         // 
         itemContainer23.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer23.LayoutOrientation = eOrientation.Vertical;
         itemContainer23.Name = "itemContainer23";
         itemContainer23.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblTopLargeMargin, _HeaderFooterlblLeftLargeMargin });
         // 
         // 
         // 
         itemContainer23.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblTopLargeMargin
         // 
         _HeaderFooterlblTopLargeMargin.Name = "_HeaderFooterlblTopLargeMargin";
         _HeaderFooterlblTopLargeMargin.Text = "__Top : {0} cm";
         // 
         // _HeaderFooterlblLeftLargeMargin
         // 
         _HeaderFooterlblLeftLargeMargin.Name = "_HeaderFooterlblLeftLargeMargin";
         _HeaderFooterlblLeftLargeMargin.Text = "__Left : {0} cm";
         // 
         // itemContainer28
         // 
         // 
         // 
         // 
         itemContainer28.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer28.LayoutOrientation = eOrientation.Vertical;
         itemContainer28.Name = "itemContainer28";
         itemContainer28.SubItems.AddRange(new BaseItem[] { _HeaderFooterlblBottomLargeMargin, _HeaderFooterlblRightLargeMargin });
         // 
         // 
         // 
         itemContainer28.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterlblBottomLargeMargin
         // 
         _HeaderFooterlblBottomLargeMargin.Name = "_HeaderFooterlblBottomLargeMargin";
         _HeaderFooterlblBottomLargeMargin.Text = "__Bottom : {0} cm";
         // 
         // _HeaderFooterlblRightLargeMargin
         // 
         _HeaderFooterlblRightLargeMargin.Name = "_HeaderFooterlblRightLargeMargin";
         _HeaderFooterlblRightLargeMargin.Text = "__Right : {0} cm";
         // 
         // _HeaderFooterMarginAndPaperButtonItem
         // 
         _HeaderFooterMarginAndPaperButtonItem.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterMarginAndPaperButtonItem.Image");
         _HeaderFooterMarginAndPaperButtonItem.ImagePosition = eImagePosition.Top;
         _HeaderFooterMarginAndPaperButtonItem.Name = "_HeaderFooterMarginAndPaperButtonItem";
         _HeaderFooterMarginAndPaperButtonItem.Text = "__Marge and papers";
         _HeaderFooterMarginAndPaperButtonItem.Click += _HeaderFooterMarginAndPaperButtonItem_Click;
         // 
         // itemContainer9
         // 
         // 
         // 
         // 
         itemContainer9.BackgroundStyle.CornerType = eCornerType.Square;
         itemContainer9.Name = "itemContainer9";
         itemContainer9.SubItems.AddRange(new BaseItem[] { _HeaderFooterPortraitButtonItem, _HeaderFooterLandscapeButtonItem });
         // 
         // 
         // 
         itemContainer9.TitleStyle.CornerType = eCornerType.Square;
         // 
         // _HeaderFooterPortraitButtonItem
         // 
         _HeaderFooterPortraitButtonItem.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterPortraitButtonItem.Image");
         _HeaderFooterPortraitButtonItem.Name = "_HeaderFooterPortraitButtonItem";
         _HeaderFooterPortraitButtonItem.Tooltip = "__Portrait";
         _HeaderFooterPortraitButtonItem.Click += OnPortraitButtonItemMouseDown;
         // 
         // _HeaderFooterLandscapeButtonItem
         // 
         _HeaderFooterLandscapeButtonItem.Image = (System.Drawing.Image)resources.GetObject("_HeaderFooterLandscapeButtonItem.Image");
         _HeaderFooterLandscapeButtonItem.Name = "_HeaderFooterLandscapeButtonItem";
         _HeaderFooterLandscapeButtonItem.Tooltip = "__Landscape";
         _HeaderFooterLandscapeButtonItem.Click += OnLandscapeButtonItemMouseDown;
         // 
         // UCHeaderFooterMiniToolBarReport
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;
         AutoSize = true;
         AutoSizeMode = AutoSizeMode.GrowAndShrink;
         BackColor = System.Drawing.Color.White;
         Controls.Add(miniRibbonToolBar2);
         Name = "UCHeaderFooterMiniToolBarReport";
         Size = new System.Drawing.Size(274, 61);
         ResumeLayout(false);
      }
   }
}
