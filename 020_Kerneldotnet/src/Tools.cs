/*
 * Managed holders for raw native pointers, one class per native type. Each takes the pointer in
 * its constructor, returns it from ToPointer and compares it by address in PointersAreEquals. Most
 * also offer Release, which hands the pointer to Module1.delete with a fixed byte size and then
 * sets the field to null; several first call another Module1 routine on it and skip both calls
 * when the pointer is already null. NativeCommand and NativeSurfaceFinish have no Release. A
 * holder never copies the native object, so several holders can share one address, and Release
 * through one leaves the others still holding it.
 */
using System;

namespace Kernel.dotnet
{
	public class NativeArticleAdditionalTimes
	{
		/// <summary>
		/// Set only by the constructor and cleared by Release; subclasses read it directly when
		/// they call Module1 accessors.
		/// </summary>
		protected unsafe H_ArticleAdditionalTimes* pointer;

		public unsafe NativeArticleAdditionalTimes(H_ArticleAdditionalTimes* t)
		{
			pointer = t;
		}

		public virtual unsafe H_ArticleAdditionalTimes* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe void Release()
		{
			// Unlike the null-checked Release methods below, this one passes the pointer to
			// Module1.delete with size 48 without testing it first, then clears the field.
			Module1.delete(pointer, 48uL);
			pointer = (H_ArticleAdditionalTimes*)0;
		}

		public virtual unsafe bool PointersAreEquals(NativeArticleAdditionalTimes another)
		{
			// Compares addresses only, not contents. GC.KeepAlive keeps this holder reachable
			// until the comparison is done. A null argument throws NullReferenceException.
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	public class NativeAddress
	{
		protected unsafe H_Address* pointer;

		public unsafe NativeAddress(H_Address* t)
		{
			pointer = t;
		}

		public virtual unsafe H_Address* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe void Release()
		{
			// The field is read into a local, so the null test and both calls use the same
			// address. Module1.uzb runs before Module1.delete with size 1152, and the field is
			// cleared even when it was already null.
			H_Address* address = pointer;
			if (address != null)
			{
				Module1.uzb(address);
				Module1.delete(address, 1152uL);
			}
			pointer = null;
		}

		public virtual unsafe bool PointersAreEquals(NativeAddress another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	public class NativeArticleEnd
	{
		protected unsafe H_ArticleEnd* pointer;

		public unsafe NativeArticleEnd(H_ArticleEnd* t)
		{
			pointer = t;
		}

		public virtual unsafe H_ArticleEnd* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe void Release()
		{
			// No null test here: the pointer goes to Module1.delete with size 24 as it is.
			Module1.delete(pointer, 24uL);
			pointer = null;
		}

		public virtual unsafe bool PointersAreEquals(NativeArticleEnd another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	public class NativeBeamLoadCase
	{
		protected unsafe H_BeamLoadCase* pointer;

		public unsafe NativeBeamLoadCase(H_BeamLoadCase* t)
		{
			pointer = t;
		}

		public virtual unsafe H_BeamLoadCase* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe void Release()
		{
			// Same pattern as NativeAddress, with Module1.uzn and size 48.
			H_BeamLoadCase* beamLoadCase = pointer;
			if (beamLoadCase != null)
			{
				Module1.uzn(beamLoadCase);
				Module1.delete(beamLoadCase, 48uL);
			}
			pointer = null;
		}

		public virtual unsafe bool PointersAreEquals(NativeBeamLoadCase another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	public class NativeCurrency
	{
		protected unsafe H_Currency* pointer;

		public unsafe NativeCurrency(H_Currency* t)
		{
			pointer = t;
		}

		public virtual unsafe H_Currency* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe void Release()
		{
			// Same pattern, with Module1.uzs and size 448.
			H_Currency* currency = pointer;
			if (currency != null)
			{
				Module1.uzs(currency);
				Module1.delete(currency, 448uL);
			}
			pointer = null;
		}

		public virtual unsafe bool PointersAreEquals(NativeCurrency another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	public class NativeCalculationCoefficient
	{
		protected unsafe H_CalculationCoefficient* pointer;

		public unsafe NativeCalculationCoefficient(H_CalculationCoefficient* t)
		{
			pointer = t;
		}

		public virtual unsafe H_CalculationCoefficient* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe void Release()
		{
			// Same pattern, with Module1.uzt and size 488.
			H_CalculationCoefficient* coefficient = pointer;
			if (coefficient != null)
			{
				Module1.uzt(coefficient);
				Module1.delete(coefficient, 488uL);
			}
			pointer = null;
		}

		public virtual unsafe bool PointersAreEquals(NativeCalculationCoefficient another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	public class NativeCommand
	{
		/// <summary>
		/// This holder has no Release, so its pointer is never passed to Module1.delete from here.
		/// </summary>
		protected unsafe H_ConstructionCommand* pointer;

		public unsafe NativeCommand(H_ConstructionCommand* t)
		{
			pointer = t;
		}

		public virtual unsafe H_ConstructionCommand* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe bool PointersAreEquals(NativeCommand another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	public class NativeCalculationItem
	{
		protected unsafe H_CalculationItem* pointer;

		public unsafe NativeCalculationItem(H_CalculationItem* t)
		{
			pointer = t;
		}

		public virtual unsafe H_CalculationItem* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe void Release()
		{
			// Same pattern, with Module1.vaj and size 240.
			H_CalculationItem* item = pointer;
			if (item != null)
			{
				Module1.vaj(item);
				Module1.delete(item, 240uL);
			}
			pointer = null;
		}

		public virtual unsafe bool PointersAreEquals(NativeCalculationItem another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}
	}

	public class NativeSurfaceFinish
	{
		/// <summary>
		/// Like NativeCommand, this holder has no Release. Its constructor is declared after the
		/// other members.
		/// </summary>
		protected unsafe HM_SurfaceFinish* pointer;

		public virtual unsafe HM_SurfaceFinish* ToPointer()
		{
			return pointer;
		}

		public virtual unsafe bool PointersAreEquals(NativeSurfaceFinish another)
		{
			bool result = pointer == another.ToPointer();
			GC.KeepAlive(this);
			return result;
		}

		public unsafe NativeSurfaceFinish(HM_SurfaceFinish* t)
		{
			pointer = t;
		}
	}
}
