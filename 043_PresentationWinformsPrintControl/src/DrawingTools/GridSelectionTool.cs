/*
 * Lets the user select pages on the grid layer with the mouse and previews the overlap area of a
 * hovered page. Mouse moves refresh the world-space cursor and call HoverPage, which draws an
 * enlarged outline of a selected page onto the OverlapPage layer and clears it otherwise. Left
 * clicks pick the first grid element and toggle, add or clear selections, moving mState from
 * StandBy to SelectedState; Select and Deselect are hooks subclasses can override. hoverPageID and
 * overlapPageCenter remember the outlined page between moves, so it is redrawn only when the
 * hovered page changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Kernel.dotnet.MathUtils.LinearAlgebra;

using Presentation.Winforms.GdiDrawingControl;
using Presentation.Winforms.PrintControl.DrawingElements;
using Presentation.VisualDrawing;
using Presentation.VisualDrawing.Elements;

namespace Presentation.Winforms.PrintControl.DrawingTools
{
    /// <summary>
    /// object selection with mouse click
    /// </summary>
    class GridSelectionTool : GdiDrawingControl.GdiDrawingTool
    {
        /// <summary>
        /// different selction algorithm
        /// </summary>
        public enum SelectionToolStates
        {
            StandBy = 0,
            SelectedState = 1
        }

        /// <summary>
        /// Starts at StandBy (value 0); within this class only Reset sets it back to StandBy after
        /// a click has moved it to SelectedState.
        /// </summary>
        protected SelectionToolStates mState;

        /// <summary>
        /// Cursor in world coordinates, refreshed on every mouse move from the common pick stack.
        /// </summary>
        private Vect2 mMousePosW;
        /// <summary>
        /// Centre of the page currently outlined on the OverlapPage layer; compared approximately
        /// on each move to skip redrawing.
        /// </summary>
        private Vect2 overlapPageCenter;
        /// <summary>
        /// Guid.Empty means no overlap outline is remembered, which forces the next hover over a
        /// selected page to draw one.
        /// </summary>
        private Guid hoverPageID = Guid.Empty;

        private Matrix3x3 mToWorld;
        private Hit mLastSelectionHit;
        
        

        public GridSelectionTool(VisualDrawingTool.ApplicationExecute pAppExec)
            : base(pAppExec)
        {
        }

        public override void Reset()
        {
            base.Reset();
            mState = SelectionToolStates.StandBy;
        }

        /// <summary>
        /// notific select the element
        /// </summary>
        protected virtual void Select(List<Hit> pHits)
        {          
        }

        /// <summary>
        /// notific deSelect the element
        /// </summary>
        protected virtual void Deselect(List<Guid> pDeSelectedElementsGuid)
        {
            // Default deselection clears the selected flag on every given id in the drawing.
            mDrawing.SelectElements(pDeSelectedElementsGuid, false);
        }
        /// <summary>
        /// mousemove event, highlight the element
        /// </summary>
        /// <param name="pMousepos">current mousePosition</param>
        /// <param name="pButton">MouseButtons</param>
        public override void OnMouseMove(Vect2 pMousepos, VisualDrawingTool.MouseButtons pButton)
        {
            base.OnMouseMove(pMousepos, pButton);
            mToWorld = TransformationStack2d.CommonPickStack.Value;
            mMousePosW = mToWorld.HomogeneTransform(pMousepos);            
            // Both states hover the same way; the state only changes how clicks are handled.
            switch (mState)
            {
                case SelectionToolStates.StandBy:
                    HoverPage(pMousepos, pButton);
                    break;
                case SelectionToolStates.SelectedState:
                    HoverPage(pMousepos, pButton);
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// Highlight the page boundary when mouse over the page,
        /// show the overlap-page boundary if overlap-option is checked
        /// </summary>
        /// <param name="pMousepos"></param>
        /// <param name="pButton"></param>
        private void HoverPage(Vect2 pMousepos, VisualDrawingTool.MouseButtons pButton)
        {
            // remove the highlight on previous mouseover page
            Hover(pMousepos, pButton);
            // Only the grid layer is picked, so grid elements are the only hover targets.
            Guid[] mlayers = { MainForm.Framework.Get2DLayer(Layer2D.Grid) };      
            Hit gg = mDrawing.PickFirst(pMousepos, mlayers, Device);
            if (gg != null)
            {
                VisualShape temp = gg.Primitive as VisualShape;
                // Only a selected shape gets an overlap outline; hovering an unselected page or a
                // hit that is not a shape clears the layer and the remembered page.
                if (temp == null || !temp.IsSelected)
                {
                    //remove overlap page boundary when mouse out of page boundary
                    mDrawing.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.OverlapPage));
                    hoverPageID = Guid.Empty;
                    return;
                }

                double width = temp.BoundingBox.Width;
                double height = temp.BoundingBox.Height;
                // Grows the box so the page is its share after overlap: width 100 with
                // mOverlapping 20 becomes 100 / 0.8 = 125.
                if (MainForm.mNeedOverlapping)
                {
                    width /= (1.0 - (MainForm.mOverlapping / 100.0) * 1);
                    height /= (1.0 - (MainForm.mOverlapping / 100.0) * 1);
                }


                double CenterPointx1 = (temp.BoundingBox.Max.x + temp.BoundingBox.Min.x) / 2.0;
                double CenterPointy1 = (temp.BoundingBox.Max.y + temp.BoundingBox.Min.y) / 2.0;
                Vect2 mMaxX = new Vect2(CenterPointx1, CenterPointy1);

                // The single bar evaluates both sides; a redraw happens when the centre moved or
                // no outline is remembered, otherwise the existing outline stays and the method
                // returns.
                if (!this.overlapPageCenter.ApproximateEquals(mMaxX) | this.hoverPageID == Guid.Empty)
                {
                    overlapPageCenter = mMaxX;
                    mDrawing.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.OverlapPage));
                    
                }
                else
                {
                    return;
                }
                this.hoverPageID = temp.Id;
                // The outline reuses Page with a blank label and a tiny text size, centred on the
                // hovered page's bounding box, and is added straight to the 2D database.
                DrawingElements.Page overlapPage = new DrawingElements.Page(MainForm.Framework.Get2DLayer(Layer2D.OverlapPage), temp.DrawingPriority, null, ResourceManager.OverlapLineResource(mDrawing), MainForm.GDIControl.Device, mDrawing.Factory, new Vect2(CenterPointx1, CenterPointy1), width, height, " ", 1e-06);
                MainForm.Framework.Database2D.AddElement(overlapPage);
            }
            else
            {
                mDrawing.RemoveAllElements(MainForm.Framework.Get2DLayer(Layer2D.OverlapPage));
                hoverPageID = Guid.Empty;
            }

        }
        /// <summary>
        /// left_button_down event, select or deselect the element
        /// </summary>
        /// <param name="pMousepos">current mousePosition</param>
        public override void OnLeftButtonDown(Vect2 pMousepos)
        {
            base.OnLeftButtonDown(pMousepos);
            // Only the first grid element under the cursor is considered for the click.
            Hit gr = mDrawing.PickFirst(pMousepos, MainForm.Framework.Get2DLayer(Layer2D.Grid), Device);
            switch (mState)
            {
                case SelectionToolStates.StandBy:
                    //根据点击位置的有没有元素，更改 Selection Tool status
                    if (gr != null && mDrawing.Contains(gr.Top.Id))
                    {                      
                        mState = SelectionToolStates.SelectedState;
                        // Toggles rather than always selecting, so a first click on an already
                        // selected page deselects it while still entering SelectedState.
                        mDrawing.SelectElement(gr, !gr.Top.IsSelected);
                        List<Hit> hits = new List<Hit>();
                        hits.Add(gr);
                        mLastSelectionHit = gr;                        
                        Select(hits);                        
                        break;
                    }
                    else
                        break;
                    //同时选择或解除
                case SelectionToolStates.SelectedState:                  
                    if (gr != null)
                    {
                        // Clicking a selected page deselects it; clicking an unselected page that
                        // the drawing contains adds it to the selection.
                        if (gr.Top.IsSelected)
                        {
                            //解除选择                            
                            List<Guid> guids = new List<Guid>();
                            guids.Add(gr.Top.Id);
                            Deselect(guids);
                        }
                        //追加元素选择
                        else if (mDrawing.Contains(gr.Top.Id))
                        {
                            mState = SelectionToolStates.SelectedState;
                            List<Hit> hits = new List<Hit>();
                            hits.Add(gr);                            
                            mDrawing.SelectElement(gr, true);
                            mLastSelectionHit = gr;
                            Select(hits);
                        }
                    }
                    else
                    {
                        // Clicking empty space clears every selection unless Shift is held.
                        if (!GdiDrawingControl.ShiftKeyPressed)
                        {
                            List<Guid> selectedElementsGuid = mDrawing.SelectedElementsById;
                            if (selectedElementsGuid.Count != 0)
                            {
                                Deselect(selectedElementsGuid);
                            }
                        }

                    }

                    break;
            }

        }
    }
}
