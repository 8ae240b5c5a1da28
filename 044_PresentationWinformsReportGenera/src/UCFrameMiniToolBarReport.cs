/*
 * Shows a small ribbon toolbar row for the frame, image or barcode selected in a MyTextControl.
 * Each button click is forwarded to a method on MainForm.EventManager. UpdateMinitoolBar and the
 * FrameLayoutChanged subscription read the current selection back to enable buttons and tick the
 * wrap option that matches the frame's insertion mode. Init must run before any click or update,
 * because it supplies the text control, context menu and event manager that every handler
 * dereferences.
 */
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using System;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// One row of the report mini toolbar; exposes its designer size, row index and visibility
    /// through IMiniToolBarRow.
    /// </summary>
    public class UCFrameMiniToolBarReport : UserControl, IMiniToolBarRow
    {
        /// <summary>
        /// These four collaborators are assigned only by Init and stay null until then.
        /// </summary>
        private MyTextControl _textControl;
        private ContextMenuReport _contextMenuReport;
        private MainForm.EventManager _eventManager;
        private FieldManager _fieldManager;

        private System.ComponentModel.IContainer components;
        private MiniRibbonToolBar _FrameRibbonBar;
        private DevComponents.DotNetBar.ItemContainer _FrameItemContainer;
        private DevComponents.DotNetBar.ButtonItem _FrameSendToBackButton;
        private DevComponents.DotNetBar.ButtonItem _FrameBringToFrontButton;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.ButtonItem _FramePositionLeftButton;
        private DevComponents.DotNetBar.ButtonItem _FramePositionCenterButton;
        private DevComponents.DotNetBar.ButtonItem _FramePositionRightButton;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ButtonItem _FrameSendBackwardButton;
        private DevComponents.DotNetBar.ButtonItem _FrameBehindTextButton;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ButtonItem _FrameBringForwardButton;
        private DevComponents.DotNetBar.ButtonItem _FrameBringInFrontOfTextButton;
        private DevComponents.DotNetBar.ButtonItem _FrameWrapButton;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem _FrameWrapInLineWithTextButton;
        private DevComponents.DotNetBar.ButtonItem _FrameWrapTopAndBottomButton;
        private DevComponents.DotNetBar.ButtonItem _FrameWrapSquareButton;
        private DevComponents.DotNetBar.ButtonItem _FrameWrapBehindTextButton;
        private DevComponents.DotNetBar.ButtonItem _FrameWrapInFrontOfTextButton;
        private DevComponents.DotNetBar.ItemContainer _FramePositionCenterItemContainer;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ButtonItem _FramePropertyDialogButton;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.ButtonItem _FrameChangeImageButton;

        /// <summary>
        /// Captured once in the constructor right after InitializeComponent, so later resizing of
        /// the control does not change it.
        /// </summary>
        public int WidthUC { get; }

        public int HeightUC { get; }

        public UCMainMiniToolBarReport.IndexRowRibbonBar Index { get; set; }

        /// <summary>
        /// Starts true for every new instance; nothing in this class changes it.
        /// </summary>
        public bool IsVisible { get; set; } = true;

        #region Init and context menu

        public UCFrameMiniToolBarReport()
        {
            InitializeComponent();
            // Read after InitializeComponent so the values reflect the designer size rather than
            // the default UserControl size.
            this.WidthUC = Width;
            this.HeightUC = Height;
        }

        /// <summary>
        /// Stores the collaborators, assigns the row index, localizes the tooltips and subscribes
        /// to frame layout changes. Each call adds another FrameLayoutChanged subscription. The
        /// handler only recomputes check states, so repeated runs give the same result.
        /// </summary>
        public void Init(MyTextControl textControl, ContextMenuReport contextMenuReport, MainForm.EventManager eventManager, FieldManager parameterManager)
        {
            _textControl = textControl;
            _contextMenuReport = contextMenuReport;
            this._eventManager = eventManager;
            _fieldManager = parameterManager;

            this.Index = UCMainMiniToolBarReport.IndexRowRibbonBar.Font;

            // Runs after InitializeComponent has set the '__'-prefixed designer tooltips, which
            // are handed to the translator along with each key.
            this.Translate();

            // Keeps the wrap checkmarks in step when a frame's layout is changed by something
            // other than this toolbar.
            _textControl.FrameLayoutChanged += this._textControl_FrameLayoutChanged;
        }

        private void _textControl_FrameLayoutChanged(object sender, TXTextControl.FrameEventArgs e)
        {
            UpdateWrapButtons();
        }

        /// <summary>
        /// Ticks the wrap button matching the selected frame's insertion mode. With no selected
        /// frame it returns early and leaves the previous checks as they were. The tests use exact
        /// equality, so a mode carrying any other flag ticks none of the buttons. Example:
        /// MoveWithText | DisplaceText ticks only Square, and FixedOnPage | DisplaceText does the
        /// same.
        /// </summary>
        private void UpdateWrapButtons()
        {
            TXTextControl.FrameBase frame = this._textControl.Frames.GetItem();
            if (frame == null)
                return;

            // In-line is matched on AsCharacter alone, with no positioning flag combined.
            this._FrameWrapInLineWithTextButton.Checked = frame.InsertionMode == FrameInsertionMode.AsCharacter;
            this._FrameWrapTopAndBottomButton.Checked = (frame.InsertionMode == (FrameInsertionMode.FixedOnPage | FrameInsertionMode.DisplaceCompleteLines) || frame.InsertionMode == (FrameInsertionMode.MoveWithText | FrameInsertionMode.DisplaceCompleteLines));
            this._FrameWrapSquareButton.Checked = (frame.InsertionMode == (FrameInsertionMode.FixedOnPage | FrameInsertionMode.DisplaceText) || frame.InsertionMode == (FrameInsertionMode.MoveWithText | FrameInsertionMode.DisplaceText));
            this._FrameWrapBehindTextButton.Checked = (frame.InsertionMode == (FrameInsertionMode.FixedOnPage | FrameInsertionMode.BelowTheText) || frame.InsertionMode == (FrameInsertionMode.MoveWithText | FrameInsertionMode.BelowTheText));
            this._FrameWrapInFrontOfTextButton.Checked = (frame.InsertionMode == (FrameInsertionMode.FixedOnPage | FrameInsertionMode.AboveTheText) || frame.InsertionMode == (FrameInsertionMode.MoveWithText | FrameInsertionMode.AboveTheText));
         }

        /// <summary>
        /// Refreshes enabled and checked states from the current selection in the text control.
        /// </summary>
        public void UpdateMinitoolBar(TextContextMenuEventArgs e, eDisplayMode currentView)
        {
            // Change Image
            {
                TXTextControl.Image image = this._textControl.Images.GetItem();

                // Only a plain image qualifies. An image whose name is recognized as a context,
                // parameter or script field leaves the button disabled, and no selected image
                // disables it as well.
                bool canChangeImage =
                    image != null &&
                    !ContextField.IsContext(image.Name) &&
                    ParameterField.IsParameter(image.Name) == null &&
                    ScriptField.IsScript(image.Name) == null;

                this._FrameChangeImageButton.Enabled = canChangeImage;
            }

            // The frame settings dialog is offered when an image, a text frame or a barcode is
            // selected; with none of them selected it is disabled.
            this._FramePropertyDialogButton.Enabled = this._textControl.Images.GetItem() != null || this._textControl.TextFrames.GetItem() != null ||
                this._textControl.Barcodes.GetItem() != null;
            // FrameLayoutChanged does not fire on a change of selection alone, so the wrap checks
            // are refreshed here as well.
            this.UpdateWrapButtons();

        }

        #endregion        
      
        #region EventHandler

        /// <summary>
        /// This handler and the ones after it only forward to the matching EventManager method with
        /// no arguments. They rely on Init having set _eventManager.
        /// </summary>
        private void OnObjectSendToBackButtonClick(object sender, EventArgs e)
        {
            this._eventManager.OnObjectSendToBackButtonClick();
        }

        private void OnObjectBringToFrontButtonClick(object sender, EventArgs e)
        {
            this._eventManager.OnObjectBringToFrontButtonClick();
        }

        private void OnObjectLeftPositionButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnObjectLeftPositionButtonItemClick();
        }

        private void OnObjectCenterPositionButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnObjectCenterPositionButtonItemClick();
        }

        private void OnObjectRightPositionButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnObjectRightPositionButtonItemClick();
        }

        #region Send Button
        private void OnSendBackwardButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnSendBackwardButtonItemClick();
        }

        private void OnSendBehindTextButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnSendBehindTextButtonItemClick();
        }
        #endregion

        #region BringButton
        private void OnBringForwardButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnBringForwardButtonItemClick();
        }

        private void OnBringInFrontOfTextButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnBringInFrontOfTextButtonItemClick();
        }
        #endregion

        #region Wrap button

        private void OnObjectWrapInLineWithTextButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnObjectWrapInLineWithTextButtonItemClick();
        }

        private void OnObjectWrapTopAndBottomButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnObjectWrapTopAndBottomButtonItemClick();
        }

        private void OnObjectWrapSquareButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnObjectWrapSquareButtonItemClick();
        }

        private void OnObjectWrapBehindTextButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnObjectWrapBehindTextButtonItemClick();
        }

        private void OnObjectWrapInFrontOfTextButtonItemClick(object sender, EventArgs e)
        {
            this._eventManager.OnObjectWrapInFrontOfTextButtonItemClick();
        }
        #endregion

        private void OnPropertyDialogButtonItemClick(object sender, EventArgs e)
        {
            // The context menu is closed first so it is not left open while the dialog runs.
            _contextMenuReport.Close();
            _eventManager.OnPropertyFrameDialogButtonItemClick();
        }


        /// <summary>
        /// ouvre une boite de dialogue permettant de changer l'image
        /// </summary>
        private void _FrameChangeImageButton_Click(object sender, EventArgs e)
        {
            // Closed before the event manager handles the request, in the same order as the
            // property dialog handler.
            _contextMenuReport.Close();
            this._eventManager.OnChangeImageClick();
        }

        #endregion EventHandler    

        ///<inheritdoc/>
        public void Translate()
        {
            // Tooltips are looked up in the "REPORT_GEN" group by numeric key. Each call also
            // passes the tooltip's current text.
            HN_Localization TranslationObject = new HN_Localization("REPORT_GEN");

            this._FrameSendToBackButton.Tooltip = TranslationObject.Translate(279, this._FrameSendToBackButton.Tooltip);
            this._FrameSendBackwardButton.Tooltip = TranslationObject.Translate(281, this._FrameSendBackwardButton.Tooltip);
            this._FrameBehindTextButton.Tooltip = TranslationObject.Translate(282, this._FrameBehindTextButton.Tooltip);
            this._FrameBringToFrontButton.Tooltip = TranslationObject.Translate(283, this._FrameBringToFrontButton.Tooltip);
            this._FrameBringForwardButton.Tooltip = TranslationObject.Translate(285, this._FrameBringForwardButton.Tooltip);
            this._FrameBringInFrontOfTextButton.Tooltip = TranslationObject.Translate(286, this._FrameBringInFrontOfTextButton.Tooltip);
            this._FramePositionLeftButton.Tooltip = TranslationObject.Translate(148, this._FramePositionLeftButton.Tooltip);
            this._FramePositionCenterButton.Tooltip = TranslationObject.Translate(277, this._FramePositionCenterButton.Tooltip);
            this._FramePositionRightButton.Tooltip = TranslationObject.Translate(150, this._FramePositionRightButton.Tooltip);
            this._FrameWrapButton.Tooltip = TranslationObject.Translate(287, this._FrameWrapButton.Tooltip);
            this._FrameWrapInLineWithTextButton.Tooltip = TranslationObject.Translate(288, this._FrameWrapInLineWithTextButton.Tooltip);
            this._FrameWrapTopAndBottomButton.Tooltip = TranslationObject.Translate(289, this._FrameWrapTopAndBottomButton.Tooltip);
            this._FrameWrapSquareButton.Tooltip = TranslationObject.Translate(290, this._FrameWrapSquareButton.Tooltip);
            this._FrameWrapBehindTextButton.Tooltip = TranslationObject.Translate(291, this._FrameWrapBehindTextButton.Tooltip);
            this._FrameWrapInFrontOfTextButton.Tooltip = TranslationObject.Translate(292, this._FrameWrapInFrontOfTextButton.Tooltip);
            // The frame settings and replace image buttons use keys from a separate range from the
            // layout buttons above.
            this._FramePropertyDialogButton.Tooltip = TranslationObject.Translate(726, this._FramePropertyDialogButton.Tooltip);
            this._FrameChangeImageButton.Tooltip = TranslationObject.Translate(727, this._FrameChangeImageButton.Tooltip);
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal is explicit, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon as five top-level groups in this order: frame settings,
        /// left/center/right position, the wrap dropdown, a vertical stack of send-to-back and
        /// bring-to-front, and replace image. Send to back and bring to front each carry a popup
        /// holding their stepwise and text-relative variants. The wrap button expands on click and
        /// has no Click handler of its own. Every other button's Click is wired here to a handler
        /// above, so renaming a handler requires updating this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCFrameMiniToolBarReport));
            this._FrameRibbonBar = new MiniRibbonToolBar();
            this._FrameItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FramePropertyDialogButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this._FramePositionLeftButton = new DevComponents.DotNetBar.ButtonItem();
            this._FramePositionCenterButton = new DevComponents.DotNetBar.ButtonItem();
            this._FramePositionRightButton = new DevComponents.DotNetBar.ButtonItem();
            this._FramePositionCenterItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FrameWrapButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this._FrameWrapInLineWithTextButton = new DevComponents.DotNetBar.ButtonItem();
            this._FrameWrapTopAndBottomButton = new DevComponents.DotNetBar.ButtonItem();
            this._FrameWrapSquareButton = new DevComponents.DotNetBar.ButtonItem();
            this._FrameWrapBehindTextButton = new DevComponents.DotNetBar.ButtonItem();
            this._FrameWrapInFrontOfTextButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this._FrameSendToBackButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this._FrameSendBackwardButton = new DevComponents.DotNetBar.ButtonItem();
            this._FrameBehindTextButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this._FrameBringToFrontButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this._FrameBringForwardButton = new DevComponents.DotNetBar.ButtonItem();
            this._FrameBringInFrontOfTextButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this._FrameChangeImageButton = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // _FrameRibbonBar
            // 
            this._FrameRibbonBar.AutoOverflowEnabled = false;
            this._FrameRibbonBar.BackgroundHoverEnabled = false;
            this._FrameRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FrameRibbonBar.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this._FrameRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FrameRibbonBar.ContainerControlProcessDialogKey = true;
            this._FrameRibbonBar.DragDropSupport = true;
            this._FrameRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FrameItemContainer,
            this.itemContainer13,
            this._FramePositionCenterItemContainer,
            this.itemContainer4,
            this.itemContainer7});
            this._FrameRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._FrameRibbonBar.Location = new System.Drawing.Point(0, 0);
            this._FrameRibbonBar.Name = "_FrameRibbonBar";
            this._FrameRibbonBar.Size = new System.Drawing.Size(314, 56);
            this._FrameRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._FrameRibbonBar.TabIndex = 5;
            this._FrameRibbonBar.Text = "miniRibbonToolBar1";
            this._FrameRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FrameRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FrameRibbonBar.TitleVisible = false;
            // 
            // _FrameItemContainer
            // 
            this._FrameItemContainer.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this._FrameItemContainer.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this._FrameItemContainer.BackgroundStyle.BorderRightColor = System.Drawing.Color.Gainsboro;
            this._FrameItemContainer.BackgroundStyle.BorderRightWidth = 1;
            this._FrameItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FrameItemContainer.Name = "_FrameItemContainer";
            this._FrameItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FramePropertyDialogButton});
            this._FrameItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FramePropertyDialogButton
            // 
            this._FramePropertyDialogButton.Image = ((System.Drawing.Image)(resources.GetObject("_FramePropertyDialogButton.Image")));
            this._FramePropertyDialogButton.Name = "_FramePropertyDialogButton";
            this._FramePropertyDialogButton.Tooltip = "__Frame settings";
            this._FramePropertyDialogButton.Click += new System.EventHandler(this.OnPropertyDialogButtonItemClick);
            // 
            // itemContainer13
            // 
            this.itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.Name = "itemContainer13";
            this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FramePositionLeftButton,
            this._FramePositionCenterButton,
            this._FramePositionRightButton});
            this.itemContainer13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FramePositionLeftButton
            // 
            this._FramePositionLeftButton.Image = ((System.Drawing.Image)(resources.GetObject("_FramePositionLeftButton.Image")));
            this._FramePositionLeftButton.Name = "_FramePositionLeftButton";
            this._FramePositionLeftButton.Tooltip = "__Left";
            this._FramePositionLeftButton.Click += new System.EventHandler(this.OnObjectLeftPositionButtonItemClick);
            // 
            // _FramePositionCenterButton
            // 
            this._FramePositionCenterButton.Image = ((System.Drawing.Image)(resources.GetObject("_FramePositionCenterButton.Image")));
            this._FramePositionCenterButton.Name = "_FramePositionCenterButton";
            this._FramePositionCenterButton.Tooltip = "__Center";
            this._FramePositionCenterButton.Click += new System.EventHandler(this.OnObjectCenterPositionButtonItemClick);
            // 
            // _FramePositionRightButton
            // 
            this._FramePositionRightButton.Image = ((System.Drawing.Image)(resources.GetObject("_FramePositionRightButton.Image")));
            this._FramePositionRightButton.Name = "_FramePositionRightButton";
            this._FramePositionRightButton.Tooltip = "__Right";
            this._FramePositionRightButton.Click += new System.EventHandler(this.OnObjectRightPositionButtonItemClick);
            // 
            // _FramePositionCenterItemContainer
            // 
            this._FramePositionCenterItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FramePositionCenterItemContainer.Name = "_FramePositionCenterItemContainer";
            this._FramePositionCenterItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FrameWrapButton});
            this._FramePositionCenterItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FrameWrapButton
            // 
            this._FrameWrapButton.AutoExpandOnClick = true;
            this._FrameWrapButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameWrapButton.Image")));
            this._FrameWrapButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._FrameWrapButton.Name = "_FrameWrapButton";
            this._FrameWrapButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3});
            this._FrameWrapButton.Tooltip = "__Wrap text";
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FrameWrapInLineWithTextButton,
            this._FrameWrapTopAndBottomButton,
            this._FrameWrapSquareButton,
            this._FrameWrapBehindTextButton,
            this._FrameWrapInFrontOfTextButton});
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FrameWrapInLineWithTextButton
            // 
            this._FrameWrapInLineWithTextButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameWrapInLineWithTextButton.Image")));
            this._FrameWrapInLineWithTextButton.Name = "_FrameWrapInLineWithTextButton";
            this._FrameWrapInLineWithTextButton.Tooltip = "__In line with text";
            this._FrameWrapInLineWithTextButton.Click += new System.EventHandler(this.OnObjectWrapInLineWithTextButtonItemClick);
            // 
            // _FrameWrapTopAndBottomButton
            // 
            this._FrameWrapTopAndBottomButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameWrapTopAndBottomButton.Image")));
            this._FrameWrapTopAndBottomButton.Name = "_FrameWrapTopAndBottomButton";
            this._FrameWrapTopAndBottomButton.Tooltip = "__Top and bottom";
            this._FrameWrapTopAndBottomButton.Click += new System.EventHandler(this.OnObjectWrapTopAndBottomButtonItemClick);
            // 
            // _FrameWrapSquareButton
            // 
            this._FrameWrapSquareButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameWrapSquareButton.Image")));
            this._FrameWrapSquareButton.Name = "_FrameWrapSquareButton";
            this._FrameWrapSquareButton.Tooltip = "__Square";
            this._FrameWrapSquareButton.Click += new System.EventHandler(this.OnObjectWrapSquareButtonItemClick);
            // 
            // _FrameWrapBehindTextButton
            // 
            this._FrameWrapBehindTextButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameWrapBehindTextButton.Image")));
            this._FrameWrapBehindTextButton.Name = "_FrameWrapBehindTextButton";
            this._FrameWrapBehindTextButton.Tooltip = "__Behind text";
            this._FrameWrapBehindTextButton.Click += new System.EventHandler(this.OnObjectWrapBehindTextButtonItemClick);
            // 
            // _FrameWrapInFrontOfTextButton
            // 
            this._FrameWrapInFrontOfTextButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameWrapInFrontOfTextButton.Image")));
            this._FrameWrapInFrontOfTextButton.Name = "_FrameWrapInFrontOfTextButton";
            this._FrameWrapInFrontOfTextButton.Tooltip = "__In front of text";
            this._FrameWrapInFrontOfTextButton.Click += new System.EventHandler(this.OnObjectWrapInFrontOfTextButtonItemClick);
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5,
            this.itemContainer6});
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FrameSendToBackButton});
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FrameSendToBackButton
            // 
            this._FrameSendToBackButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameSendToBackButton.Image")));
            this._FrameSendToBackButton.Name = "_FrameSendToBackButton";
            this._FrameSendToBackButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
            this._FrameSendToBackButton.Tooltip = "__Send to back";
            this._FrameSendToBackButton.Click += new System.EventHandler(this.OnObjectSendToBackButtonClick);
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FrameSendBackwardButton,
            this._FrameBehindTextButton});
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FrameSendBackwardButton
            // 
            this._FrameSendBackwardButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameSendBackwardButton.Image")));
            this._FrameSendBackwardButton.Name = "_FrameSendBackwardButton";
            this._FrameSendBackwardButton.Tooltip = "__Send backward";
            this._FrameSendBackwardButton.Click += new System.EventHandler(this.OnSendBackwardButtonItemClick);
            // 
            // _FrameBehindTextButton
            // 
            this._FrameBehindTextButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameBehindTextButton.Image")));
            this._FrameBehindTextButton.Name = "_FrameBehindTextButton";
            this._FrameBehindTextButton.Tooltip = "__Send behind text";
            this._FrameBehindTextButton.Click += new System.EventHandler(this.OnSendBehindTextButtonItemClick);
            // 
            // itemContainer6
            // 
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FrameBringToFrontButton});
            this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FrameBringToFrontButton
            // 
            this._FrameBringToFrontButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameBringToFrontButton.Image")));
            this._FrameBringToFrontButton.Name = "_FrameBringToFrontButton";
            this._FrameBringToFrontButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2});
            this._FrameBringToFrontButton.Tooltip = "__Bring to front";
            this._FrameBringToFrontButton.Click += new System.EventHandler(this.OnObjectBringToFrontButtonClick);
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FrameBringForwardButton,
            this._FrameBringInFrontOfTextButton});
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FrameBringForwardButton
            // 
            this._FrameBringForwardButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameBringForwardButton.Image")));
            this._FrameBringForwardButton.Name = "_FrameBringForwardButton";
            this._FrameBringForwardButton.Tooltip = "__Bring forward";
            this._FrameBringForwardButton.Click += new System.EventHandler(this.OnBringForwardButtonItemClick);
            // 
            // _FrameBringInFrontOfTextButton
            // 
            this._FrameBringInFrontOfTextButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameBringInFrontOfTextButton.Image")));
            this._FrameBringInFrontOfTextButton.Name = "_FrameBringInFrontOfTextButton";
            this._FrameBringInFrontOfTextButton.Tooltip = "__Bring in front of text";
            this._FrameBringInFrontOfTextButton.Click += new System.EventHandler(this.OnBringInFrontOfTextButtonItemClick);
            // 
            // itemContainer7
            // 
            this.itemContainer7.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer7.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gainsboro;
            this.itemContainer7.BackgroundStyle.BorderLeftWidth = 1;
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FrameChangeImageButton});
            this.itemContainer7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _FrameChangeImageButton
            // 
            this._FrameChangeImageButton.Image = ((System.Drawing.Image)(resources.GetObject("_FrameChangeImageButton.Image")));
            this._FrameChangeImageButton.Name = "_FrameChangeImageButton";
            this._FrameChangeImageButton.Tooltip = "__Replace image";
            this._FrameChangeImageButton.Click += new System.EventHandler(this._FrameChangeImageButton_Click);
            // 
            // UCFrameMiniToolBarReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._FrameRibbonBar);
            this.Name = "UCFrameMiniToolBarReport";
            this.Size = new System.Drawing.Size(317, 59);
            this.ResumeLayout(false);
        }
    }
}
