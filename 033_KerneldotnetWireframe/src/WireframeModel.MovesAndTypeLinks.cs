using GlmSharp;
using Kernel.dotnet.Configurations;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Graph;
using Kernel.dotnet.Graph.Convert;
using Kernel.dotnet.Graph.GraphMessages;
using Kernel.dotnet.MathEngines.Quads;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph.Events;
using Kernel.dotnet.SceneGraph.Manipulation;
using Kernel.dotnet.SceneGraph.Query;
using Kernel.dotnet.Tools.Wireframe;
using Kernel.dotnet.Tools.Wireframe.Catalog;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Utils.Collections;
using Kernel.dotnet.Wireframe.Resources;
using Kernel.dotnet.Wireframe.Structures;
using Kernel.dotnet.Wireframe.Wireframe2d;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.Wireframe
{
  public partial class WireframeModel : WireframeComponent, IWireframeElementSource
  {
    public bool MoveEdge(WireframeEdge edge, Vect3 trans, ref HashSet<WireframeEdge> ListModifiedEdges, ref HashSet<WireframeVertex> ListModifiedVertex)
    {
      //find supports of start and end vertices
      WireframeVertex newVertex = CreateOrGetVertex(edge.StartVertex.Coords + trans);
      //create (if needed) edges from start vertex of the initial edge
      HashSet<WireframeEdge> StartSupportEdges = CreateOrGetEdges(edge.StartVertex, newVertex);
      //get all needed vertices of the support 
      List<WireframeVertex> StartSupportVertexes = StartSupportEdges.SelectMany(e => e.Vertices).Distinct().ToList();
      // The original vertex is dropped so only the vertices added along the support remain for
      // insertion into the face contour.
      StartSupportVertexes.Remove(edge.StartVertex);
      //create (if needed) edges from end vertex of the initial edge
      WireframeVertex newEndVertex = CreateOrGetVertex(edge.EndVertex.Coords + trans);
      HashSet<WireframeEdge> EndSupportedEdges = CreateOrGetEdges(edge.EndVertex, newEndVertex);
      //get all needed vertices of the support
      List<WireframeVertex> EndSupportVertexes;
      EndSupportVertexes = EndSupportedEdges.SelectMany(e => e.Vertices).Distinct().ToList();
      EndSupportVertexes.Remove(edge.EndVertex);

      //find supported faces
      WireframeFace supportedFace = edge.Group.Faces.FirstOrDefault(f => f.ContainsPoint(edge.StartVertex.Coords + trans, ref ApproximateComparer.LargerTolerance) && f.ContainsPoint(edge.EndVertex.Coords + trans, ref ApproximateComparer.LargerTolerance));

      //The face we need to get to move the edge
      WireframeFace placeHolderFace = edge.Group.Faces.FirstOrDefault(f => f.ContainsPoint(edge.StartVertex.Coords - trans.Normalized, ref ApproximateComparer.LargerTolerance) && f.ContainsPoint(edge.EndVertex.Coords - trans.Normalized, ref ApproximateComparer.LargerTolerance));

      // With no face on either side there is nothing to split or rebuild, so the move is refused
      // before any support is altered.
      if (supportedFace == null && placeHolderFace == null)
        return false;

      //we took care of supports at the start and at the end of the initial edge
      //now let's verify if the edge is being stabilized somewhere else
      // do the same for the object (box) on which the edge is supported.
      //get supports of all the vertices
      List<TelterelStaticSupportProperties> supportsToRemove = new List<TelterelStaticSupportProperties>();
      WireframeEdge edgeCreated;
      foreach (TelterelStaticSupportProperties supportedBy in edge.StartVertex.SupportProperties)
      {
        supportedBy.ApplySupportMove(edge, edge.StartVertex, newVertex, ref supportsToRemove);
      }
      foreach (TelterelStaticSupportProperties supportedBy in edge.EndVertex.SupportProperties)
      {
        supportedBy.ApplySupportMove(edge, edge.EndVertex, newEndVertex, ref supportsToRemove);
      }

      // Supports are collected first and removed afterwards, because removing inside the loops
      // above would change the collections being enumerated.
      foreach (TelterelStaticSupportProperties support in supportsToRemove)
      {
        support.Vertex.SupportProperties.Remove(support);
      }
      //get all the unmodified edges modified
      ListModifiedEdges.UnionWith(StartSupportEdges);
      ListModifiedEdges.UnionWith(EndSupportedEdges);

      edgeCreated = null;
      //Finally move the edge
      if (supportedFace != null)
      {
        //if the edge was not only supported by self
        edgeCreated = FindEdgeUndirected(newVertex.Coords, newEndVertex.Coords); //the support we need
        // An existing edge between the two new positions is reused instead of splitting the face a
        // second time.
        if (edgeCreated == null)
        {
          edgeCreated = CreateEdgeAndSplitFace(newVertex, newEndVertex, supportedFace); //the support we need
          if (edgeCreated == null)
            return false;

          //copy some properties
          edgeCreated.EdgeType = edge.EdgeType;
          edgeCreated.EdgeClass = edge.EdgeClass;
          edgeCreated.Mirrored = edge.Mirrored;
          ListModifiedEdges.Add(edgeCreated);
        }

        //remove the graph element of
        RemoveEdge(edge);
        // After RemoveEdge a count of 1 is tested; the vertex then keeps only its support edge to
        // the new position.
        if (edge.StartVertex.EdgeCount == 1)
        {
          RemoveVertex(edge.StartVertex);
        }

        if (edge.EndVertex.EdgeCount == 1)
        {
          RemoveVertex(edge.EndVertex);
        }


      }
      else if (placeHolderFace != null)
      {
        //if the edge is then supporting its PlaceHolder face, then the placeholder face will "move" with it to support other edges
        edgeCreated = AddEdge(newVertex, newEndVertex, null);
        edgeCreated.EdgeType = edge.EdgeType;
        edgeCreated.EdgeClass = edge.EdgeClass;
        edgeCreated.Mirrored = edge.Mirrored;
        ListModifiedEdges.Add(edgeCreated);

        // The replacement face takes the placeholder contour plus the new support edges on both
        // sides, with the moved edge swapped for the created one.
        var tmp = placeHolderFace.Edges.Union(StartSupportEdges).Union(EndSupportedEdges).ToList();
        tmp.Add(edgeCreated);
        tmp.Remove(edge);

        //CreateFace to replace the placeholder 
        List<WireframeVertex> vertexsForTheFace = placeHolderFace.Verts.ToList();

        //Insert the vertices into the placeholders vertices
        Utility.InsertVertices(ref vertexsForTheFace, edge.StartVertex, edge.EndVertex, StartSupportVertexes, EndSupportVertexes);

        WireframeCoveringFace oldPlaceholderCoveringFace = placeHolderFace.CoveringFace;
        WireframeInfillGroup oldInfillGrid = placeHolderFace.InfillGrid;
        // The placeholder gets a fresh empty infill grid before removal so RemoveFace does not
        // tear down the saved grid, which is reattached to the replacement face below.
        placeHolderFace.InfillGrid = new WireframeInfillGroup(this, null);
        RemoveFace(placeHolderFace);

        // The old edge is removed without colinear merging here because its vertices are still
        // needed to decide below which of them became dangling.
        RemoveEdgesWithoutMergingColinear(new WireframeEdge[] { edge });

        //remove the vertices that became useless (if the edge was the one supporting them)
        foreach (var item in edge.Vertices)
        {
          // A vertex left with one edge or none no longer bounds anything; its last edge is also
          // dropped from the edge list so the new face is not built on a removed vertex.
          if (item.EdgesCount <= 1)
          {
            if (item.EdgesCount == 1)
              tmp.Remove(item.Edges.First());

            vertexsForTheFace.Remove(item);
            RemoveVertex(item);
          }
        }

        WireframeFace newLockWorkFace = CreateFace(vertexsForTheFace, tmp);
        newLockWorkFace.InfillClass = placeHolderFace.InfillClass;
        newLockWorkFace.InfillType = placeHolderFace.InfillType;
        newLockWorkFace.BlockFaceID = placeHolderFace.BlockFaceID;
        newLockWorkFace.CoveringFace = oldPlaceholderCoveringFace;

        // The saved infill grid is assigned only after AddFace, so the grid ends up on a face that
        // already belongs to the model.
        AddFace(newLockWorkFace);
        newLockWorkFace.InfillGrid = oldInfillGrid;

        //Remove the vertices we need to if they are coplanar now
        foreach (WireframeVertex vertex in edge.Vertices)
        {
          // Merging colinear edges runs only after the new face exists, so the face is built from
          // the full vertex list first.
          RemoveAndMergeIfColinear(vertex);
        }



      }

      if (edgeCreated != null && edgeCreated.CoveringFaces.FirstOrDefault() != null)
      {
        edgeCreated.CoveringFaces.FirstOrDefault().UpdateLockDimensionTree(CoveringFaces);
        edgeCreated.CoveringFaces.FirstOrDefault().NeedsUpdate = true;
      }


      ListModifiedVertex.Add(newVertex);
      ListModifiedVertex.Add(newEndVertex);
      return true;
    }
    public void MoveNodes(HashSet<WireframeVertex> nodesToMove, Vect3 translation, WireframeGroup group)
    {
      List<Tuple<TelterelStaticSupportProperties, WireframeVertex>> supportsToMove = new List<Tuple<TelterelStaticSupportProperties, WireframeVertex>>();
      foreach (WireframeVertex vertex in nodesToMove)
      {
        //get every supports of the node
        GetSupportsToMove(vertex, null, ref supportsToMove);

        //get edges of the node
        foreach (WireframeEdge edge in vertex.Edges)
        {
          //get the vertex who's the other side of the edge
          if (edge.StartVertex.Equals(vertex))
            GetSupportsToMove(edge.EndVertex, vertex, ref supportsToMove);

          else
            GetSupportsToMove(edge.StartVertex, vertex, ref supportsToMove);
        }
      }
      // Supports are gathered before coordinates change, because matching a support to its
      // neighbour uses the direction of the old geometry.
      foreach (WireframeVertex vertex in nodesToMove)
        vertex.Coords += translation;

      foreach (Tuple<TelterelStaticSupportProperties, WireframeVertex> supportVertexes in supportsToMove)
      {
        // Each support keeps its length but is turned to point at its supported vertex again; for
        // example a length 2 support whose target now lies along +x becomes (2, 0, 0).
        Vect3 dir = (supportVertexes.Item2.Coords - supportVertexes.Item1.Vertex.Coords).Normalized;
        supportVertexes.Item1.Translate = dir * supportVertexes.Item1.Translate.Length;
      }

      //check if the face is part of a sash
      //no covering face update in this case for now
      if (group is WireframeInfillGroup)
      {
        HashSet<WireframeSash> sashes = new HashSet<WireframeSash>();
        foreach (var node in nodesToMove)
        {
          // Only the first face of each node is inspected to find its sash; a node with no face
          // makes First throw.
          WireframeSash sshRes = (node.Faces.First().Group) as WireframeSash;
          if (sshRes != null)
            sashes.Add(sshRes);

        }
        sashes.ToList().ForEach(sash => { sash.updateLockDimensionTree(this.CoveringFaces); });

      }
      //if not, update lockDimTree of covering faces
      else
      {
        HashSet<WireframeCoveringFace> coveringFacesUpdated = new HashSet<WireframeCoveringFace>();
        foreach (var node in nodesToMove)
        {
          coveringFacesUpdated.UnionWith(node.CoveringFaces);
        }
        foreach (var coveringFace in coveringFacesUpdated)
        {
          coveringFace.NeedsUpdate = true;
          coveringFace.UpdateLockDimensionTree(CoveringFaces);
        }
      }
      foreach (WireframeVertex vertex in nodesToMove)
      {
        foreach (WireframeEdge edge in vertex.Edges)
        {
          edge.InvalidateModelObject();
          edge.InvalidateGraphElement();

          edge.StartVertex.InvalidateModelObject();
          edge.StartVertex.InvalidateGeometry();
          edge.StartVertex.InvalidateGraphElement();


          edge.EndVertex.InvalidateModelObject();
          edge.EndVertex.InvalidateGeometry();
          edge.EndVertex.InvalidateGraphElement();
        }

        foreach (WireframeFace face in vertex.Faces)
        {
          face.InvalidateGeometry(false);
          face.InvalidateDerivedData();
          face.InvalidateGraphElement();
        }
      }
    }

    /// <summary>
    /// Compute the list of supports that are supported by a vertex
    /// </summary>
    /// <param name="vert1"></param>
    /// <param name="vert2">If null, will look for the first supported vertices next to the vertices</param>
    /// <param name="outList"></param>
    private void GetSupportsToMove(WireframeVertex vert1, WireframeVertex vert2, ref List<Tuple<TelterelStaticSupportProperties, WireframeVertex>> outList)
    {
      WireframeVertex givenVert2 = vert2;
      foreach (TelterelStaticSupportProperties supports in vert1.SupportProperties)
      {
        vert2 = givenVert2;
        Vect3 translate = supports.Translate;
        // Supports shorter than 0.1 are treated as having no direction and are skipped, since
        // normalizing them is unreliable.
        if (translate.Length < 0.1)
          continue;
        // A support already collected from another vertex is not added twice.
        if (outList.Where(x => x.Item1.Equals(supports)).Count() > 0)
          continue;
        translate = supports.Translate;
        var normTranslationSupp = translate.Normalized;
        if (vert2 != null)
        {
          translate = vert2.Coords - vert1.Coords;
          // Two unit vectors differing by less than 0.1 point almost the same way, so the support
          // is kept only when it points along the edge toward vert2.
          translate = translate.Normalized - normTranslationSupp;
          if (translate.Length > 0.1)
            continue;
        }

        else
        {
          //supported vertex is undefined, determine it
          foreach (var edge in vert1.Edges)
          {
            if (edge.StartVertex.Equals(vert1))
            {
              translate = edge.EndVertex.Coords - vert1.Coords;
              translate = translate.Normalized - normTranslationSupp;
              if (translate.Length < 0.1)
              {
                vert2 = edge.EndVertex;
                break;
              }
              else
                continue;
            }
            else
            {
              translate = edge.StartVertex.Coords - vert1.Coords;
              translate = translate.Normalized - normTranslationSupp;
              if (translate.Length < 0.1)
              {
                vert2 = edge.StartVertex;
                break;
              }
            }

          }

          // If there is no support modified
          if (vert2 == null)
            continue;
        }



        //add the support to the list of the one to modify
        outList.Add(new Tuple<TelterelStaticSupportProperties, WireframeVertex>(supports, vert2));
      }
    }


    /// <summary>
    /// Create a standard face
    /// </summary>
    /// <param name="pVerts"></param>
    /// <param name="pEdges"></param>
    /// <returns></returns>
    public virtual WireframeFace CreateFace(IEnumerable<WireframeVertex> pVerts, IEnumerable<WireframeEdge> pEdges, String pCustomId = null)
    {
      return new WireframeFace(pVerts, pEdges, this, pCustomId);
    }

    /// <summary>
    /// Create an addon infill - filled by default
    /// </summary>
    /// <param name="pVerts"></param>
    /// <returns></returns>
    public virtual WireframeAddonInfill CreateAddonInfill(IEnumerable<WireframeVertex> pVerts, vec3 preferedNormal, String pCustomId = null)
    {
      //Check that the given addon is defined to at least 3 vertices
      if (pVerts.Count() < 3)
        return null;
      return new WireframeAddonInfill(pVerts, preferedNormal, 100f, this, pCustomId);
    }

    /// <summary>
    /// Create an addon infill - filled by default
    /// </summary>
    /// <param name="faces"></param>
    /// <returns></returns>
    public virtual WireframeAddonInfill CreateAddonInfill(IEnumerable<WireframeFace> faces, vec3 preferedNormal, String pCustomId = null)
    {
      //Check that the given addon is defined by at least one face
      if (faces.Count() == 0)
        return null;
      return new WireframeAddonInfill(faces, preferedNormal, 100f, this, pCustomId);
    }




    /// <summary>
    /// Directly invalidate graph elements of edges.
    /// </summary>
    public void EdgesInvalidate()
    {
      foreach (WireframeEdge edge in Edges)
        edge.InvalidateGraphElement();
    }

    /// <summary>
    /// Link the element types of the given nodes/edges/faces
    /// </summary>
    protected void LinkElementType(Kernel.dotnet.Framework.NodeTypeReferenceList nodeTypes)
    {
      foreach (WireframeVertex vertex in RootVerts)
      {
        // The "---" name stands for no type and links to null rather than being looked up in the
        // list.
        if (vertex.NodeTypeName == "---")
          vertex.NodeType = null;
        else
          vertex.NodeType = nodeTypes[vertex.NodeTypeName];
      }
    }

    /// <summary>
    /// Link the element types of the given nodes/edges/faces
    /// </summary>
    protected void LinkElementType(Kernel.dotnet.Framework.EdgeTypeReferenceList edgeTypes)
    {
      foreach (WireframeEdge edge in RootEdges)
      {
        if (edge.EdgeTypeName == "---")
          edge.EdgeType = null;
        else
          edge.EdgeType = edgeTypes[edge.EdgeTypeName];
      }
    }

    /// <inheritdoc cref="WireframeFace.LinkElementType" />
    protected void LinkElementType(InfillTypeReferenceList infillTypes, bool inDepth = true)
    {
      foreach (WireframeFace face in RootFaces)
      {
        if (face.InfillTypeName == "---")
          face.InfillType = null;
        else
          face.InfillType = infillTypes[face.InfillTypeName];

        if (inDepth)
          face.LinkElementType();
      }
    }

    /// <summary>
    /// Link the element types of the given nodes/edges/faces
    /// </summary>
    public void LinkElementType(EdgeTypeReferenceList edgeTypes, NodeTypeReferenceList nodeType, InfillTypeReferenceList infillType, InfillTypeReferenceList addonInfillType, bool inDepth = true)
    {
      LinkElementType(edgeTypes);
      LinkElementType(nodeType);
      LinkElementType(infillType, inDepth);

      foreach (WireframeAddonInfill addonInfill in AddonInfills)
      {
        // Add-on fillings named "---" keep their current type instead of being reset to null.
        if (addonInfill.InfillTypeName != "---")
          addonInfill.InfillType = addonInfillType[addonInfill.InfillTypeName];
      }

    }

    public void CheckIsUsed(NodeTypeReferenceList nodeTypes)
    {
      // Elements without a type mark the "---" entry as used, when the list contains one.
      var epmtyPtr = nodeTypes.FirstOrDefault((t) => t.Name == "---");
      foreach (NodeTypeReferencePtr nodeTypePtr in nodeTypes)
      {
        // All flags are cleared first so types no longer referenced end up unused.
        nodeTypePtr.IsUsed = false;
      }
      foreach (var node in RootVerts)
      {
        if (node.NodeType != null)
          node.NodeType.IsUsed = true;
        else if (epmtyPtr != null)
          epmtyPtr.IsUsed = true;
      }
    }
    public void CheckIsUsed(EdgeTypeReferenceList edgeTypes)
    {
      var epmtyPtr = edgeTypes.FirstOrDefault((t) => t.Name == "---");
      foreach (EdgeTypeReferencePtr nodeTypePtr in edgeTypes)
      {
        nodeTypePtr.IsUsed = false;
      }
      foreach (var edge in RootEdges)
      {
        if (edge.EdgeType != null)
          edge.EdgeType.IsUsed = true;
        else if (epmtyPtr != null)
          epmtyPtr.IsUsed = true;
      }
    }
    public void CheckIsUsed(InfillTypeReferenceList infillTypes)
    {
      var epmtyPtr = infillTypes.FirstOrDefault((t) => t.Name == "---");
      foreach (InfillTypeReferencePtr infillTypePtr in infillTypes)
      {
        infillTypePtr.IsUsed = false;
      }
      foreach (var face in RootFaces)
      {
        if (face.InfillType != null)
        {
          face.InfillType.IsUsed = true;
          face.CheckIsUsed();
        }
        else if (epmtyPtr != null)
          epmtyPtr.IsUsed = true;
      }
    }
    public void CheckIsUsedAddonInfills(InfillTypeReferenceList infillTypes)
    {
      var epmtyPtr = infillTypes.FirstOrDefault((t) => t.Name == "---");
      foreach (InfillTypeReferencePtr infillTypePtr in infillTypes)
      {
        infillTypePtr.IsUsed = false;
      }
      foreach (var face in AddonInfills)
      {
        if (face.InfillType != null)
          face.InfillType.IsUsed = true;
        else if (epmtyPtr != null)
          epmtyPtr.IsUsed = true;
      }
    }
    public void CheckIsUsedByName(InfillTypeReferenceList infillTypes)
    {


      foreach (InfillTypeReferencePtr infillTypePtr in infillTypes)
      {
        infillTypePtr.IsUsed = false;
      }
      foreach (var face in RootFaces)
      {

        Boolean found = false;
        foreach (InfillTypeReferencePtr infillTypePtr in infillTypes)
        {
          if (infillTypePtr.Name == face.InfillTypeName)
          {
            infillTypePtr.IsUsed = true;
            found = true;
            break;
          }
        }
        if (!found)
        {
          // Faces whose name is not in the catalog are reset to "---".
          face.Resource.Name = "---"; // set face name to null if it's not in catalog
        }
      }
    }

    /// <summary>
    /// Link the element types of the given nodes/edges/faces
    /// </summary>
    public void CheckIsUsed(EdgeTypeReferenceList edgeTypes, NodeTypeReferenceList nodeType, InfillTypeReferenceList infillType, InfillTypeReferenceList addonInfillType)
    {
      CheckIsUsed(edgeTypes);
      CheckIsUsed(nodeType);
      CheckIsUsed(infillType);
      CheckIsUsedAddonInfills(addonInfillType);
    }

    public void Clear(WireframeGroup group)
    {
      RemoveGroup(group);
    }

    /// <summary>
    /// Add a new operation context (i.e. a new group in which to put the next faces)
    /// </summary>
    /// <param name="group"></param>
    public void PushOperationGroup(WireframeGroup group)
    {
      // The previous group is pushed under the new one so PopOperationGroup can restore it; each
      // push must be matched by exactly one pop.
      mOperationGroups.Push(mOperationGroup);
      mOperationGroups.Push(group);
      mOperationGroup = group;
    }

    /// <summary>
    /// Continue from the last operation context (compute face & construction here)
    /// </summary>
    /// <returns></returns>
    public virtual WireframeGroup PopOperationGroup()
    {
      if (mOperationGroup != null)
      {
        // An empty sash left by the operation is dropped before covering faces are recomputed, so
        // no empty window group survives the pop.
        if (mOperationGroup is WireframeSash && mOperationGroup.IsEmpty)
          RemoveGroup(mOperationGroup);
        UpdateCoveringFaces();
      }
      mOperationGroups.Pop();
      // PushOperationGroup pushes two entries per call, the previous group and then the new one;
      // the first Pop drops the new group so Peek can read the previous one, and the second Pop
      // removes it, keeping the stack balanced.
      mOperationGroup = mOperationGroups.Peek();
      mOperationGroups.Pop();

      return mOperationGroup;
    }

    /// <summary>
    /// Remove all "window" subgroups
    /// </summary>
    public void Clear()
    {

      foreach (WireframeSash sash in RootSashes)
      {
        sash.Clear();

        //The group is removed directly (because it's not recursive), so we don't break the iteration on AllGroups
        RootGroup.SubGroups.ToList().Remove(sash);
      }

      foreach (WireframeConstructionGroup construction in RootConstructions)
      {
        //Same here but we remove recursively
        Clear(construction);
      }

    }



    /// <summary>
    /// Return true if the faces of the drawing do not all share the same orientation
    /// </summary>
    /// <returns></returns>
    public bool Is3D()
    {
      // An empty model reports 3D, so Normal returns Zero for it.
      if (FaceCount <= 0)
        return true;

      Vect3 normal = mFaces.First().Normal;
      foreach (WireframeFace face in Faces)
      {
        // Any face whose normal is not parallel to the first one, within 1e-5 on the cross product
        // length, makes the drawing 3D; opposite normals still count as parallel.
        if (Math.Abs(Vect3.Cross(normal, face.Normal).Length) > 1e-5)
          return true;
      }
      return false;
    }

    /// <summary>
    /// If the drawing is in fact a 2D drawing, return its normal
    /// else Zero
    /// </summary>
    /// <returns></returns>
    public Vect3 Normal()
    {
      Vect3 result = Vect3.Zero;
      if (!Is3D())
        result = mFaces.First().Normal;
      return result;
    }

    /// <summary>
    /// Saves all the infill grids of the existing faces in the dictionnary
    /// </summary>
    public void SaveFacesChildrenGroups()
    {
      foreach (WireframeFace face in RootFaces)
      {
        SaveChildrenGroups(face);
      }
    }

    /// <summary>
    /// Saves the infill grid of the given faces in the dictionnary
    /// </summary>
    /// <param name="f"></param>
    public void SaveChildrenGroups(WireframeFace f)
    {
      f.Resource.WireframeElementId = f.CustomId;
      // Only non-empty grids are stored, keyed by the face id; the face then gets an empty grid so
      // rebuilding does not delete the stored children.
      if (!f.InfillGrid.IsEmpty)
      {
        GroupCollection.Add(f.CustomId.Id, f.InfillGrid);

        //if the child group is not empty, set it to empty (to avoid having 1 child to delete while redefining the wireframe)
        f.InfillGrid = new WireframeInfillGroup(this, null);
      }
    }

    /// <summary>
    /// Fetches the infill grid of the faces in the dictionnary by id and puts them back where they originally were
    /// </summary>
    public void RestoreFacesChildrenGroups()
    {
      //using a new containers to avoid deleting items from the list still pointed at but not processed.
      foreach (WireframeFace face in new List<WireframeFace>(RootFaces))
      {
        WireframeFaceResource f = face.Resource;
        // The id saved in the resource is matched, since the face object may have been recreated
        // with a new id.
        if (f.WireframeElementId != null && GroupCollection.ContainsKey(f.WireframeElementId.Id))
        {
          face.InfillGrid.Clear();
          face.InfillGrid = GroupCollection[f.WireframeElementId.Id];
          GroupCollection.Remove(f.WireframeElementId.Id);
          face.InfillGrid.InvalidateModelObject(false);
        }
        // The resource id is refreshed to the current face id for the next save.
        f.WireframeElementId = face.CustomId;

      }
      //In case where there is old groups   
      foreach (var item in GroupCollection)
      {
        item.Value.Clear();
      }
      GroupCollection.Clear();

    }

    /// <summary>
    /// Put all the non grouped elements into a construction group and delete the useless empty custom groups
    /// </summary>
    public virtual void OrganizeDataStructure()
    {
      WireframeConstructionGroup wireframeConstructionGroup = RootConstructions.FirstOrDefault();
      foreach (WireframeElement element in Elements)
      {
        // Elements outside any infill, sash or construction group are moved into the first
        // construction group, created on demand.
        if (!(element.Group is WireframeInfillGroup) && !(element.Group is WireframeSash) && !(element.Group is WireframeConstructionGroup))
        {
          if (wireframeConstructionGroup == null)
          {
            wireframeConstructionGroup = new WireframeConstructionGroup(this);
            RootGroup.AddGroup(wireframeConstructionGroup, true);
          }
          element.Group = wireframeConstructionGroup;
        }
      }

      //remove empty groups in recursive groups
      List<WireframeGroup> toRemove = new List<WireframeGroup>();
      foreach (WireframeGroup group in AllGroups)
      {
        // The root and the three structural group kinds are kept even when empty.
        if (group.Elements.Count() == 0 && !group.Equals(RootGroup) && !(group is WireframeInfillGroup) && !(group is WireframeSash) && !(group is WireframeConstructionGroup))
        {
          toRemove.Add(group);
        }
      }
      foreach (WireframeGroup group in toRemove)
      {
        RemoveGroup(group);
      }
    }

    public void RemoveGroup(WireframeGroup pGroup)
    {
      //first remove from parent group (to prevent edges from being removed twice)
      if (pGroup.ParentGroup != null)
      {
        // Detaching from the parent first prevents its edges from being removed a second time
        // through the parent.
        pGroup.ParentGroup.RemoveGroup(pGroup);
      }

      // Copies are iterated because removal changes the live collections.
      foreach (WireframeVertex vertex in new List<WireframeVertex>(pGroup.Verts))
      {
        RemoveVertex(vertex);
      }

      foreach (WireframeGroup subGroup in pGroup.SubGroups.ToArray())
      {
        RemoveGroup(subGroup);
      }

    }

    /// <summary>
    /// Mirror the vertices of the current operation group around the middle point
    /// and moving all supports vertices with them, this time, no lockwork inversion checks
    /// Used to prevent the call of checksupportcontent when creating temp wireframes
    /// </summary>
    public void MirrorWithoutCheck()
    {
      // Claim the root group to be able to propagate modifications
      BeginOperation(RootGroup);
      // Find mid point
      IEnumerable<Vect3> points = mVerts.Select((v) => v.Coords);
      // The middle is the centre of the bounding box; x and y are reflected around it and z is
      // kept, e.g. x = 1 with middle.x = 3 becomes 5.
      Vect3 middle = (Utility.Min(points) + Utility.Max(points)) / 2;
      // Mirror around middle point
      foreach (WireframeVertex vert in RootVerts)
      {
        vert.Coords = new Vect3(-vert.Coords.x + 2 * middle.x, -vert.Coords.y + 2 * middle.y, vert.Coords.z);
        vert.InvalidateGeometry();
        vert.InvalidateModelObject();
        vert.InvalidateGraphElement();
        foreach (TelterelStaticSupportProperties support in vert.SupportProperties)
        {
          // Support offsets and rotation axes are reflected the same way so they still point at
          // their vertices.
          support.Translate = new Vect3(-support.Translate.x, -support.Translate.y, support.Translate.z);
          support.RotationVector = new Vect3(-support.RotationVector.x, -support.RotationVector.y, support.RotationVector.z);
        }
      }

      // Invert location of lines we need to
      // No need to override Mirror methods in WireframeLine and WireframeFace and subclasses
      foreach (WireframeEdge line in RootEdges)
      {
        // Only mostly horizontal edges swap their side flag after the reflection.
        if (line.IsMostlyHorizontal)
        {
          line.Mirrored = !line.Mirrored;
        }
        line.InvalidateGeometry();
        line.InvalidateModelObject();
        line.InvalidateGraphElement();
        line.InvalidateCategory();
      }

      foreach (WireframeFace face in RootFaces)
      {
        face.InvalidateModelObject(false);
        face.InvalidateGeometry(false);
        face.InvalidateDerivedData();
        face.InvalidateGraphElement();

        // Vertex order is reversed after the mirroring to keep face winding consistent.
        face.ReverseVertices(); // Needs to be after the mirroring to prevent A/B deformation (thanks to the new mirror behaviour)
      }

      //update all the lock dimension trees
      foreach (var coveringFace in CoveringFaces)
      {
        if (!coveringFace.IsIntoInfillGrid())
        {
          coveringFace.NeedsUpdate = true;
          //We are reversing the face, so we need to reverse the horizontal edges (because there aren't 0 degree edges)
          var horizontalEdges = coveringFace.ContourEdges.Where(edg => edg.IsMostlyVertical).ToList();
          //if we have both oriented up and down edges
          bool up = false, down = false;
          foreach (var edge in horizontalEdges)
          {
            up |= edge.OrientedDirection.z > 0;
            down |= edge.OrientedDirection.z < 0;
            if (up && down)
              break;
          }
          // Vertical contour edges are flipped only when the face has both upward and downward
          // ones.
          if (up && down)
            horizontalEdges.ForEach(edg => { edg.Mirrored = !edg.Mirrored; });

          coveringFace.HorizontalLockDimTree.ApplyMirror();
        }
      }
      // Invalidate commands (must be done after all faces and edges have been mirrored to ensure accurate results)
      RootGroup.QueryExecutor.Invalidate();
      // Commands are invalidated only after all faces and edges are mirrored so they see the final
      // geometry.
      EndOperation(EndOperationTasks.UpdateQueryExecutor);
    }

    public double VectorProduct(Vect3 point1, Vect3 point2, Vect3 point3)
    {
      double v1x = point3.x - point1.x;
      double v1z = point3.z - point1.z;
      double v2x = point2.x - point1.x;
      double v2z = point2.z - point1.z;
      // This is the y component of the cross product of (p3 − p1) and (p2 − p1) in the x–z plane;
      // its sign tells on which side p3 lies.
      return ((v1x * v2z) - (v2x * v1z));
    }






  }
}
