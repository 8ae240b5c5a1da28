using System;
using System.Collections.Generic;
using Kernel.dotnet.MacroTreatment;

// The native halves of the macro wrappers: each wrapper holds its own copy of the kernel's shared
// pointer to a record and gives it back in ReleaseNative; each collection rebuilds its managed list
// from the kernel's vector of shared pointers in update().

namespace Kernel.dotnet.TelriviaTreatment
{
	public partial class HN_Telrivia_Simplified
	{
		/// <summary>What the record is: 0 a macro, 1 a treatment (kept in telriviaType).</summary>
		public int TelriviaType
		{
			get { return telriviaType; }
			set { telriviaType = value; }
		}

		internal unsafe void Attach(void* element)
		{
			Pointer = (std.i*)Module1.SharedPtrCopy(element);
		}

		private unsafe void ReleaseNative()
		{
			Module1.SharedPtrRelease(Pointer);
			Pointer = null;
		}
	}
}

namespace Kernel.dotnet.MacroTreatment
{
	public partial class HN_Type_IO
	{
		private unsafe void ReleaseNative()
		{
			Module1.SharedPtrRelease(_Type_IO);
			_Type_IO = null;
		}
	}

	public partial class HN_Type_Variable
	{
		internal unsafe HN_Type_Variable(void* element)
		{
			_Type_Variable = (std.bh*)Module1.SharedPtrCopy(element);
		}

		private unsafe void ReleaseNative()
		{
			Module1.SharedPtrRelease(_Type_Variable);
			_Type_Variable = null;
		}
	}

	public partial class HN_Type_XRef_Simplified
	{
		internal unsafe HN_Type_XRef_Simplified(void* element)
		{
			_Type_XRef_Simplified = (std.bi*)Module1.SharedPtrCopy(element);
		}

		private unsafe void ReleaseNative()
		{
			Module1.SharedPtrRelease(_Type_XRef_Simplified);
			_Type_XRef_Simplified = null;
		}
	}

	public partial class HN_Type_XRefs
	{
		private unsafe void ReleaseNative()
		{
			Module1.SharedPtrRelease(_Type_XRefs);
			_Type_XRefs = null;
		}
	}

	public partial class HN_Type_Variables
	{
		private unsafe void ReleaseNative()
		{
			Module1.SharedPtrRelease(_Type_Variables);
			_Type_Variables = null;
		}
	}

	public partial class HN_Type_Info_Macro_Simplified
	{
		private unsafe void ReleaseNative()
		{
			Module1.SharedPtrRelease(_InfoMacro);
			_InfoMacro = null;
		}
	}

	public partial class HN_Type_Treatments
	{
		private unsafe void ReleaseNative()
		{
			Module1.SharedPtrRelease(_Type_Treatments);
			_Type_Treatments = null;
		}
	}
}

namespace Kernel.dotnet.Treatment
{
	public partial class HN_Type_Macro_DepthTable_Simplified
	{
		internal unsafe HN_Type_Macro_DepthTable_Simplified(void* element)
		{
			_typeMacro_DepthTable = (std.al*)Module1.SharedPtrCopy(element);
		}

		private unsafe void ReleaseNative()
		{
			Module1.SharedPtrRelease(_typeMacro_DepthTable);
			_typeMacro_DepthTable = null;
		}
	}

	/// <summary>
	/// The kernel's lists are vectors of shared pointers: three words (first, last, end of
	/// storage), each element two words (the record and its count).
	/// </summary>
	internal static unsafe class NativeSharedVector
	{
		internal const int ElementSize = 16;

		internal static List<IntPtr> Elements(void* vector)
		{
			List<IntPtr> elements = new List<IntPtr>();
			if (vector != null)
			{
				for (long p = ((long*)vector)[0]; p < ((long*)vector)[1]; p += ElementSize)
				{
					elements.Add((IntPtr)p);
				}
			}
			return elements;
		}
	}

	public partial class DepthTableCollection
	{
		private unsafe void update()
		{
			base.Clear();
			foreach (IntPtr e in NativeSharedVector.Elements(native))
			{
				Add(new HN_Type_Macro_DepthTable_Simplified((void*)e));
			}
		}
	}

	public partial class XRefCollection
	{
		private unsafe void update()
		{
			base.Clear();
			foreach (IntPtr e in NativeSharedVector.Elements(native))
			{
				Add(new HN_Type_XRef_Simplified((void*)e));
			}
		}
	}

	public partial class VariableCollection
	{
		private unsafe void update()
		{
			base.Clear();
			foreach (IntPtr e in NativeSharedVector.Elements(native))
			{
				Add(new HN_Type_Variable((void*)e));
			}
		}
	}

	public partial class TreatmentCollection
	{
		private unsafe void update()
		{
			base.Clear();
			foreach (IntPtr e in NativeSharedVector.Elements(native))
			{
				HN_Type_Bewerking_Simplified treatment = new HN_Type_Bewerking_Simplified();
				treatment.Attach((void*)e);
				Add(treatment);
			}
		}
	}
}
