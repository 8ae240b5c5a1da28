/*
 * Presents a kernel job item to the context layer: quantity, price flags and prices read from the
 * native item, a total derived from them, and a QR code whose text is a cloud link built from the
 * item's QR code ID. The native pointer lives in the Construction base and is cast to H_JobItem*
 * for each kernel call. ReleaseComponents releases the base first, then the surface finish, part
 * list and cost suppliers this wrapper has cached, and cleans the EPD data when flagged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AzureCloud;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 215, DefaultLabel = "Job item")]
    public partial class JobItem : Construction
    {
        /// <summary>
        /// When true, ReleaseComponents asks the kernel to clean the item's EPD data.
        /// </summary>
        private bool _cleanEPD;
        private SurfaceFinish _surfaceFinish;
        private Phase _phase;
        private EPD _epd;
        private List<CostSupplier> _costSuppliers;
        private List<PieceArticle> _pieceArticles;
        private PartList _partList;

        [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
        public unsafe int Quantity
        {
            get
            {
                // The kernel returns a short, widened here to int.
                short result = ProjectLink.JobItem_GetQuantity((H_JobItem*)pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 219, DefaultLabel = "Is price forced?")]
        public unsafe bool IsPriceForced
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ProjectLink.ToBool(ProjectLink.JobItem_GetIsPriceForced((H_JobItem*)pointer)) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 220, DefaultLabel = "Is price spread?")]
        public unsafe bool IsPriceSpread
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ProjectLink.ToBool(ProjectLink.JobItem_GetIsPriceSpread((H_JobItem*)pointer)) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 201, DefaultLabel = "Total price (excl. taxes)")]
        public double TotalPriceExclTaxes
        {
            get
            {
                // Uses the already rounded unit price and does not round again: a stored 12.346
                // with two decimals becomes 12.35, and a quantity of 3 gives about 37.05; a
                // quantity of 0 gives 0.
                double itemQuantity = Quantity;
                return UnitPriceExclTaxes * itemQuantity;
            }
        }

        [ContextProperty(TranslateID = 223, DefaultLabel = "V.A.T. (%)")]
        public unsafe double VATPercent
        {
            get
            {
                double result = ProjectLink.JobItem_GetVAtPercent((H_JobItem*)pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 224, DefaultLabel = "Unit price (excl. taxes)")]
        public unsafe double UnitPriceExclTaxes
        {
            get
            {
                // Rounded to the number of decimals NbDecimalsFigures_Generic returns for the
                // application language; Math.Round throws if that number lies outside 0 to 15.
                double result = Math.Round(ProjectLink.JobItem_GetUnitPriceExclTaxes((H_JobItem*)pointer), ProjectLink.NbDecimalsFigures_Generic(ProjectLink.Application_GetLanguage(ProjectLink.Application_GetInstance())));
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 1295, DefaultLabel = "Unit eco contribution price")]
        public unsafe double UnitEcoContributionPrice
        {
            get
            {
                // Rounded the same way as UnitPriceExclTaxes.
                double result = Math.Round(ProjectLink.JobItem_GetUnitEcoContributionPrice((H_JobItem*)pointer), ProjectLink.NbDecimalsFigures_Generic(ProjectLink.Application_GetLanguage(ProjectLink.Application_GetInstance())));
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 225, DefaultLabel = "Spread price")]
        public unsafe double SpreadPrice
        {
            get
            {
                // Spread and enforcement prices are passed through unrounded.
                double result = ProjectLink.JobItem_GetSpreadPrice((H_JobItem*)pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 226, DefaultLabel = "Enforcement price")]
        public unsafe double EnforcementPrice
        {
            get
            {
                double result = ProjectLink.JobItem_GetEnforcementPrice((H_JobItem*)pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 1248, DefaultLabel = "QR Code")]
        public ImageBarcode QRCode
        {
            get
            {
                // A new barcode object on each read; its text is the link GetQRCodeLink returns
                // for index -1.
                ImageBarcode imageBarcode = new ImageBarcode();
                imageBarcode.Text = GetQRCodeLink(-1);
                imageBarcode.Type = BarcodeType.QRCODE;
                return imageBarcode;
            }
        }

        /// <summary>
        /// Takes the raw pointer out of the H_JobItemPtr and hands it to Construction as a
        /// construction pointer.
        /// </summary>
        public unsafe JobItem(H_JobItemPtr c) : base((H_Construction*)c.ToPointer())
        {
            GC.KeepAlive(this);
        }

        public unsafe JobItem(H_JobItem* c) : base((H_Construction*)c)
        {
        }

        /// <summary>
        /// Base components go first, then the children cached by this wrapper; each cost supplier
        /// releases its own components in turn.
        /// </summary>
        public override unsafe void ReleaseComponents()
        {
            base.ReleaseComponents();
            if (_surfaceFinish != null)
            {
                _surfaceFinish.Release();
            }
            if (_partList != null)
            {
                _partList.Release();
            }
            if (_cleanEPD)
            {
                ProjectLink.JobItem_CleanEPD((H_JobItem*)pointer);
            }
            if (_costSuppliers != null)
            {
                using (List<CostSupplier>.Enumerator enumerator = _costSuppliers.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        enumerator.Current.ReleaseComponents();
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both branches make the same call, so any index, -1 included, is passed straight to
        /// GetDirectLink.
        /// </summary>
        /// <summary>
        /// The id under which the item's files are stored in the cloud (empty when it has none).
        /// </summary>
        public unsafe string QRCodeID
        {
            get
            {
                // Asks the kernel on every access; the native characters are copied into a new
                // managed string.
                string id = new string(Module1.H_JobItem_GetQRCodeID(JobItemPointer()));
                GC.KeepAlive(this);
                return id;
            }
        }

        /// <summary>
        /// QRCodeID is read anew on each call, so every link request makes a kernel call before the
        /// cloud lookup.
        /// </summary>
        public string GetQRCodeLink(int index)
        {
            if (index == -1)
            {
                string directLink = AzureFeatures.GetDirectLink(QRCodeID, -1);
                GC.KeepAlive(this);
                return directLink;
            }
            string directLink2 = AzureFeatures.GetDirectLink(QRCodeID, index);
            GC.KeepAlive(this);
            return directLink2;
        }

        /// <summary>
        /// The base stores the pointer as a construction; this cast gives the job-item view that
        /// the kernel functions expect.
        /// </summary>
        private unsafe H_JobItem* JobItemPointer()
        {
            return (H_JobItem*)pointer;
        }
    }
}
