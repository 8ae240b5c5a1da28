/*
 * A user control that lists Error objects in a grid and filters them by type and by object id.
 * Callers load errors through SetErrors or AppendErrors and supply the selectable objects through
 * Objects. RefreshErrors then sets each error's icon, collects the distinct error ids into keys
 * and rebuilds the combo box from the objects that have errors. Finally Filter binds a new
 * filtered list to the grid, and each rebinding resizes the grid to fit its rows. Clicking a row
 * or picking an object raises OnErrorSelected, and the close button raises OnCloseCalled.
 */
using Kernel.dotnet;
using Kernel.dotnet.Error;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Winforms
{
    /// <summary>
    /// ErrorGridView pour pouvoir y ajouter les évènements souhaités
    /// </summary>
    public partial class ErrorPanel : UserControl
    {
        // liste de toutes les erreurs
        private List<Error> errors = new List<Error>();
        // liste qui sert à filtrer les erreurs en fonction de l'id sélectionné
        private List<Tuple<String, ObjectId, int>> objects = new List<Tuple<String, ObjectId, int>>();
        // permet d'avoir les id représentés dans le jeu d'erreur
        private SortedSet<ObjectId> keys = new SortedSet<ObjectId>();

        public ErrorPanel()
        {
            InitializeComponent();
            // Translate runs only at run time; in the designer the labels keep their designer-set
            // texts.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                Translate();
            }
        }

        /// <summary>
        /// Supression des erreurs présents dans le tableau
        /// </summary>
        public void Clear()
        {
            // Emptying keys makes UpdateCombobox leave only the "All Objects" entry, and the index
            // change it causes runs Filter through cb_selected_SelectedIndexChanged.
            errors.Clear();
            keys.Clear();
            UpdateCombobox();
            cb_selected.SelectedIndex = 0;
        }

        private void Translate()
        {
            HN_Localization loc = new HN_Localization("ERR_PANEL");
            // Keys 0, 2 and 1 label the error, warning and message toggles, in that order.
            cb_errors.Text = loc.Translate(0, "Errors");
            cb_warning.Text = loc.Translate(2, "Warnings");
            cb_messages.Text = loc.Translate(1, "Messages");
            loc.Dispose();
        }

        /// <summary>
        /// Permet de définir les icons pour chaque type d'erreur
        /// </summary>
        private void UpdateIcons()
        {
            // The icons match the images on the three toggle buttons; an error of any other type
            // keeps the icon it already has.
            foreach (Error err in Errors)
            {
                switch (err.Type)
                {
                    case ErrorType.Error:
                        err.Icon = Properties.Resources.Error_24;
                        break;
                    case ErrorType.Warning:
                        err.Icon = Properties.Resources.Exclamation_Mark_24;
                        break;
                    case ErrorType.Message:
                        err.Icon = Properties.Resources.Message_24;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Applique les filtres sur les erreurs affichées
        /// </summary>
        /// 
        private List<Error> filteredErrors;
        private void Filter()
        {
            if (errors != null)
            {
                ObjectId id = ObjectId.Null;
                // Index 0 is the "All Objects" entry and -1 means nothing is selected; both leave
                // id as ObjectId.Null, so no id filter applies.
                if (cb_selected.SelectedIndex != -1 && cb_selected.SelectedIndex != 0)
                {
                    ComboboxItem item = cb_selected.SelectedItem as ComboboxItem;
                    id = item.Value.Item2;
                }

                // An error is kept if its type's toggle is checked and, when an object is picked,
                // its OId equals that id. For example, with warnings unchecked and object X
                // picked, only the errors and messages of X remain. Types other than the three are
                // never shown.
                filteredErrors = Errors.Where(err => ((cb_errors.Checked && err.Type == ErrorType.Error) || (cb_warning.Checked && err.Type == ErrorType.Warning) || (cb_messages.Checked && err.Type == ErrorType.Message)) && (id.CompareTo(ObjectId.Null) == 0 || (id.CompareTo(err.OId) == 0))).ToList();
                // This replaces the designer's binding source with a new list, and the
                // DataBindingComplete that follows runs UpdateSize.
                gv_errors.DataSource = filteredErrors;
            }
        }

        /// <summary>
        /// Evenement permettant de filtrer les erreurs affichées en fonction des checkbox d'erreur cochées
        /// </summary>
        private void cb_errors_CheckedChanged(object sender, EventArgs e)
        {
            //On filtre
            Filter();
            // Clears keyboard focus from the toggle that was just clicked.
            ActiveControl = null;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<Error> Errors
        {
            get
            {
                // Returns the live list, not a copy.
                return errors;
            }
        }

        public void SetErrors(List<Error> new_errors)
        {
            Clear();
            // AddRange throws on a null list; Clear has already emptied the panel by then.
            AppendErrors(new_errors);
        }

        public void AppendErrors(List<Error> new_errors)
        {
            errors.AddRange(new_errors);
            RefreshErrors();
        }

        private void RefreshErrors()
        {
            // Keys must be rebuilt before UpdateCombobox, because the combo box lists only the
            // objects found in keys.
            UpdateIcons();
            keys.Clear();
            foreach (Error err in errors)
            {
                if (!keys.Contains(err.OId))
                {
                    keys.Add(err.OId);
                }
            }
            UpdateCombobox();
            Filter();
            cb_selected.SelectedIndex = 0;
        }

        /// <summary>
        /// These defaults match the designer: the filter combo box is visible and the close button
        /// is hidden.
        /// </summary>
        bool _showFilterList = true;
        bool _hideClose = true;
        public bool ShowFilterList
        {
            get
            {
                return _showFilterList;
            }
            set
            {
                _showFilterList = value;
                cb_selected.Visible = _showFilterList;
            }
        }

        public bool HideClose
        {
            get
            {
                return _hideClose;
            }
            set
            {
                _hideClose = value;
                // The property is inverted: true hides the button.
                btnClose.Visible = !_hideClose;
            }
        }

        /// <summary>
        /// Evènement appelé lors du double click sur la barre.
        /// Redimensionne le panel
        /// </summary>
        private void flp_bar_DoubleClick(object sender, EventArgs e)
        {
            // A height equal to the bar's height (32 px in the designer) means collapsed.
            // Expanding sets 256 px and turns the bar red; collapsing turns it back.
            if (Height == p_bar.Height)
            {
                Height = (256);
                p_bar.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                Height = (p_bar.Height);
                p_bar.BackColor = System.Drawing.SystemColors.ControlText;
            }
        }

        // Calls a callback function when the user clicks on one of the rows of the gridView
        public event EventHandler<ErrorSelectedEventArgs> OnErrorSelected;

        /// <summary>
        /// Evènement appelé lors d'un click sur une case de la colonne d'erreur. L'appel à OnErrorSelected est ici fait afin de déplacer le Viewpoint sur le composant de l'erreur sélectionnée
        /// </summary>
        private void gv_errors_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (OnErrorSelected != null)
            {
                // DataBoundItem is the Error from the current filtered list.
                Error error = (gv_errors.Rows[e.RowIndex].DataBoundItem as Error);
                ErrorSelectedEventArgs args = new ErrorSelectedEventArgs(error);
                OnErrorSelected(this, args);
            }
        }

        public event EventHandler<EventArgs> OnCloseCalled;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Tuple<String, ObjectId, int>> Objects
        {
            get
            {
                return objects;
            }
            set
            {
                // Setting this rebuilds the combo box, refilters and goes back to "All Objects".
                objects = value;
                cb_selected.Items.Clear();
                UpdateCombobox();
                Filter();
                cb_selected.SelectedIndex = 0;
            }
        }

        private void cb_selected_SelectedIndexChanged(object sender, EventArgs e)
        {
            Filter();
            if (OnErrorSelected != null)
            {
                Error error = null;
                // A specific object reports its first visible error. "All Objects" or an empty
                // grid reports null, so handlers must accept a null error.
                if (cb_selected.SelectedIndex != 0 && gv_errors.Rows.Count > 0)
                {
                    error = (gv_errors.Rows[0].DataBoundItem as Error);
                }
                ErrorSelectedEventArgs args = new ErrorSelectedEventArgs(error);
                OnErrorSelected(this, args);
            }
        }

        private void UpdateSize()
        {
            int totalHeight = 0;
            foreach (DataGridViewRow r in gv_errors.Rows)
            {
                // The fixed-width preferred height wraps each message at the current column width;
                // rows of 24, 30 and 24 px give 78.
                totalHeight += r.GetPreferredHeight(r.Index, DataGridViewAutoSizeRowMode.AllCells, true);
            }
            // The grid has no scroll bars, so it grows to its full content height and the
            // AutoScroll container scrolls instead; with no rows the height is 0.
            gv_errors.Size = new System.Drawing.Size(gv_errors.Size.Width, totalHeight);
            gv_errors.MinimumSize = new System.Drawing.Size(gv_errors.MinimumSize.Width, totalHeight);
        }

        private class ComboboxItem
        {
            public Tuple<String, ObjectId, int> Value { get; set; }

            public override string ToString()
            {
                // The combo box shows this label.
                return Value.Item1;
            }
        }
        /// <summary>
        /// Met à jour le combobox avec les ids des éléments qui ont des erreurs
        /// </summary>
        private void UpdateCombobox()
        {
            cb_selected.Items.Clear();
            ComboboxItem tempItem = new ComboboxItem();
            HN_Localization loc = new HN_Localization("ERR_PANEL");
            // The first entry always carries ObjectId.Null, which Filter treats as no id filter.
            tempItem.Value = Tuple.Create(loc.Translate(3, "All Objects"), ObjectId.Null, 0);
            cb_selected.Items.Add(tempItem);
            if (keys != null)
            {
                // Entries keep the order of objects. With objects A(id1) and B(id2) and errors
                // only on id2, the list is "All Objects", B. Errors whose id is not in objects
                // appear only under "All Objects".
                foreach (Tuple<String, ObjectId, int> tuple in objects)
                {
                    if (tuple.Item2 != ObjectId.Null && keys.Contains(tuple.Item2))
                    {
                        ComboboxItem item = new ComboboxItem();
                        item.Value = tuple;
                        cb_selected.Items.Add(item);
                    }
                }
            }
            cb_selected.SelectedIndex = 0;
        }
        private void onClose(object sender, EventArgs e)
        { if (OnCloseCalled != null) OnCloseCalled(this, null); }
        private void evDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        { UpdateSize(); }
    }
}
