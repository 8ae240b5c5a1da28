/*
 * Exposes a native ERP export configuration record as bindable properties and keeps none of its
 * values on the managed side. Each getter reads one field through a Module1 call on the base
 * pointer. Each setter writes the field through another Module1 call and then, in most cases,
 * raises PropertyChanged with the property's own name so bound views refresh. IsEqual and CopyFrom
 * work on two records at once. Two read-only properties pass the result of Module1.hjn() to
 * Module1.hjv instead of reading the record.
 */
namespace Kernel.dotnet
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// The native pointer lives in the ERPExportConfigHandle base, and the only managed state here
    /// is the set of event subscribers, so two wrappers over one record read the same values.
    /// </summary>
    public unsafe class H_ERPExportConfigPtr : ERPExportConfigHandle, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by most property setters after the native value is written, so bound views can
        /// refresh. ExportType and the read-only module checks do not raise it.
        /// </summary>
        /// <summary>The export kinds that ExportType holds.</summary>
        public enum H_ErpTypes { TypeLegacy, TypeErpPlusXml, TypeErpOverview }

        /// <summary>The views of the construction that ElevationView holds.</summary>
        public enum H_ConstructionViewTypes { TypeErpInteriorView, TypeErpExteriorView, TypeErpStored }

        /// <summary>
        /// Handlers run synchronously on the thread that called the setter. They receive this
        /// wrapper as sender and the property name as a string such as "GlassCode".
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The wrapper of a native ERP export configuration.</summary>
        public H_ERPExportConfigPtr(H_ERPExportConfig* config)
        {
            // Stores the given pointer without checking it or copying the record, so the record
            // must stay valid for as long as this wrapper is used. A null pointer is not rejected
            // here.
            pointer = config;
        }

        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying the delegate to a local before the null test means that a handler removed on
            // another thread between the test and the call cannot leave a null delegate to invoke.
            // With no subscribers the call does nothing.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Lets code outside the setters announce a change, for example after CopyFrom, which
        /// writes through native code and raises no event. The name is passed on unchecked.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool IsEqual(H_ERPExportConfigPtr hERPExportConfigPtr)
        {
            // Compares the two native records through Module1.hly, not the wrapper objects or the
            // pointer values. The argument must be non-null, because its pointer field is read
            // directly.
            bool equal = Module1.hly(base.pointer, hERPExportConfigPtr.pointer);
            GC.KeepAlive(this);
            return equal;
        }

        public void CopyFrom(H_ERPExportConfigPtr hERPExportConfigPtr)
        {
            // Hands this record's pointer and then the argument's pointer to Module1.hlx. No
            // PropertyChanged follows, so bound views keep their old values until
            // OnPropertyChanged is called for the affected names.
            Module1.hlx(base.pointer, hERPExportConfigPtr.pointer);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Carries an H_ErpTypes value as a plain int; under the enum's default numbering
        /// TypeLegacy is 0, TypeErpPlusXml 1 and TypeErpOverview 2. The setter passes any int
        /// through without a range check.
        /// </summary>
        public int ExportType
        {
            get
            {
                int exportType = Module1.hlw(base.pointer);
                // Keeps this wrapper reachable until the native read has returned. Without it, the
                // object could be collected in the middle of the call once its pointer had been
                // loaded.
                GC.KeepAlive(this);
                return exportType;
            }
            set
            {
                Module1.hlv(base.pointer, value);
                GC.KeepAlive(this);
            }
        }

        public bool InfillPrinted
        {
            get
            {
                // Every getter goes to native memory on each call and nothing is cached, so a
                // value changed by CopyFrom or through another wrapper on the same record shows at
                // once.
                bool infillPrinted = Module1.hlo(base.pointer);
                GC.KeepAlive(this);
                return infillPrinted;
            }
            set
            {
                Module1.hln(base.pointer, value);
                // Setters skip GC.KeepAlive because the following raise_PropertyChanged call uses
                // this, which keeps the wrapper reachable past the native write.
                string propertyName = "InfillPrinted";
                // Fires on every assignment, even when the new value equals the stored one,
                // because the setter never reads the old value first.
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool InfillSurrounding
        {
            get
            {
                bool infillSurrounding = Module1.hlm(base.pointer);
                GC.KeepAlive(this);
                return infillSurrounding;
            }
            set
            {
                Module1.hll(base.pointer, value);
                string propertyName = "InfillSurrounding";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool InfillIncluded
        {
            get
            {
                bool infillIncluded = Module1.hlk(base.pointer);
                GC.KeepAlive(this);
                return infillIncluded;
            }
            set
            {
                Module1.hlj(base.pointer, value);
                string propertyName = "InfillIncluded";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool InfillDescription
        {
            get
            {
                bool infillDescription = Module1.hli(base.pointer);
                GC.KeepAlive(this);
                return infillDescription;
            }
            set
            {
                Module1.hlh(base.pointer, value);
                string propertyName = "InfillDescription";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool InfillEstimateDescription
        {
            get
            {
                bool infillEstimateDescription = Module1.hlg(base.pointer);
                GC.KeepAlive(this);
                return infillEstimateDescription;
            }
            set
            {
                Module1.hlf(base.pointer, value);
                string propertyName = "InfillEstimateDescription";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool AdditionalArticlePrinted
        {
            get
            {
                bool additionalArticlePrinted = Module1.hle(base.pointer);
                GC.KeepAlive(this);
                return additionalArticlePrinted;
            }
            set
            {
                Module1.hld(base.pointer, value);
                string propertyName = "AdditionalArticlePrinted";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This and the following four property names are spelled "Additonal". The strings passed
        /// to PropertyChanged use the same spelling, and bindings need an exact match to refresh.
        /// </summary>
        public bool AdditonalArticleCode
        {
            get
            {
                bool additonalArticleCode = Module1.hlc(base.pointer);
                GC.KeepAlive(this);
                return additonalArticleCode;
            }
            set
            {
                Module1.hlb(base.pointer, value);
                string propertyName = "AdditonalArticleCode";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool AdditonalArticleDescription
        {
            get
            {
                bool additonalArticleDescription = Module1.hla(base.pointer);
                GC.KeepAlive(this);
                return additonalArticleDescription;
            }
            set
            {
                Module1.hkz(base.pointer, value);
                string propertyName = "AdditonalArticleDescription";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool AdditonalArticleQuantity
        {
            get
            {
                bool additonalArticleQuantity = Module1.hky(base.pointer);
                GC.KeepAlive(this);
                return additonalArticleQuantity;
            }
            set
            {
                Module1.hkx(base.pointer, value);
                string propertyName = "AdditonalArticleQuantity";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool AdditonalArticleColor
        {
            get
            {
                bool additonalArticleColor = Module1.hkw(base.pointer);
                GC.KeepAlive(this);
                return additonalArticleColor;
            }
            set
            {
                Module1.hkv(base.pointer, value);
                string propertyName = "AdditonalArticleColor";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool AdditonalGlassDimensions
        {
            get
            {
                bool additonalGlassDimensions = Module1.hku(base.pointer);
                GC.KeepAlive(this);
                return additonalGlassDimensions;
            }
            set
            {
                Module1.hkt(base.pointer, value);
                string propertyName = "AdditonalGlassDimensions";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool ElevationPrinted
        {
            get
            {
                bool elevationPrinted = Module1.hks(base.pointer);
                GC.KeepAlive(this);
                return elevationPrinted;
            }
            set
            {
                Module1.hkr(base.pointer, value);
                string propertyName = "ElevationPrinted";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool WithDimensions
        {
            get
            {
                bool withDimensions = Module1.hkq(base.pointer);
                GC.KeepAlive(this);
                return withDimensions;
            }
            set
            {
                Module1.hkp(base.pointer, value);
                string propertyName = "WithDimensions";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool IsWithoutColor
        {
            get
            {
                bool isWithoutColor = Module1.hko(base.pointer);
                GC.KeepAlive(this);
                return isWithoutColor;
            }
            set
            {
                Module1.hko(base.pointer, value);
                string propertyName = "IsWithoutColor";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Carries an H_ConstructionViewTypes value as an int, for example 0 for
        /// TypeErpInteriorView and 2 for TypeErpStored under default numbering. Unlike ExportType,
        /// its setter raises PropertyChanged, and it also accepts any int unchecked.
        /// </summary>
        public int ElevationView
        {
            get
            {
                int elevationView = Module1.hkn(base.pointer);
                GC.KeepAlive(this);
                return elevationView;
            }
            set
            {
                Module1.hkm(base.pointer, value);
                string propertyName = "ElevationView";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool GlassPrinted
        {
            get
            {
                bool glassPrinted = Module1.hkl(base.pointer);
                GC.KeepAlive(this);
                return glassPrinted;
            }
            set
            {
                Module1.hkk(base.pointer, value);
                string propertyName = "GlassPrinted";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool GlassCode
        {
            get
            {
                bool glassCode = Module1.hkj(base.pointer);
                GC.KeepAlive(this);
                return glassCode;
            }
            set
            {
                Module1.hki(base.pointer, value);
                string propertyName = "GlassCode";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool GlassDescription
        {
            get
            {
                bool glassDescription = Module1.hkh(base.pointer);
                GC.KeepAlive(this);
                return glassDescription;
            }
            set
            {
                Module1.hkg(base.pointer, value);
                string propertyName = "GlassDescription";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool GlassComposition
        {
            get
            {
                bool glassComposition = Module1.hkf(base.pointer);
                GC.KeepAlive(this);
                return glassComposition;
            }
            set
            {
                Module1.hke(base.pointer, value);
                string propertyName = "GlassComposition";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool GlassThickness
        {
            get
            {
                bool glassThickness = Module1.hkd(base.pointer);
                GC.KeepAlive(this);
                return glassThickness;
            }
            set
            {
                Module1.hkc(base.pointer, value);
                string propertyName = "GlassThickness";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool GlassSurface
        {
            get
            {
                bool glassSurface = Module1.hkb(base.pointer);
                GC.KeepAlive(this);
                return glassSurface;
            }
            set
            {
                Module1.hka(base.pointer, value);
                string propertyName = "GlassSurface";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool GlassPosition
        {
            get
            {
                bool glassPosition = Module1.hjz(base.pointer);
                GC.KeepAlive(this);
                return glassPosition;
            }
            set
            {
                Module1.hjy(base.pointer, value);
                string propertyName = "GlassPosition";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The spelling "Infil" is repeated exactly in the event string below, so bindings on this
        /// name refresh.
        /// </summary>
        public bool GlassSeparatedFromInfil
        {
            get
            {
                bool glassSeparatedFromInfil = Module1.hjx(base.pointer);
                GC.KeepAlive(this);
                return glassSeparatedFromInfil;
            }
            set
            {
                Module1.hjw(base.pointer, value);
                string propertyName = "GlassSeparatedFromInfil";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool HasModuleErpPps
        {
            get
            {
                // Passes the fixed code 10 to Module1.hjv and never touches base.pointer, so the
                // answer is the same for every wrapper whatever record it holds.
                bool hasModuleErpPps = Module1.hjv(Module1.hjn(), 10);
                GC.KeepAlive(this);
                return hasModuleErpPps;
            }
        }

        public bool HasModuleExtendedErp
        {
            get
            {
                // Same query as HasModuleErpPps with the code 8 in place of 10. It is likewise
                // independent of this wrapper's record.
                bool hasModuleExtendedErp = Module1.hjv(Module1.hjn(), 8);
                GC.KeepAlive(this);
                return hasModuleExtendedErp;
            }
        }

        public bool TechnicalOptions
        {
            get
            {
                bool technicalOptions = Module1.hju(base.pointer);
                GC.KeepAlive(this);
                return technicalOptions;
            }
            set
            {
                Module1.hjt(base.pointer, value);
                string propertyName = "TechnicalOptions";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool VariableLetters
        {
            get
            {
                bool variableLetters = Module1.hjs(base.pointer);
                GC.KeepAlive(this);
                return variableLetters;
            }
            set
            {
                Module1.hjr(base.pointer, value);
                string propertyName = "VariableLetters";
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
