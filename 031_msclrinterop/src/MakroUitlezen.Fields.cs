using System;

// The fields of the kernel's treatment and macro records that the LORRETOR treatment list reads
// and edits. Each wrapper reaches its record through its shared pointer, so two wrappers of one
// record see the same values. A macro made here (a manual action) gets a new record of its own,
// with its info and variables records.

namespace Kernel.dotnet.TelriviaTreatment
{
	public partial class HN_Telrivia_Simplified
	{
		/// <summary>A new record of the kernel, held by this wrapper's own shared pointer.</summary>
		internal unsafe void CreateRecord()
		{
			Pointer = (std.i*)Module1.SharedRecord_Create(128);
		}

		internal unsafe void* NativeRecord
		{
			get { return Pointer == null ? null : getPointer; }
		}

		public unsafe bool Enabled
		{
			get { return Module1.Record_GetBool(getPointer, "Enabled"); }
			set { Module1.Record_Set(getPointer, "Enabled", value); }
		}

		/// <summary>The id of the record's drawing in the LORRETOR views.</summary>
		public unsafe uint unique_visual_ID
		{
			get { return (uint)Module1.Record_GetLong(getPointer, "unique_visual_ID"); }
			set { Module1.Record_Set(getPointer, "unique_visual_ID", (long)value); }
		}
	}
}

namespace Kernel.dotnet.MacroTreatment
{
	public partial class HN_Type_Makro_Simplified
	{
		public HN_Type_Makro_Simplified()
		{
			CreateRecord();
			TelriviaType = 0;
			_Info = new HN_Type_Info_Macro_Simplified();
			_Variables = new HN_Type_Variables();
		}

		/// <summary>A copy of a macro: a new record with the same fields, info and variables.</summary>
		public HN_Type_Makro_Simplified(HN_Type_Makro_Simplified source, bool copyValues) : this()
		{
			if (source == null || !copyValues)
				return;
			TelriviaType = source.TelriviaType;
			Enabled = source.Enabled;
			unique_visual_ID = source.unique_visual_ID;
			IsManual = source.IsManual;
			IsLinked = source.IsLinked;
			MacroExists = source.MacroExists;
			MacroType = source.MacroType;
			if (source.Info != null)
			{
				_Info.IId = source.Info.IId;
				_Info.IFace = source.Info.IFace;
				_Info.IProfile = source.Info.IProfile;
			}
			if (source.Variables != null)
				_Variables.X = source.Variables.X;
		}

		public unsafe bool IsManual
		{
			get { return Module1.Record_GetBool(getPointer, "IsManual"); }
			set { Module1.Record_Set(getPointer, "IsManual", value); }
		}

		/// <summary>The macro comes from a linked (integrator's) definition.</summary>
		public unsafe bool IsLinked
		{
			get { return Module1.Record_GetBool(getPointer, "IsLinked"); }
			set { Module1.Record_Set(getPointer, "IsLinked", value); }
		}

		/// <summary>The macro's definition is found in the machine's macro library.</summary>
		public unsafe bool MacroExists
		{
			get { return Module1.Record_GetBool(getPointer, "MacroExists"); }
			set { Module1.Record_Set(getPointer, "MacroExists", value); }
		}

		public unsafe int MacroType
		{
			get { return (int)Module1.Record_GetLong(getPointer, "MacroType"); }
			set { Module1.Record_Set(getPointer, "MacroType", (long)value); }
		}
	}

	public partial class HN_Type_Info_Macro_Simplified
	{
		public unsafe HN_Type_Info_Macro_Simplified()
		{
			CreateRecord();
			_InfoMacro = (std.bl*)Module1.SharedRecord_Create(144);
		}

		public unsafe int IId
		{
			get { return (int)Module1.Record_GetLong(getPointer, "IId"); }
			set { Module1.Record_Set(getPointer, "IId", (long)value); }
		}

		/// <summary>The face of the profile the macro works on.</summary>
		public unsafe int IFace
		{
			get { return (int)Module1.Record_GetLong(getPointer, "IFace"); }
			set { Module1.Record_Set(getPointer, "IFace", (long)value); }
		}
	}

	public partial class HN_Type_Variables
	{
		public unsafe HN_Type_Variables()
		{
			_Type_Variables = (std.bk*)Module1.SharedRecord_Create(64);
		}

		/// <summary>The macro's position along the bar.</summary>
		public unsafe double X
		{
			get { return Module1.Record_GetDouble(*(void**)_Type_Variables, "X"); }
			set { Module1.Record_Set(*(void**)_Type_Variables, "X", value); }
		}
	}
}

namespace Kernel.dotnet.Treatment
{
	public partial class HN_Type_Bewerking_Simplified
	{
		public unsafe string ActionId
		{
			get { return Module1.Record_GetString(getPointer, "ActionId"); }
			set { Module1.Record_Set(getPointer, "ActionId", value); }
		}

		public unsafe string Description
		{
			get { return Module1.Record_GetString(getPointer, "Description"); }
			set { Module1.Record_Set(getPointer, "Description", value); }
		}

		public unsafe string Type
		{
			get { return Module1.Record_GetString(getPointer, "Type"); }
			set { Module1.Record_Set(getPointer, "Type", value); }
		}

		/// <summary>The treatment is replaced by a macro of the integrator.</summary>
		public unsafe bool IsSubstituted
		{
			get { return Module1.Record_GetBool(getPointer, "IsSubstituted"); }
			set { Module1.Record_Set(getPointer, "IsSubstituted", value); }
		}

		// Position along the bar, width, height and angle of the treatment.
		public unsafe double X
		{
			get { return Module1.Record_GetDouble(getPointer, "X"); }
			set { Module1.Record_Set(getPointer, "X", value); }
		}

		public unsafe double W
		{
			get { return Module1.Record_GetDouble(getPointer, "W"); }
			set { Module1.Record_Set(getPointer, "W", value); }
		}

		public unsafe double H
		{
			get { return Module1.Record_GetDouble(getPointer, "H"); }
			set { Module1.Record_Set(getPointer, "H", value); }
		}

		public unsafe double A
		{
			get { return Module1.Record_GetDouble(getPointer, "A"); }
			set { Module1.Record_Set(getPointer, "A", value); }
		}
	}
}
