/*
 * Handles mouse and keyboard input for adding, selecting, moving, deleting and resizing building
 * blocks in a 3D scene, and runs each structural change as a command on CommandStack. Setting
 * BlockToAdd gathers the faces the new block could attach to and its outline edges. Mouse moves
 * project the cursor onto the z = 0 plane, snap the block to a nearby matching face and redraw
 * orange feedback lines and dots. Releasing the button turns the gesture into an add, a move or a
 * selection. After adds, deletes and parameter changes the support points on covering faces are
 * recomputed, and the mode field is the state the mouse handlers read and change.
 */
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.SceneGraph;
using System;
using System.Collections.Generic;
using GlmSharp;
using Presentation.Winforms.GraphicPanel;
using System.Drawing;
using Kernel.dotnet.Wireframe.Resources;
using System.Linq;
using Kernel.dotnet.ParametricBlocks.Commands;
using Kernel.dotnet.Utils.Commands;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Framework;

namespace SolraVio.Tools
{
    public class BlockEditTool: Tool
    {
        /// <summary>
        /// Gesture states: None has nothing active, Selected has a picked block, Drag means the
        /// selected block was pressed but not yet moved, Dragging means it has moved, and AddNew
        /// means a new block follows the cursor. Setting BlockToAdd forces AddNew or None, so
        /// handlers that need another mode assign it after that setter runs.
        /// </summary>
        public enum Mode
        {
            None,
            Selected,
            Drag,
            Dragging,
            AddNew
        }

        public Mode mode = Mode.None;

        /// <summary>
        /// Invoked after each add, move, delete or parameter command, so listeners can refresh once
        /// the structure has changed.
        /// </summary>
        public Action BlocksChanged;

        /// <summary>
        /// Scene node that holds the feedback lines and dots; it is null whenever no feedback is
        /// shown.
        /// </summary>
        GraphElement buildingBlockRoot;
        public Framework3D.VirtualDatabase.Framework Framework { get; set; }
        public Scene Scene { get; set; }

        WireframeResourceValidator ResourceValidator = new WireframeResourceValidator();

        public CommandStack CommandStack { get; private set; } = new CommandStack();

        /// <summary>
        /// Applied by the SelectedBlock setter to highlight the picked scene block; deselection
        /// sets the material back to null.
        /// </summary>
        Material mSelectedMat = new Material(1f, new vec3(1f,0.15f, 0.15f), new vec3(0f,0f,0f), 0f);
        Material mEdgeMat = new Material(1f, new vec3(0.5f, 0.6f, 0.6f), new vec3(0.5f, 0.6f, 0.6f), 4f);
        Material mInfillMat = new Material(0.3f, new vec3(0.2f, 0.8f, 0.9f), new vec3(0.5f, 0.6f, 0.6f), 8f);
        /// <summary>
        /// Outline edges of BlockToAdd in its own coordinates; UpdateFeedbackLines passes them
        /// through BlockToAdd.Transform to get the current position.
        /// </summary>
        IEnumerable<WireframeEdge> BlockEdge { get; set; } = new List<WireframeEdge>();
        /// <summary>
        /// Faces on existing blocks that accept at least one face of BlockToAdd. A face can appear
        /// more than once when several faces of the new block match it.
        /// </summary>
        public List<ConnectionFace> ConnectionFaces { get; set; } = new List<ConnectionFace>();
        /// <summary>
        /// Faces of BlockToAdd that match at least one existing face, kept free of duplicates.
        /// </summary>
        public List<ConnectionFace> PlacementConnectionFaces { get; set; } = new List<ConnectionFace>();

        /// <summary>
        /// The block that owns the face Snap last attached to, or null when the last Snap found no
        /// match; it is handed to the add and move commands.
        /// </summary>
        BuildingBlock SnappedBlock;
        /// <summary>
        /// Returns the neighbours reached through faces that have a connected block. The same
        /// neighbour appears twice if two faces link to it, so callers must tolerate duplicates.
        /// </summary>
        Queue<BuildingBlock> GetConnectedBlocks(BuildingBlock block)
        {
            var queue = new Queue<BuildingBlock>();
            foreach (var face in block.ConnectionFaces)
            {
                if (face.ConnectedBuildingBlock != null)
                    queue.Enqueue(face.ConnectedBuildingBlock);
            }
            return queue;
        }

        // Check if the connection causes closed loop which is forbidden by AQWA
        bool IsConnectable(BuildingBlock block)
        {
            bool ret = true;
            List<BuildingBlock> blocks = new List<BuildingBlock>();

            // Breadth-first walk that collects every block reachable from the given block, the
            // block itself included; the Contains check stops revisits, so cycles and duplicate
            // neighbours end the walk instead of looping.
            blocks.Add(block);
            Queue<BuildingBlock> queue = new Queue<BuildingBlock>();
            queue.Enqueue(block);
            while(queue.Count != 0)
            {
                BuildingBlock b = queue.Dequeue();
                Queue<BuildingBlock> all_cn = GetConnectedBlocks(b);
                // A null sentinel is appended so the inner loop stops after the last real
                // neighbour; Dequeue on an empty queue would throw instead.
                all_cn.Enqueue(null);
                BuildingBlock cn = all_cn.Dequeue();
                while(cn != null)
                {
                    if(!blocks.Contains(cn))
                    {
                        blocks.Add(cn);
                        queue.Enqueue(cn);
                    }
                    cn = all_cn.Dequeue();
                }            
            }

            // The rule depends only on runtime type names. If the new block is a PB009, PB015 or
            // PB016 and any block in the reached group has one of those names, the connection is
            // refused. For any other new block the result is always true.
            switch(BlockToAdd.GetType().Name)
            {
                case "PB009":
                case "PB015":
                case "PB016":
                    foreach(var b in blocks)
                    {
                        switch(b.GetType().Name)
                        {
                            case "PB009":
                            case "PB015":
                            case "PB016":
                                ret = false;
                                break;
                        }
                        if(!ret)
                            break;
                    }
                    break;
            }

            return ret;
        }

        void CollectMatchingConnectionFaces()
        {
            if (BlockToAdd == null)
                return;

            // Both lists are rebuilt from scratch on each call; a null BlockToAdd returns above
            // and leaves them untouched.
            ConnectionFaces.Clear();
            PlacementConnectionFaces.Clear();
            foreach (var block in Framework.BuildingBlockStructure.Blocks.Chains)
            {
                foreach (var other in block.Blocks)
                {
                    foreach (var face in other.ConnectionFaces)
                    {
                        foreach (var face1 in BlockToAdd.ConnectionFaces)
                        {
                            // Every existing face is tested against every face of the new block.
                            // For each matching pair IsConnectable walks the whole group again, so
                            // the cost grows with structure size times face counts.
                            if (face.Connectable(face1))
                            {
                                // A face with a non-default ConnectionSide is accepted even when
                                // the group rule in IsConnectable refuses the block.
                                if(IsConnectable(other) ||
                                    face.ConnectionSide != default(ConnectionSide))
                                {
                                    ConnectionFaces.Add(face);
                                    if (!PlacementConnectionFaces.Contains(face1))
                                        PlacementConnectionFaces.Add(face1);
                                }
                            }
                        }
                    }
                }
            }
        }

        public BuildingBlock BlockToAdd
        {
            get => blockToAdd;
            set
            {
                // Assigning the same block again does nothing, so the mode and face lists are not
                // reset.
                if (blockToAdd == value) return;
                blockToAdd = value;
                if (blockToAdd == null)
                    mode = Mode.None;
                else
                    mode = Mode.AddNew;

                // Must follow the field assignment because it reads BlockToAdd through the
                // property.
                CollectMatchingConnectionFaces();

                if (blockToAdd != null)
                {
                    BuildingBlockWireframeModel model = new BuildingBlockWireframeModel();
                    // Builds a throwaway wireframe only to obtain the block's edges for feedback;
                    // the model is not added to the framework.
                    blockToAdd.CreateWireframe(model, model.RootGroup);
                    BlockEdge = model.Edges;
                }
                else
                {
                    BlockEdge = new List<WireframeEdge>();
                }
            }
        }

        void Snap()
        {
            // A rotation smaller than 0.001 in magnitude is rotated back by its own amount, which
            // removes drift left by earlier snaps.
            if(Math.Abs(BlockToAdd.Rotation) < 0.001)
            {
                BlockToAdd.Rotate(-BlockToAdd.Rotation);
            }
            // The snap state is cleared before the search, so a cursor away from every face leaves
            // the block unsnapped with SnappedBlock null.
            BlockToAdd.ActiveConnectionFace = null;
            SnappedBlock = null;
            // While dragging, the original selected block still sits in the structure, and its
            // faces are excluded so the moving copy cannot snap onto the block it replaces.
            var element = mode == Mode.Dragging ? selectedBlock?.WireframeRef as BuildingBlock : null;
            foreach (var face in ConnectionFaces)
            {
                if (element != null && element.ConnectionFaces.Contains(face))
                    continue; // Do not snap to own faces
                vec3 v = new vec3((float)face.Origo.x, (float)face.Origo.y, (float)face.Origo.z);
                foreach (var face1 in BlockToAdd.ConnectionFaces)
                {
                    vec3 v1 = new vec3((float)face1.Origo.x, (float)face1.Origo.y, (float)face1.Origo.z);

                    if (face1.Connectable(face))
                    {
                        vec2 vp = Scene.Camera.ProjectToViewport(v1);
                        vec2 vp1 = Scene.Camera.ProjectToViewport(v);

                        // Only pairs whose projected origins lie within 10 units of each other in
                        // the viewport qualify; the first qualifying pair in list order wins.
                        if ((vp - vp1).Length > 10f) continue;

                        // The target direction is the existing face normal turned by half a turn,
                        // reduced once by a full turn when it exceeds 2π. For example, a normal at
                        // 3π/2 gives 5π/2 and then π/2.
                        double angle = face.Normal.Angle + Math.PI;
                        if (angle > Math.PI * 2.0)
                            angle -= Math.PI * 2.0;

                        // Rotation needed to bring the new face normal onto the target, wrapped to
                        // be non-negative. For example, with target π/2 and a new face at π, −π/2
                        // becomes 3π/2.
                        double ang1 = angle - face1.Normal.Angle;
                        if (ang1 < 0)
                            ang1 += Math.PI * 2.0;

                        BlockToAdd.Rotate(ang1);
                        // Shifts the block by the difference between the existing face origin and
                        // the new face origin.
                        BlockToAdd.Origo = BlockToAdd.Origo + (face.Origo - face1.Origo);
                        // Finds which existing block owns the matched face so the command can link
                        // to it. If no block owns it, SnappedBlock stays null but the pose is
                        // still applied.
                        foreach (var b in Framework.BuildingBlockStructure.Blocks.Chains)
                        {
                            foreach (var other in b.Blocks)
                            {
                                if (other.ConnectionFaces.Contains(face))
                                {
                                    SnappedBlock = other;
                                    return;
                                }
                            }
                        }
                        return;
                    }
                }
            }
        }

        void PlaceBuildingBlock(BuildingBlock block)
        {
            // The wireframe root group is pushed as the operation group before each command runs;
            // the move, delete and parameter paths do the same.
            Framework.Wireframe.PushOperationGroup(Framework.Wireframe.RootGroup);
            var command = new AddBuildingBlockCommand(Framework.BuildingBlockStructure, block, SnappedBlock);
            CommandStack.Execute(command);
            UpdateSupportsInModel();
            BlocksChanged?.Invoke();    // Call the action
        }

        void MoveBuildingBlock(BuildingBlock toDelete, BuildingBlock toPlace, BuildingBlock snappedBlock)
        {
            Framework.Wireframe.PushOperationGroup(Framework.Wireframe.RootGroup);
            MoveBuildingBlockCommand command;
            // A block snapped onto itself is passed to the command as having no snap partner.
            if (snappedBlock == toDelete)
            {
                command = new MoveBuildingBlockCommand(Framework.BuildingBlockStructure, toDelete, toPlace, null);
            }
            else
            {
                command = new MoveBuildingBlockCommand(Framework.BuildingBlockStructure, toDelete, toPlace, snappedBlock);
            }
            CommandStack?.Execute(command);
            BlocksChanged?.Invoke();    // Call the action
        }

        void DeleteBuildingBlock(BuildingBlock block)
        {
            Framework.Wireframe.PushOperationGroup(Framework.Wireframe.RootGroup);
            var command = new DeleteBuildingBlockCommand(Framework.BuildingBlockStructure, block);
            CommandStack.Execute(command);

            UpdateSupportsInModel();
            BlocksChanged?.Invoke();    // Call the action
        }

        Block selectedBlock;
        BuildingBlock blockToAdd;
        protected internal Block SelectedBlock
        {
            get => selectedBlock;
            set
            {
                // Deselect the previous block: hide its child elements, drop the highlight and
                // clear its selection flag in the structure.
                if (selectedBlock != null)
                {
                    foreach (var child in selectedBlock.Children)
                        child.Visible = false;
                    selectedBlock.SetMaterial(null);
                    // Reads through the property while the field still holds the old block, so the
                    // flag is cleared on the outgoing block.
                    Framework.BuildingBlockStructure.Blocks.SetSelection(SelectedBlock.WireframeRef as BuildingBlock, false);
                }
                selectedBlock = value;

                if (selectedBlock != null)
                {
                    foreach (var child in selectedBlock?.Children)
                        child.Visible = true;
                    selectedBlock.SetMaterial(mSelectedMat);

                    Framework.BuildingBlockStructure.Blocks.SetSelection(SelectedBlock.WireframeRef as BuildingBlock, true);
                }

                return;
            }
        }

        public void DeselectBlock()
        {
            SelectedBlock = null;
        }

        public void DeleteSelectedBlock()
        {
            if (selectedBlock != null)
            {
                DeleteBuildingBlock(selectedBlock.WireframeRef as BuildingBlock);
                selectedBlock = null;
            }
        }

        public void DeleteEmptyBlocks()
        {
            if (Framework.BuildingBlockStructure == null)
                return;

            var notEmptyChains = new HashSet<BuildingBlockChain>();
            // A chain counts as non-empty when any of its edges reports IsInBlock. Every edge must
            // be a BuildingBlockWireframeEdge, or the cast throws InvalidCastException.
            foreach(WireframeEdge edge in Framework.Structure.Wireframe.Edges)
            {
                BuildingBlockWireframeEdge blockEdge = (BuildingBlockWireframeEdge)edge;
                if (blockEdge.IsInBlock && !notEmptyChains.Contains((blockEdge.Group as BuildingBlockWireframeGroup).BuildingBlockChain))
                    notEmptyChains.Add((blockEdge.Group as BuildingBlockWireframeGroup).BuildingBlockChain);
            }

            // Chains and their blocks are copied into lists first, because each deletion changes
            // the collections being enumerated.
            var chains = new List<BuildingBlockChain>();
            foreach(var chain in Framework.BuildingBlockStructure.Blocks.Chains)
            {
                chains.Add(chain);
            }

            // Delete the empty chains
            foreach (BuildingBlockChain chain in chains)
            {
                if(!notEmptyChains.Contains(chain))
                {
                    List<BuildingBlock> blocks = new List<BuildingBlock>();
                    foreach (var block in chain.Blocks)
                    {
                        blocks.Add(block);
                    }

                    foreach (var block in blocks)
                    {
                        // Each block is deleted by its own command, so every deletion is undone
                        // separately and reruns UpdateSupportsInModel and BlocksChanged.
                        DeleteBuildingBlock(block);
                    }
                }
                selectedBlock = null;
            }
        }

        private void InitFeedbackLines()
        {
            buildingBlockRoot = new GraphElement();

            // Children are added in a fixed order: one line per edge, then one dot per
            // ConnectionFaces entry, then one dot per PlacementConnectionFaces entry.
            // UpdateFeedbackLines indexes children by that order.
            foreach (var edge in BlockEdge)
            {
                vec3 p1 = new vec3((float)edge.StartVertex.Coords.x, (float)edge.StartVertex.Coords.y, (float)edge.StartVertex.Coords.z);
                vec3 p2 = new vec3((float)edge.EndVertex.Coords.x, (float)edge.EndVertex.Coords.y, (float)edge.EndVertex.Coords.z);

                buildingBlockRoot.Children.Add(new Line(p1, p2, new vec4(1f, 0.5f, 0f, 1f)));
            }

            foreach (var connectionFace in ConnectionFaces)
            {
                vec3 p = new vec3((float)connectionFace.Origo.x, (float)connectionFace.Origo.y, (float)connectionFace.Origo.z);

                buildingBlockRoot.Children.Add(new Dot(p, new vec4(1f, 0.5f, 0f, 1f)));
            }

            foreach (var connectionFace in PlacementConnectionFaces)
            {
                vec3 p = new vec3((float)connectionFace.Origo.x, (float)connectionFace.Origo.y, (float)connectionFace.Origo.z);

                buildingBlockRoot.Children.Add(new Dot(p, new vec4(1f, 0.5f, 0f, 1f)));
            }

            Scene.Root.Children.Add(buildingBlockRoot);
            Scene.Invalidate(buildingBlockRoot);
        }

        void UpdateFeedbackLines()
        {
            // The index i walks the children in the order InitFeedbackLines created them. The edge
            // and face lists must not change between the two calls, or the casts and indexes no
            // longer line up.
            if (BlockToAdd != null && buildingBlockRoot != null)
            {
                int i = 0;
                foreach (var edge in BlockEdge)
                {
                    vec3 p1 = (Utility.ToVec3(BlockToAdd.Transform(edge.StartVertex.Coords)));
                    vec3 p2 = Utility.ToVec3(BlockToAdd.Transform(edge.EndVertex.Coords));

                    ((Line)buildingBlockRoot.Children[i]).SetLine(p1, p2);
                    Scene.Invalidate(buildingBlockRoot.Children[i++]);
                }

                foreach (var connectionFace in ConnectionFaces)
                {
                    vec3 p = new vec3((float)connectionFace.Origo.x, (float)connectionFace.Origo.y, (float)connectionFace.Origo.z);

                    (buildingBlockRoot.Children[i] as Dot).SetPosition(p);
                    Scene.Invalidate(buildingBlockRoot.Children[i++]);

                }

                foreach (var connectionFace in PlacementConnectionFaces)
                {
                    vec3 p = new vec3((float)connectionFace.Origo.x, (float)connectionFace.Origo.y, (float)connectionFace.Origo.z);

                    (buildingBlockRoot.Children[i] as Dot).SetPosition(p);
                    Scene.Invalidate(buildingBlockRoot.Children[i++]);
                }
            }
        }

        private void ClearFeedbackLines()
        {
            // Doing nothing when no feedback exists lets callers clear feedback without checking
            // first.
            if (buildingBlockRoot != null)
            {
                // Call postrender
                buildingBlockRoot.Postrender();
                buildingBlockRoot.Children.Clear();
                Scene.Root.Children.Remove(buildingBlockRoot);
                buildingBlockRoot = null;
            }
        }
        public override bool OnMouseEnter(object sender, EventArgs e)
        {
            // Feedback is shown only while a block is following the cursor.
            if (mode == Mode.AddNew || mode == Mode.Dragging)
            {
                InitFeedbackLines();

                return true;
            }
            return false;
        }

        public override bool OnMouseLeave(object sender, EventArgs e)
        {
            if (buildingBlockRoot != null)
            {
                ClearFeedbackLines();
                return true;
            }
            return false;
        }

        public override bool OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            switch (mode)
            {
                case Mode.AddNew:
                    if (BlockToAdd != null)
                    {
                        // The mouse ray is intersected with the z = 0 plane, and z is forced to
                        // 0.0 so blocks stay on that plane. A ray parallel to the plane leaves the
                        // block where it was and returns false.
                        var ray = Scene.Camera.Cast(e.Location);
                        vec3 intersection = vec3.Zero;
                        if (ray.IntersectPlane(new vec4(0f, 0f, 1f, 0f), ref intersection))
                        {
                            BlockToAdd.Origo = new Vect3(intersection.x, intersection.y, 0.0);
                            Snap();
                            UpdateFeedbackLines();
                            return true;
                        }
                    }
                    break;
                case Mode.Drag:
                case Mode.Dragging:
                    // The first move after a press on the selected block turns the press into a
                    // drag, even if no position is computed yet.
                    mode = Mode.Dragging;
                    if (BlockToAdd != null)
                    {
                        var ray = Scene.Camera.Cast(e.Location);
                        vec3 intersection = vec3.Zero;
                        if (ray.IntersectPlane(new vec4(0f, 0f, 1f, 0f), ref intersection))
                        {
                            BlockToAdd.Origo = new Vect3(intersection.x, intersection.y, 0.0);
                            Snap();
                            UpdateFeedbackLines();
                            return true;
                        }
                    }
                    break;
                case Mode.None:
                case Mode.Selected:
                default:
                    break;
            }
            return false;
        }

        public override bool OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return false;

            Kernel.dotnet.SceneGraph.Picking.Ray ray = Scene.Camera.Cast(e.Location);
            var elements = Scene.Pick(ray);
            // Only the first picked Block or Dimension counts. A press on the already selected
            // block starts a drag; any other press changes nothing here.
            var element = elements.FirstOrDefault(item => item is Block || item is Dimension);
            if (mode == Mode.Selected && element is Block && element == selectedBlock)
            {
                ClearFeedbackLines();
                // The drag moves a copy of the block, and the original stays in place until the
                // release runs the move command. Feedback is cleared before and rebuilt after the
                // assignment, because the setter replaces BlockEdge and the face lists that the
                // children mirror.
                BlockToAdd = (selectedBlock.WireframeRef as BuildingBlock).CleanCopy() as BuildingBlock;
                InitFeedbackLines();
                // Set after BlockToAdd, because that setter has just switched the mode to AddNew.
                mode = Mode.Drag;
            }
            // Always returns false, so the press is never reported as handled.
            return false;
        }

        /// <summary>
        /// A left release ends the gesture, as the other tools apply on release: the block being
        /// added is placed where it snapped, a dragged block is moved there, a press without a
        /// drag keeps the selection, and otherwise the block under the mouse is selected.
        /// </summary>
        public override bool OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return false;
            switch (mode)
            {
                case Mode.AddNew:
                    ClearFeedbackLines();
                    PlaceBuildingBlock(BlockToAdd);
                    // Clearing BlockToAdd also sets the mode back to None.
                    BlockToAdd = null;
                    return true;
                case Mode.Dragging:
                    ClearFeedbackLines();
                    // The selected scene block is used as the one to remove and the copy as the
                    // one to place. The selection field is then cleared directly once the move has
                    // run.
                    MoveBuildingBlock(selectedBlock.WireframeRef as BuildingBlock, BlockToAdd, SnappedBlock);
                    BlockToAdd = null;
                    selectedBlock = null;
                    return true;
                case Mode.Drag:
                    ClearFeedbackLines();
                    // Clearing BlockToAdd resets the mode to None, so Selected is restored
                    // afterwards to keep the picked block active for another press.
                    BlockToAdd = null;
                    mode = Mode.Selected;
                    return false;
                default:
                    // A release with no pick selects the first Block under the cursor, or clears
                    // the selection through the property when there is none.
                    Block block = Scene.Pick(Scene.Camera.Cast(e.Location)).OfType<Block>().FirstOrDefault();
                    SelectedBlock = block;
                    mode = block != null ? Mode.Selected : Mode.None;
                    return block != null;
            }
        }

        public override void Detach()
        {
            // Both go through their setters, so the highlight is removed and the mode returns to
            // None.
            SelectedBlock = null;  // Reset the selected block
            BlockToAdd = null;  // Reset the new block
        }

        void PopupParameterForm(Point pos, ParametricObjectDimension dim)
        {
            if (dim == null)
                return;

            var frm = new ConstraintBlockDimensionForm();
            frm.Dim = dim;
            frm.Framework = Framework;
            frm.Location = pos;
            var result = System.Windows.Forms.DialogResult.Retry;
            // The dialog reappears while the result is Retry, which happens when reading the value
            // throws or the value is outside the parameter's minimum and maximum. For example,
            // with limits 0.5 and 10, an entry of 12 shows the form again. Any other result than
            // OK ends the loop.
            while (result == System.Windows.Forms.DialogResult.Retry)
            {
                result = frm.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    double value = 0.0;
                    double factor = 1.0;    // Currently no inch support
                    double minDelta = Math.Abs(dim.Object.GetInvalidParameterRangeAroundZero(dim.Parameter));
                    try
                    {
                        value = factor * frm.Value;
                    }
                    catch
                    {
                        result = System.Windows.Forms.DialogResult.Retry;
                        continue;
                    }
                    if (value < Convert.ToDouble(dim.Object.GetMinValue(dim.Parameter)) || value > Convert.ToDouble(dim.Object.GetMaxValue(dim.Parameter)))
                    {
                        result = System.Windows.Forms.DialogResult.Retry;
                        continue;
                    }
                    // The face children groups are saved before the command changes the wireframe.
                    Framework.Wireframe.SaveFacesChildrenGroups();
                    Framework.Wireframe.PushOperationGroup(Framework.Wireframe.RootGroup);
                    var command = new UpdateBuildingBlockParametersCommand(
                        Framework.Structure.Wireframe, Framework.BuildingBlockStructure.Blocks, SelectedBlock.WireframeRef as BuildingBlock, dim.Parameter, value, ResourceValidator, Framework.BuildingType != BuildingTypeEnum.General
                        );

                    CommandStack.Execute(command);
                    UpdateSupportsInModel();
                    BlocksChanged?.Invoke();    // Call the action
                    Block selectedBlock1 = (Scene as Framework3D.VirtualDatabase.FrameworkScene).GetBlock(command.Block);
                    // The field is cleared first, so the setter skips its deselect branch for the
                    // previous scene block; it then selects the scene block now tied to the
                    // updated building block.
                    selectedBlock = null;
                    SelectedBlock = selectedBlock1;
                }
            }
        }

        public override bool OnKeyPress(object sender, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Delete)
            {
                DeleteSelectedBlock();
                return true;
            }
            return false;
        }

        public void UpdateSupportsInModel()
        {
            // Update support points on covering faces
            foreach (var face in Framework.Wireframe.CoveringFaces)
            {
                // Only the first face element of each covering face decides which block chain the
                // face belongs to.
                var faceEnumerator = face.Faces.GetEnumerator();
                if(faceEnumerator.MoveNext())
                {
                    var faceElement = faceEnumerator.Current;
                    if(faceElement.Group is BuildingBlockWireframeGroup)
                    {
                        var group = faceElement.Group as BuildingBlockWireframeGroup;
                        var blockEnumerator = group.BuildingBlockChain.Blocks.GetEnumerator();
                        // Chains with no blocks are skipped, so their supports are left unchanged.
                        if(blockEnumerator.MoveNext()) 
                        {
                            bool onlyPB001 = true;
                            foreach (BuildingBlock block in group.BuildingBlockChain.Blocks)
                            {
                                if (!(block is PB001))
                                {
                                    onlyPB001 = false;
                                }
                            }
                            // A chain with any block that is not PB001 gets every support removed
                            // from this face's vertices, and only vertices that actually had
                            // supports are redrawn.
                            if (!onlyPB001)
                            {
                                foreach (WireframeVertex vertex in face.Vertices)
                                {
                                    if (vertex.SupportProperties.Count > 0)
                                    {
                                        vertex.SupportProperties.Clear();
                                        vertex.InvalidateGraphElement();
                                    }
                                }
                                continue;
                            }

                            var edges = face.Edges;
                            if (edges.FirstOrDefault(x => x.EdgeClass == EdgeClassEnum.Bottom) != null)
                            {
                                var vertices = face.Vertices;
                                    
                                // With both a bottom and a top edge, every vertex except the four
                                // corners, matched within 0.00001, gets a stiff support along +Z.
                                if(edges.FirstOrDefault(x => x.EdgeClass == EdgeClassEnum.Top) != null)
                                {
                                    // Insert new supports on the verices that are not connected with the bottom edge
                                    foreach (var vertex in vertices)
                                    {
                                        if ((vertex.Coords - face.TopLeft).Length < 0.00001)
                                            continue;
                                        if ((vertex.Coords - face.TopRight).Length < 0.00001)
                                            continue;
                                        if ((vertex.Coords - face.BottomLeft).Length < 0.00001)
                                            continue;
                                        if ((vertex.Coords - face.BottomRight).Length < 0.00001)
                                            continue;

                                        Framework.Wireframe.AddSupport(vertex, new Vect3(0, 0, 1), TelterelStaticSupportType.Stiff);

                                    }
                                } 
                                else if (edges.FirstOrDefault(x => x.EdgeClass == EdgeClassEnum.Corner) != null)
                                {
                                    // The support direction is the negated, normalised cross
                                    // product of the bottom edge and the left side. For example,
                                    // with TopLeft (0,0,1), BottomLeft (0,0,0) and BottomRight
                                    // (1,0,0), (−1,0,0)×(0,0,−1) gives (0,−1,0), so the supports
                                    // point along (0,1,0).
                                    var normal1 = face.BottomLeft - face.TopLeft;
                                    var normal2 = (face.BottomLeft - face.BottomRight).Cross(normal1);
                                    var normal = -normal2.Normalized;

                                    foreach (var vertex in vertices)
                                    {
                                        // Only the two bottom corners are excluded here; the top
                                        // corners also receive supports.
                                        if ((vertex.Coords - face.BottomLeft).Length < 0.00001)
                                            continue;
                                        if ((vertex.Coords - face.BottomRight).Length < 0.00001)
                                            continue;

                                        Framework.Wireframe.AddSupport(vertex, normal, TelterelStaticSupportType.Stiff);

                                    }
                                }
                            }
                        }
                    }
                }
            }
            (Scene as Framework3D.VirtualDatabase.FrameworkScene)?.Update();
        }

    }
}
