/*
 * Exposes a native machine's settings as read-only properties, each a single Module1 call followed
 * by GC.KeepAlive(this) so the wrapper stays reachable until the native read returns. Type,
 * CanDoAllArticles, LORRETORCanSaw and MinimumLength read from the inherited pointer field. The
 * barcode, treatment, action, side 7, DXF, file and output-style properties read from the
 * _machineRanking handle instead. Integer results are cast straight to MachineType,
 * JobItemOutputStyle or BarcodeNumberStyle, and a static method supplies a fixed code string for
 * the no-machine case.
 */
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 470, DefaultLabel ="Machine")]
    public partial class Machine : MachineBase, IEntryPoint
    {
        public unsafe Machine(H_Machine* t) : base(t) { }
        private unsafe H_MachineLengthArticleInformation* _machineInformation;
        /// <summary>
        /// Ranking handle read by most boolean settings, BarcodeLength and the two style enums;
        /// those getters depend on it being set, while Type, CanDoAllArticles, LORRETORCanSaw and
        /// MinimumLength do not.
        /// </summary>
        private unsafe H_MachineRankingElement* _machineRanking;
        private List<LengthArticleSet> _sawOnly;
        private List<LengthArticleSet> _sawOnlyPartialLengthArticles;
        private List<LengthArticleSet> _lorretorOnly;
        private List<LengthArticleSet> _lorretorOnlyPartialLengthArticles;
        private List<LengthArticleSet> _lorretorWithSaw;
        private List<LengthArticleSet> _lorretorWithPartialLengthArticles;
        private List<string> _notAllowedArticles;

        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public unsafe MachineType Type
        {
            get
            {
                // The int is cast to MachineType without a range check, so a value the enum does
                // not name comes back as an unnamed MachineType value rather than throwing.
                int returnResult = Module1.wgw(pointer);
                GC.KeepAlive(this);
                return (MachineType)returnResult;
            }
        }

        [ContextProperty(TranslateID = 1062, DefaultLabel = "Barcode for all pieces?")]
        public unsafe bool BarcodeForAllPieces
        {
            // MarshalAs U1 marks the returned bool as a one-byte value for interop.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads from _machineRanking, not pointer, unlike CanDoAllArticles just below.
                bool returnResult = Module1.wgv(_machineRanking);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1063, DefaultLabel = "Can do all articles?")]
        public unsafe bool CanDoAllArticles
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool returnResult = Module1.wgu(pointer);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1064, DefaultLabel = "LORRETOR can saw?")]
        public unsafe bool LORRETORCanSaw
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool returnResult = Module1.wgt(pointer);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1065, DefaultLabel = "With treatments?")]
        public unsafe bool WithTreatments
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool returnResult = Module1.wgs(_machineRanking);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1066, DefaultLabel = "With actions?")]
        public unsafe bool WithActions
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool returnResult = Module1.wgr(_machineRanking);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1213, DefaultLabel = "With Crimping/Gluing actions?")]
        public unsafe bool WithCrimpingActions
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool returnResult = Module1.wgq(_machineRanking);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1067, DefaultLabel = "With side 7?")]
        public unsafe bool WithSide7
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool returnResult = Module1.wgp(_machineRanking);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1068, DefaultLabel = "With DXF?")]
        public unsafe bool WithDXF
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool returnResult = Module1.wgo(_machineRanking);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1069, DefaultLabel = "Do separate files?")]
        public unsafe bool DoSeparateFiles
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool returnResult = Module1.wgn(_machineRanking);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1070, DefaultLabel = "Export single bars?")]
        public unsafe bool ExportSingleBars
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool returnResult = Module1.wgm(_machineRanking);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1071, DefaultLabel = "Minimum Length (mm)")]
        public unsafe double MinimumLength
        {
            get
            {
                // The value from Module1.wgl is returned as is, with no unit conversion or
                // clamping here.
                double returnResult = Module1.wgl(pointer);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1072, DefaultLabel = "Barcode Length")]
        public unsafe int BarcodeLength
        {
            get
            {
                int returnResult = Module1.wgk(_machineRanking);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1073, DefaultLabel = "Job Item output style")]
        public unsafe JobItemOutputStyle JobItemOutputStyle
        {
            get
            {
                // As with Type, the int becomes a JobItemOutputStyle by plain cast, so unknown
                // values pass through unchecked.
                int returnResult = Module1.wgj(_machineRanking);
                GC.KeepAlive(this);
                return (JobItemOutputStyle)returnResult;
            }
        }

        [ContextProperty(TranslateID = 1074, DefaultLabel = "Barcode number style")]
        public unsafe BarcodeNumberStyle BarcodeNumberStyle
        {
            get
            {
                int returnResult = Module1.wgi(_machineRanking);
                GC.KeepAlive(this);
                return (BarcodeNumberStyle)returnResult;
            }
        }



        /// <summary>
        /// Returns the same constant on every call; it reads no native data and needs no instance.
        /// </summary>
        public static string GetNoMachineCode()
        {
            return "NOMACHINE";
        }

        /// <summary>
        /// Does nothing here; it is virtual, so a subclass may override it.
        /// </summary>
        public virtual void ReleaseComponents()
        {
        }
    }
}
