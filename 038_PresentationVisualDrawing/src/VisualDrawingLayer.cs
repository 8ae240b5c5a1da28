/*
 * Represents one drawing layer: a Guid identity plus an element list whose sorting mode is set at
 * construction. Add, remove, count and enumeration all pass through to that list, and an internal
 * index selects one element and caches it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.Utils;
using Presentation.VisualDrawing.Elements;

namespace Presentation.VisualDrawing
{
	public class VisualDrawingLayer : IEnumerable<VisualDrawingElement>
	{
		private int mIndex;

		internal int Index
		{
			get
			{
				return mIndex;
			}
			set
			{
				mIndex = value;
				// IndexedElement is recomputed only when Index is set, so it reflects the list at
				// that moment. An index of -1 or Count (e.g. 3 in a three-element list) gives null
				// instead of throwing.
				IndexedElement = ( mIndex >= 0 && mIndex < Elements.Count ) ? Elements[ mIndex ] : null;
			}
		}
		internal VisualDrawingElement IndexedElement { get; private set; }

		public Guid Id { get; }

		internal VisualDrawingElementList Elements { get; }

		public int Count
		{
			get
			{
				return Elements.Count;
			}
		}

		public VisualDrawingLayer( Guid pId , bool pIsSorted )
		{
			Id = pId;
			Elements = new VisualDrawingElementList( pIsSorted );
		}

		public void AddElement( VisualDrawingElement pElement )
		{
			Elements.AddElement( pElement );
		}

		public bool RemoveElement( VisualDrawingElement pElement )
		{
			return Elements.RemoveElement( pElement );
		}

		public IEnumerator<VisualDrawingElement> GetEnumerator()
		{
			return Elements.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return Elements.GetEnumerator();
		}
	}
}
