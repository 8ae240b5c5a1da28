/*
 * Orders hits by the DrawingPriority of each hit's Top element, ascending, through one shared
 * instance created on the first read of Comparer. It mirrors the element comparer but reads the
 * priority through Hit.Top.
 */
using System.Collections.Generic;
using Presentation.VisualDrawing;

namespace Presentation.VisualDrawing.Elements
{
    internal class HitDrawingPriorityComparer : IComparer<Hit>
    {
        private static HitDrawingPriorityComparer mInstance;

        private HitDrawingPriorityComparer() { }

        public static HitDrawingPriorityComparer Comparer
        {
            get
            {
                if ( mInstance == null ) mInstance = new HitDrawingPriorityComparer();
                return mInstance;
            }
        }

        int IComparer<Hit>.Compare( Hit pX, Hit pY )
		{
		    // Both hits need a non-null Top, since its DrawingPriority is read directly; equal
		    // priorities give 0.
		    if (pX.Top.DrawingPriority < pY.Top.DrawingPriority  )
            { return -1; }
            if ( pX.Top.DrawingPriority == pY.Top.DrawingPriority )
		    { return 0; }
		    //pX.DrawingPriority > pY.DrawingPriority
		    return 1;
        }
    }
}
