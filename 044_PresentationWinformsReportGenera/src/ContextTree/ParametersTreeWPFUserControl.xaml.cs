/*
 * Shows a flat, name-keyed set of report parameters as an editable WPF tree and writes the edited
 * tree back into the same flat shape. Generate builds the tree from each Parameter's ParentName,
 * ParentIndex and ChildrenParametersNames, and GetData flattens it again for saving. In editor
 * mode the context menu adds, renames, cuts, pastes, deletes and translates elements. Cut and
 * paste keep a protection flag in step with the element's new ancestors. Init should run before
 * Generate so the explorer and the starting language and display mode are known. Most handlers act
 * on tvParameters.SelectedItem, which the right-click handler sets first.
 */
namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    using Kernel.dotnet;
    using Kernel.dotnet.ReportGenerator;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using DialogResult = System.Windows.Forms.DialogResult;
    using MessageBox = System.Windows.Forms.MessageBox;
    using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
    using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
    using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
    using RadioButton = System.Windows.Controls.RadioButton;
    using Size = System.Drawing.Size;
    using Visibility = System.Windows.Visibility;

    /// <summary>
    /// Interaction logic for ParametersTreeWPFUserControl.xaml
    /// </summary>
    public partial class ParametersTreeWPFUserControl : UserControl
    {
        /// <summary>
        /// The element marked by the last Cut; it is only moved when a Paste item is chosen.
        /// </summary>
        private IParameterElement _cutElement;
        /// <summary>
        /// Set by Init; rename uses it to update parameter names in text controls, and the short
        /// Generate overload reads its current language.
        /// </summary>
        private TextStructure _explorer;
        /// <summary>
        /// Language and display mode last applied to every element; SetViewerModeAndLanguage
        /// compares against these to skip redundant refreshes.
        /// </summary>
        private eLanguageCode _language;
        private eDisplayMode _displayMode;

        /// <summary>
        /// Lets viewer-mode users with special rights open the menu just to toggle protection;
        /// without it the viewer-mode menu is suppressed.
        /// </summary>
        public bool AllowProtectedSet;

        /// <summary>
        /// Asked by askParameterName; only an explicit false result marks a name as taken, so with
        /// no subscriber every name counts as free.
        /// </summary>
        public event ReportTreeControl.NameAvailabilityEvent IsNameAvailable;

        /// <summary>
        /// Supplies the languages listed in the translation section of the context menu; with no
        /// subscriber, or an empty list, that section stays empty.
        /// </summary>
        public event ReportTreeControl.TranslationListEvent GetTranslationList;

        /// <summary>
        /// Raised with a freshly generated Parameter model when a non-group element's label is
        /// double-clicked outside viewer mode.
        /// </summary>
        public event EventDelegates.ObjectEventHandler OnInsertParameter;

        /// <summary>
        /// Raised with the element itself on every double-click on an element's main label, in any
        /// mode.
        /// </summary>
        public event EventDelegates.ObjectEventHandler OnSelectParameter;

        /// <summary>
        /// At most one element carries IsCut at a time: the setter clears the flag on the old
        /// element before raising it on the new one.
        /// </summary>
        public IParameterElement CutElement
        {
            get
            {
                return _cutElement;
            }
            private set
            {
                // Unmark the element cut earlier, so a second Cut or a Paste never leaves two
                // elements flagged.
                if (_cutElement != null)
                {
                    _cutElement.IsCut = false;
                }

                // Null is allowed and just clears the marking; paste and delete use this.
                _cutElement = value;

                if (_cutElement != null)
                {
                    _cutElement.IsCut = true;
                }
            }
        }

        /// <summary>
        /// Created only by translate(), so it stays null when the constructor returns early under
        /// the designer host.
        /// </summary>
        HN_Localization _loc;

        /// <summary>
        /// Top-level elements bound to the tree; nested elements live in the Items of their
        /// ParameterElementBoolean parent.
        /// </summary>
        public ObservableCollection<IParameterElement> Elements { get; set; } = new ObservableCollection<IParameterElement>();

        public ParametersTreeWPFUserControl()
        {
            InitializeComponent();

            // When the process is devenv.exe (the designer host), skip localization and leave the
            // menu headers as declared in XAML.
            if (System.Windows.Forms.Application.ExecutablePath.IndexOf("devenv.exe", StringComparison.OrdinalIgnoreCase) > -1) return;

            translate();
        }

        /// <summary>
        /// Loads the "REPORT_GEN" localization set and fills the fixed menu headers. The "In"
        /// headers are set per selection in evOpenContextMenu, because they include the selected
        /// element's name.
        /// </summary>
        private void translate()
        {
            _loc = new HN_Localization("REPORT_GEN");

            miRename.Header = _loc.Translate(761, "__Rename");
            miProtected.Header = _loc.Translate(815, "__Is Protected");
            miAddBefore.Header = _loc.Translate(816, "__Add before");
            miAddAfter.Header = _loc.Translate(817, "__Add after");
            miPasteBefore.Header = _loc.Translate(818, "__Paste before");
            miPasteAfter.Header = _loc.Translate(819, "__Paste after");
            miCut.Header = _loc.Translate(9, "__Cut");
            miDelete.Header = _loc.Translate(35, "__Delete");
            miAdd.Header = _loc.Translate(820, "__Add");
        }

        /// <summary>
        /// Only stores the values. Nothing is rebuilt until Generate or SetViewerModeAndLanguage
        /// runs.
        /// </summary>
        public void Init(TextStructure explorer, eLanguageCode language, eDisplayMode displayMode)
        {
            _explorer = explorer;
            _language = language;
            _displayMode = displayMode;
        }

        public void Generate(SortedDictionary<string, Parameter> flatParameters)
        {
            // Prefers the explorer's current language over the stored one whenever Init supplied
            // an explorer.
            Generate(flatParameters, _explorer != null ? _explorer.CurrentLanguage : _language, _displayMode);
        }

        /// <summary>
        /// Rebuilds the whole tree from scratch. Existing elements, including their cut or
        /// protection state, are discarded, and the language and mode are stored for later
        /// comparisons.
        /// </summary>
        public void Generate(SortedDictionary<string, Parameter> flatParameters, eLanguageCode language, eDisplayMode displayMode)
        {
            Elements.Clear();

            _language = language;
            _displayMode = displayMode;

            // A null parent means top-level: the recursion starts from parameters without
            // ParentName.
            getParametersTreeView(Elements, flatParameters, null, language);
        }

        public void SetViewerModeAndLanguage(eDisplayMode viewerMode)
        {
            SetViewerModeAndLanguage(viewerMode, _language);
        }

        public void SetViewerModeAndLanguage(eLanguageCode language)
        {
            SetViewerModeAndLanguage(_displayMode, language);
        }

        /// <summary>
        /// Pushes a new language and display mode to every element in the tree, top-level and
        /// nested, without rebuilding it.
        /// </summary>
        public void SetViewerModeAndLanguage(eDisplayMode viewerMode, eLanguageCode language)
        {
            // No-op when both values match what was last applied, so repeated calls with the same
            // arguments cost nothing.
            if (_language == language && _displayMode == viewerMode)
            {
                return;
            }

            List<IParameterElement> flatten = new List<IParameterElement>();

            _language = language;
            _displayMode = viewerMode;

            // Fields are updated before flattening; getFlattenElements reads only the tree, so the
            // order here is free.
            getFlattenElements(flatten, null);

            foreach (IParameterElement pe in flatten)
            {
                pe.SetViewerModeAndLanguage(viewerMode, language);
            }
        }

        /// <summary>
        /// Overwrites the values of existing elements by parameter name. A name with no element, or
        /// one whose type differs, is ignored and never creates an element.
        /// </summary>
        public void SubstituteParameters(SortedDictionary<string, Parameter> parameters, bool applyProtection, bool isBasedValue = true)
        {
            List<IParameterElement> flatten = new List<IParameterElement>();

            getFlattenElements(flatten, null);

            foreach (KeyValuePair<string, Parameter> kvp in parameters)
            {
                // SingleOrDefault throws InvalidOperationException if two elements in the tree
                // share this name, so names are expected to be unique.
                var pe = flatten.SingleOrDefault(e => e.ParameterName == kvp.Key);

                // A type check guards OverrideValue. For example, a String parameter named "TITLE"
                // will not override a Choice element named "TITLE".
                if (pe != null && pe.GetParameterType() == kvp.Value.Type)
                {
                    pe.OverrideValue(kvp.Value, applyProtection, isBasedValue);
                }
            }
        }

        /// <summary>
        /// Flattens the whole tree, nested elements included, and compares exact ParameterName
        /// values against the given name.
        /// </summary>
        public bool IsParameterNameUsed(string name)
        {
           List<IParameterElement> flatten = new List<IParameterElement>();

           getFlattenElements(flatten, null);

           return flatten.FirstOrDefault(e => e.ParameterName == name) == null;
        }

        /// <summary>
        /// Returns a new dictionary each call. Elements are converted through GenerateModel, with
        /// top-level order written into ParentIndex.
        /// </summary>
        public SortedDictionary<string, Parameter> GetData()
        {
            SortedDictionary<string, Parameter> data = new SortedDictionary<string, Parameter>();

            getData(data, null);

            return data;
        }

        /// <summary>
        /// Recursive builder. For the root level (parent null) it picks parameters without
        /// ParentName, sorted by ParentIndex. For a boolean parent it uses the parent model's
        /// ChildrenParametersNames in listed order. Each created element is filled with its own
        /// children before being appended.
        /// </summary>
        private void getParametersTreeView(ObservableCollection<IParameterElement> root, SortedDictionary<string, Parameter> flatParameters, ParameterElementBoolean parent, eLanguageCode language)
        {
            List<KeyValuePair<string, Parameter>> kvps;

            if (parent == null)
            {
                // ParentIndex orders only the top level. Roots with indices 2, 0 and 1 appear as
                // the parameters with 0, 1, 2.
                kvps = flatParameters.Where(fp => string.IsNullOrEmpty(fp.Value.ParentName)).OrderBy(fp => fp.Value.ParentIndex).ToList();
            }
            else
            {
                // The indexer throws KeyNotFoundException if the parent, or any child name listed
                // below, is absent from flatParameters.
                Parameter model = flatParameters[parent.ParameterName];

                kvps = new List<KeyValuePair<string, Parameter>>();
                foreach (string childParameterName in model.ChildrenParametersNames)
                {
                    kvps.Add(new KeyValuePair<string, Parameter>(childParameterName, flatParameters[childParameterName]));
                }
            } 

            foreach (KeyValuePair<string, Parameter> kvp in kvps)
            {
                // The factory picks the element class from the Parameter, and only
                // ParameterElementBoolean instances recurse for children.
                IParameterElement pe = ParameterElementFactory.CreateFrom(kvp.Value);

                pe.Parent = parent;
                // Mode and language are applied at creation, before the element is added, so it
                // never shows with stale settings.
                pe.SetViewerModeAndLanguage(_displayMode, language);

                // Only ParameterElementBoolean elements own an Items collection, so only they can
                // hold children here.
                if (pe is ParameterElementBoolean)
                {
                    ParameterElementBoolean peb = pe as ParameterElementBoolean;

                    getParametersTreeView(peb.Items, flatParameters, peb, language);
                }

                // Appended last, so a boolean's children are already in place when it reaches the
                // bound collection.
                root.Add(pe);
            }
        }

        /// <summary>
        /// Pre-order walk: each element is added before its descendants. For example, A(with child
        /// B), C gives [A, B, C].
        /// </summary>
        private void getFlattenElements(List<IParameterElement> flatten, ParameterElementBoolean parent)
        {
            ObservableCollection<IParameterElement> items = parent == null ? Elements : parent.Items;

            foreach (IParameterElement pe in items)
            {
                flatten.Add(pe);

                if (pe is ParameterElementBoolean)
                {
                    getFlattenElements(flatten, pe as ParameterElementBoolean);
                }
            }
        }

        /// <summary>
        /// Converts the tree back into Parameter models, visiting the same parent-or-root
        /// collection as getFlattenElements.
        /// </summary>
        private void getData(SortedDictionary<string, Parameter> data, ParameterElementBoolean parent)
        {
            ObservableCollection<IParameterElement> items = parent == null ? Elements : parent.Items;

            for (int i = 0; i < items.Count; i++)
            {
                IParameterElement pe = items.ElementAt(i);
                // GenerateModel is called before recursing, so a parent's model exists before its
                // children are added.
                Parameter p = pe.GenerateModel();

                if (parent == null)
                {
                    // Only top-level models get a position. Nested order is not written here, and
                    // getParametersTreeView rebuilds it from ChildrenParametersNames.
                    p.ParentIndex = i;
                }

                if (pe is ParameterElementBoolean)
                {
                    getData(data, pe as ParameterElementBoolean);
                }

                // Dictionary.Add throws ArgumentException if two elements share a name. Children
                // are added before their parent because of the recursion just above.
                data.Add(p.Name, p);
            }
        }

        /// <summary>
        /// Double-click only acts when it lands on the TextBlock named tbMainLabel of the selected
        /// element. Clicks on other parts of the item template do nothing.
        /// </summary>
        private void evTreeViewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource is System.Windows.Controls.TextBlock)
            {
                IParameterElement pe = tvParameters.SelectedItem as IParameterElement;
                System.Windows.Controls.TextBlock source = (System.Windows.Controls.TextBlock)e.OriginalSource;

                if (source == null || source.Name != "tbMainLabel" || pe == null)
                {
                    return;
                }

                // Groups, and any element in viewer mode, are never inserted; they can only be
                // selected.
                if (_displayMode != eDisplayMode.Viewer && pe.GetParameterType() != Parameter.eParameterType.Group)
                {
                    OnInsertParameter?.Invoke(this, pe.GenerateModel());
                }

                // Selection notification fires even when insertion was skipped above.
                OnSelectParameter?.Invoke(this, pe);
            }
        }

        /// <summary>
        /// Right-click first selects the item under the mouse, so the context menu acts on it
        /// rather than on the previous selection.
        /// </summary>
        private void evTreeViewPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // OriginalSource is usually an inner visual such as a TextBlock, so the search walks
            // up to its TreeViewItem container.
            TreeViewItem treeViewItem = VisualUpwardSearch(e.OriginalSource as DependencyObject);

            if (treeViewItem != null)
            {
                treeViewItem.Focus();
                treeViewItem.IsSelected = true;
                // Marking the event handled stops further routing of the button-down, while the
                // explicit selection above persists.
                e.Handled = true;
            }
            else if (tvParameters.SelectedItem != null)
            {
                // Right-clicking empty space clears the selection, so evOpenContextMenu sees no
                // element and offers only the top-level Add.
                TreeViewItem selectedTreeViewItem = getSelectedTreeViewItem();

                if (selectedTreeViewItem != null)
                {
                    selectedTreeViewItem.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Climbs VisualTreeHelper parents until a TreeViewItem or the top of the visual tree. It
        /// returns null when the source is null or not inside any item.
        /// </summary>
        static TreeViewItem VisualUpwardSearch(DependencyObject source)
        {
            while (source != null && !(source is TreeViewItem))
                source = VisualTreeHelper.GetParent(source);

            return source as TreeViewItem;
        }

        /// <summary>
        /// Finds the container of the selected item. The TreeView's own generator only knows
        /// top-level containers, so nested items fall back to a recursive search.
        /// </summary>
        private TreeViewItem getSelectedTreeViewItem()
        {
            // Returns a container only when the selected item is top-level; for nested items it
            // yields null.
            TreeViewItem treeViewItem = (TreeViewItem)tvParameters.ItemContainerGenerator.ContainerFromItem(tvParameters.SelectedItem);

            if (treeViewItem != null)
            {
                return treeViewItem;
            }

            return containerFromItem(tvParameters.ItemContainerGenerator, tvParameters.Items, tvParameters.SelectedItem);
        }

        /// <summary>
        /// Depth-first search through realized containers. Each level's generator is asked for the
        /// item, then the search descends into each child container.
        /// </summary>
        private TreeViewItem containerFromItem(ItemContainerGenerator parentItemContainerGenerator, ItemCollection itemCollection, Object item)
        {
            foreach (Object childItem in itemCollection)
            {
                TreeViewItem parentContainer = (TreeViewItem)parentItemContainerGenerator.ContainerFromItem(childItem);

                // Items whose container is not realized, for example under a never-expanded node,
                // are skipped, so their descendants are never found and the result can be null.
                if (parentContainer == null)
                {
                    continue;
                }

                TreeViewItem childItemContainer = (TreeViewItem)parentContainer.ItemContainerGenerator.ContainerFromItem(item);

                if (childItemContainer != null)
                {
                    return childItemContainer;
                }

                // Descends only after the direct lookup under this container fails, so shallower
                // matches win.
                childItemContainer = containerFromItem(parentContainer.ItemContainerGenerator, parentContainer.Items, item);

                if (childItemContainer != null)
                {
                    return childItemContainer;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens the value-data picker for a Choice element. The picked identifier text becomes the
        /// choice, and -1 is passed as SetChoice's second argument.
        /// </summary>
        private void evChoiceCodeChanged(object sender, RoutedEventArgs e)
        {
            ParameterElementChoice peChoice = ((System.Windows.Controls.Button)sender).Tag as ParameterElementChoice;
            H_DbIdPtr dbIdPtr = new H_DbIdPtr("");

            // The choice is only changed when the picker returns true, so a cancelled picker
            // leaves the element as it was.
            if (dbIdPtr.OpenPicker(ePermanentData.ValueData))
            {
                peChoice.SetChoice(dbIdPtr.AsText(), -1, _language, _displayMode);
            }

            // Release runs whether or not a value was picked.
            dbIdPtr.Release();
        }

        /// <summary>
        /// Loads an image file into the element's Value as a byte array. Read or decode failures
        /// are shown in a WPF message box and leave Value unchanged.
        /// </summary>
        private void evImageChange(object sender, RoutedEventArgs e)
        {
            ParameterElementImage peImage = ((System.Windows.Controls.Button)sender).Tag as ParameterElementImage;
            OpenFileDialog ofd = new OpenFileDialog();
            
            ofd.Filter = "Image files | *.jpg; *.jpeg; *.jpe; *.jfif; *.png|All files (*.*)|*.*";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.Drawing.Image img = System.Drawing.Image.FromFile(ofd.FileName);

                    using (MemoryStream ms = new System.IO.MemoryStream())
                    {
                        // Re-encodes in the format the file was decoded from (RawFormat), so a PNG
                        // stays PNG rather than being converted.
                        img.Save(ms, img.RawFormat);

                        peImage.Value = ms.ToArray();
                    }
                }
                catch (Exception ex)
                {                    
                    // Any exception from loading or saving lands here. The dialog has already
                    // closed, so only the message is shown.
                    System.Windows.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Clears the image by setting Value to null. There is no confirmation.
        /// </summary>
        private void evImageReset(object sender, RoutedEventArgs e)
        {
            ParameterElementImage peImage = ((System.Windows.Controls.Button)sender).Tag as ParameterElementImage;
            peImage.Value = null;
        }

        /// <summary>
        /// Sets the visibility of every menu entry on each opening, based on display mode, current
        /// selection and cut state. Setting e.Handled suppresses the menu when nothing is left to
        /// show.
        /// </summary>
        private void evOpenContextMenu(object sender, ContextMenuEventArgs e)
        {
            IParameterElement pe = tvParameters.SelectedItem as IParameterElement;

            // Viewer mode collapses every editing entry and separator; only the protection toggle
            // can remain.
            if (_displayMode == eDisplayMode.Viewer)
            {
                miHeader.Visibility = Visibility.Collapsed;
                miRename.Visibility = Visibility.Collapsed;
                miProtected.Visibility = Visibility.Collapsed;

                miCut.Visibility = Visibility.Collapsed;
                miAdd.Visibility = Visibility.Collapsed;
                miAddBefore.Visibility = Visibility.Collapsed;
                miAddAfter.Visibility = Visibility.Collapsed;
                miAddIn.Visibility = Visibility.Collapsed;
                miPasteBefore.Visibility = Visibility.Collapsed;
                miPasteAfter.Visibility = Visibility.Collapsed;
                miPasteIn.Visibility = Visibility.Collapsed;
                miDelete.Visibility = Visibility.Collapsed;

                miSeparator1.Visibility = Visibility.Collapsed;
                miSeparator2.Visibility = Visibility.Collapsed;
                miSeparator3.Visibility = Visibility.Collapsed;
                miSeparator4.Visibility = Visibility.Collapsed;
                
                // The protection toggle appears only with a selected element and a user with
                // special rights. Its check mark mirrors the element's IsProtected.
                if (AllowProtectedSet)
                {
                    miProtected.Visibility = pe != null && HN_UserConfiguration.GetInstance().HasSpecialRights() ? Visibility.Visible : Visibility.Collapsed;
                    miProtected.IsChecked = pe != null ? pe.IsProtected : false;

                    // With the toggle hidden the menu would be empty, so it is suppressed.
                    if (miProtected.Visibility == Visibility.Collapsed)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    // Without AllowProtectedSet, viewer mode never shows a menu.
                    e.Handled = true;
                }
            }
            else
            {
                // Editor mode: with no selection only Add (top-level append) is visible. With a
                // selection, the header, rename, cut, add before/after and delete appear, and "Add
                // in" appears only for booleans.
                miHeader.Visibility = pe != null ? Visibility.Visible : Visibility.Collapsed;
                miHeader.Header = pe?.ParameterName;

                miRename.Visibility = pe != null ? Visibility.Visible : Visibility.Collapsed;
                miProtected.Visibility = Visibility.Collapsed;

                miCut.Visibility = pe != null ? Visibility.Visible : Visibility.Collapsed;
                miAdd.Visibility = pe == null ? Visibility.Visible : Visibility.Collapsed;
                miAddBefore.Visibility = pe != null ? Visibility.Visible : Visibility.Collapsed;
                miAddAfter.Visibility = pe != null ? Visibility.Visible : Visibility.Collapsed;
                miAddIn.Visibility = pe != null && pe is ParameterElementBoolean ? Visibility.Visible : Visibility.Collapsed;
                // Paste needs a cut element that is not the target itself. For example, with A
                // cut, right-clicking A hides the paste items, while right-clicking B shows Paste
                // before/after, and also Paste in if B is a boolean.
                miPasteBefore.Visibility = CutElement != null && CutElement != pe ? Visibility.Visible : Visibility.Collapsed;
                miPasteAfter.Visibility = CutElement != null && CutElement != pe ? Visibility.Visible : Visibility.Collapsed;
                // Pasting into a descendant of the cut element is not blocked by this visibility
                // rule.
                miPasteIn.Visibility = CutElement != null && CutElement != pe && pe is ParameterElementBoolean ? Visibility.Visible : Visibility.Collapsed;
                
                if (pe != null)
                {
                    miAddIn.Header = _loc.Translate(812, "Add in '{0}'", pe.TranslatedName);
                    miPasteIn.Header = _loc.Translate(813, "Paste in '{0}'", pe.TranslatedName);
                }

                miDelete.Visibility = pe != null ? Visibility.Visible : Visibility.Collapsed;

                miSeparator1.Visibility = pe != null ? Visibility.Visible : Visibility.Collapsed;
                miSeparator2.Visibility = pe != null ? Visibility.Visible : Visibility.Collapsed;
                miSeparator3.Visibility = pe != null ? Visibility.Visible : Visibility.Collapsed;
                miSeparator4.Visibility = pe != null ? Visibility.Visible : Visibility.Collapsed;

                // Each Add menu's submenu is built once; generateAddSubMenuItems returns early
                // when it already has items.
                if (pe == null)
                {
                    generateAddSubMenuItems(miAdd);
                }
                else
                {
                    generateAddSubMenuItems(miAddBefore);
                    generateAddSubMenuItems(miAddAfter);
                    generateAddSubMenuItems(miAddIn);
                }

                // Called with a null element too, so stale translation items from an earlier
                // opening are always cleared.
                generateTranslateSubMenuItems(pe);
            }
        }

        /// <summary>
        /// Rebuilds the translation entries between miSeparator3 and miSeparator4. It first removes
        /// what an earlier opening left, then adds one entry per language from GetTranslationList.
        /// </summary>
        private void generateTranslateSubMenuItems(IParameterElement element)
        {
            int startIndex = cmMain.Items.IndexOf(miSeparator3);
            int endIndex = cmMain.Items.IndexOf(miSeparator4);

            // Removes the item right after miSeparator3 until the two separators are adjacent.
            // With 3 entries between indices 10 and 14, three removals bring the end index to 11.
            while (endIndex - startIndex != 1)
            {
                cmMain.Items.RemoveAt(startIndex + 1);

                endIndex--;
            }

            if (element == null)
            {
                return;
            }

            // Entries are only built for a selected element and when a translation list with items
            // is supplied.
            TranslationList translations = GetTranslationList?.Invoke();

            if (translations == null || translations.Items.Count == 0)
            {
                return;
            }

            // Each header shows the existing translation, or a localized "None" marker. The
            // Translation is stored in Tag for evMITranslate.
            foreach (Translation t in translations.Items)
            {
                MenuItem miTranslate = new MenuItem();
                string label = _loc.Translate(t.LanguageTextID, t.LanguageCode.ToString());

                if (element.Translations.ContainsKey(t.LanguageCode))
                {
                    miTranslate.Header = string.Format("{0}: {1}", label, element.Translations[t.LanguageCode]);
                }
                else
                {
                    miTranslate.Header = string.Format("{0} ({1})", label, _loc.Translate(501, "__None"));
                }

                miTranslate.Tag = t;
                miTranslate.Click += evMITranslate;
                miTranslate.Icon = new System.Windows.Controls.Image { Source = fromDrawingImage(t.Icon) };

                // Languages without a translation on this element are shown in red.
                if (!element.Translations.ContainsKey(t.LanguageCode))
                {
                    miTranslate.Foreground = System.Windows.Media.Brushes.Red;
                }

                // The current display language goes directly after miSeparator3, so it ends up
                // first. The others are inserted before miSeparator4 and keep the list's order.
                if (t.LanguageCode == _language)
                {
                    cmMain.Items.Insert(startIndex + 1, miTranslate);
                }
                else
                {
                    cmMain.Items.Insert(cmMain.Items.IndexOf(miSeparator4), miTranslate);
                }
            }
        }

        /// <summary>
        /// Builds the fixed list of parameter types under an Add menu. Each type is kept in the
        /// item's Tag and wired to evAddNewElement.
        /// </summary>
        private void generateAddSubMenuItems(MenuItem parent)
        {
            // A non-empty submenu means it was built on an earlier opening. Rebuilding would
            // duplicate the entries and their Click handlers.
            if (parent.Items.Count != 0)
            {
                return;
            }

            List<System.Windows.Controls.Control> items = new List<System.Windows.Controls.Control>();

            // Headers are literal English text, unlike the localized top-level entries.
            // evAddNewElement reads only the Tag.
            items.Add(new MenuItem() { Header = "Group", Tag = Parameter.eParameterType.Group });
            items.Add(new MenuItem() { Header = "Boolean", Tag = Parameter.eParameterType.Boolean});
            items.Add(new Separator());
            items.Add(new MenuItem() { Header = "String", Tag = Parameter.eParameterType.String });
            items.Add(new MenuItem() { Header = "Integer", Tag = Parameter.eParameterType.Integer });
            items.Add(new MenuItem() { Header = "Real", Tag = Parameter.eParameterType.Real });
            items.Add(new Separator());
            items.Add(new MenuItem() { Header = "Choice", Tag = Parameter.eParameterType.Choice });
            items.Add(new MenuItem() { Header = "Image", Tag = Parameter.eParameterType.Image });
            items.Add(new MenuItem() { Header = "Text", Tag = Parameter.eParameterType.Text });

            foreach (System.Windows.Controls.Control item in items)
            {
                if (item is MenuItem)
                {
                    (item as MenuItem).Click += evAddNewElement;
                }
            }

            foreach (System.Windows.Controls.Control item in items)
            {
                parent.Items.Add(item);
            }
        }

        /// <summary>
        /// Converts a System.Drawing image to a WPF ImageSource by encoding it as PNG into memory
        /// and decoding that stream with BitmapImage.
        /// </summary>
        private System.Windows.Media.ImageSource fromDrawingImage(System.Drawing.Image image)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                BitmapImage bitmapimage = new BitmapImage();

                image.Save(memory, ImageFormat.Png);
                memory.Seek(0, System.IO.SeekOrigin.Begin);
                bitmapimage.BeginInit();
                // OnLoad makes BitmapImage read the whole stream during EndInit. The using block
                // disposes the stream on return, and lazy loading would then fail.
                bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapimage.StreamSource = memory;
                bitmapimage.EndInit();

                return bitmapimage;
            }
        }

        /// <summary>
        /// Creates an element of the clicked type after prompting for a valid, available name. The
        /// submenu's parent item (Add, Add in, Add before, Add after) decides where it goes.
        /// </summary>
        private void evAddNewElement(object sender, RoutedEventArgs e)
        {
            IParameterElement selected = tvParameters.SelectedItem as IParameterElement;
            MenuItem mi = (MenuItem)sender;
            Parameter.eParameterType parameterType = (Parameter.eParameterType)mi.Tag;
            // Type submenus hang directly under one of the Add items, so the logical parent
            // identifies the requested position.
            MenuItem parentMenuItem = mi.Parent as MenuItem;
            string newName = askParameterName(null);

            if (string.IsNullOrEmpty(newName))
            {
                return;
            }

            IParameterElement newElement = ParameterElementFactory.CreateFrom(newName, parameterType);

            // Top-level Add appends to the root collection without a parent link.
            if (parentMenuItem == miAdd)
            {
                Elements.Add(newElement);
            }
            else
            {
                // "Add in" appends as the last child of the selected boolean and links the new
                // element's Parent to it.
                if (parentMenuItem == miAddIn)
                {
                    ParameterElementBoolean pebParent = selected as ParameterElementBoolean;

                    newElement.Parent = pebParent;
                    pebParent.Items.Add(newElement);
                }
                else
                {
                    // Before and After insert into the selected element's own sibling list, which
                    // is the root collection when it has no parent.
                    ObservableCollection<IParameterElement> items = Elements;

                    if (selected.Parent != null)
                    {
                        items = selected.Parent.Items;

                        newElement.Parent = selected.Parent;
                    }

                    // Before takes the selected element's index and After takes index + 1. With
                    // siblings [A, B] and B selected, After gives [A, B, New].
                    if (parentMenuItem == miAddBefore)
                    {
                        items.Insert(items.IndexOf(selected), newElement);
                    }
                    else if (parentMenuItem == miAddAfter)
                    {
                        items.Insert(items.IndexOf(selected) + 1, newElement);
                    }
                }
            }
        }

        /// <summary>
        /// Prompts for one language's translation of the selected element, prefilled with the
        /// existing translation or, failing that, the parameter name.
        /// </summary>
        private void evMITranslate(object sender, RoutedEventArgs e)
        {
            IParameterElement elem = tvParameters.SelectedItem as IParameterElement;
            Translation translation = (Translation)((MenuItem)sender).Tag;
            string menuText = elem.ParameterName;

            if (elem.Translations.ContainsKey(translation.LanguageCode))
            {
                menuText = elem.Translations[translation.LanguageCode];
            }

            string label = HN_Localization.Translate("REPORT_GEN", translation.LanguageTextID, string.Format("__{0}", translation.LanguageCode.ToString()));
            string input = Microsoft.VisualBasic.Interaction.InputBox(_loc.Translate(590, "__Change translation for '{0}'", label), _loc.Translate(337, "__Translation"), menuText);

            // An empty result, which is also what the input box returns on Cancel, leaves the
            // translations unchanged.
            if (!string.IsNullOrEmpty(input))
            {
                elem.Translations[translation.LanguageCode] = input;

                // Only a translation for the language being displayed clears the element's
                // missing-translation marker.
                if (translation.LanguageCode == _language)
                {
                    elem.MissingTranslation = false;
                }
            }
        }

        /// <summary>
        /// Renames the selected element after the same validation used for new elements. The
        /// displayed name follows only when no translation overrides it.
        /// </summary>
        private void evMIRename(object sender, RoutedEventArgs e)
        {
            IParameterElement elem = tvParameters.SelectedItem as IParameterElement;
            string oldName = elem.ParameterName;
            string newName = askParameterName(oldName);

            if (!string.IsNullOrEmpty(newName))
            {
                elem.ParameterName = newName;

                // Untranslated elements display their raw name, so the shown text must change with
                // it.
                if (!elem.IsTranslated)
                {
                    elem.TranslatedName = newName;
                }

                // Non-group parameters may be referenced from text controls, so the explorer
                // renames those references from the old name to the new one. Init must have
                // supplied the explorer.
                if (!(elem is ParameterElementGroup))
                {
                    _explorer.UpdateTextControlParametersName(oldName, newName);
                }
            }
        }

        /// <summary>
        /// Toggles the selected element's own protection. The toggle is refused when an ancestor
        /// already protects the element.
        /// </summary>
        private void evMIProtected(object sender, RoutedEventArgs e)
        {
            IParameterElement elem = tvParameters.SelectedItem as IParameterElement;
            MenuItem mi = (MenuItem)sender;
            // Non-null means some parent protects this element; its name appears in the message.
            ParameterElementBoolean pebParent = elem.IsProtectedByParent();

            if (pebParent != null)
            {
                MessageBox.Show(string.Format(_loc.Translate(811, "__'{0}' is already protected through '{1}'"), elem.ParameterName, pebParent.ParameterName), _loc.Translate(669, "__Parameter"));
            }
            else
            {
                // The menu item's check mark is updated by hand to match the new flag.
                elem.IsProtected = !elem.IsProtected;
                mi.IsChecked = elem.IsProtected;

                // After a boolean's flag changes, SetChildrenProtection(false) is called on it.
                // Per paste(), a protected ancestor already covers its children.
                if (elem is ParameterElementBoolean)
                {
                    (elem as ParameterElementBoolean).SetChildrenProtection(false);
                }
            }
        }

        /// <summary>
        /// Prompts until the user gives a valid, available name or gives up, then returns the name
        /// or null. Invalid names are offered again with the rejected text prefilled.
        /// </summary>
        private string askParameterName(string input)
        {
            bool loopAgain = false;

            // Client users must use names starting with an underscore, so a new name is prefilled
            // with "_".
            if (string.IsNullOrEmpty(input) && HN_UserConfiguration.GetInstance().IsClient())
            {
                input = "_";
            }

            // Cancel or an empty box ends the loop with null. A warning answered with OK loops
            // again, and one answered with Cancel also returns null.
            do
            {
                input = Microsoft.VisualBasic.Interaction.InputBox(_loc.Translate(672, "__Parameters's name"), _loc.Translate(669, "__Parameter"), input);
                // Checks run in order: syntax via Parameter.IsParameterNameValid, then the client
                // underscore rule, then IsNameAvailable. Only a name passing all three is
                // returned.
                loopAgain = !string.IsNullOrEmpty(input);

                if (loopAgain)
                {
                    if (!Parameter.IsParameterNameValid(input))
                    {
                        DialogResult dr = MessageBox.Show(_loc.Translate(532, "__'{0}' is not valid: name must be A-Z, 0-9 or underscore, at least 3 characters and start with a letter or underscore", input), _loc.Translate(669, "__Parameter"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                        loopAgain = dr == DialogResult.OK;
                    }
                    else 
                    if (HN_UserConfiguration.GetInstance().IsClient() && !input.StartsWith("_"))
                    {
                        DialogResult dr = MessageBox.Show(_loc.Translate(850, "__'{0}' is not valid: name must start by underscore", input), _loc.Translate(669, "__Parameter"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                        loopAgain = dr == DialogResult.OK;
                    }
                    else
                    if (IsNameAvailable?.Invoke(input) == false)
                    {
                        DialogResult dr = MessageBox.Show(_loc.Translate(671, "__'{0}' is already used by another script or parameter", input), _loc.Translate(669, "__Parameter"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                        loopAgain = dr == DialogResult.OK;
                    }
                    else
                    {
                        return input;
                    }
                }
            } while (loopAgain);

            return null;
        }

        /// <summary>
        /// Marks the selected element as cut. It stays in place until a paste; choosing Cut on
        /// another element moves the mark there.
        /// </summary>
        private void evMICut(object sender, RoutedEventArgs e)
        {
            IParameterElement elem = tvParameters.SelectedItem as IParameterElement;

            CutElement = elem;
        }

        /// <summary>
        /// Moves the cut element relative to the selected element: before it, after it, or as the
        /// last child of the selected boolean. Protection is then adjusted for the new ancestors,
        /// and the cut mark is cleared.
        /// </summary>
        private void paste(MenuItem mi)
        {
            IParameterElement elem = tvParameters.SelectedItem as IParameterElement;
            // True when the element carries no flag of its own but is protected through a parent.
            // The check must run before the move, while the old ancestors are still linked.
            bool protectStatusByChild = !CutElement.IsProtected && CutElement.IsProtectedByParent() != null;

            // The element is removed before the target index is read. With siblings [A, B, C],
            // cutting A and pasting after C gives [B, C], index 1, insert at 2, result [B, C, A].
            if (CutElement.Parent == null)
            {
                Elements.Remove(CutElement);
            }
            else
            {
                CutElement.Parent.Items.Remove(CutElement);
            }

            // For before and after, the element joins the target's sibling list and takes its
            // parent, which is null at top level.
            if (mi == miPasteBefore)
            {
                if (elem.Parent == null)
                {
                    Elements.Insert(Elements.IndexOf(elem), CutElement);

                    CutElement.Parent = null;
                }
                else
                {
                    elem.Parent.Items.Insert(elem.Parent.Items.IndexOf(elem), CutElement);

                    CutElement.Parent = elem.Parent;
                }
            }
            else
            if (mi == miPasteAfter)
            {
                if (elem.Parent == null)
                {
                    Elements.Insert(Elements.IndexOf(elem) + 1, CutElement);

                    CutElement.Parent = null;
                }
                else
                {
                    elem.Parent.Items.Insert(elem.Parent.Items.IndexOf(elem) + 1, CutElement);

                    CutElement.Parent = elem.Parent;
                }
            }
            else
            {
                // Paste in makes the element the last child of the selected boolean.
                ParameterElementBoolean peb = elem as ParameterElementBoolean;

                peb.Items.Add(CutElement);
                CutElement.Parent = peb;
            }

            // An element that lost its protecting parent gets its own flag, so it stays protected
            // outside the old group.
            if (protectStatusByChild)
            {
                if (CutElement.IsProtectedByParent() == null)
                {
                    CutElement.IsProtected = true;
                }
            }
            else
            {
                // An element now under a protecting parent drops its own flag, and a boolean also
                // gets SetChildrenProtection(false), because the ancestor now covers them.
                if (CutElement.IsProtectedByParent() != null)
                {
                    CutElement.IsProtected = false;

                    if (CutElement is ParameterElementBoolean)
                    {
                        (CutElement as ParameterElementBoolean).SetChildrenProtection(false);
                    }
                }
            }

            // Clearing through the property also resets IsCut on the moved element.
            CutElement = null;
        }

        private void evMIPasteBefore(object sender, RoutedEventArgs e)
        {
            paste(miPasteBefore);
        }

        private void evMIPasteAfter(object sender, RoutedEventArgs e)
        {
            paste(miPasteAfter);
        }

        private void evMIPasteIn(object sender, RoutedEventArgs e)
        {
            paste(miPasteIn);
        }

        /// <summary>
        /// Removes the selected element with its whole subtree after a confirmation. Users without
        /// special rights are blocked when IsElementProtectedByChild returns non-null.
        /// </summary>
        private void evMIDelete(object sender, RoutedEventArgs e)
        {
            IParameterElement selected = tvParameters.SelectedItem as IParameterElement;

            // A non-null result names a protected element in the subtree, so deleting would also
            // discard protected content.
            if (!HN_UserConfiguration.GetInstance().HasSpecialRights() && selected.IsElementProtectedByChild() != null)
            {
                MessageBox.Show(_loc.Translate(821, "__'{0}' is protected or contains protected element and cannot be deleted", selected.ParameterName), _loc.Translate(669, "__Parameter"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (MessageBox.Show(_loc.Translate(675, "__Do you want to remove '{0}' and all its children, if any ?", selected.ParameterName), _loc.Translate(669, "__Parameter"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // A deleted element must not stay cut, otherwise a later paste would put it back into
            // the tree.
            if (selected == CutElement)
            {
                CutElement = null;
            }

            // Removal is from the parent's Items, or from the root collection at top level;
            // descendants go with it.
            if (selected.Parent == null)
            {
                Elements.Remove(selected);
            }
            else
            {
                selected.Parent.Items.Remove(selected);
            }
        }

        /// <summary>
        /// Depth-first search of the element's descendants for a name. The element's own name is
        /// not compared, and non-boolean elements always yield false.
        /// </summary>
        private bool isParameterNameInChildren(IParameterElement element, string nameToSearch)
        {
            if (element is ParameterElementBoolean)
            {
                ParameterElementBoolean peb = element as ParameterElementBoolean;

                foreach (IParameterElement item in peb.Items)
                {
                    if (item.ParameterName == nameToSearch)
                    {
                        return true;
                    }

                    if(isParameterNameInChildren(item, nameToSearch))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Picks the lock icon's tooltip when it opens. Booleans with at least one child get the
        /// wording that covers children too.
        /// </summary>
        private void evLockImageTooltipOpening(object sender, ToolTipEventArgs e)
        {
            IParameterElement peb = (sender as System.Windows.Controls.Image).Tag as IParameterElement;

            // The element is read from the image's Tag. A missing or non-boolean element, or a
            // childless boolean, gets the single-parameter text.
            if (peb != null && peb is ParameterElementBoolean && (peb as ParameterElementBoolean).Items.Count > 0)
            {
                (sender as System.Windows.Controls.Image).ToolTip = _loc.Translate(826, "__This parameter and its children cannot be shown and modified by K users");
            }
            else
            {
                (sender as System.Windows.Controls.Image).ToolTip = _loc.Translate(825, "__This parameter cannot be shown and modified by K users");
            }
        }
    }
}
