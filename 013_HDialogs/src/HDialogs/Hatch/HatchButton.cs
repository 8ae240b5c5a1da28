/*
 * Builds a drop-down ribbon button whose popup shows an Actions header over a single Load button,
 * then a Patterns header over a horizontal gallery of hatch pattern buttons. The constructor
 * creates the Load button first, then the headers and containers that hold it, adds them to the
 * popup in display order, and then tries to translate the captions. Callers fill the gallery
 * through AddHatchesToGallery or AddHatchToGallery, and each pattern button keeps its HN_HatchItem
 * in Tag. Clicks on the Load and pattern buttons are passed on to public events with the clicked
 * ButtonItem as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevComponents.DotNetBar;
using HDialogsDataModels;
using System.Windows.Forms;
using Presentation.Winforms.Translation;
using HDialogs.Properties;

namespace HDialogs.Hatch
{
    public class HatchButton : ButtonItem
    {
        #region fields
        private ButtonItem bLoad;

        private LabelItem lActions;
        private LabelItem lPatterns;
        private ItemContainer containerActions;
        private GalleryContainer gPatterns;

        /// <summary>
        /// Translator for the CAD_HATCH section, created in the constructor; it stays null if that
        /// constructor throws.
        /// </summary>
        private Presentation.Winforms.Translation.H_Translate _translate;
        #endregion

        #region events

        /// <summary>
        /// Raised by every gallery pattern button; the sender is that ButtonItem, whose Tag holds
        /// its HN_HatchItem.
        /// </summary>
        public event EventHandler OnPatternButtonClick;
        public event EventHandler OnLoadHatchButtonClick;
        public event EventHandler OnSelectButtonClick;
        public event EventHandler OnRemoveHatchButtonClick;

        #endregion
        /// <summary>
        /// This must run before Initailize, because containerActions takes bLoad as its sub item.
        /// </summary>
        private void InitializeActionButtons()
        {

            this.bLoad = new ButtonItem();



            // 
            // bLoad
            // 
            this.bLoad.FixedSize = new System.Drawing.Size(50, 80);
            this.bLoad.Image = global::HDialogs.Properties.Resources.OpenHatch;
            this.bLoad.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bLoad.Name = "bLoad";
            this.bLoad.RibbonWordWrap = false;
            // Placeholder caption; Translate overwrites it with entry 3 when translation succeeds.
            this.bLoad.Text = "Load";
            // Load clicks are forwarded to OnLoadHatchButtonClick with bLoad as the sender.
            this.bLoad.Click += new System.EventHandler(this.BLoad_Click);
            this.bLoad.Checked = false;



        }

        private void BSelect_Click(object sender, EventArgs e)
        {
            this.OnSelectButtonClick(sender, e);
        }
        private void BLoad_Click(object sender, EventArgs e)
        {
            this.OnLoadHatchButtonClick(sender, e);
        }

        private void BRemove_Click(object sender, EventArgs e)
        {
            this.OnRemoveHatchButtonClick(sender, e);
        }

        private void Initailize()
        {

            this.lActions = new LabelItem();


            this.lPatterns = new LabelItem();


            this.containerActions = new ItemContainer();


            this.gPatterns = new GalleryContainer();



            // 
            // lActions
            // 
            this.lActions.BackColor = System.Drawing.Color.FromArgb(((byte)(221)), ((byte)(231)), ((byte)(238)));
            this.lActions.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lActions.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lActions.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(21)), ((byte)(110)));
            this.lActions.Name = "lActions";
            this.lActions.PaddingBottom = 1;
            this.lActions.PaddingLeft = 10;
            this.lActions.PaddingTop = 1;
            this.lActions.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            // Placeholder text; Translate replaces it with entry 1 when translation succeeds.
            this.lActions.Text = "_Actions";
            // 
            // lPatterns
            // 
            this.lPatterns.BackColor = System.Drawing.Color.FromArgb(((byte)(221)), ((byte)(231)), ((byte)(238)));
            this.lPatterns.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lPatterns.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lPatterns.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(21)), ((byte)(110)));
            this.lPatterns.Name = "lPatterns";
            this.lPatterns.PaddingBottom = 1;
            this.lPatterns.PaddingLeft = 10;
            this.lPatterns.PaddingTop = 1;
            this.lPatterns.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lPatterns.Text = "_Patterns";
            // 
            // containerActions
            // 
            this.containerActions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerActions.Name = "containerActions";
            // The actions area holds only the Load button.
            this.containerActions.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bLoad});
            this.containerActions.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;


            // 
            // gPatterns
            // 
            this.gPatterns.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // With the popup disabled, patterns show inline in the gallery, which is sized to at
            // least 170 by 220.
            this.gPatterns.EnableGalleryPopup = false;
            this.gPatterns.MinimumSize = new System.Drawing.Size(170, 220);
            this.gPatterns.Name = "gPatterns";
            this.gPatterns.Text = "";
            this.gPatterns.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gPatterns.Orientation = DevComponents.DotNetBar.eOrientation.Horizontal;

        }

        public HatchButton() : base()
        {
            InitializeActionButtons();

            Initailize();
            // The order here sets the popup layout from top to bottom: actions header, Load
            // button, patterns header, gallery.
            this.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lActions,
            this.containerActions,
            this.lPatterns,
            this.gPatterns});
            // Clicking the button itself opens the popup with these sub items.
            this.AutoExpandOnClick = true;

            // Any translation error is swallowed, so the control is still built and keeps its
            // default captions.
            try
            {
                _translate = new Presentation.Winforms.Translation.H_Translate("CAD_HATCH");
                Translate(_translate);
            }
            catch
            {
                //translate exception
            }
        }

        /// <summary>
        /// Each button shows the item's database id as its caption, its description as a tooltip
        /// and its preview as the image. Tag keeps the item, so a handler of OnPatternButtonClick
        /// can read it back through ((ButtonItem)sender).Tag.
        /// </summary>
        private ButtonItem CreateHatchButton(HN_HatchItem hatchItem)
        {
            ButtonItem b = new ButtonItem();
            b.Text = hatchItem.GetDbId();
            b.Tooltip = hatchItem.GetDescription();
            b.Image = hatchItem.GetPreview();
            b.Tag = hatchItem;
            b.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            b.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            b.Click += new System.EventHandler(this.HatchButton_Click);
            b.Checked = false;
            b.FixedSize = new Size(75, 80);
            return b;
        }

        private void HatchButton_Click(object sender, EventArgs e)
        {
            this.OnPatternButtonClick(sender, e);
        }

        /// <summary>
        /// Items are appended in list order after any existing buttons; an empty list adds nothing,
        /// and an item added twice gets two buttons.
        /// </summary>
        public void AddHatchesToGallery(List<HN_HatchItem> hatches)
        {
            foreach (var hatch in hatches)
            {
                this.gPatterns.SubItems.Add(CreateHatchButton(hatch));
            }
        }

        public void AddHatchToGallery(HN_HatchItem hatchItem)
        {
            this.gPatterns.SubItems.Add(CreateHatchButton(hatchItem));
        }

        /// <summary>
        /// Sums the current heights of the four popup parts; for example, headers of 20 each, a
        /// gallery of 220 and an actions area of 80 give 340.
        /// </summary>
        public int PopupHeight()
        {
            return lActions.Height + lPatterns.Height + this.gPatterns.Size.Height + this.containerActions.Size.Height;
        }

        /// <summary>
        /// Entries 1 to 3 of the CAD_HATCH section supply the two header texts and the Load
        /// caption; the second argument is the default text passed to Get.
        /// </summary>
        private void Translate(Presentation.Winforms.Translation.H_Translate _translate)
        {
            this.lActions.Text = _translate.Get(1, "_Actions");
            this.lPatterns.Text = _translate.Get(2, "_Patterns");
            this.bLoad.Text = _translate.Get(3, "_Load");


        }
    }
}
