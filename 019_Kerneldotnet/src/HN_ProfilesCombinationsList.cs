/*
 * Holds a native list of combinations together with a native copy taken at construction. Both are
 * wrapped element by element, so index i in one managed list matches index i in the other. Callers
 * edit combinations through At, then use ModifiedCombinations to pick changed ones,
 * GetUfIfAlreadyContained to look up original uncertainties, and Restore to put back origin,
 * formula and uncertainty from the copy. Dispose frees the copy, so every call that goes through
 * the copy must come before it. UCombinationListHandle only keeps the raw list pointer and
 * compares pointers by address.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
public class UCombinationListHandle
	{
	protected unsafe H_UCombinationList* pointer;

		/* public constructors */
		public unsafe UCombinationListHandle(H_UCombinationList* t)
		{
			this.pointer = t;
		}
		/* public members */
		public unsafe virtual H_UCombinationList* ToPointer()
		{
			return this.pointer;
		}
		public unsafe virtual bool PointersAreEquals(UCombinationListHandle another)
		{
			// Addresses are compared as numbers, not contents, so two handles over equal but
			// separate lists return false; a null argument throws.
			bool tmpBool0 = ((long)this.pointer == (long)another.ToPointer());
			GC.KeepAlive(this);


			return tmpBool0;
		}

	}

public partial class HN_ProfilesCombinationsList : UCombinationListHandle, IDisposable
	{
		/// <summary>
		/// Wraps the native combinations, and a native copy of them that keeps their unmodified
		/// state for Restore and ModifiedCombinations.
		/// </summary>
		public unsafe HN_ProfilesCombinationsList(H_UCombinationList* t) : base(t)
		{
			// The copy is taken before any wrapper is built, so it holds the state as handed in.
			this.m_NativeCopiedList = Module1.H_UCombinationList_Copy(t);
			this.m_CombinationsList = CreateList(t);
			this.m_CopiedCombinationsList = CreateList(this.m_NativeCopiedList);
		}

		/// <summary>
		/// Builds one wrapper per native element in index order; the wrappers point into that
		/// native list, so they are only usable while it lives.
		/// </summary>
		private static unsafe List<HN_ProfilesCombination> CreateList(H_UCombinationList* list)
		{
			List<HN_ProfilesCombination> result = new List<HN_ProfilesCombination>();
			int count = Module1.H_UCombinationList_Count(list);
			for (int i = 0; i < count; i++)
			{
				result.Add(new HN_ProfilesCombination(Module1.H_UCombinationList_At(list, i)));
			}
			return result;
		}

		/// <summary>
		/// Frees the native copy; the list itself belongs to whoever handed it in. A second call
		/// does nothing.
		/// </summary>
		private unsafe void Destroy()
		{
			if (this.m_NativeCopiedList != null)
			{
				Module1.H_UCombinationList_Delete(this.m_NativeCopiedList);
				this.m_NativeCopiedList = null;
			}
			GC.KeepAlive(this);
		}
	private unsafe H_UCombinationList* m_NativeCopiedList;
	private List<HN_ProfilesCombination> m_CombinationsList;
	private List<HN_ProfilesCombination> m_CopiedCombinationsList;

		/* public members */
		public HN_ProfilesCombination At(int index)
		{
			HN_ProfilesCombination Return_0 = this.m_CombinationsList[index];
			GC.KeepAlive(this);

			return Return_0;
		}
		public HN_ProfilesCombination GetUnModifiedAt(int index)
		{
			HN_ProfilesCombination Return_0 = this.m_CopiedCombinationsList[index];
			GC.KeepAlive(this);

			return Return_0;
		}
		public int Count
		{
			get
			{
				int Return_0 = this.m_CombinationsList.Count;
				GC.KeepAlive(this);

				return Return_0;
			}
		}
		/* public members */
		public List<HN_ProfilesCombination> ModifiedCombinations(List<int> indexes)
		{
			List<HN_ProfilesCombination> Output = new List<HN_ProfilesCombination>();

			foreach(int index in indexes)
				{
				 	// Both lists are indexed together, so an index outside 0..Count-1 throws from
				 	// List's indexer, and a repeated index adds the same combination twice.
				 	GC.KeepAlive(this); bool tmpBool0 = this.m_CombinationsList[index].IsDifferentFrom(this.m_CopiedCombinationsList[index]);

					if(tmpBool0)
						{
				 			// A changed combination is kept only when its current uncertainty is
				 			// above 0.1 or its origin is RegressionLine; for example, 0.1 with
				 			// another origin is left out, while 0.11 is kept.
				 			GC.KeepAlive(this); bool tmpBool1 = (this.m_CombinationsList[index].Uncertainty > 0.1);

							if(tmpBool1 || this.m_CombinationsList[index].OriginThermalValue == eCombinationThermalValueOrigin.RegressionLine)
								{
								Output.Add(this.m_CombinationsList[index]);
								}

						}

				}

			GC.KeepAlive(this);

			return Output;
		}
		/* public members */
		public double GetUfIfAlreadyContained(string RelevantId)
		{
			// Searches the unmodified copy, not the edited list, and returns the first match's
			// uncertainty; with no match, -1.0 tells the caller the id is absent.
			foreach(HN_ProfilesCombination TheCombination in this.m_CopiedCombinationsList)
				{
					if(TheCombination.IdFromOrigin == RelevantId)
					{
						double Return_0 = TheCombination.Uncertainty;
						GC.KeepAlive(this);

						return Return_0;
					}

				}


			GC.KeepAlive(this);

			return (-1.0);
		}
		public void Restore(int index)
		{
			// Copies the same three values SetFrom copies, in the order origin, formula,
			// uncertainty; IdFromOrigin is not touched.
			this.m_CombinationsList[index].OriginThermalValue = this.m_CopiedCombinationsList[index].OriginThermalValue;
			this.m_CombinationsList[index].Formula = this.m_CopiedCombinationsList[index].Formula;
			this.m_CombinationsList[index].Uncertainty = this.m_CopiedCombinationsList[index].Uncertainty;
			GC.KeepAlive(this);
		}
		public void Restore()
		{
			// Walks every index of the edited list, which works because both managed lists were
			// built with the same count.
			for(int index = 0; index < this.m_CombinationsList.Count; index++)
				{
					Restore(index);
				}

		}
		public unsafe void RemoveDuplicates()
		{
			// Runs the native duplicate removal on the original list only; the managed wrappers
			// built in the constructor are not rebuilt here, so Count and At keep their earlier
			// entries.
			var TErrorInstance = Module1.NoError();
			
			Module1.hdl(this.pointer, TErrorInstance);
			GC.KeepAlive(this);

		}
		/* public destructors */
		protected virtual void Dispose(bool disposing)
		{
			// Only the disposing path frees the native copy; the original list is not freed here.
			if (disposing)
				{
					this.Destroy();
				}

		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);

		}
	}

}
