using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    // What the ideal order length window (047 JobOptimization) asks of the kernel's wrappers
    // beside Kernel.dotnet.cs.
    public partial class HN_ProfileGroupIdealOrderLengthPtr
    {
        /// <summary>Whether the optimisation may order several lengths of one profile.</summary>
        public unsafe bool OptiMultiLength
        {
            get { bool value = *Module1.IdealOrderLength_OptiMultiLength(ToPointer()); GC.KeepAlive(this); return value; }
            set { *Module1.IdealOrderLength_OptiMultiLength(ToPointer()) = value; GC.KeepAlive(this); }
        }

        /// <summary>Whether the lengths come from the list of lengths instead of the search range.</summary>
        public unsafe bool UseList
        {
            get { bool value = *Module1.IdealOrderLength_UseList(ToPointer()); GC.KeepAlive(this); return value; }
            set { *Module1.IdealOrderLength_UseList(ToPointer()) = value; GC.KeepAlive(this); }
        }

        /// <summary>The currencies the prices can be given in: name, symbol and number of decimals.</summary>
        public unsafe List<Tuple<string, string, int>> GetCurrencyList()
        {
            var list = new List<Tuple<string, string, int>>();
            int count = Module1.IdealOrderLength_CurrencyCount(ToPointer());
            for (int i = 0; i < count; i++)
                list.Add(new Tuple<string, string, int>(
                    Marshal.PtrToStringAnsi((IntPtr)Module1.IdealOrderLength_CurrencyName(ToPointer(), i)) ?? "",
                    Marshal.PtrToStringAnsi((IntPtr)Module1.IdealOrderLength_CurrencySymbol(ToPointer(), i)) ?? "",
                    Module1.IdealOrderLength_CurrencyDecimals(ToPointer(), i)));
            GC.KeepAlive(this);
            return list;
        }

        /// <summary>The name of the currency the settings' prices are given in.</summary>
        public unsafe string GetCurrency()
        {
            string name = Marshal.PtrToStringAnsi((IntPtr)Module1.IdealOrderLength_Currency(ToPointer()));
            GC.KeepAlive(this);
            return name;
        }

        /// <summary>The profiles (length parts) that the settings apply to.</summary>
        public unsafe List<HN_LengthPartPtr> GetArticleList()
        {
            var list = new List<HN_LengthPartPtr>();
            int count = Module1.IdealOrderLength_ArticleCount(ToPointer());
            for (int i = 0; i < count; i++)
                list.Add(new HN_LengthPartPtr(Module1.IdealOrderLength_ArticleAt(ToPointer(), i)));
            GC.KeepAlive(this);
            return list;
        }

        /// <summary>Opens the kernel's editor of the list of lengths.</summary>
        public unsafe void ShowDlgInt32List()
        {
            Module1.IdealOrderLength_EditLengthList(ToPointer());
            GC.KeepAlive(this);
        }
    }

    public partial class HN_LengthPartPtr
    {
        /// <summary>Writes the part's optimisation settings back into the job.</summary>
        public unsafe void ApplyChanges()
        {
            Module1.LengthPart_ApplyChanges(ToPointer());
            GC.KeepAlive(this);
        }
    }

}
