/*
 * Wraps one native combination behind its pointer and exposes its thermal-value origin,
 * uncertainty, formula and ids as properties. Those properties read or write the native object on
 * every access, so nothing is cached on the managed side. IsDifferentFrom and SetFrom compare or
 * copy these values between two wrappers, which the combinations list uses to find edited entries
 * against an unmodified copy and to put them back. Each native call is followed by GC.KeepAlive,
 * so the wrapper stays reachable until the call has returned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
public partial class HN_ProfilesCombination : UCombinationPointerBase
	{
		/// <summary>
		/// Hands the native pointer to the base; every member below reads it through this.pointer,
		/// so the wrapper is only usable while that native combination lives.
		/// </summary>
		public unsafe HN_ProfilesCombination(H_UCombination* t) : base(t) { }
	private List<Tuple<string,string>> m_ProfilesList;

		/* public members */
		public unsafe eCombinationThermalValueOrigin OriginThermalValue
		{
			get
			{
				// The native enum value is cast to the managed enum by its underlying number, so
				// the two enums must keep matching values.
				E_CombinationThermalValueOrigin E_CombinationThermalValueOriginValue = Module1.hdk(this.pointer);
				GC.KeepAlive(this);

				return (eCombinationThermalValueOrigin)E_CombinationThermalValueOriginValue;
			}
			set
			{
				E_CombinationThermalValueOrigin E_CombinationThermalValueOriginValue0 = (E_CombinationThermalValueOrigin)value;

				Module1.hdj(this.pointer, E_CombinationThermalValueOriginValue0);
				GC.KeepAlive(this);

			}
		}
		public unsafe Double Uncertainty
		{
			get
			{
				// The native getter returns an address and the double is read from it at once, so
				// later native changes are not seen in dValue.
				Double* e__Double = Module1.hde(this.pointer);
				Double dValue = * e__Double;
				GC.KeepAlive(this);

				return dValue;
			}
			set
			{
				Module1.hdd(this.pointer, value);
				GC.KeepAlive(this);

			}
		}
		/// <summary>
		/// The formula of the combination's thermal value, kept by the native combination.
		/// </summary>
		public unsafe string Formula
		{
			get
			{
				// new string over the native char pointer reads up to the terminating zero byte,
				// and each read makes a fresh managed string.
				string value = new string(Module1.H_UCombination_GetFormula(this.pointer));
				GC.KeepAlive(this);
				return value;
			}
			set
			{
				// Null is stored as an empty formula, and the text is converted to the system's
				// ANSI code page, so characters outside it may be replaced.
				IntPtr text = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value ?? "");
				try
				{
					Module1.H_UCombination_SetFormula(this.pointer, (sbyte*)text);
				}
				finally
				{
					// Freed in finally, so the unmanaged buffer is released even when the native
					// setter throws.
					System.Runtime.InteropServices.Marshal.FreeHGlobal(text);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The combination's id in the source its thermal value came from ("???" when unknown).
		/// </summary>
		public unsafe string IdFromOrigin
		{
			get
			{
				string value = new string(Module1.H_UCombination_GetIdFromOrigin(this.pointer));
				GC.KeepAlive(this);
				return value;
			}
		}

		/// <summary>The id of the combination in the database.</summary>
		public unsafe string Id
		{
			get
			{
				string value = new string(Module1.UCombination_GetId(this.pointer));
				GC.KeepAlive(this);
				return value;
			}
		}

		public List<Tuple<string,string>> ProfilesList
		{
			get
			{
				return m_ProfilesList;
			}
		}
		public bool HasUnknownID()
		{
			// Compares with the "???" text that IdFromOrigin yields for an unknown origin; string
			// == is ordinal, so the match must be exact.
			bool bValue = (this.IdFromOrigin == "???");
			GC.KeepAlive(this);

			return bValue;
		}
		/* public members */
		public unsafe bool IsDifferentFrom(HN_ProfilesCombination Other)
		{
			// Checks run in a fixed order (origin, uncertainty, formula, IdFromOrigin), and the
			// first mismatch returns true; for example, equal origins with uncertainties 0.2 and
			// 0.3 return true without reading any formula.
			E_CombinationThermalValueOrigin E_CombinationThermalValueOriginValue = Module1.hdk(this.pointer);
			GC.KeepAlive(this);


			E_CombinationThermalValueOrigin E_CombinationThermalValueOriginValue0 = Module1.hdk(Other.pointer);
			GC.KeepAlive(Other);


			bool tmpBool0 = (E_CombinationThermalValueOriginValue != E_CombinationThermalValueOriginValue0);
			GC.KeepAlive(this);


			if(tmpBool0) return true;


			Double* e__Double = Module1.hde(this.pointer);
			Double dValue = * e__Double;
			GC.KeepAlive(this);


			Double* e__Double0 = Module1.hde(Other.pointer);
			Double dValue0 = * e__Double0;
			GC.KeepAlive(Other);


			 // Plain != on doubles means a NaN uncertainty on either side always counts as
			 // different, and so does any tiny rounding difference.
			 GC.KeepAlive(this); bool tmpBool1 = (dValue != dValue0);


			if(tmpBool1) return true;


			// Formula and IdFromOrigin are compared as managed strings, so each comparison calls
			// the native getters again through the properties.
			bool bValue = (this.Formula == Other.Formula);


			 GC.KeepAlive(this); bool tmpBool2 = !bValue;


			if(tmpBool2) return true;


			bool bValue0 = (this.IdFromOrigin == Other.IdFromOrigin);


			 GC.KeepAlive(this); bool tmpBool3 = !bValue0;


			if(tmpBool3) return true;


			return false;

		}
		/* public members */
		public unsafe void SetFrom(HN_ProfilesCombination Other)
		{
			// Copies origin, uncertainty and formula from Other; IdFromOrigin and Id are left
			// unchanged, so IsDifferentFrom can still return true afterwards when IdFromOrigin
			// differs.
			E_CombinationThermalValueOrigin E_CombinationThermalValueOriginValue = Module1.hdk(Other.pointer);
			GC.KeepAlive(Other);

			// The round trip through the managed enum leaves the value unchanged; it is the same
			// cast pair that the OriginThermalValue property uses.
			eCombinationThermalValueOrigin temp0 = (eCombinationThermalValueOrigin)E_CombinationThermalValueOriginValue;

			E_CombinationThermalValueOrigin E_CombinationThermalValueOriginValue0 = (E_CombinationThermalValueOrigin)temp0;
	
			Module1.hdj(this.pointer, E_CombinationThermalValueOriginValue0);
			GC.KeepAlive(this);


			Double* e__Double = Module1.hde(Other.pointer);
			Double dValue = * e__Double;
			GC.KeepAlive(Other);


			Module1.hdd(this.pointer, dValue);
			GC.KeepAlive(this);


			// Goes through the Formula setter, so the text is marshalled as ANSI like any other
			// assignment.
			this.Formula = Other.Formula;
			GC.KeepAlive(this);
		}
		public unsafe bool UpdateInDatabase()
		{
			// A fresh error instance is passed to the native update, but it is not read here; only
			// the native boolean result is returned.
			var TErrorInstance = Module1.HError();
			
			bool bValue = Module1.hda(this.pointer, TErrorInstance);
			GC.KeepAlive(this);

	
			return bValue;
		}
	}
}
