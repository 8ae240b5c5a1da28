/*
 * Adapts a Static3DModel and one selected Static3DLimits entry for data binding. Setting Model
 * moves the subscription to the model's PropertyChanged from the old model to the new one. It then
 * raises PropertyChanged with an empty name, which tells bindings that every property may have
 * changed. Later model notifications for the wind load, snow load, snow safety factor and glazing
 * block are relayed under this class's property names. Model values read as zero or default while
 * no model is attached, and their setters then do nothing. SelectedLimit feeds the four X and Y
 * limit properties, which expose the relative values as text.
 */
using Framework3D.Static3D;
using System;
using System.ComponentModel;
using System.Linq;

namespace SolraVio.Forms
{
    public class Static3DViewModel : INotifyPropertyChanged
    {
        // Model
        private Static3DModel _model = null;
        /// <summary>
        /// The limit entry behind RelativeX, AbsoluteX, RelativeY and AbsoluteY. It is independent
        /// of Model, so replacing the model does not clear it.
        /// </summary>
        private Static3DLimits _selectedLimit = null; 

        // Properties
        public event PropertyChangedEventHandler PropertyChanged;
        public Static3DModel Model
        {
            get { return _model; }
            set
            {
                // If model has not changed do nothing
                if (_model == value)
                {
                    return;
                }

                // Unsubscribing first stops a replaced model from raising events into this view
                // model.
                if (_model != null)
                {
                    _model.PropertyChanged -= Model_PropertyChanged;
                }
                
                _model = value;

                if (_model != null)
                {
                    _model.PropertyChanged += Model_PropertyChanged;
                }

                // An empty property name tells bindings to re-read every property, because all
                // model-backed values may differ for the new model, including zero after a switch
                // to null.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(""));
            }
        }

        /// <summary>
        /// Relays only the model properties checked here. Changes made directly on the model to
        /// SafetyFactorWind, HighestPoint or WindLoadNorm are not passed on.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Static3DModel.WindLoadPressure))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindLoadPressure)));
            }
            else if (e.PropertyName == nameof(Static3DModel.SnowLoadPressure))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SnowLoadPressure)));
            }
            else if (e.PropertyName == nameof(Static3DModel.SafetyFactorSnow))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SafetyFactorSnow)));
            }
            else if (e.PropertyName == nameof(Static3DModel.GlazingBlockIsRelative) || e.PropertyName == nameof(Static3DModel.GlazingBlockDistance))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GlazingBlockDistanceRelative)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GlazingBlockDistanceAbsolute)));
            }
        }

        public Static3DLimits SelectedLimit
        {
            get
            {
                return _selectedLimit;
            }
            set
            {
                // If value hasn't changed; do nothing
                if (_selectedLimit == value)
                {
                    return;
                }

                _selectedLimit = value;

                // These are raised even when the new value is null. In that case, the relative
                // texts read "0" and the absolute values read 0.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RelativeX)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AbsoluteX)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RelativeY)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AbsoluteY)));
            }
        }

        public Static3DViewModel() { }

        /// <summary>
        /// Computed by Static3DCalculationHelper from the whole model rather than read from one
        /// field, so its value can change without a relayed notification. RefreshWindLoadPressure
        /// lets callers announce such a change.
        /// </summary>
        public double WindLoadPressure
        {
            get
            {
                if (Model == null) return 0.0;
                return Static3DCalculationHelper.GetSelectedWorstWindLoad(Model);
            }
        }

        public void RefreshWindLoadPressure()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindLoadPressure)));
        }

        public double SnowLoadPressure
        {
            get
            {
                if (Model == null) return 0;
                return Model.SnowLoadPressure;
            }
        }

        public double SafetyFactorWind
        {
            get
            {
                if (Model == null) return 0;
                return Model.SafetyFactorWind;
            }
            set
            {
                // The comparison is exact, so only an identical double is skipped without a
                // notification.
                if (Model == null || Model.SafetyFactorWind == value) return;

                Model.SafetyFactorWind = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SafetyFactorWind)));
            }
        }

        public double SafetyFactorSnow
        {
            get
            {
                if (Model == null) return 0;
                return Model.SafetyFactorSnow;
            }
            set
            {
                if (Model == null || Model.SafetyFactorSnow == value) return;

                Model.SafetyFactorSnow = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SafetyFactorSnow)));
            }
        }

        /// <summary>
        /// Both glazing properties share the model's GlazingBlockDistance. In relative mode this
        /// property returns the distance and the absolute property returns 0, and the reverse holds
        /// otherwise. The setters do not check the mode, so writing either property changes the
        /// same distance.
        /// </summary>
        public double GlazingBlockDistanceRelative
        {
            get
            {
                if (Model == null || Model.GlazingBlockIsRelative == false) return 0;
                return Model.GlazingBlockDistance;
            }
            set
            {
                if (Model == null || Model.GlazingBlockDistance == value) return;

                Model.GlazingBlockDistance = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GlazingBlockDistanceRelative)));
            }
        }

        public double GlazingBlockDistanceAbsolute
        {
            get
            {
                if (Model == null || Model.GlazingBlockIsRelative == true) return 0;
                return Model.GlazingBlockDistance;
            }
            set
            {
                if (Model == null || Model.GlazingBlockDistance == value) return;

                Model.GlazingBlockDistance = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GlazingBlockDistanceAbsolute)));
            }
        }

        /// <summary>
        /// Unlike the other model setters, this one has no equality check, so every assignment with
        /// a model raises PropertyChanged.
        /// </summary>
        public double HighestPoint
        {
            get
            {
                if (Model == null) return 0;
                return Model.HighestPoint;
            }
            set
            {
                if (Model == null) return;

                Model.HighestPoint = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HighestPoint)));
            }
        }

        public Static3DWindLoadNorm WindLoadNorm
        {
            get
            {
                // Without a model, this returns the default value of Static3DWindLoadNorm.
                if (Model == null) return default(Static3DWindLoadNorm);
                return Model.WindLoadNorm;
            }
            set
            {
                if (Model == null || Model.WindLoadNorm == value) return;

                Model.WindLoadNorm = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindLoadNorm)));
            }
        }

        /// <summary>
        /// Raises only the property that currently reads the distance. After a mode switch, the
        /// other property is not refreshed by this call.
        /// </summary>
        public void UpdateGlazingBlock()
        {
            if (Model == null) return;

            if (Model.GlazingBlockIsRelative)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GlazingBlockDistanceRelative)));
            }
            else
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GlazingBlockDistanceAbsolute)));
            }
        }

        public string RelativeX
        {
            get
            {
                // With FormulaX positive, the text is "RelativeX + FormulaX mm", so 50 and 10 give
                // "50 + 10 mm". Otherwise it is just RelativeX, such as "50".
                if (SelectedLimit == null) return "0";
                if (SelectedLimit.FormulaX > 0)
                {
                    return SelectedLimit.RelativeX + " + " + SelectedLimit.FormulaX + " mm";
                }
                else
                {
                    return SelectedLimit.RelativeX.ToString();
                }
            }
            set
            {
                if (SelectedLimit == null) return;
                // Parses the same shapes the getter writes. "50 + 10 mm" splits into "50 " and "
                // 10 mm". Replacing each 'm' with a space leaves " 10   ", and Int32.TryParse
                // accepts surrounding whitespace, so RelativeX becomes 50 and FormulaX becomes 10.
                if (value.Contains('+'))
                {
                    string[] parts = value.Split('+');
                    if (parts.Length == 2 && Int32.TryParse(parts[0], out int relX) && Int32.TryParse(parts[1].Replace('m',' '), out int formX))
                    {
                        SelectedLimit.RelativeX = relX;
                        SelectedLimit.FormulaX = formX;
                    }
                    else
                    {
                        // Malformed text with a '+' returns before PropertyChanged, leaving the
                        // entry unchanged.
                        return;
                    }
                }
                else if (Int32.TryParse(value, out int relX))
                {
                    SelectedLimit.RelativeX = relX;
                    // A plain number sets FormulaX to -1, which fails the getter's > 0 test, so
                    // "50" reads back as "50".
                    SelectedLimit.FormulaX = -1;
                }

                // Text that is neither form changes nothing but still reaches this line, so a
                // bound control re-reads and shows the previous value.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RelativeX)));
            }
        }

        public int AbsoluteX
        {
            get
            {
                if (SelectedLimit == null) return 0;
                return SelectedLimit.AbsoluteX;
            }
            // This setter ignores the value while nothing is selected.
            set
            {
                if (SelectedLimit == null) return;
                SelectedLimit.AbsoluteX = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AbsoluteX)));
            }
        }

        /// <summary>
        /// Uses the same text format and parsing as RelativeX, applied to RelativeY and FormulaY.
        /// </summary>
        public string RelativeY
        {
            get
            {
                if (SelectedLimit == null) return "0";
                if (SelectedLimit.FormulaY > 0)
                {
                    return SelectedLimit.RelativeY + " + " + SelectedLimit.FormulaY + " mm";
                }
                else
                {
                    return SelectedLimit.RelativeY.ToString();
                }
            }
            set
            {
                if (SelectedLimit == null) return;
                if (value.Contains('+'))
                {
                    string[] parts = value.Split('+');
                    if (parts.Length == 2 && Int32.TryParse(parts[0], out int relY) && Int32.TryParse(parts[1].Replace('m', ' '), out int formY))
                    {
                        SelectedLimit.RelativeY = relY;
                        SelectedLimit.FormulaY = formY;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (Int32.TryParse(value, out int relY))
                {
                    SelectedLimit.RelativeY = relY;
                    SelectedLimit.FormulaY = -1;
                }
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RelativeY)));
            }
        }

        /// <summary>
        /// Like AbsoluteX, this has no equality check. Every assignment made while a limit is
        /// selected raises PropertyChanged, and assignments with no selection are ignored.
        /// </summary>
        public int AbsoluteY
        {
            get
            {
                if (SelectedLimit == null) return 0;
                return SelectedLimit.AbsoluteY;
            }
            set
            {
                if (SelectedLimit == null) return;
                SelectedLimit.AbsoluteY = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AbsoluteY)));
            }
        }
    }
}
