/*
 * Holds one glass table record as managed parts (description, general, commercial, technical and
 * composition parts, supplier and shape ids) next to a raw pointer to a native HM_GlassTable, and
 * hands that pointer out unchanged. It also cuts a palette price table down to two value columns.
 * Disposal comes in through the public Dispose or the finalizer, and both end in DisposeInternals.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Presentation.Winforms.Translation;

namespace HDialogsDataModels
{
    public partial class HN_GlassTableModel : BRANEREN_GlassTableModel, IDisposable
    {
        private LanguageItemListWrapper _description;
        private string _completeDescription;
        private BRANEREN_GlassTableModel_GeneralPart _generalPart;
        private BRANEREN_GlassTableModel_CommercialPart _commercialPart;
        private HN_DbIDModel _supplierId;
        private HN_DbIDModel _irregularShapedGlassTableId;
        private BRANEREN_GlassTableModel_Compositions _compositions;
        private BRANEREN_GlassTableModel_TechnicalPart _technicalPart;
        private string _totalGlassCompositions;
        private bool _strictModeWithFixedType;
        unsafe private HM_GlassTable* _nativeGlassTable;
        private FIXED_GLAZING_ARTICLE_TYPE _fixedGlazingArticleType;
        private bool _dBFabricatorIsK;
        private uint _pricesTableHash;
        private double _pricesMeterSquareValue;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        private void AdaptPaletteTo2UnitsInside(ref BRANEREN_PalettePriceModel palettePriceModel)
        {
            // Throws if PriceTableData has no table named "priceTable".
            DataTable priceTable = palettePriceModel.PriceTableData.Tables["priceTable"];
            // Example: five columns 0..4. The loop walks down and removes 4, 3 and 1, which leaves
            // the original columns 0 and 2. Tables that already have exactly two columns are not
            // touched.
            if (priceTable.Columns.Count > 2)
            {
                // The loop goes backwards so that removing a column never shifts the indexes still
                // to be visited.
                for (int columnNum = priceTable.Columns.Count - 1; columnNum >= 1; columnNum--)
                {
                    if (columnNum != 2)
                        priceTable.Columns.RemoveAt(columnNum);
                }
            }
            // A table with only one column gets a second column named "1", and every row gets 0 in
            // it, so callers always see two columns.
            if (priceTable.Columns.Count == 1)
            {
                priceTable.Columns.Add("1");

                foreach (DataRow priceRow in priceTable.Rows)
                {
                    priceRow["1"] = (double)0;
                }
            }
        }

        ~HN_GlassTableModel()
        {
            // This calls the public Dispose, so the finalizer runs Dispose(true) rather than the
            // false branch.
            Dispose();
        }

        private void FinalizeInternals()
        {
            ((IDisposable)this).Dispose();
        }

        public unsafe void FromNative(HM_GlassTable* glassTable)
        {
            // Passes 0 as the second argument of the two-argument overload.
            FromNative(glassTable, 0L);
        }

        unsafe public HM_GlassTable* GetNativeGlassTable()
        {
            // Returns the stored pointer as it is, with no check or copy.
            return _nativeGlassTable;
        }

        /// <summary>
        /// Does nothing here. Overriding types supply the behaviour.
        /// </summary>
        public virtual void RecalculateWeightByCompositions()
        {
        }
        public virtual void RecalculateSummaryByCompositions()
        {
        }

        virtual public bool DBFabricatorIsK
        {
            // Marshals the bool as a single byte. The property is read-only, and nothing shown
            // sets the field.
            [return: MarshalAs(UnmanagedType.U1)] get { return _dBFabricatorIsK; }
        }

        public virtual FIXED_GLAZING_ARTICLE_TYPE FixedGlazingArticleType {
            get { return _fixedGlazingArticleType ; }
            set {
                // The assignment and the composition access below run only when the value actually
                // changes.
                if (_fixedGlazingArticleType != value)
                {
                    _fixedGlazingArticleType = value;
                    if (_compositions != null)
                    {
                        // The value read here is thrown away, so only what the FixedGlazingArticle
                        // getter does on access takes effect.
                        _ = _compositions.FixedGlazingArticle;
                    }
                }
            }
        }

        virtual public bool StrictModeWithFixedType
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return _strictModeWithFixedType; }
            [param: MarshalAs(UnmanagedType.U1)] set { _strictModeWithFixedType = value; }
        }

        /// <summary>
        /// These accessors pass straight through to their fields and raise no PropertyChanged.
        /// </summary>
        virtual public LanguageItemListWrapper Description { get => _description; set => _description = value; }
        virtual public string CompleteDescription { get => _completeDescription; set => _completeDescription = value; }
        virtual public BRANEREN_GlassTableModel_GeneralPart GeneralPart { get => _generalPart; set => _generalPart = value; }
        virtual public BRANEREN_GlassTableModel_CommercialPart CommercialPart { get => _commercialPart; set => _commercialPart = value;}
        virtual public BRANEREN_GlassTableModel_TechnicalPart TechnicalPart { get => _technicalPart; set => _technicalPart = value; }
        virtual public HN_DbIDModel SupplierId { get => _supplierId; set => _supplierId = value; }
        virtual public HN_DbIDModel IrregularShapedGlassTableId { get => _irregularShapedGlassTableId; set => _irregularShapedGlassTableId = value; }
        virtual public BRANEREN_GlassTableModel_Compositions Compositions { get => _compositions; set => _compositions = value; }
        virtual public string TotalGlassCompositions { get => _totalGlassCompositions; }

        virtual public HN_GlassTableSummaryViewModel Summary { get; set; }

        protected void OnPropertyChanged(string propertyName)
        {
            // Does nothing when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        [HandleProcessCorruptedStateExceptions]
        virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With false, the call goes through FinalizeInternals, which calls the public Dispose
            // and so also reaches DisposeInternals.
            if (disposing)
            {
                DisposeInternals();
            }
            else
            {
                FinalizeInternals();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from running Dispose a second time after an explicit dispose.
            GC.SuppressFinalize(this);
        }


    }
}
