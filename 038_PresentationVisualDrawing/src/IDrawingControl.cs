using System;
using System.Collections.Generic;
using System.Linq;

using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;

using Presentation.VisualDrawing.Graphics;

namespace Presentation.VisualDrawing
{
    // Some functions used by the VisualSketchControl and its child class VisualLayoutControl
    public interface IDrawingControl
    {
        /// <summary>
        /// Identifies this control.
        /// </summary>
        Guid Id { get; }
        VisualDrawingDevice Device { get; }                  // getter: Device is deducted from Device prop. of the VisualViewerControl of this object ...
        VisualDrawingDatabase Drawing { get; set; }          // used in creation of the drawing.
        Vect2 LastMouseposCtrl { get; }
        Vect2 LastMouseposWorld { get; }
        
        /// <summary>
        /// Changes only the view, not the drawing.
        /// </summary>
        void FitInWindow();                                        //Zoom in the view to put the whole drawing inside this view
        void BlockUI();                                            //function used to draw in xor mode in temporary mode in visualsketchctrl
        void UnblockUI();                                          //in function of what is necessary for the task ( used in command toolz )  
        void AddControl(object pControl);
        void RemoveControl(object pControl);
        void Refresh();                                            //Operation of forced drawing
        /// <summary>
        /// Returns the grid intersection nearest to pPoint, used by Grid snapping.
        /// </summary>
        Vect2 GetClosestGridPoint(Vect2 pPoint);                   //apply the snaping impli

        void SetOneTool(VisualDrawingTool tool);                   // one activated toolz

        // Different picking methods
        Hit PickVisibleFirst(Vect2 pP);                            
        /// <summary>
        /// Overloads with a layer id or layer ids restrict picking to those layers.
        /// </summary>
        Hit PickFirst(Vect2 pP);
        Hit PickFirst(Vect2 pP, Guid pLayerId);
        Hit PickFirst(Vect2 pP, IEnumerable<Guid> pLayerIds);
        List<Hit> PickVisible(Vect2 pP);
        List<Hit> Pick(Vect2 pP);
        List<Hit> Pick(Vect2 pP, Guid pLayerId);
        List<Hit> Pick(Vect2 pP, IEnumerable<Guid> pLayerIds);
        
        /// <summary>
        /// With pStrict true an element is picked only when the rectangle contains it entirely.
        /// </summary>
        List<Hit> PickVisible(Rectangle pRect, bool pStrict); //Only visible element are picked, the rectangle must contains them entirely
        List<Hit> Pick(Rectangle pRect, bool pStrict);        //The hidden element are picked as well as the visible one
        List<Hit> Pick(Rectangle pRect, bool pStrict, Guid pLayerId);
        List<Hit> Pick(Rectangle pRect, bool pStrict, IEnumerable<Guid> pLayerIds);
        /// <summary>
        /// Picks the elements selected by the polygon given by its vertices.
        /// </summary>
        List<Hit> Pick(List<Vect2> pPolyVertices);
        List<Hit> Pick(List<Vect2> pPolyVertices, IEnumerable<Guid> pLayerIds);
    }

    /// <summary>
    /// Enumeration that describes how a point should be snapped to a drawing element in a sketch viewer.
    /// </summary>
    public enum SnapType
    {
        /// <summary>No snapping. Point remains unchanged.</summary>
        None,
        /// <summary>The point is snapped to the closest vertex of a polyline.</summary>
        Vertex,
        /// <summary>The point is snapped to the closest edge of a polyline.</summary>
        Edge,
        /// <summary>The point is snapped to an hotspot.</summary>
        HotSpot,
        /// <summary>The point is snapped to the closest grid intersection.</summary>
        Grid
    }
}
