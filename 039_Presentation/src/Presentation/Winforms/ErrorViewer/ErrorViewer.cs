/*
 * Keeps a list of error entries with unique messages and shows at most MaxContentShown of them as
 * ErrorViewerContent rows docked Top. Any further entries are stored but stay hidden until a shown
 * row closes. A row's close button goes to evCloseContent and then RemoveContent. RemoveContent
 * drops the entry and its controls, then shows the first entry that was hidden. When SeparatorSize
 * is positive, each entry gets its own separator panel.
 */
using Presentation.Winforms.Wizard.WU_JOB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Winforms.ErrorViewer
{
    public partial class ErrorViewer : UserControl
    {
        /// <summary>
        /// Lists every stored entry, including those not displayed.
        /// </summary>
        public IEnumerable<ErrorContent> Errors { get { return _errors; } }
        private List<ErrorContent> _errors = new List<ErrorContent>();
        /// <summary>
        /// Read on each add and remove, so a change applies only to later calls.
        /// </summary>
        public int MaxContentShown = 3;
        public int SeparatorSize = 1;


        public ErrorViewer()
        {
            InitializeComponent();
        }

        private void evLoaded(object sender, EventArgs e)
        {
        }

        public void AddContent(eErrorContentType type, string message, ErrorContent.OnShowMore showMore = null)
        {
            ErrorContent c = new ErrorContent()
            {
                Message = message,
                Type = type,
                ShowMore = showMore
            };
            
            // A SeparatorSize of zero or less means the entry gets no separator.
            if (SeparatorSize > 0)
            {
                c.Separator = new Panel() { Dock = DockStyle.Top, Height = SeparatorSize };
            }

            AddContent(c);
        }

        /// <summary>
        /// Ajoute un message d'erreur, et si moins de MaxContentShown sont affichés, affiche le message
        /// </summary>
        /// <param name="ec">La description de l'erreur</param>
        public void AddContent(ErrorContent ec)
        {
            //Ne pas faire de doublon
            foreach (ErrorContent ec2 in _errors)
            {
                // Duplicates are found by message text alone. A warning with the same message as
                // an existing error is dropped.
                if (ec2.Message == ec.Message)
                {
                    return;
                }
            }

            _errors.Add(ec);
            // With MaxContentShown set to 3, a fourth entry is stored but gets no row until a
            // shown row is removed.
            if (_errors.Count > MaxContentShown)
            {
                return;
            }
            addContentUI(ec);
        }

        /// <summary>
        /// Création des deux controles graphiques liés à une coche d'erreur
        /// (le controle graphique est positionné)
        /// </summary>
        /// <param name="ec">La coche a afficher</param>
        private void addContentUI(ErrorContent ec)
        {
            if (ec.Separator != null)
            {
                Controls.Add(ec.Separator);
            }
            ErrorViewerContent c = new ErrorViewerContent()
            {
                Dock = DockStyle.Top,
                Content = ec
            };
            // Takes the viewer's width at the moment it is added.
            c.Size = new Size(Width, c.Height);
            c.OnClose += evCloseContent;
            Controls.Add(c);
            if (ec.Separator != null)
            {
                // Index 0 is docked last, so the new row stacks below the rows already shown, with
                // its separator just under it.
                Controls.SetChildIndex(ec.Separator, 0);
                Controls.SetChildIndex(c, 1);
            }
            else
            {
                Controls.SetChildIndex(c, 0);
            }
        }

        /// <summary>
        /// Suppression d'un message d'erreur, et affichage si besoin
        /// </summary>
        /// <param name="ec">Le message a supprimer</param>
        public void RemoveContent(ErrorContent ec)
        {
            // The matching row and its separator are removed from Controls, if they are shown.
            _errors.Remove(ec);
            for (int i = 0; i < Controls.Count; ++i)
            {
                if (Controls[i] is ErrorViewerContent)
                {
                    ErrorViewerContent c = Controls[i] as ErrorViewerContent;
                    if (c.Content == ec)
                    {
                        Controls.Remove(c);
                        if (ec.Separator != null)
                        {
                            Controls.Remove(ec.Separator);
                        }
                    }
                }
            }
            // This fills the freed slot. With MaxContentShown 3 and 5 entries, closing a shown row
            // leaves 4, and index 2 now holds the first entry that was hidden.
            if (_errors.Count >= MaxContentShown)
            {
                addContentUI(_errors[MaxContentShown-1]);
            }
        }
        private void evCloseContent(object sender, EventArgs e)
        {
            // Uses the sender to find the row's entry, so OnClose must be raised with the row as
            // sender.
            ErrorViewerContent c = sender as ErrorViewerContent;
            if (c != null)
            {
                RemoveContent(c.Content);
            }
        }
    }
}
