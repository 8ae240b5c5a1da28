/*
 * Orders drawing elements by ascending DrawingPriority through one shared instance that is created
 * on the first read of Comparer, so sorting with it puts lower priorities first.
 */
using System.Collections.Generic;

namespace Presentation.VisualDrawing.Elements
{
    internal class DrawingPriorityComparer : IComparer<VisualDrawingElement>
    {
        private static DrawingPriorityComparer mInstance;

        private DrawingPriorityComparer() { }

        public static DrawingPriorityComparer Comparer
        {
            get
            {
                if ( mInstance == null ) mInstance = new DrawingPriorityComparer();
                return mInstance;
            }
        }

        /// <summary>
        /// Callable only through an IComparer&lt;VisualDrawingElement&gt; reference. For example,
        /// priorities 2 and 5 give -1, and 5 and 5 give 0, so the order of ties is left to the
        /// sorting algorithm.
        /// </summary>
        int IComparer<VisualDrawingElement>.Compare( VisualDrawingElement pX, VisualDrawingElement pY )
		{
		    if (pX.DrawingPriority < pY.DrawingPriority  )
            { return -1; }
            if ( pX.DrawingPriority == pY.DrawingPriority )
		    { return 0; }
		    //pX.DrawingPriority > pY.DrawingPriority
		    return 1;
        }
    }
}
