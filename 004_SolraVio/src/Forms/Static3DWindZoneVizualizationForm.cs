/*
 * Lets the user pick one generated wind load zone on a given covering face by narrowing it through
 * two filter lists, elevation and wind direction, and raises SelectedItemChanged when the chosen
 * zone changes. A change in either filter list runs UpdateAvailableZones, which refills the zone
 * list from the model's generated zones whose names match the chosen elevation and direction
 * characters and selects the first match. Init must run before any zone can appear, since it
 * supplies the model, the face and the bound zone list. UpdateBuildingSize only relabels the two
 * elevation entries with the building dimensions. Setting SelectedZone from outside moves the
 * filters to that zone's elevation and direction while _updatingSelection holds back the change
 * event, and then selects the zone itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Presentation.Winforms;
using Kernel.dotnet.Wireframe;
using Framework3D.Static3D;
using Kernel.dotnet.Framework;
using WindLoad;
using Presentation.Winforms.Translation;
using Kernel.dotnet.Translation;
using Kernel.dotnet;

namespace SolraVio.Forms
{
    public partial class Static3DWindZoneVizualizationForm : UserControl
    {
        /// <summary>
        /// List box with a bold caption label at its top-left corner; the label is brought to the
        /// front of the list box's child controls.
        /// </summary>
        class NamedListBox : Presentation.Winforms.ListBox
        {
            Label _nameLabel;

            /// <summary>
            /// Caption text, read and written straight through the label, so Translate can pass the
            /// current caption as the default and replace it.
            /// </summary>
            public string Header
            {
                get
                {
                    return _nameLabel.Text;
                }
                set
                {
                    _nameLabel.Text = value;
                }
            }

            public NamedListBox()
            {
                _nameLabel = new Label();
                this.Controls.Add(_nameLabel);
                _nameLabel.Font = new Font("Microsoft Sans Serif", 16, FontStyle.Bold);
                _nameLabel.Location = new Point(2, 2);
                _nameLabel.AutoSize = true;
                _nameLabel.BringToFront();
            }
        }

        /// <summary>
        /// Names for the three direction entries; Translate replaces these defaults, so it must run
        /// before the constructor builds the direction entries from them.
        /// </summary>
        string _trPressure = "_Pressure";
        string _trSuction = "_Suction";
        string _trSide = "_Side";

        NamedListBox _elevations;
        NamedListBox _windTypes;
        NamedListBox _zones;

        Static3DModel _model;
        Static3DWindZoneBindableList _items;
        WireframeCoveringFace _coveringFace;
        
        /// <summary>
        /// True while the SelectedZone setter moves the elevation and direction filters; it makes
        /// _zones_SelectedItemsChanged ignore the intermediate zone selections made while the zone
        /// list is rebuilt.
        /// </summary>
        bool _updatingSelection;
        Static3DWindZoneResult _selectedZone;
        
        public Static3DWindZoneResult SelectedZone
        {
            get
            {
                return _selectedZone;
            }
            set
            {
                // Needs Init to have run, because _items is read here. When the zone is not in the
                // current list, the filters are switched first: the elevation follows the first
                // character of FullName ('1' picks the first entry, anything else the second), and
                // the direction follows the first character of Name ('E' picks index 0, 'D' index
                // 2, any other letter index 1), which matches the letter sets UpdateAvailableZones
                // uses for LoadCaseId 1, 3 and 2.
                if (value != null && !_items.Any(x => x.FullName == value.FullName))
                {
                    _updatingSelection = true;
                    int index = (value.FullName[0] == '1' ? 0 : 1);
                    _elevations.SelectItem(_elevations.GetListBoxItem(index), true, false, false);
                    if (value.Name[0] == 'E') index = 0;
                    else if(value.Name[0] == 'D') index = 2;
                    else index = 1;
                    _windTypes.SelectItem(_windTypes.GetListBoxItem(index), true, false, false);
                    _updatingSelection = false;
                }

                // A null value clears the zone selection; otherwise the matching zone is selected.
                if (value == null)
                {
                    _zones.DeselectAll();
                    return;
                }
                // Zones are matched by FullName rather than by reference, so an equal result
                // object still finds its list entry; if the rebuilt list has no match, the
                // selection stays as the rebuild left it.
                var zone = _items.FirstOrDefault(x => x.FullName == value.FullName);
                if (zone != null)
                {
                    _zones.SelectObjectItem(zone, true);                            
                }
            }
        }

        /// <summary>
        /// Raised with the newly selected zone, or null when none is selected, and only when the
        /// selected reference actually changes.
        /// </summary>
        public event Action<Static3DWindZoneResult> SelectedItemChanged;
        
        public Static3DWindZoneVizualizationForm()
        {
            InitializeComponent();

            _elevations = new NamedListBox
            {
                Header = "_Elevation",
                AddButtonVisible = false,
                AutoSize = true,
                BackColor = SystemColors.Window,
                BorderStyle = BorderStyle.FixedSingle,
                CheckBoxVisible = false,
                Dock = DockStyle.Fill,
                Factory = new ListBoxItemFactory<WindZoneItem>(),                
                Location = new Point(0, 0),
                Margin = new Padding(4),
                MousedItem = null,
                MultiSelection = true,
                Name = "_elevations",                
                Objects = null,
                Size = new Size(196, 329),
                TabIndex = 1,                
            };
            // Each filter list passes itself, so UpdateAvailableZones can skip notifications that
            // leave its first selected item unchanged.
            _elevations.SelectedItemsChanged += () => { UpdateAvailableZones(_elevations); };
            pElevation.Controls.Add(_elevations);

            _windTypes = new NamedListBox
            {
                Header = "_Direction",
                AddButtonVisible = false,
                AutoSize = true,
                BackColor = SystemColors.Window,
                BorderStyle = BorderStyle.FixedSingle,
                CheckBoxVisible = false,
                Dock = DockStyle.Fill,
                Factory = new ListBoxItemFactory<WindZoneItem>(),
                Location = new Point(0, 0),
                Margin = new Padding(4),
                MousedItem = null,
                MultiSelection = true,
                Name = "_windTypes",                
                Objects = null,
                Size = new Size(196, 329),
                TabIndex = 2,
            };
            _windTypes.SelectedItemsChanged += () => { UpdateAvailableZones(_windTypes); };
            pWind.Controls.Add(_windTypes);



            _zones = new NamedListBox
            {
                Header = "_Zones",
                AddButtonVisible = false,
                AutoSize = true,
                BackColor = SystemColors.Window,
                BorderStyle = BorderStyle.FixedSingle,
                CheckBoxVisible = false,
                Dock = DockStyle.Fill,
                Factory = new ListBoxItemFactory<WindZoneItem>(),
                Location = new Point(0, 0),
                Margin = new Padding(4),
                MousedItem = null,
                MultiSelection = true,
                Name = "_zones",                
                Objects = null,
                Size = new Size(196, 329),
                TabIndex = 3,
            };
            _zones.SelectedItemsChanged += _zones_SelectedItemsChanged;
            pZone.Controls.Add(_zones);

            // Runs before the direction entries are created, because their names are read from the
            // translated fields.
            Translate();
            // The two elevation entries are told apart later by WindZone.LoadCaseId 1 and 2, and
            // UpdateBuildingSize uses LoadCaseId - 1 as the list index, so this order matters.
            var loadCases = new Static3DWindZoneBindableList(new List<Static3DWindZoneResult>());
            _elevations.Objects = loadCases;
            var result = new Static3DWindZoneResult("_El 1 ", 0, 1, 0, new List<WireframeCoveringFace>());
            loadCases.Add(result);
            result = new Static3DWindZoneResult("_El 2 ", 0, 2, 0, new List<WireframeCoveringFace>());
            loadCases.Add(result);

            // The order Suction, Side, Pressure gives indices 0, 1 and 2, which the SelectedZone
            // setter and UpdateAvailableZones map to the zone letters E, A/B/C and D.
            var windTypes = new Static3DWindZoneBindableList(new List<Static3DWindZoneResult>());
            _windTypes.Objects = windTypes;
            result = new Static3DWindZoneResult(_trSuction, 0, 1, 0, new List<WireframeCoveringFace>());
            windTypes.Add(result);
            result = new Static3DWindZoneResult(_trSide, 0, 2, 0, new List<WireframeCoveringFace>());
            windTypes.Add(result);
            result = new Static3DWindZoneResult(_trPressure, 0, 3, 0, new List<WireframeCoveringFace>());
            windTypes.Add(result);
            // Suction is the default direction; any zone update that runs before Init returns at
            // once, because _items is still null.
            _windTypes.SelectItem(_windTypes.GetListBoxItem(0), true, false, false);
        }

        private void Translate()
        {
            // Each caption passes its current text as the default for its numbered entry in the
            // FRMW3D section.
            var tr = new H_Translate("FRMW3D");
            _elevations.Header = tr.Get(615, _elevations.Header);
            _windTypes.Header = tr.Get(616, _windTypes.Header);
            _zones.Header = tr.Get(617, _zones.Header);
            _trSuction = tr.Get(618, _trSuction);
            _trSide = tr.Get(619, _trSide);
            _trPressure = tr.Get(620, _trPressure);

        }

        /// <summary>
        /// Width labels the first elevation and length labels the second, each together with the
        /// height.
        /// </summary>
        public void UpdateBuildingSize(H_WindLoadResultSerializerWrapper serializer)
        {
            double length = 0;
            double width = 0;
            double height = 0;
            serializer.GetBuildingDimensions(ref length, ref width, ref height);

            var listObjects = _elevations.Objects as Static3DWindZoneBindableList;
            var loadCase = listObjects[0];
            // Everything from the last '[' onward is cut off, so a repeat call replaces the old
            // size suffix instead of adding another. With width 12.4 and height 6, "_El 1 "
            // becomes "_El 1 [12x6m]". The "#." format rounds to whole metres and prints a zero
            // dimension as an empty string.
            int last = loadCase.Name.LastIndexOf('[');
            last = last == -1 ? loadCase.Name.Length : last;
            var loadCase1 = loadCase.Name.Substring(0, last) + "[" + width.ToString("#.") + "x" + height.ToString("#.") + "m]";
            loadCase = listObjects[1];
            last = loadCase.Name.LastIndexOf('[');
            last = last == -1 ? loadCase.Name.Length : last;
            var loadCase2 = loadCase.Name.Substring(0, last) + "[" + length.ToString("#.") + "x" + height.ToString("#.") + "m]";
            // The current elevation is remembered as LoadCaseId - 1 and reselected after the
            // rebuild; with nothing selected, the first entry is used.
            int selectedIndex = _elevations.SelectedItem.Count > 0 ? (_elevations.SelectedItem[0] as WindZoneItem).WindZone.LoadCaseId - 1 : 0;
            _elevations.DeselectAll();
            listObjects.Clear();
            loadCase = new Static3DWindZoneResult(loadCase1, 0, 1, 0, new List<WireframeCoveringFace>());
            listObjects.Add(loadCase);
            loadCase = new Static3DWindZoneResult(loadCase2, 0, 2, 0, new List<WireframeCoveringFace>());
            listObjects.Add(loadCase);
            _elevations.SelectItem(_elevations.GetListBoxItem(selectedIndex), true, false, false);
        }

        public void Init(Static3DModel model, WireframeCoveringFace face)
        {
            _model = model;
            _coveringFace = face;
            // A fresh list on each call drops the zones of any earlier model or face.
            _items = new Static3DWindZoneBindableList(null);
            _zones.Objects = _items;
            _elevations.DeselectAll();
            _elevations.SelectItem(_elevations.GetListBoxItem(0), true, false, false);
            // Passing null skips the Tag check, so the zone list is rebuilt even when neither
            // filter selection changed.
            UpdateAvailableZones(null);
        }

        private void UpdateAvailableZones(NamedListBox lb)
        {
            if (_items == null) return;

            if (lb != null)
            {
                // Tag holds the first selected item from the last rebuild this list caused; if
                // that item is unchanged, there is nothing to do.
                if (lb.Tag == lb.SelectedItem.FirstOrDefault()) return;
                lb.Tag = lb.SelectedItem.FirstOrDefault();
            }
            

            // With no elevation selected the filter falls back to '1', and with no direction
            // selected it falls back to 'E'.
            char elevation = '1';

            if (_elevations.SelectedItem.Count > 0)
            {
                var item = (_elevations.SelectedItem[0] as WindZoneItem);
                if (item.WindZone.LoadCaseId == 2)
                    elevation = '2';
            }

            char[] zones = new char[] { 'E' };
            if (_windTypes.SelectedItem.Count > 0)
            {
                var item = (_windTypes.SelectedItem[0] as WindZoneItem);
                if (item.WindZone.LoadCaseId == 2)
                    zones = new char[] { 'A', 'B', 'C' };
                else if (item.WindZone.LoadCaseId == 3)
                    zones = new char[] { 'D' };
            }

            _zones.DeselectAll();
            _items.Clear();

            // A zone qualifies when it covers _coveringFace and has a non-empty FullName. Names
            // shorter than three characters always pass; longer names need their first character
            // to equal the elevation and their third character to be in the letter set. For
            // example, with elevation 2 and Side selected, a name starting with '2' whose third
            // character is 'B' passes, while one starting with '1' does not.
            var validItems = _model.WindLoadZonesGenerated.Where(x => x.Faces.Contains(_coveringFace)
                                                         && !string.IsNullOrEmpty(x.FullName)
                                                         && (x.FullName.Length < 3 || (x.FullName[0] == elevation && zones.Contains(x.FullName[2]))));

            foreach (var c in validItems)
            {
                _items.Add(c);
            }
            
            if (validItems.Any())
            {
                // When the filter leaves any zones, the first one is selected, so a filter change
                // also changes the reported zone.
                _zones.SelectItem(_zones.GetListBoxItem(0), true, false, false);
            }
        }

        private void _zones_SelectedItemsChanged()
        {
            // Ignored while SelectedZone drives the filters, so only its final zone selection gets
            // reported.
            if (_updatingSelection) return;
            // Only the first selected item counts, even though the list allows multiple selection;
            // an empty selection gives null.
            var selected = (_zones.SelectedItem.FirstOrDefault() as WindZoneItem)?.WindZone;
            if (_selectedZone != selected)
            {
                _selectedZone = selected;
                if (SelectedItemChanged != null)
                    SelectedItemChanged(_selectedZone);
            }
        }
    }
}
