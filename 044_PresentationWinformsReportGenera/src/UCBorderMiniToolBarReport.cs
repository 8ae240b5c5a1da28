using DevComponents.DotNetBar;
using Kernel.dotnet;
using System;
using System.Windows.Forms;

using TXTextControl;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class UCBorderMiniToolBarReport : UserControl, IMiniToolBarRow
    {
        private MyTextControl _textControl;
        private ContextMenuReport _contextMenuReport;
        private MainForm.EventManager _eventManager;
        private FieldManager _fieldManager;

        public int WidthUC { get; }
        public int HeightUC { get; }

        public UCMainMiniToolBarReport.IndexRowRibbonBar Index { get; set; }
        public bool IsVisible { get; set; } = true;

        public UCBorderMiniToolBarReport()
        {
            InitializeComponent();

            // Captured right after InitializeComponent, so these hold the size the designer layout
            // gives the control. They are get-only and are not refreshed if the control later
            // resizes.
            WidthUC = Width;
            HeightUC = Height;
        }

        /// <summary>
        /// Initalise le contrôle
        /// </summary>
        public void Init(MyTextControl textControl, ContextMenuReport contextMenuReport, MainForm.EventManager eventManager, FieldManager parameterManager)
        {
            // Call Init exactly once, before any button is clicked. The event manager stays null
            // until here, so a click before Init throws NullReferenceException. Each further call
            // subscribes the handlers below again, so every change would then update the buttons
            // more than once.
            _textControl = textControl;
            _contextMenuReport = contextMenuReport;
            _eventManager = eventManager;
            _fieldManager = parameterManager;
            // Init overwrites any Index assigned earlier, so this row always reports itself as the
            // Border row.
            Index = UCMainMiniToolBarReport.IndexRowRibbonBar.Border;

            // Translate reads each button's current Tooltip as input. It runs here on the designer
            // texts such as "__Left".
            Translate();

            //Event TxtControl
            _textControl.InputFormat.AllFrameLinesChanged += OnInputFormatAllFrameLinesChanged;
            _textControl.InputFormat.BottomFrameLineChanged += OnInputFormatBottomFrameLineChanged;
            _textControl.InputFormat.BoxFrameChanged += OnInputFormatBoxFrameChanged;
            _textControl.InputFormat.InnerHorizontalFrameLinesChanged += OnInputFormatInnerHorizontalFrameLinesChanged;
            _textControl.InputFormat.InnerVerticalFrameLinesChanged += OnInputFormatInnerVerticalFrameLinesChanged;
            _textControl.InputFormat.LeftFrameLineChanged += OnInputFormatLeftFrameLineChanged;
            _textControl.InputFormat.RightFrameLineChanged += OnInputFormatRightFrameLineChanged;
            _textControl.InputFormat.TopFrameLineChanged += OnInputFormatTopFrameLineChanged;
        }


        /// <summary>
        /// Required by IMiniToolBarRow. This row ignores the context menu arguments and the view
        /// mode, and its buttons follow the document only through the InputFormat events subscribed
        /// in Init.
        /// </summary>
        public void UpdateMinitoolBar(TextContextMenuEventArgs e, eDisplayMode currentView)
        {
        }

        private void OnInputFormatTopFrameLineChanged(object sender, EventArgs e)
        {
            // The sync is one way: Checked mirrors what the document reports for the selection,
            // and no click handler in this file sets Checked itself.
            _BorderTopBorderButton.Checked = _textControl.InputFormat.TopFrameLine;
        }

        private void OnInputFormatRightFrameLineChanged(object sender, EventArgs e)
        {
            _BorderRightBorderButton.Checked = _textControl.InputFormat.RightFrameLine;
        }

        private void OnInputFormatLeftFrameLineChanged(object sender, EventArgs e)
        {
            _BorderLeftBorderButton.Checked = _textControl.InputFormat.LeftFrameLine;
        }

        private void OnInputFormatInnerVerticalFrameLinesChanged(object sender, EventArgs e)
        {
            _BorderInnerVerBorderButton.Checked = _textControl.InputFormat.InnerVerticalFrameLines;
           
        }

        private void OnInputFormatInnerHorizontalFrameLinesChanged(object sender, EventArgs e)
        {
            _BorderInnerHorBorderButton.Checked = _textControl.InputFormat.InnerHorizontalFrameLines;
            

        }

        private void OnInputFormatBoxFrameChanged(object sender, EventArgs e)
        {
            // Only the outside, all, four side and two inner-line buttons are mirrored. The inside
            // and no-border buttons have no InputFormat handler and never get a checked state from
            // here.
            _BorderOutsideBorderButton.Checked = _textControl.InputFormat.BoxFrame;
        }

        private void OnInputFormatBottomFrameLineChanged(object sender, EventArgs e)
        {
            _BorderBottomBorderButton.Checked = _textControl.InputFormat.BottomFrameLine;
        }

        private void OnInputFormatAllFrameLinesChanged(object sender, EventArgs e)
        {
            _BorderAllBorderButton.Checked =  _textControl.InputFormat.AllFrameLines;
        }


        /// <summary>
        /// Réinitialise le checkbutton gauche dans les autres sections du groupe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLeftBorderButtonClick(object sender, EventArgs e)
        {
            // The click handlers pass the button on with `as`, so a sender that is not a
            // ButtonItem arrives as null.
            _eventManager.OnLeftBorderButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// Réinitialise le checkbutton haut dans les autres sections du groupe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTopBorderButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnTopBorderButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// Réinitialise le checkbutton droit dans les autres sections du groupe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRightBorderButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnRightBorderButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// Réinitialise le checkbutton bas dans les autres sections du groupe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBottomBorderButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBottomBorderButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// Réinitialise le bouton all border dans les autres sections du groupe et met dans un état unchecked les boutons left, right, top etc (delete mode)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNoBordersButtonClick(object sender, EventArgs e)
        {
            // Unlike the other handlers, the no-border action passes no button.
            _eventManager.OnNoBordersButtonClick();
        }

        /// <summary>
        /// Réinitialise la checkbox de la ligne ruban outside border dans les autres sections du groupe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOutsideBordersButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnOutsideBordersButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// Réinitialise la checkbox de la ligne ruban all border  dans les autres sections du groupe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAllBordersButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnAllBordersButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// Réinitialise la checkbox de la ligne ruban inside border dans les autres sections du groupe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnInsideBordersButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnInsideBordersButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// Réinitialise la checkbox de la ligne ruban inside border dans les autres sections du groupe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnInsideHorizontalBorderButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnInsideHorizontalBorderButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// Met à jour les checkbox de la ligne ruban concernant la bordure verticale
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnInsideVerticalBorderButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnInsideVerticalBorderButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// Traduit le contrôle
        /// </summary>
        private void Translate()
        {
            // A new localization object for the "REPORT_GEN" section is created on every call;
            // none is kept on the control.
            HN_Localization localization = new HN_Localization("REPORT_GEN");

            // The second argument is the tooltip currently on the button, so a second call would
            // pass the already translated text instead of the designer one.
            _BorderLeftBorderButton.Tooltip = localization.Translate((int)e_ReportGeneratorText.LEFTBORDERBUTTON, _BorderLeftBorderButton.Tooltip);
            _BorderTopBorderButton.Tooltip = localization.Translate((int)e_ReportGeneratorText.TOPBORDERBUTTON, _BorderTopBorderButton.Tooltip);
            _BorderRightBorderButton.Tooltip = localization.Translate((int)e_ReportGeneratorText.RIGHTBORDERBUTTON, _BorderRightBorderButton.Tooltip);
            _BorderBottomBorderButton.Tooltip = localization.Translate((int)e_ReportGeneratorText.BOTTOMBORDERBUTTON, _BorderBottomBorderButton.Tooltip);
            _BorderAllBorderButton.Tooltip = localization.Translate((int)e_ReportGeneratorText.ALLBORDERBUTTON, _BorderAllBorderButton.Tooltip);
            _BorderNoBorderButton.Tooltip = localization.Translate((int)e_ReportGeneratorText.NONEBORDERBUTTON, _BorderNoBorderButton.Tooltip);
            _BorderInnerHorBorderButton.Tooltip = localization.Translate((int)e_ReportGeneratorText.INSIDEHORIZONTAL_BORDERBUTTON, _BorderInnerHorBorderButton.Tooltip);
            _BorderInnerVerBorderButton.Tooltip = localization.Translate((int)e_ReportGeneratorText.INSIDEVERTIVAL_BORDERBUTTON, _BorderInnerVerBorderButton.Tooltip);
            _BorderInsideBorderButton.Tooltip = localization.Translate((int)e_ReportGeneratorText.INSIDE_BORDERBUTTON, _BorderInsideBorderButton.Tooltip);
            _BorderOutsideBorderButton.Tooltip = localization.Translate((int)e_ReportGeneratorText.OUTSIDEBORDERBUTTON, _BorderOutsideBorderButton.Tooltip);
        }

    }
}
