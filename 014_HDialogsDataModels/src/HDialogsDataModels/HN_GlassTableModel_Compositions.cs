/*
 * Holds a glazing build-up as an ordered list of compounds whose components are read through one
 * flattened list, and keeps derived totals, labels and material types in step with it. By their
 * IsExtended flag the components form three runs: a leading extended run (outside), the next run
 * of non-extended ones (insulation), and the rest (inside). UpdateExtendedFlagsInComponents
 * enforces that layout, and the Inside, Insulation and Outside list getters read it back.
 * Thickness expressions are summed, with "@" marking an automatic value, and the per-run
 * expression setters correct entered totals against those sums. Property setters raise
 * PropertyChanged only on a real change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Globalization;
using Kernel.dotnet;
using Presentation.Winforms.Translation;

namespace HDialogsDataModels
{
    public partial class HN_GlassTableModel_Compositions : BRANEREN_GlassTableModel_Compositions, IDisposable
    {
        #region Fields

        /// <summary>
        /// Ordered build-up. Every flattened view, the label numbering and the colour assignment
        /// follow compound order, then component order inside each compound.
        /// </summary>
        List<BRANEREN_GlassTableModel_Compound> _compounds;

        /// <summary>
        /// Returned by ThicknessAreExpressions and, through it, by ThicknessIsExpressions.
        /// </summary>
        bool _thicknessAreExpression;
        double _totalThickness;
        string _totalThicknessForExpression;
        double _totalThicknessInside;
        string _totalThicknessForExpressionInside;
        double _totalThicknessInsulation;
        string _totalThicknessForExpressionInsulation;
        double _totalThicknessOutside;
        string _totalThicknessForExpressionOutside;
        double _weight;
        double _maxLateralRatio;
        int _step;
        int _amountPanes;
        /// <summary>
        /// Product kind. The values 1 to 4 select material types in the FixedGlazingArticle setter
        /// and pane labels in UpdateTranslations; any other value leaves panes without a label.
        /// </summary>
        byte _fixedGlazingArticle;
        string _compositionsList;

        HN_Scene _presentationScene = null;
        unsafe H_DblExpressionListSum* _thicknesses;
        unsafe H_PVariableList* _varList;
        unsafe H_MaterialList* _materialListGlass;
        unsafe H_MaterialList* _materialListGlass_Gap;
        unsafe H_DblList* _thicknessList;
        PARENT_MATERIAL_TYPE _materialType;
        PARENT_MATERIAL_TYPE _materialTypeGap;
        unsafe H_PanelCompounds* _panelCompounds;
        bool _sidesColorsFromExternalSource;
        Color _frontColor;
        Color _rearColor;

        /// <summary>
        /// Native images owned by this model. RemoveOutsideTexture and RemoveInsideTexture free
        /// them and zero the matching ids.
        /// </summary>
        unsafe H_Image* _outsideTexture;
        unsafe H_Image* _insideTexture;
        uint _outsideTextureId;
        uint _insideTextureId;
        unsafe NativeRecord52* _outsideTextureCoordinate;
        unsafe NativeRecord52* _insideTextureCoordinate;
        unsafe NativeRecord86* _outsideTexturePointOrder;
        unsafe NativeRecord86* _insideTexturePointOrder;

        unsafe NativeSceneHandle2* _nativeScene;
        #endregion

        #region Vars from DevStudio
        bool _isGlassTable;
        /// <summary>
        /// Texts shown for each extension choice. UpdateExtendedFlagsInComponents uses them as the
        /// values of every component's ExtensionTypes dictionary.
        /// </summary>
        String _inside;
        String _outside;
        String _insulation;
        #endregion

        #region Private methods

        /// <summary>
        /// Corrects an entered total thickness for one run of components. Without any "@"
        /// component, the run's sum always replaces the entry. With one, "@" is kept, and a number
        /// is raised to the sum when it is smaller. Example: expressions "4", "@", "6" give sum 10;
        /// input "8" becomes "10.0", input "12" stays "12", and input "@" stays "@".
        /// </summary>
        string CheckThicknessForExpression(List<BRANEREN_GlassTableModel_Component> components, string value)
        {
            // Fixed culture with "." as the decimal mark and no group separator, so parsing and
            // the N1 output do not depend on machine settings; 1234.56 formats as "1234.6".
            CultureInfo c = new CultureInfo("en-US");
            c.NumberFormat.NumberGroupSeparator = "";
            c.NumberFormat.NumberDecimalSeparator = ".";
            double sum = 0.0;
            string format = "N1";
            bool autoThickness = false;

            GetThicknessExpressionSum(components, ref sum, ref autoThickness);
            if (value.Trim() == "@")
            {
                if (!autoThickness)
                                       value = sum.ToString(format, c);
            }
            else
            {
                double val = 0.0;
                // An unparseable entry leaves val at 0, so in the automatic case it is replaced
                // whenever the sum is above zero.
                double.TryParse(value.Trim(), NumberStyles.Float, c.NumberFormat, out val);
                if (!autoThickness)
                    value = sum.ToString(format, c);
                else if(val < sum)
                    value = sum.ToString(format, c);
            }
            return value;
        }

        /// <summary>
        /// Returns true when no flattened component is extended, including when there are none.
        /// TotalThicknessForExpression then treats the whole build-up as insulation.
        /// </summary>
        bool AllComponentsAreInsulation()
        {
            bool _lastComp = true;
            foreach (BRANEREN_GlassTableModel_Component comp in this.GetFlatComponentsList())
            {
                if (comp.IsExtended == _lastComp)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Stores the variable list first, then runs the common load with the flag set to true. The
        /// overload without a list passes false and leaves _varList as it was.
        /// </summary>
        public unsafe void FromNative(H_PanelCompounds * compound, H_PVariableList* varList)
        {
            _varList = varList;
            FromNative(compound, true);
        }

        public unsafe void FromNative(H_PanelCompounds* compound)
        {
            FromNative(compound, false);
        }

        /// <summary>
        /// Only the first flattened component is recoloured; with no components, only the field is
        /// stored.
        /// </summary>
        void SetFrontPanelColor(Color frontColor)
        {
            _frontColor = frontColor;
            List<BRANEREN_GlassTableModel_Component> components = GetFlatComponentsList();

            if (components.Count != 0)
            {
                var comp = components[0];
                comp.UseExternalColor = true;
                comp.ExternalColor = _frontColor;
            }
        }

        /// <summary>
        /// Mirror of SetFrontPanelColor for the last component. With a single component both calls
        /// hit the same one, so the rear colour is the one left in effect.
        /// </summary>
        void SetRearPanelColor(Color rearColor)
        {
            _rearColor = rearColor;
            List<BRANEREN_GlassTableModel_Component> components = GetFlatComponentsList();
            if (components.Count != 0)
            {
                var comp = components[components.Count - 1];
                comp.UseExternalColor = true;
                comp.ExternalColor = _rearColor;
            }
        }

        /// <summary>
        /// Normalises the IsExtended flags into the outside, insulation, inside layout and rebuilds
        /// each component's extension choices. Example with flags T,T,F,T,F: components 0 and 1
        /// become outside, 2 becomes insulation, and 3 and 4 become inside, with 4 forced to
        /// extended. The first component never offers inside, and the last never offers outside.
        /// </summary>
        void UpdateExtendedFlagsInComponents()
        {
            bool _lastValue = true;
            List<BRANEREN_GlassTableModel_Component> components = GetFlatComponentsList();

            if (components.Count != 0)
            {
                // A single component is always insulation and offers no other choice.
                if (components.Count == 1)
                {
                    var comp = components[0];
                    comp.IsExtended = false;
                    Dictionary<COMPONENT_EXTENSION_TYPE, string> dictionary = new Dictionary<COMPONENT_EXTENSION_TYPE, string>();
                    dictionary.Add(COMPONENT_EXTENSION_TYPE.CET_INSULATION, _insulation);
                    comp.ExtensionTypes = dictionary;
                    comp.SelectedExtensionType = COMPONENT_EXTENSION_TYPE.CET_INSULATION;
                }
                else
                {
                    bool anyNotExtended = false;
                    foreach (BRANEREN_GlassTableModel_Component comp in components)
                    {
                        anyNotExtended = anyNotExtended || !comp.IsExtended;
                    }

                    // If every component is extended, the last one is cleared, so the insulation
                    // run below always holds at least one component.
                    if (!anyNotExtended)
                        components[components.Count - 1].IsExtended = false;

                    // i carries across the three loops. Leading extended components become
                    // outside, the following non-extended ones insulation, and everything after
                    // that inside.
                    int i = 0;
                    for (; i < components.Count; i++)
                    {
                        BRANEREN_GlassTableModel_Component comp = components[i];
                        if (comp.IsExtended == false)
                            break;

                        Dictionary<COMPONENT_EXTENSION_TYPE, string> dictionary = new Dictionary<COMPONENT_EXTENSION_TYPE, string>();
                        dictionary.Add(COMPONENT_EXTENSION_TYPE.CET_OUTSIDE, _outside);
                        dictionary.Add(COMPONENT_EXTENSION_TYPE.CET_INSULATION, _insulation);
                        if(i > 0)
                        dictionary.Add(COMPONENT_EXTENSION_TYPE.CET_INSIDE, _inside);
                        comp.ExtensionTypes = dictionary;
                        comp.SelectedExtensionType = COMPONENT_EXTENSION_TYPE.CET_OUTSIDE;
                    }

                    // Stops at the next extended component. This run is never empty, because the
                    // first loop left i on a non-extended component.
                    for (; i < components.Count; i++)
                    {
                        BRANEREN_GlassTableModel_Component comp = components[i];
                        if (comp.IsExtended == _lastValue)
                            break;
                        Dictionary<COMPONENT_EXTENSION_TYPE, string> dictionary = new Dictionary<COMPONENT_EXTENSION_TYPE, string>();
                        if (i < components.Count-1)
                            dictionary.Add(COMPONENT_EXTENSION_TYPE.CET_OUTSIDE, _outside);
                        dictionary.Add(COMPONENT_EXTENSION_TYPE.CET_INSULATION, _insulation);
                        if (i > 0)
                            dictionary.Add(COMPONENT_EXTENSION_TYPE.CET_INSIDE, _inside);
                        comp.ExtensionTypes = dictionary;
                        comp.SelectedExtensionType = COMPONENT_EXTENSION_TYPE.CET_INSULATION;
                    }

                    for (; i < components.Count; i++)
                    {
                        BRANEREN_GlassTableModel_Component comp = components[i];
                        // Components after the insulation run become inside and are forced to
                        // extended, even those that were not.
                        comp.IsExtended = true;
                        Dictionary<COMPONENT_EXTENSION_TYPE, string> dictionary = new Dictionary<COMPONENT_EXTENSION_TYPE, string>();
                        if (i < components.Count - 1)
                            dictionary.Add(COMPONENT_EXTENSION_TYPE.CET_OUTSIDE, _outside);
                        dictionary.Add(COMPONENT_EXTENSION_TYPE.CET_INSULATION, _insulation);
                        dictionary.Add(COMPONENT_EXTENSION_TYPE.CET_INSIDE, _inside);
                        comp.ExtensionTypes = dictionary;
                        comp.SelectedExtensionType = COMPONENT_EXTENSION_TYPE.CET_INSIDE;
                    }
                }
            }
        }


        /// <summary>
        /// Names flattened components alternately as numbered panes and spaces. Positions 1, 3 and
        /// 5 get pane labels numbered 1, 2 and 3; positions 2 and 4 get the space label.
        /// </summary>
        void UpdateTranslations()
        {
            H_Translate h_tr = new H_Translate("GLASS_TAB");
            String translatedLabel;
            String interspacelabel = h_tr.Get(201, "Intermediate space [mm]:");

            // Article 1 uses the plain space text; every other value, including 0, uses the panel
            // space text.
            if (this._fixedGlazingArticle != 1)
                interspacelabel = h_tr.Get(199, "Intermediate panel space[mm]:");

            List<BRANEREN_GlassTableModel_Component> flatList = this.GetFlatComponentsList();
            int i = 1;
            int j = 0;
            foreach (BRANEREN_GlassTableModel_Component component in flatList)
            {
                translatedLabel = null;
                if (i % 2 == 1)
                {
                    ++j;
                    // No case matches outside 1 to 4, so such panes get a null name.
                    switch (this._fixedGlazingArticle)
                    {
                        case 1:
                            // Für Glas, Aufbau im Dialog umbenennen in: "xy. Scheibe":
                            translatedLabel = h_tr.Get(198, "@(1). glass thickness [mm]:", j.ToString());
                            break;
                        case 2:
                            // Für Schaufenster, Aufbau im Dialog umbenennen in: "xy. Scheibe":
                            translatedLabel = h_tr.Get(200, "@(1). pane thickness [mm]:", j.ToString());
                            break;
                        case 3:
                            // Für Tür, Aufbau im Dialog umbenennen in: "xy. Begrenzungsplatte":
                            translatedLabel = h_tr.Get(649, "@(1). door panel thickness [mm]:", j.ToString());
                            break;
                        case 4:
                            // Für die Produktart Blech, Aufbau im Dialog umbenennen in: "xy. Blech":
                            translatedLabel = h_tr.Get(206, "@(1). sheet thickness [mm]:", j.ToString());
                            break;
                    }
                }
                else
                {
                    translatedLabel = interspacelabel;
                }
                component.Name = translatedLabel;
                i += 1;
            }

        }

        #endregion

        #region Public methods

        #region Virtual

        /// <summary>
        /// Sums every component expression that parses as a number and sets autoValue when any
        /// expression is "@". Entries that do not parse are skipped, and both outputs are reset
        /// first. Example: "4", "@", "x", "6.5" give 10.5 and true.
        /// </summary>
        public virtual void GetThicknessExpressionSum(List<BRANEREN_GlassTableModel_Component> components, ref double thicknessSum, ref bool autoValue)
        {
            bool _lastValue = true;
            CultureInfo c = new CultureInfo("en-US");
            c.NumberFormat.NumberGroupSeparator = "";
            c.NumberFormat.NumberDecimalSeparator = ".";
            autoValue = false;
            thicknessSum = 0.0;
            foreach (BRANEREN_GlassTableModel_Component _item in components)
            {
                if (_item.ThicknessExpression.Trim() == "@")
                {
                    autoValue = true;
                    continue;
                }

                double _value = 0.0;
                if (double.TryParse(_item.ThicknessExpression.Trim(), NumberStyles.Float, c.NumberFormat, out _value) == _lastValue)
                {
                    thicknessSum += _value;
                }
            }
        }

        /// <summary>
        /// Returns a new list on each call, so adding or removing items in it does not change the
        /// compounds; the items are the compounds' own components.
        /// </summary>
        public virtual List<BRANEREN_GlassTableModel_Component> GetFlatComponentsList()
        {
            List<BRANEREN_GlassTableModel_Component> _newList = new List<BRANEREN_GlassTableModel_Component>();
            
            foreach (BRANEREN_GlassTableModel_Compound _compound in _compounds)
            {
                foreach (BRANEREN_GlassTableModel_Component _component in _compound.Components)
                {
                    _newList.Add(_component);
                }
            }

            return _newList;
        }

        /// <summary>
        /// Returns the extended components that come after the first non-extended one. Example:
        /// flags T,T,F,F,T,T give items 4 and 5. With no non-extended component, the result is
        /// empty.
        /// </summary>
        public virtual List<BRANEREN_GlassTableModel_Component> GetFlatComponentsListInside()
        {
            List<BRANEREN_GlassTableModel_Component> _components = GetFlatComponentsList();
            List<BRANEREN_GlassTableModel_Component> _componentsInside = new List<BRANEREN_GlassTableModel_Component>();

            bool _goodComps = true;
            foreach (BRANEREN_GlassTableModel_Component _comp in _components)
            {
                if (_goodComps)
                {
                    if (!_comp.IsExtended)
                        _goodComps = false;

                    continue;
                }

                if (_comp.IsExtended)
                    _componentsInside.Add(_comp);
            }

            return _componentsInside;
        }

        /// <summary>
        /// Returns the first unbroken run of non-extended components, skipping any leading extended
        /// ones. Example: flags T,T,F,F,T,F give items 2 and 3.
        /// </summary>
        public virtual List<BRANEREN_GlassTableModel_Component> GetFlatComponentsListInsulation()
        {
            bool _goodValue = true;
            List<BRANEREN_GlassTableModel_Component> _components = GetFlatComponentsList();
            List<BRANEREN_GlassTableModel_Component> _insulationComponents = new List<BRANEREN_GlassTableModel_Component>();

            // Stays true until the first non-extended component is met; that component then falls
            // through and is added.
            bool _matchedFirsInside = true;

            foreach (BRANEREN_GlassTableModel_Component _comp in _components)
            {
                if(_matchedFirsInside == _goodValue)
                {
                    if (_comp.IsExtended)
                        continue;

                    _matchedFirsInside = false;
                }

                if (_comp.IsExtended == _goodValue)
                    break;

                _insulationComponents.Add(_comp);
            }

            return _insulationComponents;
        }

        /// <summary>
        /// Returns the leading run of extended components, stopping at the first non-extended one;
        /// flags F,T give an empty list.
        /// </summary>
        public virtual List<BRANEREN_GlassTableModel_Component> GetFlatComponentsListOutside()
        {
            List<BRANEREN_GlassTableModel_Component> _components = GetFlatComponentsList();
            List<BRANEREN_GlassTableModel_Component> _outsideComponents = new List<BRANEREN_GlassTableModel_Component>();

            foreach (BRANEREN_GlassTableModel_Component comp in _components)
            {
                if (!comp.IsExtended)
                    break;

                _outsideComponents.Add(comp);
            }

            return _outsideComponents;
        }

        public virtual int GetComponentsCount()
        {
            return this.GetFlatComponentsList().Count;
        }

        /// <summary>
        /// Sums the raw Thickness values, not the expressions, then calls
        /// UpdateSceneByCompositions. Returns true in every case.
        /// </summary>
        public virtual bool CalculateThickness()
        {
            double _tickness = 0.0;
            foreach (BRANEREN_GlassTableModel_Compound _comp in _compounds)
            {
                foreach (BRANEREN_GlassTableModel_Component _component in _comp.Components)
                {
                    _tickness += _component.Thickness;
                }
            }

            // The setter raises TotalThickness only if the sum changed.
            TotalThickness = _tickness;

            UpdateSceneByCompositions();

            return true;
        }

        /// <summary>
        /// Adds MaterialData.Weight times Thickness for each component; components without material
        /// data add nothing. Example: weight 2.5 and thickness 4 add 10.
        /// </summary>
        public virtual void CalculateWeight()
        {
            double _weight = 0.0;

            foreach (BRANEREN_GlassTableModel_Compound _comp in _compounds)
            {
                foreach (BRANEREN_GlassTableModel_Component _compo in _comp.Components)
                {
                    if (_compo.MaterialData != null)
                        _weight += _compo.MaterialData.Weight * _compo.Thickness;
                }
            }

            Weight = _weight;
        }

        /// <summary>
        /// Destroys the image, frees its block and clears both the pointer and the id, so a second
        /// call finds null and does nothing.
        /// </summary>
        public virtual unsafe void RemoveOutsideTexture()
        {
            if (_outsideTexture != null)
            {
                H_Image* _outsideTex = _outsideTexture;
                NativeMethods.DestroyImage(_outsideTex);
                NativeMethods.Delete(_outsideTex, 80UL);
                _outsideTexture = null;
                _outsideTextureId = 0U;
            }
        }

        /// <summary>
        /// Same steps as RemoveOutsideTexture, for the inside image.
        /// </summary>
        public virtual unsafe void RemoveInsideTexture()
        {
            if (_insideTexture != null)
            {
                H_Image* _insideTex = _insideTexture;
                NativeMethods.DestroyImage(_insideTex);
                NativeMethods.Delete(_insideTex, 80UL);
                _insideTexture = null;
                _insideTextureId = 0U;
            }
        }

        /// <summary>
        /// Gives the first and last flattened components the same colour; _frontColor and
        /// _rearColor both take it.
        /// </summary>
        public virtual void UpdateSidesColorsUsingTechnicalColor(Color color)
        {
            this.SetFrontPanelColor(color);
            this.SetRearPanelColor(color);
        }

        public virtual Boolean ThicknessAreExpressions
        {
            get
            {
                return _thicknessAreExpression;
            }
        }

        /// <summary>
        /// Builds a fresh model from only the article, the colour-source flag and the glass-table
        /// flag. The compounds, totals and textures of this instance are not passed to it.
        /// </summary>
        public virtual BRANEREN_GlassTableModel_Compositions Clone()
        {
            BRANEREN_GlassTableModel_Compositions _compositions = new HN_GlassTableModel_Compositions(_fixedGlazingArticle, _sidesColorsFromExternalSource, _isGlassTable);

            return _compositions;
        }

        #endregion

        #endregion

        #region Properties

        #region Virtual

        public virtual List<BRANEREN_GlassTableModel_Compound> Compounds
        {
            get
            {
                return _compounds;
            }
        }

        public virtual String CompositionsList
        {
            get
            {
                return _compositionsList;
            }
            set
            {
                _compositionsList = value;
            }
        }

        public virtual byte FixedGlazingArticle 
        {
            get { return _fixedGlazingArticle; }
            set 
            { 
                // Setting the current value does nothing: no relabelling, no redraw and no event.
                if (_fixedGlazingArticle == value) 
                { 
                } 
                else 
                {
                    _fixedGlazingArticle = value;

                    // 1 selects the glass types; 2, 3 and 4 all use the display types, and 4 also
                    // sets one pane. Any other value keeps the previous material types.
                    switch (value)
                    {
                        case 1:
                            _materialType = PARENT_MATERIAL_TYPE.E_MATERIAL_GLASS;
                            _materialTypeGap = PARENT_MATERIAL_TYPE.E_MATERIAL_GLASS_GAP;
                            break;
                        case 2:
                            _materialType = PARENT_MATERIAL_TYPE.E_MATERIAL_DISPLAY;
                            _materialTypeGap = PARENT_MATERIAL_TYPE.E_MATERIAL_DISPLAY_GAP;
                            break;
                        case 3:
                            _materialType = PARENT_MATERIAL_TYPE.E_MATERIAL_DISPLAY;
                            _materialTypeGap = PARENT_MATERIAL_TYPE.E_MATERIAL_DISPLAY_GAP;
                            break;
                        case 4:
                            _materialType = PARENT_MATERIAL_TYPE.E_MATERIAL_DISPLAY;
                            _materialTypeGap = PARENT_MATERIAL_TYPE.E_MATERIAL_DISPLAY_GAP;
                            // Written to the field directly, so no AmountPanes change event is
                            // raised here.
                            this._amountPanes = 1;
                            break;
                    }
                    // Flattened components alternate pane, gap, pane and so on: positions 0, 2 and
                    // 4 get the pane type, and 1 and 3 the gap type. A component without material
                    // data still advances the alternation.
                    bool paneComponent = true;
                    foreach (BRANEREN_GlassTableModel_Component _component in this.GetFlatComponentsList())
                    {
                        if (_component.MaterialData != null && paneComponent)
                            _component.MaterialData.ParentType = (byte)_materialType;
                        else if (_component.MaterialData != null)
                            _component.MaterialData.ParentType = (byte)_materialTypeGap;

                        paneComponent = !paneComponent;
                    }

                    // Labels and scene depend on the article, so both are refreshed before
                    // listeners are told.
                    UpdateTranslations();
                    UpdateSceneByCompositions();

                    String _prop = "FixedGlazingArticle";
                    OnPropertyChanged(_prop);
                } 
            }
        }

        public virtual Double Weight
        {
            get
            {
                return _weight;
            }
            set
            {
                if (_weight != value)
                {
                    _weight = value;
                    String _prop = "Weight";
                    OnPropertyChanged(_prop);
                }
            }
        }

        public virtual int AmountPanes
        {
            get
            {
                return _amountPanes;
            }
            set
            {
                if (_amountPanes != value)
                {
                    _amountPanes = value;
                    OnPropertyChanged("AmountPanes");
                }
            }
        }

        /// <summary>
        /// The build-up the dialog edits: the first compound (a new empty one when there is none).
        /// </summary>
        public virtual BRANEREN_GlassTableModel_Compound Compound
        {
            get
            {
                // Reading this property adds a compound when the list is empty, so Compounds.Count
                // is 1 afterwards.
                if (_compounds.Count == 0)
                    _compounds.Add(new HN_GlassTableModel_Compound());
                return _compounds[0];
            }
        }

        public virtual bool ThicknessIsExpressions
        {
            get { return ThicknessAreExpressions; }
        }

        /// <summary>
        /// Lets go of the scene the build-up was shown in.
        /// </summary>
        public virtual void ReleaseScene()
        {
            (_presentationScene as IDisposable)?.Dispose();
            // Cleared so that a later call disposes nothing and PresentationScene returns null.
            _presentationScene = null;
        }

        public virtual HN_Scene PresentationScene
        {
            get { return _presentationScene; }
            set
            {
                _presentationScene = value;
            }
        }

        public virtual Double TotalThickness
        {
            get
            {
                return _totalThickness;
            }
            set
            {
                if (_totalThickness != value)
                {
                    _totalThickness = value;
                    String _prop = "TotalThickness";
                    OnPropertyChanged(_prop);
                }
            }
        }

        /// <summary>
        /// Stores the value unchecked. When no component is extended, the insulation text is set to
        /// the same value directly, bypassing its own check, and its event fires before this one.
        /// </summary>
        public virtual String TotalThicknessForExpression
        {
            get
            {
                return _totalThicknessForExpression;
            }
            set
            {
                bool _lastValue = true;
                if (_totalThicknessForExpression != value)
                {
                    _totalThicknessForExpression = value;

                    if (this.AllComponentsAreInsulation() == _lastValue)
                    {
                        _totalThicknessForExpressionInsulation = value;
                        String __prop1 = "TotalThicknessForExpressionInsulation";
                        OnPropertyChanged(__prop1);
                    }

                    String _prop = "TotalThicknessForExpression";
                    OnPropertyChanged(_prop);
                }
            }
        }

        public virtual Double TotalThicknessInside
        {
            get
            {
                return _totalThicknessInside;
            }
            set
            {
                if (_totalThicknessInside != value)
                {
                    _totalThicknessInside = value;
                    String _prop = "TotalThicknessInside";
                    OnPropertyChanged(_prop);
                }
            }
        }

        public virtual String TotalThicknessForExpressionInside
        {
            get
            {
                return _totalThicknessForExpressionInside;
            }
            set
            {
                if (_totalThicknessForExpressionInside != value)
                {
                    // The comparison uses the raw input, but the checked text is what gets stored.
                    // Example: inside components "3" and "@" have sum 3, so setting "2" stores
                    // "3.0".
                    _totalThicknessForExpressionInside = this.CheckThicknessForExpression(this.GetFlatComponentsListInside(), value);
                    String _prop = "TotalThicknessForExpressionInside";
                    OnPropertyChanged(_prop);
                }
            }
        }

        public virtual Double TotalThicknessInsulation
        {
            get
            {
                return _totalThicknessInsulation;
            }
            set
            {
                if (_totalThicknessInsulation != value)
                {
                    _totalThicknessInsulation = value;
                    String _prop = "TotalThicknessInsulation";
                    OnPropertyChanged(_prop);
                }
            }
        }

        public virtual String TotalThicknessForExpressionInsulation
        {
            get
            {
                return _totalThicknessForExpressionInsulation;
            }
            set
            {
                if (_totalThicknessForExpressionInsulation != value)
                {
                    // Checked against the run returned by GetFlatComponentsListInsulation, the
                    // first unbroken non-extended run.
                    _totalThicknessForExpressionInsulation = this.CheckThicknessForExpression(this.GetFlatComponentsListInsulation(), value);
                    String _prop = "TotalThicknessForExpressionInsulation";
                    OnPropertyChanged(_prop);
                }
            }
        }

        public virtual Double TotalThicknessOutside
        {
            get
            {
                return _totalThicknessOutside;
            }
            set
            {
                if (_totalThicknessOutside != value)
                {
                    _totalThicknessOutside = value;
                    String _prop = "TotalThicknessOutside";
                    OnPropertyChanged(_prop);
                }
            }
        }

        public virtual String TotalThicknessForExpressionOutside
        {
            get
            {
                return _totalThicknessForExpressionOutside;
            }
            set
            {
                if (_totalThicknessForExpressionOutside != value)
                {
                    // Checked against the leading outside run; without an "@" in that run, the
                    // entry is replaced by the run's sum.
                    _totalThicknessForExpressionOutside = this.CheckThicknessForExpression(this.GetFlatComponentsListOutside(), value);
                    String _prop = "TotalThicknessForExpressionOutside";
                    OnPropertyChanged(_prop);
                }
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #endregion

        #region Protected methods

        /// <summary>
        /// Raises the event only when a handler is attached; without subscribers nothing happens.
        /// </summary>
        protected void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IDisposable

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Resources are released on the explicit dispose path.
            if (disposing)
            {
                ReleaseResources();
            }
            else
            {
                ((IDisposable)this).Dispose();
            }
        }

        ~HN_GlassTableModel_Compositions()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Runs the cleanup, then stops the finalizer from running for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
