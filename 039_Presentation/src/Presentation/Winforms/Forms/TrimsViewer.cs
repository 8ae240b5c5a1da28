/*
 * Lets the user choose trim articles (cover, flashing, window cill, middle trims, wall) for edges
 * picked in a scene, preview them and regenerate the trims. The constructor opens an edge type
 * named in the configuration file, builds the UI and runs an initialization worker under a modal
 * progress dialog. It then binds the two graphics viewers and fills one list per trim type.
 * Picking edges in the main viewer raises evSelection, which loads the shared values into the
 * lists. Changing a list marks its type as modified, and the validate buttons, a double click or
 * Apply all run launchWorkerGenerate, which writes the choices into the selected groups and
 * regenerates them. SaveIntoList copies the resulting values into a caller's variable list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.BackWorker;
using Kernel.dotnet.Trims;
using Presentation.Winforms.GraphicPanel;
using ScenePlugins;

namespace Presentation.Winforms.Forms
{
    using ListBox = System.Windows.Forms.ListBox;

    public partial class TrimsViewer : Form
    {
        /// <summary>
        /// Scene shown in gvcPreview; updatePreview puts the chosen article into it, or passes null
        /// to InsertElementInScene.
        /// </summary>
        HN_TrimsPreview _preview = new HN_TrimsPreview();
        /// <summary>
        /// Main trims scene. The init worker fills it, the generation worker rebuilds it, and its
        /// GetSelectedItems gives the edge groups picked in gvcTrims.
        /// </summary>
        HN_TrimsScene _trims = new HN_TrimsScene();

        /// <summary>
        /// Opened in the constructor from the configured reference and released in evFormClosing.
        /// </summary>
        HP_EdgeTypePtr _edge;

        /// <summary>
        /// Items for each trim type as built by generateListFrom: an optional Inherited entry, a
        /// None entry, then one entry per article.
        /// </summary>
        List<TrimsItem> _coversList;
        List<TrimsItem> _flashingsList;
        List<TrimsItem> _windowCillsList;
        List<TrimsItem> _middleTrimsList;
        List<TrimsItem> _wallsList;

        /// <summary>
        /// Set only at the end of the constructor. List handlers ignore events until then, because
        /// _typeObjects is only filled at the end of launchWorkerInitialize.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Raised while evSelection sets list selections in code, so evListSelectionChanged skips
        /// rendering a preview for each of those changes.
        /// </summary>
        private bool _disablePreview = false;
        private int _nbItemsSelected;
        /// <summary>
        /// Side of the first selected group. Used to build the variable names shown in text boxes
        /// and previews.
        /// </summary>
        private eTrimsEdgeSide _sideSelected;
        private HN_Localization _loc = new HN_Localization("TRIMS");
        /// <summary>
        /// Translates variable-name IDs into the data language. _locVarNameDev only looks up an ID
        /// from the English name stored in the configuration file.
        /// </summary>
        private HN_Localization _locVarName = new HN_Localization("VAR_NAME", HN_UserConfiguration.GetInstance().GetDataLanguage());
        private HN_Localization _locVarNameDev = new HN_Localization("VAR_NAME", eLanguageCode.EN);

        /// <summary>
        /// Committed item per type, indexed by eTrimsType. It is null when the selected groups
        /// disagree or nothing is selected, and evListSelectionChanged compares against it to
        /// detect a modification.
        /// </summary>
        private TrimsItem[] _selectedType = new TrimsItem[(int)eTrimsType.count];
        /// <summary>
        /// Controls and list for each type, indexed by eTrimsType, so handlers can work on a type
        /// from the Tag alone.
        /// </summary>
        private TrimsTypeObjects[] _typeObjects = new TrimsTypeObjects[(int)eTrimsType.count];

        private H_VariableExpressionListPtr _veList;
        /// <summary>
        /// When true, each list gets an extra Inherited entry at its top.
        /// </summary>
        private bool _fromJobItem;


        /// <summary>
        /// The setter replaces the list and refills lbCovers; null leaves the box empty.
        /// _typeObjects keeps the list it was given, so assigning a new list later does not update
        /// it.
        /// </summary>
        public List<TrimsItem> CoversList
        {
            get { return _coversList; }
            set
            {
                _coversList = value;
                lbCovers.Items.Clear();
                if (_coversList != null)
                {
                    foreach (TrimsItem it in _coversList)
                        lbCovers.Items.Add(it);
                }
            }
        }

        public List<TrimsItem> FlashingsList
        {
            get { return _flashingsList; }
            set
            {
                _flashingsList = value;
                lbFlashings.Items.Clear();
                if (_flashingsList != null)
                {
                    foreach (TrimsItem it in _flashingsList)
                        lbFlashings.Items.Add(it);
                }
            }
        }

        public List<TrimsItem> WindowCillsList
        {
            get { return _windowCillsList; }
            set
            {
                _windowCillsList = value;
                lbWindowCills.Items.Clear();
                if (_windowCillsList != null)
                {
                    foreach (TrimsItem it in _windowCillsList)
                        lbWindowCills.Items.Add(it);
                }
            }
        }

        public List<TrimsItem> MiddleTrimsList
        {
            get { return _middleTrimsList; }
            set
            {
                _middleTrimsList = value;
                lbMiddleTrims.Items.Clear();
                if (_middleTrimsList != null)
                {
                    foreach (TrimsItem it in _middleTrimsList)
                        lbMiddleTrims.Items.Add(it);
                }
            }
        }

        public List<TrimsItem> WallsList
        {
            get { return _wallsList; }
            set
            {
                _wallsList = value;
                lbWalls.Items.Clear();
                if (_wallsList != null)
                {
                    foreach (TrimsItem it in _wallsList)
                        lbWalls.Items.Add(it);
                }
            }
        }

        public bool Initialized
        {
            get
            {
                return _initialized;
            }
        }

        /// <summary>
        /// Bundles one trim type's list box, text box, label, validate button and item list, so
        /// loops over eTrimsType can reach them by index.
        /// </summary>
        private class TrimsTypeObjects
        {
            public ListBox LB;
            public TextBox TB;
            public Label L;
            public Button BTN;
            public List<TrimsItem> List;

            public TrimsTypeObjects(ListBox lb, TextBox tb, Label l, Button btn, List<TrimsItem> list)
            {
                LB = lb;
                TB = tb;
                L = l;
                BTN = btn;
                List = list;
            }
        }

        /// <summary>
        /// If the edge type can't be opened, the constructor returns before InitializeComponent, so
        /// the controls are not created and Initialized stays false.
        /// </summary>
        public TrimsViewer(bool fromJobItem, H_VariableExpressionListPtr veList)
        {
            string edgeReference = HN_ConfigurationFile.GetINIString("TRIMS", "EdgeReference", "W/Auto_Trims");
            _edge = HP_EdgeTypePtr.OpenHP(edgeReference);
            if (_edge == null)
            {
                MessageBox.Show(_loc.Translate((int)eTrimsMessage.GenericEdgeTypeNotFound, "__Generic edge type ('{0}') not found", edgeReference));
                Close();
                return;
            }

            _veList = veList;
            _fromJobItem = fromJobItem;

            // translateUI must follow InitializeComponent, because it writes into the controls
            // that InitializeComponent creates.
            InitializeComponent();
            Icon = HN_Utils.GetBrandIcon();
            translateUI();

            // Each list and its validate button share an eTrimsType tag, so the shared handlers
            // can tell which type raised an event.
            lbCovers.Tag = btnValidateCover.Tag = eTrimsType.Cover;
            lbFlashings.Tag = btnValidateFlashing.Tag = eTrimsType.Flashing;
            lbWindowCills.Tag = btnValidateWindowCill.Tag = eTrimsType.WindowCill;
            lbMiddleTrims.Tag = btnValidateMiddleTrims.Tag = eTrimsType.MiddleTrims;
            lbWalls.Tag = btnValidateWall.Tag = eTrimsType.Wall;

            // Validate buttons start disabled. evListSelectionChanged enables one only when its
            // list selection differs from the committed item.
            btnValidateCover.Enabled = false;
            btnValidateFlashing.Enabled = false;
            btnValidateMiddleTrims.Enabled = false;
            btnValidateWindowCill.Enabled = false;
            btnValidateWall.Enabled = false;

            // Blocks on the modal progress dialog until the worker finishes, then wires the
            // viewers and lists.
            launchWorkerInitialize();

            _initialized = true;
        }

        /// <summary>
        /// Writes the trims scene's current values into veList; the form itself doesn't touch its
        /// own _veList here.
        /// </summary>
        public void SaveIntoList(H_VariableExpressionListPtr veList)
        {
            _trims.SaveIntoList(veList);
        }


        #region graphics

        private void translateUI()
        {
            Text = _loc.Translate((int)eTrimsUI.TrimsViewer, "__Trims viewer");
            lLengthArticlePreview.Text = _loc.Translate((int)eTrimsUI.LengthArticlePreview, "__Length Article preview");
            gbSettings.Text = _loc.Translate((int)eTrimsUI.Settings, "__Settings");
            lWindowCill.Text = _loc.Translate((int)eTrimsUI.WindowCill, "__Window cill");
            lFlashing.Text = _loc.Translate((int)eTrimsUI.Flashing, "__Flashing");
            lCover.Text = _loc.Translate((int)eTrimsUI.Cover, "__Cover");
            lMiddleTrims.Text = _loc.Translate((int)eTrimsUI.MiddleTrims, "__Middle Trims");
            lWall.Text = _loc.Translate((int)eTrimsUI.Wall, "__Wall");
            btnApplyAll.Text = _loc.Translate((int)eTrimsUI.ApplyAll, "__Apply all");
            btnOK.Text = _loc.Translate((int)eTrimsUI.Ok, "__OK");
            btnCancel.Text = _loc.Translate((int)eTrimsUI.Cancel, "__Cancel");
            lLengthArticleId.Text = _loc.Translate((int)eTrimsUI.None, "__None");
            tTValidateButton.ToolTipTitle = _loc.Translate((int)eTrimsUI.ModificationDetected, "__Modification detected");
            tTValidateButton.SetToolTip(btnValidateWindowCill, _loc.Translate((int)eTrimsUI.ApplyNewWindowCill, "__Apply new Window cill"));
            tTValidateButton.SetToolTip(btnValidateCover, _loc.Translate((int)eTrimsUI.ApplyNewCover, "__Apply new Cover"));
            tTValidateButton.SetToolTip(btnValidateFlashing, _loc.Translate((int)eTrimsUI.ApplyNewFlashing, "__Apply new Flashing"));
            tTValidateButton.SetToolTip(btnValidateMiddleTrims, _loc.Translate((int)eTrimsUI.ApplyNewMiddleTrims, "__Apply new Middle trims"));
            tTValidateButton.SetToolTip(btnValidateWall, _loc.Translate((int)eTrimsUI.ApplyNewWall, "__Apply new Wall"));
            tTValidateButton.SetToolTip(btnApplyAll, _loc.Translate((int)eTrimsUI.ApplyAll, "__Apply all"));
            tTAll.SetToolTip(btnResetZoom, _loc.Translate((int)eTrimsUI.ResetZoom, "__Reset zoom"));
        }

        /// <summary>
        /// Returns what a group stores for an item: an empty string for None, the article ID for
        /// Article, and otherwise a variable name. The variable name comes from the configuration
        /// key formed by joining the type and side enum names. It is prefixed with '$' and
        /// translated into the data language when the English name has an ID; otherwise the English
        /// name is kept.
        /// </summary>
        private string makeVariable(eTrimsType type, TrimsItem elem, eTrimsEdgeSide side)
        {
            if (elem.State == TrimsItem.eState.None)
                return string.Empty;

            if (elem.State == TrimsItem.eState.Article)
                return elem.ID;

            int varStart = HN_ConfigurationFile.GetINIInt("TRIMS", "VarNameIdStart", 4000);
            string devVarName = HN_ConfigurationFile.GetINIString("TRIMS", string.Format("{0}{1}", type, side), "");
            int varSearchId = _locVarNameDev.SearchID(devVarName);

            string varName = string.Format("${0}", devVarName);
            if (varSearchId != -1)
            {
                varName = string.Format("${0}", _locVarName.Translate(varSearchId, string.Format("__{0}", devVarName)));
            }
            return varName;
        }

        /// <summary>
        /// Only Inherited items are resolved: their variable name is turned into a value by
        /// HN_TrimsPreview.MakeVariableValue, and a null result becomes an empty string. Other
        /// states give the same result as makeVariable.
        /// </summary>
        private string makeVariableValue(eTrimsType type, TrimsItem elem, eTrimsEdgeSide side)
        {
            if (elem.State != TrimsItem.eState.Inherited)
                return makeVariable(type, elem, side);

            // Find value from variable value
            string val = HN_TrimsPreview.MakeVariableValue(makeVariable(type, elem, side));
            if (!string.IsNullOrEmpty(val))
                return val;
            return string.Empty;
        }

        /// <summary>
        /// An empty value (None, or an Inherited variable with no value) empties the preview scene
        /// and resets the label. Otherwise the element is shown and the view is zoomed to fit it.
        /// </summary>
        private void updatePreview(eTrimsType type, TrimsItem elem)
        {
            string value = makeVariableValue(type, elem, _sideSelected);
            if (string.IsNullOrEmpty(value))
            {
                _preview.InsertElementInScene(null);
                clearPreview();
                return;
            }

            _preview.InsertElementInScene(value);
            lLengthArticleId.Text = _loc.Translate((int)eTrimsUI.ViewedArticle, "__Viewing '{0}'", value);
            gvcPreview.ZoomAll();
        }

        private void clearPreview()
        {
            lLengthArticleId.Text = _loc.Translate((int)eTrimsUI.None, "__None");
            gvcPreview.Refresh();
        }

        /// <summary>
        /// Apply all is enabled exactly when at least one type has an unapplied change.
        /// </summary>
        private void refreshButtonApplyAllState()
        {
            btnApplyAll.Enabled = btnValidateCover.Enabled
                               || btnValidateFlashing.Enabled
                               || btnValidateMiddleTrims.Enabled
                               || btnValidateWindowCill.Enabled
                               || btnValidateWall.Enabled;
        }

        #endregion graphics


        #region behavior

        /// <summary>
        /// typeIndex -1 handles every type; any other value handles only that eTrimsType. Types
        /// whose list has no selection are skipped. Each handled type is committed: its label turns
        /// black, its text box is refreshed, its button is disabled and its value is written into
        /// every selected group. Generation then runs modally.
        /// </summary>
        private void launchWorkerGenerate(int typeIndex)
        {
            List<JALDENOR_TrimsGroupPtr> itemsGenerated = _trims.GetSelectedItems();
            if (itemsGenerated.Count == 0)
            {
                MessageBox.Show(_loc.Translate((int)eTrimsMessage.MustSelectAtLeastOne, "__You must select at least one edge"));
                return;
            }

            for (int f = 0; f < (int)eTrimsType.count; ++f)
            {
                eTrimsType type = (eTrimsType)f;
                if (typeIndex == -1 || typeIndex == f)
                {
                    TrimsItem elem = _typeObjects[f].LB.SelectedItem as TrimsItem;
                    if (elem != null)
                    {
                        _typeObjects[f].L.ForeColor = Color.Black;
                        if (elem.State == TrimsItem.eState.Inherited)
                        {
                            string valTxt = makeVariableValue(type, elem, _sideSelected);
                            // Shows the article the variable resolves to, when that article is in
                            // the list; otherwise it shows the raw resolved text.
                            TrimsItem valItem = GetElementById(_typeObjects[f].List, valTxt);
                            _typeObjects[f].TB.Text = (valItem != null) ? valItem.ToString() : valTxt;
                        }
                        else
                        {
                            _typeObjects[f].TB.Text = makeVariable(type, elem, _sideSelected);
                        }
                        _typeObjects[f].BTN.Enabled = false;
                        _selectedType[f] = elem;

                        // Update list sides
                        foreach (JALDENOR_TrimsGroupPtr item in itemsGenerated)
                        {
                            // Each group gets a value built with its own side rather than
                            // _sideSelected, because Inherited variable names depend on the side.
                            item.UpdateValue(type, makeVariable(type, elem, item.GetSide()));
                        }
                    }
                }
            }

            Dlg_WF_ProgressBar dlg = new Dlg_WF_ProgressBar();
            HN_TrimsGenerateBKWorker backWorker = new HN_TrimsGenerateBKWorker(_trims, itemsGenerated);
            dlg.Worker = backWorker;
            dlg.SetMaximum(100);
            dlg.ShowDialog();
            // The regenerated scene may change extent, so the main view is refitted.
            gvcTrims.ZoomAll();

            refreshButtonApplyAllState();
        }

        private void evValidateLengthArticle(object sender, EventArgs e)
        {
            Button oButton = (Button)sender;
            eTrimsType type = (eTrimsType)oButton.Tag;

            launchWorkerGenerate((int)type);
        }

        private void evApplyAll(object sender, EventArgs e)
        {
            launchWorkerGenerate(-1);
        }

        /// <summary>
        /// Reference comparison with the committed item means that reselecting the committed item
        /// clears the red mark and disables the button again.
        /// </summary>
        private void evListSelectionChanged(object sender, EventArgs e)
        {
            ListBox lb = (ListBox)sender;
            if (lb.SelectedItem != null && _initialized)
            {
                eTrimsType type = (eTrimsType)lb.Tag;
                TrimsItem elem = lb.SelectedItem as TrimsItem;

                if (!_disablePreview)
                    updatePreview(type, elem);

                bool updated = elem != _selectedType[(int)type];
                _typeObjects[(int)type].BTN.Enabled = updated;
                _typeObjects[(int)type].L.ForeColor = updated ? Color.Red : Color.Black;

                refreshButtonApplyAllState();
            }
        }

        private void evGraphicResized(object sender, EventArgs e)
        {
            gvcTrims.ZoomAll();
        }

        /// <summary>
        /// Raised by the selection plugin whenever the picked edges change. A type counts as shared
        /// only if every selected group has the same value string as the first group. For example,
        /// Cover values "A", "A", "B" give a "&lt;different&gt;" text and no list selection.
        /// </summary>
        private void evSelection(object sender, EventArgs e)
        {
            List<JALDENOR_TrimsGroupPtr> selected = _trims.GetSelectedItems();
            _nbItemsSelected = selected.Count;

            gbSettings.Enabled = (selected.Count > 0);
            // Committed items are reloaded from the groups below, so no change is pending.
            btnApplyAll.Enabled = false;

            _disablePreview = true;

            if (selected.Count > 0)
            {
                bool[] first = Enumerable.Repeat(true, (int)eTrimsType.count).ToArray();
                JALDENOR_TrimsGroupPtr firstElem = null;

                foreach (JALDENOR_TrimsGroupPtr item in selected)
                {
                    if (firstElem == null)
                    {
                        _sideSelected = item.GetSide();
                        firstElem = item;
                    }
                    else
                    {
                        for (int f = 0; f < (int)eTrimsType.count; ++f)
                        {
                            // Once a type differs it stays different, so no more comparisons are
                            // made for it.
                            if (first[f])
                            {
                                string a = firstElem.GetValue((eTrimsType)f);
                                string b = item.GetValue((eTrimsType)f);
                                first[f] = (a == b);
                            }
                        }
                    }
                }

                for (int f = 0; f < (int)eTrimsType.count; ++f)
                {
                    if (!first[f])
                    {
                        // The committed item is cleared before the list selection, and the handler
                        // ignores a null SelectedItem.
                        _selectedType[f] = null;
                        _typeObjects[f].LB.SelectedItem = null;
                        _typeObjects[f].TB.Text = string.Format("<{0}>", _loc.Translate((int)eTrimsUI.Different, "__different"));
                    }
                    else
                    {
                        string value = firstElem.GetValue((eTrimsType)f);
                        TrimsItem elem = GetElementById(_typeObjects[f].List, value);
                        if (elem == null)
                        {
                            _typeObjects[f].TB.Text = value;
                        }
                        else if (elem.State == TrimsItem.eState.Inherited)
                        {
                            string valTxt = makeVariableValue((eTrimsType)f, elem, _sideSelected);
                            // An empty value is not looked up, because GetElementById would map an
                            // empty id to the None entry.
                            TrimsItem valItem = string.IsNullOrEmpty(valTxt) ? null : GetElementById(_typeObjects[f].List, valTxt);
                            _typeObjects[f].TB.Text = (valItem != null) ? valItem.ToString() : valTxt;
                        }
                        else
                        {
                            _typeObjects[f].TB.Text = makeVariable((eTrimsType)f, elem, _sideSelected);
                        }
                        // The committed item must be set before SelectedItem. The change event
                        // then sees no difference and leaves the button disabled and the label
                        // black.
                        _selectedType[f] = elem;
                        _typeObjects[f].LB.SelectedItem = elem;
                    }
                }
            }
            else
            {
                for (int f = 0; f < (int)eTrimsType.count; ++f)
                {
                    _selectedType[f] = null;
                    _typeObjects[f].LB.SelectedItem = null;
                    _typeObjects[f].TB.Text = "";
                }
            }

            _disablePreview = false;
            // The previews suppressed above are replaced by an empty preview.
            clearPreview();
        }

        /// <summary>
        /// The first element in list order that matches wins. An empty id matches None, a variable
        /// id matches the Inherited entry, and anything else needs an exact ID. A variable id in a
        /// list without an Inherited entry can only match an identical ID.
        /// </summary>
        private TrimsItem GetElementById(List<TrimsItem> list, string id)
        {
            foreach (TrimsItem elem in list)
            {
                if (string.IsNullOrEmpty(id) && elem.State == TrimsItem.eState.None)
                    return elem;
                if (HN_PermanentDataId.IsVariable(id) && elem.State == TrimsItem.eState.Inherited)
                    return elem;
                if (elem.ID == id)
                    return elem;
            }
            return null;
        }

        /// <summary>
        /// Shows a preview when the user enters a list, without changing any committed state.
        /// </summary>
        private void evListGotFocus(object sender, EventArgs e)
        {
            ListBox lb = (ListBox)sender;
            if (lb.SelectedItem != null && _initialized)
            {
                updatePreview((eTrimsType)lb.Tag, (TrimsItem)lb.SelectedItem);
            }
        }

        /// <summary>
        /// A double click applies that list's type straight away, as its validate button would.
        /// </summary>
        private void evListDoubleClicked(object sender, MouseEventArgs e)
        {
            ListBox lb = (ListBox)sender;
            eTrimsType type = (eTrimsType)lb.Tag;

            launchWorkerGenerate((int)type);
        }

        private void evResetZoom(object sender, EventArgs e)
        {
            gvcTrims.ZoomAll();
        }

        private void evFormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the edge type opened in the constructor; it is null when opening failed.
            if (_edge != null)
            {
                _edge.Release();
            }
        }
        #endregion behavior

        #region trimsBackWorker
        private void launchWorkerInitialize()
        {
            Dlg_WF_ProgressBar dlg = new Dlg_WF_ProgressBar();
            HN_TrimsInitBKWorker backWorker = new HN_TrimsInitBKWorker(_trims, _edge, _veList);
            SelectionPlugin plugin = new SelectionPlugin(true);

            dlg.Worker = backWorker;
            dlg.SetMaximum(100);
            dlg.ShowDialog();
            // Subscribed only after the worker has finished, so selection events can't reach lists
            // that are not built yet.
            plugin.OnSelected += evSelection;

            // This must be done after the worker ends work
            gvcTrims.SetScene(_trims.GetScene());
            gvcTrims.PluginManager.Clear();
            gvcTrims.PluginManager.Add(plugin);
            gvcTrims.PluginManager.SavePluginsEnabled();
            gvcTrims.ZoomAll();

            gvcPreview.SetScene(_preview.GetScene());
            gvcPreview.PluginManager.Clear();
            // The preview viewer gets no plugins; it only displays.
            gvcPreview.PluginManager.SavePluginsEnabled();

            // Lists are built from the worker's results and are only available after ShowDialog
            // returns.
            CoversList = generateListFrom(backWorker.CoversList);
            FlashingsList = generateListFrom(backWorker.FlashingsList);
            WindowCillsList = generateListFrom(backWorker.WindowCillsList);
            MiddleTrimsList = generateListFrom(backWorker.MiddleTrimsList);
            WallsList = generateListFrom(backWorker.WallsList);

            // Created after the list properties are set, so each entry holds the new lists.
            _typeObjects[(int)eTrimsType.WindowCill] = new TrimsTypeObjects(lbWindowCills, tbWindowCill, lWindowCill, btnValidateWindowCill, WindowCillsList);
            _typeObjects[(int)eTrimsType.Cover] = new TrimsTypeObjects(lbCovers, tbCover, lCover, btnValidateCover, CoversList);
            _typeObjects[(int)eTrimsType.Flashing] = new TrimsTypeObjects(lbFlashings, tbFlashing, lFlashing, btnValidateFlashing, FlashingsList);
            _typeObjects[(int)eTrimsType.MiddleTrims] = new TrimsTypeObjects(lbMiddleTrims, tbMiddleTrims, lMiddleTrims, btnValidateMiddleTrims, MiddleTrimsList);
            _typeObjects[(int)eTrimsType.Wall] = new TrimsTypeObjects(lbWalls, tbWall, lWall, btnValidateWall, WallsList);
        }

        /// <summary>
        /// The order is fixed: Inherited (only when opened from a job item), then None, then the
        /// worker's articles. Items carry IDs from the full text, and GetElementById depends on
        /// this order.
        /// </summary>
        private List<TrimsItem> generateListFrom(List<HN_ContentItem> items)
        {
            List<TrimsItem> list = new List<TrimsItem>();

            // Inherited
            if (_fromJobItem)
                list.Add(new TrimsItem()
                {
                    State = TrimsItem.eState.Inherited,
                    Description = string.Format("<{0}>", _loc.Translate((int)eTrimsUI.Inherited, "__inherited")),
                });

            // No value = None
            list.Add(new TrimsItem()
            {
                State = TrimsItem.eState.None,
                Description = _loc.Translate((int)eTrimsUI.None, "__None"),
            });

            foreach (HN_ContentItem item in items)
            {
                list.Add(new TrimsItem()
                {
                    ID = item.Id.FullText(),
                    Description = item.Description,
                });
            }

            return list;
        }
        #endregion trimsBackWorker
    }
}
