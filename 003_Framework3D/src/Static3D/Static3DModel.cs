/*
 * Holds the settings and inputs of a 3D static check: building type, four limit sets for the
 * member kinds, safety factors, glazing block settings, wind and snow loads, and values read back
 * from wind/snow result strings. The constructor and SetDefaultLimits fill the limit objects
 * according to the building type. Wind zones live in three lists (generated, manual and their
 * combination), and the combined list feeds both the framework-wide wind pressure and the per-face
 * lookup. SetValuesFromJob pulls values from PropertiesFromJob, and SetValuesFromWindSettings
 * parses the stored result strings. Most property setters raise PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Framework3D.Static3D
{
    /// <summary>
    /// The PropertyChanged event is marked NonSerialized on its backing field, so subscribers are
    /// not serialized with the model.
    /// </summary>
    [Serializable]
    public class Static3DModel : INotifyPropertyChanged
    {
        public Static3DPropertiesFromJob PropertiesFromJob { get; set; }

        public Kernel.dotnet.Wireframe.BuildingTypeEnum BuildingType { get; private set; }

        /// <summary>
        /// Starts false; only code in the same assembly can change it.
        /// </summary>
        public bool CalculationApproved { get; internal set; } = false;
        public bool FromJob { get; set; } = true;

        public bool GlazingBlockIsRelative { get; set; } = true;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public bool DebugModel { get; set; }

        public Static3DLimits LimitMullions { get; set; } = new Static3DLimits();
        public Static3DLimits LimitTransomsFacade { get; set; } = new Static3DLimits();
        public Static3DLimits LimitRafters { get; set; } = new Static3DLimits();
        public Static3DLimits LimitTransomsRoof { get; set; } = new Static3DLimits();

        /// <summary>
        /// These read-only views re-read the private fields on each access, so they follow
        /// SetWindLoadZones even though it replaces the list objects.
        /// </summary>
        public IReadOnlyList<Static3DWindZoneResult> WindLoadZones => _windLoadZones;
        public IReadOnlyList<Static3DWindZoneResult> WindLoadZonesGenerated => _windLoadZonesGenerated;
        public IReadOnlyList<Static3DWindZoneResult> WindLoadZonesManual => _windLoadZonesManual;
        /// <summary>
        /// In the code shown, _windLoadZones holds generated zones followed by manual ones:
        /// SetWindLoadZones rebuilds it from both, and AddManualZone appends to it and to the
        /// manual list together.
        /// </summary>
        private List<Static3DWindZoneResult> _windLoadZones = new List<Static3DWindZoneResult>();
        private List<Static3DWindZoneResult> _windLoadZonesGenerated = new List<Static3DWindZoneResult>();
        private List<Static3DWindZoneResult> _windLoadZonesManual = new List<Static3DWindZoneResult>();
        public List<Static3DReactionsFace> Reactions { get; private set; } = new List<Static3DReactionsFace>();

        /// <summary>
        /// Returns the force of the named default zone when it exists; otherwise the force with the
        /// largest magnitude, keeping its sign. Example: forces of -1.2, 0.4 and 0.9 give -1.2,
        /// because |-1.2| &gt; |0.9|. With no zones it returns 0.
        /// </summary>
        /// <summary>The wind pressure the zones give the framework (the default or worst zone's).</summary>
        public double WindLoadPressure => WindLoadWorstPressureOrDefault;

        /// <summary>
        /// When the default zone name matches no zone's FullName, the search falls through to the
        /// min/max scan. On a tie in magnitude the positive value wins: forces -2 and 2 give 2,
        /// because |-2| &gt; |2| is false. A single zone returns its own force.
        /// </summary>
        public double WindLoadWorstPressureOrDefault
        {
            get
            {
                if (_windLoadZones.Count == 0)
                {
                    return 0;
                }

                if (WindSnowCalcResults != null && !string.IsNullOrEmpty(WindSnowCalcResults.DefaultWindZone))
                {
                    var defaultZone = _windLoadZones.FirstOrDefault(x => x.FullName == WindSnowCalcResults.DefaultWindZone);
                    if (defaultZone != null) return defaultZone.Force;
                }

                var minValue = double.MaxValue;
                var maxValue = double.MinValue;

                foreach (var zone in _windLoadZones)
                {
                    minValue = Math.Min(minValue, zone.Force);
                    maxValue = Math.Max(maxValue, zone.Force);
                }

                if (Math.Abs(minValue) > Math.Abs(maxValue))
                {
                    return minValue;
                }

                return maxValue;
            }
        }

        private double _snowLoadPressure = 0;
        public double SnowLoadPressure
        {
            get => _snowLoadPressure;
            set
            {
                _snowLoadPressure = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SnowLoadPressure)));
            }
        }


        /// <summary>
        /// Both read PropertiesFromJob directly, so it must be set before they are used.
        /// </summary>
        internal double MinRatio => PropertiesFromJob.ProfileStabilityThresholdMin;
        internal double MaxRatio => PropertiesFromJob.ProfileStabilityThresholdMax;

        internal Static3DWindSnowResults WindSnowCalcResults { get; set; }

        private double _safetyFactorWind = 1;
        public double SafetyFactorWind
        {
            get => _safetyFactorWind;
            set
            {
                _safetyFactorWind = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SafetyFactorWind)));
            }
        }

        private double _safetyFactorSnow = 1;
        public double SafetyFactorSnow
        {
            get => _safetyFactorSnow;
            set
            {
                _safetyFactorSnow = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SafetyFactorSnow)));
            }
        }

        private double _glazingBlockDistance = 150;
        public double GlazingBlockDistance
        {
            get => _glazingBlockDistance;
            set
            {
                _glazingBlockDistance = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GlazingBlockDistance)));
            }
        }


        private double _heightBuildinig;
        public double HighestPoint
        {
            get => _heightBuildinig;
            set
            {
                _heightBuildinig = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HighestPoint)));
            }
        }


        private Static3DWindLoadNorm _windLoadNorm;
        public Static3DWindLoadNorm WindLoadNorm
        {
            get => _windLoadNorm;
            set
            {
                _windLoadNorm = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindLoadNorm)));
            }
        }

        /// <summary>
        /// Depends only on BuildingType. The constructor copies it into the field once, so later
        /// BuildingType changes through SetDefaultLimits do not change WindLoadNorm.
        /// </summary>
        public Static3DWindLoadNorm DefaultWindLoadNorm {
            get
            {
                switch (BuildingType)
                {
                    case Kernel.dotnet.Wireframe.BuildingTypeEnum.CanopyPillar: return Static3DWindLoadNorm.FD_DTU_365_P3_2010_10;
                    default: return Static3DWindLoadNorm.NF_EN_1991_1_4_2005;
                }
            }
        }

        /// <summary>
        /// Virtual so derived models can override it; here it is true only for CanopyPillar.
        /// </summary>
        public virtual bool FixedFrame => BuildingType == Kernel.dotnet.Wireframe.BuildingTypeEnum.CanopyPillar;

        public double Altitude { get; set; }
        public double Depth { get; set; }

        public int TerrainId { get; set; }

        public int WindZoneId { get; set; }

        public int SnowZoneId { get; set; }

        public string WindSnowResults { get; set; } = "";

        public string WindSnowSettings { get; set; } = "";

        /// <summary>
        /// Writes the field instead of the WindLoadNorm setter, so no PropertyChanged is raised
        /// during construction. DebugModel comes from the STATICS/FWK3D_DEBUG_MODEL INI entry and
        /// is off when that entry is 0 or absent.
        /// </summary>
        public Static3DModel(Kernel.dotnet.Wireframe.BuildingTypeEnum buildingType)
        {
            BuildingType = buildingType;

            _windLoadNorm = DefaultWindLoadNorm;

            SetDefaultLimits(buildingType);

            DebugModel = Kernel.dotnet.HN_ConfigurationFile.GetINIInt("STATICS", "FWK3D_DEBUG_MODEL", 0) != 0;
        }

        /// <summary>
        /// Rewrites the existing Static3DLimits objects in place and also updates BuildingType.
        /// Order matters: each CopyFrom takes its source as adjusted at that point, so a target
        /// copied before later edits to its source does not get those edits.
        /// </summary>
        public void SetDefaultLimits(Kernel.dotnet.Wireframe.BuildingTypeEnum buildingType)
        {
            BuildingType = buildingType;
            switch (BuildingType)
            {
                case Kernel.dotnet.Wireframe.BuildingTypeEnum.CanopyPillar:
                    LimitMullions.AbsoluteX = 15;
                    LimitMullions.AbsoluteY = 15;
                    LimitMullions.RelativeX = 150;
                    LimitMullions.RelativeY = 150;
                    LimitMullions.AbsoluteXIsActive = true;
                    LimitMullions.AbsoluteYIsActive = true;
                    LimitMullions.SplitAxis = false;

                    // Facade transoms start from the mullion values, then get split axes and their
                    // own Y limits.
                    LimitTransomsFacade.CopyFrom(LimitMullions);
                    LimitTransomsFacade.SplitAxis = true;
                    LimitTransomsFacade.AbsoluteY = 3;
                    LimitTransomsFacade.RelativeY = 500;

                    LimitRafters.CopyFrom(LimitMullions);

                    // Copied after the facade edits, so roof transoms also get AbsoluteY 3 and
                    // RelativeY 500.
                    LimitTransomsRoof.CopyFrom(LimitTransomsFacade);
                    return;


                case Kernel.dotnet.Wireframe.BuildingTypeEnum.Canopy:
                case Kernel.dotnet.Wireframe.BuildingTypeEnum.VerticalWall:

                    LimitMullions.AbsoluteX = 0;
                    LimitMullions.AbsoluteY = 0;
                    LimitMullions.RelativeX = 200;
                    LimitMullions.RelativeY = 200;
                    LimitMullions.AbsoluteXIsActive = false;
                    LimitMullions.AbsoluteYIsActive = false;
                    LimitMullions.SplitAxis = false;

                    // Rafters and roof transoms are copied before the facade transom edits below,
                    // so they keep the mullion values of 200.
                    LimitRafters.CopyFrom(LimitMullions);
                    LimitTransomsRoof.CopyFrom(LimitMullions);

                    LimitTransomsFacade.CopyFrom(LimitMullions);
                    LimitTransomsFacade.AbsoluteY = 3;
                    LimitTransomsFacade.RelativeY = 500;
                    LimitTransomsFacade.AbsoluteYIsActive = true;
                    LimitTransomsFacade.SplitAxis = true;
                    return;

                default:
                    LimitMullions.AbsoluteX = 0;
                    LimitMullions.AbsoluteY = 0;
                    LimitMullions.RelativeX = 300;
                    LimitMullions.RelativeY = 300;
                    LimitMullions.AbsoluteXIsActive = false;
                    LimitMullions.AbsoluteYIsActive = false;
                    LimitMullions.SplitAxis = false;

                    // In the default case rafters end at 200/200, facade transoms get RelativeY
                    // 500 with AbsoluteY 3 active, and roof transoms take those facade values with
                    // RelativeX then set to 200.
                    LimitRafters.CopyFrom(LimitMullions);
                    LimitRafters.RelativeX = 200;
                    LimitRafters.RelativeY = 200;

                    LimitTransomsFacade.CopyFrom(LimitMullions);
                    LimitTransomsFacade.RelativeY = 500;
                    LimitTransomsFacade.AbsoluteY = 3;
                    LimitTransomsFacade.AbsoluteYIsActive = true;
                    LimitTransomsFacade.SplitAxis = true;

                    LimitTransomsRoof.CopyFrom(LimitTransomsFacade);
                    LimitTransomsRoof.RelativeX = 200;
                    break;
            }
        }

        /// <summary>
        /// Keeps the given list itself as the generated set and builds a new combined list of those
        /// zones plus the current manual ones, so replacing generated zones never drops manual
        /// zones.
        /// </summary>
        internal void SetWindLoadZones(List<Static3DWindZoneResult> zones)
        {
            _windLoadZonesGenerated = zones;
            _windLoadZones = new List<Static3DWindZoneResult>(zones);
            _windLoadZones.AddRange(_windLoadZonesManual);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("WindLoadPressure"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindLoadZones)));
        }

        /// <summary>
        /// Appends to both lists, so the combined list stays equal to generated followed by manual
        /// without a rebuild.
        /// </summary>
        public void AddManualZone(Static3DWindZoneResult zone)
        {
            _windLoadZonesManual.Add(zone);
            _windLoadZones.Add(zone);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("WindLoadPressure"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindLoadZones)));
        }

        /// <summary>
        /// Returns the force of the first zone whose Name equals the face's WindZone and whose
        /// Faces include its CoveringFace. Generated zones come first in the list, so they win over
        /// a manual zone that matches the same face. No match gives 0.
        /// </summary>
        public double GetWindPressureForFace(Kernel.dotnet.Wireframe.WireframeFace face)
        {
            foreach (var zone in _windLoadZones)
            {
                if (zone.Name.Equals(face.WindZone) && zone.Faces.Contains(face.CoveringFace))
                {
                    return zone.Force;
                }
            }

            return 0;
        }

        /// <summary>
        /// Does nothing without job properties. The safety factors and the glazing block distance
        /// go through their setters and raise PropertyChanged; the other three values are
        /// auto-properties and raise nothing.
        /// </summary>
        public void SetValuesFromJob()
        {
            if (PropertiesFromJob is null)
            {
                return;
            }

            WindSnowResults = PropertiesFromJob.WindSnowResults;
            WindSnowSettings = PropertiesFromJob.WindSnowSettings;

            SafetyFactorWind = PropertiesFromJob.SafetyFactorWind;
            SafetyFactorSnow = PropertiesFromJob.SafetyFactorSnow;

            GlazingBlockIsRelative = PropertiesFromJob.GlazingBlockIsRelative;
            GlazingBlockDistance = PropertiesFromJob.GlazingBlockDistance;
        }

        public string ItalyHkSettings = "";

        /// <summary>
        /// Reads whatever WindSnowResults and WindSnowSettings hold when it is called, so after
        /// SetValuesFromJob it uses the job's strings. HighestPoint comes from the settings string
        /// and the other values from the results string.
        /// </summary>
        public void SetValuesFromWindSettings()
        {
            Altitude = WindLoad.H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(WindSnowResults, "AltitudeVALUE");
            Depth = WindLoad.H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(WindSnowResults, "DEPTHBUILDING");
            HighestPoint = WindLoad.H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(WindSnowSettings, "HEIGHT");

            // The int cast truncates toward zero, so 3.0 gives 3 and 2.9 gives 2.
            TerrainId = (int)WindLoad.H_WindLoadResultSerializerWrapper.GetDoubleValueByCode(WindSnowResults, "TerrainCatVALUE");

            // Locals are needed because C# cannot pass properties by ref. Both start at 0 and keep
            // that value unless GetZoneID writes them.
            int windZoneId = 0, snowZoneId = 0;
            WindLoad.H_WindLoadResultSerializerWrapper.GetZoneID(WindSnowResults, ref windZoneId, ref snowZoneId);

            WindZoneId = windZoneId;
            SnowZoneId = snowZoneId;
        }
    }
}
