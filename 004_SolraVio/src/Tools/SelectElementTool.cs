/*
 * Lets the user select one wireframe element of a single kind (edge, face or node) in the 3D
 * scene, either by clicking, which casts a camera ray, or by dragging a rubber band. Selectable
 * elements are registered as wireframe objects but stored as their scene-graph counterparts, and
 * the selected set is mapped back through WireframeRef for callers. A left mouse up replaces the
 * whole selection with the first selectable candidate and raises SelectionChanged at most once for
 * that change. Mouse down starts the rubber band, a left-button move drags it, and mouse up reads
 * and then clears it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolraVio.Controler;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using System.Linq;
using Kernel.dotnet.Wireframe;

namespace SolraVio.Tools
{
    // Delegate used to inform the subscriber that at least one selection has changed
    public delegate void ElementSelectionDelegate(List<WireframeElement> SelectedElements);

    public partial class SelectElementTool : SceneTool
    {
        public System.Action<WireframeElement>  SelectAction;
        public System.Action<WireframeElement>  DeselectAction;

        private ElementType mElementType;
        /// <summary>
        /// Scene-graph elements that picking may choose. When it is empty, OnMouseUp never selects
        /// anything.
        /// </summary>
        private List<GraphElement> mElementsSelectables = new List<GraphElement>();
        
        protected HashSet <GraphElement> selected = new HashSet<GraphElement>();

        protected RubberBand mRubberBand;
        protected bool click;

        /// <summary>
        /// Set to false around the combined deselect and select in OnMouseUp, which then raises one
        /// SelectionChanged itself.
        /// </summary>
        protected bool sendEvent       = true;

        /// <summary>
        /// The getter builds a new list of wireframe objects on each call. The setter replaces the
        /// contents, and elements of the wrong kind are dropped.
        /// </summary>
        public List<WireframeElement> ElementsSelectables
        {
            get
            {
                var listElements = new List<WireframeElement>();
                mElementsSelectables.ForEach ( elem => listElements.Add ( ((WireframeElement)elem.WireframeRef) ) );
                return listElements;
            }
            set
            {
                mElementsSelectables.Clear ();
                foreach ( WireframeElement elem in value )
                {
                    AddElementSelectable ( elem );
                }
            }
        }

        /// <summary>
        /// An element is added only when its kind matches the tool's ElementType. For example, a
        /// face tool ignores a WireframeEdge. Duplicates are not checked.
        /// </summary>
        public void AddElementSelectable ( WireframeElement elem )
        {
            if (elem is WireframeEdge && mElementType == ElementType.Edge)
            {
                mElementsSelectables.Add ( ((WireframeEdge)elem).SceneEdge );
            }
            else if (elem is WireframeFace && mElementType == ElementType.Face)
            {
                mElementsSelectables.Add ( ((WireframeFace)elem).SceneInfill );
            }
			else if ( elem is WireframeVertex && mElementType == ElementType.Node )
			{
				mElementsSelectables.Add ( ((WireframeVertex)elem).SceneNode );
			}
		}

        public SelectElementTool(FrameworkScene scene, ElementType elementType)
            : base(scene)
        {
            mElementType = elementType;
            mRubberBand = new RubberBand(scene);
        }

        public List<GraphElement> Selected
        {
            // Returns a copy, so callers cannot alter the selection through it.
            get { return new List<GraphElement>(selected); }
        }

        public List<WireframeElement> SelectedWF
        {
            // A copy of the selection mapped back to wireframe objects. SelectionChanged receives
            // this list.
            get { return new List<GraphElement>( selected ).ConvertAll ( elem => ((WireframeElement)elem.WireframeRef) ); }
        }

        // Delegate
        public event ElementSelectionDelegate SelectionChanged;

        public bool Select(GraphElement element)
        {
            var listTmp = new List<GraphElement>();
            listTmp.Add(element);
            return Select(listTmp);
        }

        public bool Deselect(GraphElement element)
        {
            var listTmp = new List<GraphElement>();
            listTmp.Add(element);
            return Deselect(listTmp);
        }

        /// <summary>
        /// Passes the whole selected set to the list-based Deselect.
        /// </summary>
        public bool DeselectAll()
        {
            // "selected" will be equal to "void" after this call...
            return Deselect(selected);
        }

        public List<WireframeEdge> SelectedEdges
        {
            get
            {
                // Filters by scene-graph type, then maps to the wireframe object; the two sibling
                // properties do the same for faces and nodes.
                return selected.Where(element => element is Edge).Select(e => e.WireframeRef as WireframeEdge).ToList();
            }
        }

        public List<WireframeFace> SelectedFaces
        {
            get
            {
                return selected.Where(element => element is Infill).Select(e => e.WireframeRef as WireframeFace).ToList();
            }
        }

        public List<WireframeVertex> SelectedNodes
        {
            get
            {
                return selected.Where(element => element is Node).Select(e => e.WireframeRef as WireframeVertex).ToList();
            }
        }

        // Returning value : should we continue the propagation ? true : No; false : yes
        public override bool OnMouseDown(object sender, MouseEventArgs e)
        {
            click = true;

            if (e.Button == MouseButtons.Left)
            {
                // The scene bounds are refreshed before the rubber band starts from the press
                // point.
                Scene.updateBB();
                mRubberBand.InitRubberband(e.Location);
            }
            // Returning false lets the press reach other handlers too.
            return false;
        }

        // Returning value : should we continue the propagation ? true : No; false : yes
        public override bool OnMouseMove(object sender, MouseEventArgs e)
        {
            click = false;

            // During a move, Button reports the buttons held down, so HasFlag detects a
            // left-button drag.
            if (e.Button.HasFlag(MouseButtons.Left))
            {
                mRubberBand.UpdateRubberband(e.Location);
                return true;
            }

            return false;
        }

        // Returning value : should we continue the propagation ? true : No; false : yes
        public override bool OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Scene.Camera != null)
            {
                // Simple elements selection
                List<GraphElement> elementsList;
                // Start and end differ only after a drag. A drag makes the handler report the
                // event as handled even if the selection did not change.
                bool deselect = (mRubberBand.RubberBandStart != mRubberBand.RubberBandEnd);
                bool wasClicked = false;

                // Test of Lasso first selection option ( if activaited)
                if (mRubberBand.isInuse())
                {
                    elementsList = mRubberBand.GetIntersectedElements(wasClicked);
                }
                // Classic selection
                else
                {
                    mRubberBand.LassoInUse = false;
                    // Get the ray from the mouse coordinates since we will test its closeness from the edge
					Ray ray = Scene.Camera.Cast(new System.Drawing.Point(e.Location.X, e.Location.Y));

					// Do the picking
					elementsList = Scene.Pick(ray);
                }

                // Filter the above list
                elementsList = elementsList.FindAll ( delegate ( GraphElement element ) { return element is Edge || element is Infill || element is Node; } );

                GraphElement closestSceneElement;
                // Takes the first candidate, in list order, that is registered as selectable.
                // Further hits, including other elements inside the rubber band, are ignored.
                closestSceneElement = elementsList.Find(delegate(GraphElement element) 
                { 
                    return mElementsSelectables.Contains(element); 
                });

                bool retValue = false;
                if (closestSceneElement != null)
                {
                    // Deselect all first without sending the event
                    sendEvent = false;
                    // The previous selection is cleared first, so the result is always a single
                    // element.
                    retValue = Deselect(selected);
                    // Select and memorize the above result if needed
                    retValue = Select(closestSceneElement) | retValue;
                    // Force the event and change the flag
                    sendEvent = true;

                    // Send the event and consider cross propagation
                    if (retValue)
                        SelectionChanged?.Invoke(SelectedWF);
                }

                // Clearing the band here means the next press starts from a fresh state.
                mRubberBand.ClearRubberband();
                
                return retValue | deselect;
                
            }
            return false;
        }
    }
}
