using System;

namespace Ccs
{
	/// <summary>
	/// Holds a native expression pointer plus its position in a list; the pointer is borrowed and
	/// never freed here.
	/// </summary>
	public unsafe class HN_DoubleItem : IDisposable
	{
		H_DblExpression* dblExpression;
		int index;

		/// <summary>
		/// Creates a new double object holder
		/// </summary>
		public HN_DoubleItem(H_DblExpression* dblExpr, int idx)
		{
			dblExpression = dblExpr;
			index = idx;
		}

		~HN_DoubleItem()
		{
		}

		/// <summary>
		/// Get the double expresion of the HN item
		/// </summary>
		public H_DblExpression* DblExpression
		{
			get { return this.dblExpression; }
		}

		/// <summary>
		/// store the index in the list for this item.
		/// </summary>
		public int Index
		{
			get { return index; }
			// The index must be updated when items are reordered or removed, because it is not
			// recomputed.
			set { index = value; }
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
			{
			}
		}
		#region IDisposable Membres

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
