/*
 * Displays one ErrorContent as a bordered row: an icon chosen by type, a message that wraps to the
 * panel width, a close button and a show-more link. evLoaded reads Content once at load, so
 * Content must be set before the row is added to a form. Closing only raises OnClose; the owner
 * removes the row.
 */
using Presentation.Winforms.Wizard.WU_JOB;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Winforms.ErrorViewer
{
    public partial class ErrorViewerContent : UserControl
    {
        /// <summary>
        /// Raised with this row as sender; ErrorViewer relies on that to find the entry.
        /// </summary>
        public event EventHandler OnClose;
        public ErrorContent Content { get; set; }
        public ErrorViewerContent()
        {
            InitializeComponent();
            Translate();
        }
        private void Translate()
        {
            // Replaces the designer text of the show-more link, passing that text as the second
            // argument.
            Kernel.dotnet.Translation.Translation t = new Translation.H_Translate("WU_JOB");
            lShowMore.Text = t.Get(1071, "Show more..");
        }
        private void evLoaded(object sender, EventArgs e)
        {
            if (Content != null)
            {
                lContent.Text = Content.Message;
                // All three types get the same background and differ only in image index, 0 to 2,
                // matching the keys error, warning and information. Any other type keeps the
                // designer's image.
                switch (Content.Type)
                {
                    case eErrorContentType.Error:
                        BackColor = Color.FromArgb(253, 251, 172);
                        pbImage.Image = ilMain.Images[0];
                        break;

                    case eErrorContentType.Warning:
                        BackColor = Color.FromArgb(253, 251, 172);
                        pbImage.Image = ilMain.Images[1];
                        break;

                    case eErrorContentType.Information:
                        BackColor = Color.FromArgb(253, 251, 172);
                        pbImage.Image = ilMain.Images[2];
                        break;
                }
                // The link shows only when a callback exists.
                lShowMore.Visible = Content.ShowMore != null;
            }
        }

        private void evContentSizeChanged(object sender, EventArgs e)
        {
            // Height 0 leaves the height unbounded, so the message wraps at the panel's current
            // width and grows taller.
            lContent.MaximumSize = new Size(pFill.Width, 0);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnClose?.Invoke(this, e);
        }

        private void lShowMore_Click(object sender, EventArgs e)
        {
            if(Content != null && Content.ShowMore != null)
            {
                Content?.ShowMore();
            }   
        }
    }
}
