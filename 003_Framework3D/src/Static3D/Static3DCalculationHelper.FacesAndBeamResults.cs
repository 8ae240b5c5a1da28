using System;
using System.Collections.Generic;
using System.Linq;

using Kernel.dotnet.Error;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;

namespace Framework3D.Static3D
{
  /// <summary>
  /// Contains helper methods for the Framework3D Static3D
  /// calculation project
  /// </summary>
  public static partial class Static3DCalculationHelper
  {
    /// <summary>
    /// Retrieves the valid vertices of the given face.
    /// </summary>
    /// <param name="face">The face to retrieve the corners by.</param>
    private static List<WireframeVertex> GetFaceCorners(WireframeFace face)
    {
      // Keeps only true corners: a vertex is dropped when the unit directions into it and out of
      // it are nearly equal, i.e. it lies on a straight edge. The list is closed, so the first
      // vertex is compared against the last and the last against the first. With fewer than three
      // corners the caller reports the face as impossible.
      List<WireframeVertex> verts = face.Verts.ToList();
      List<WireframeVertex> newVerts = new List<WireframeVertex>();
      for (int i = 0; i < verts.Count; i++)
      {
        WireframeVertex vert = verts[i];
        Vect3 a, b;
        if (i == 0)
        {
          a = (vert.Coords - verts[verts.Count - 1].Coords).Normalized;
        }
        else
        {
          a = (vert.Coords - verts[i - 1].Coords).Normalized;
        }

        if (i == verts.Count - 1)
        {
          b = (verts[0].Coords - vert.Coords).Normalized;
        }
        else
        {
          b = (verts[i + 1].Coords - vert.Coords).Normalized;
        }

        // Example: corners (0,0,0), (1,0,0), (2,0,0) give a = b = (1,0,0), so (1,0,0) is treated
        // as a point on an edge and skipped. A duplicated vertex gives a zero difference, so
        // whatever Normalized returns for it decides the outcome.
        if (!((a - b).Length < 0.00001))
        {
          newVerts.Add(vert);
        }
      }

      return newVerts;
    }

    /// <summary>
    /// Inserts the faces into the covering faces
    /// </summary>
    /// <param name="facadeSystem">The facade system ID.</param>
    /// <param name="model">The calculation model.</param>
    /// <param name="faces">The faces which have to be inserted.</param>
    /// <param name="nodes">The nodes which are used for the beam creation</param>
    /// <param name="createdNodes">The nodes which are created in the covering faces.</param>
    /// <param name="detectInnerFaces">If true, the inner faces would be detected</param>
    /// <param name="panelsOnCoveringFaces">A modifiable list contains the panels created in every covering face.</param>
    /// <param name="error">The error stores any critical error which occured during the process</param>
    private static bool InsertFaces(FacadeSystem.FacadeSystemWrapper facadeSystem,
                                    Static3DModel model,
                                    Dictionary<WireframeCoveringFace, int> faces,
                                    Dictionary<WireframeVertex, int> nodes,
                                    Dictionary<Vect3, int> createdNodes,
                                    bool detectInnerFaces,
                                    ref Dictionary<int, Dictionary<WireframeFace, int>> panelsOnCoveringFaces,
                                    out Static3DError error)
    {
      // Inicialize the error to be empty at the beginning, and to be set to an object if a critical error occurs
      error = null;
      // This is the facade system element ID for now, it is always incremented, every added element has an individual number
      int id = 0;
      // Loop on every faces
      foreach (KeyValuePair<WireframeCoveringFace, int> p in faces)
      {
        WireframeCoveringFace coveringFace = p.Key;
        // Create a new empty panel coveringFace
        panelsOnCoveringFaces.Add(p.Value, new Dictionary<WireframeFace, int>());
        // Loop on every face which is located in the current covering face.
        foreach (WireframeFace face in coveringFace.Faces)
        {
          // Faces without an infill type get no panel and no id.
          if (face.InfillType == null)
          {
            continue;
          }

          // Store the innerfaces for calculation, for weight, faces will be the same as innerFaces
          List<WireframeFace> innerFaces = new List<WireframeFace>();
          // This model has an extra property which determines whether the algorithm has to detect the inner faces
          if (detectInnerFaces)
          {
            // Store the innerfaces in innerFaces.
            GetInnerDepthFaces(face, ref innerFaces);
          }
          else
          {
            // Store base
            innerFaces.Add(face);
          }
          // Set a variable which is true only if the face has no innerFaces
          bool isNotEmpty = (innerFaces.Count == 1 && innerFaces[0] == face);
          // This variable is used for store the area of the face, so the void area can be removed from the final result (the wall sizes will be reduced.)
          double innerFaceSurface = 0;
          // Iterate through the final face list.
          foreach (WireframeFace f in innerFaces)
          {
            // Get the valid vertices of the face.
            List<WireframeVertex> vertices = GetFaceCorners(f);
            // The face is definitely inappropriate if it has less than 3 valid vertices, exit the algorithm and show an error message,
            // that the model needs cleaning, or will lead to an unexpected error on the client side.
            if (vertices.Count < 3)
            {
              error = new Static3DError(face, face.EditId, 0, "Impossible face");
              return false;
            }

            // Stores the node of the face, this is a limited number of vertices from the face.
            // The edges on the structure will be created through the points, so it's important that 
            // the vertices have to be also points, otherwise the calculation will fail.
            List<Vect3> pts;
            // isNotEmpty is true only when no inner faces were split off, so snapping, the
            // four-corner rule and the area check apply only to split faces.
            if (!isNotEmpty)
            {
              // Inner faces must be four-cornered because the snapping and the area check above
              // treat them as rectangles.
              if (vertices.Count != 4) // A panel has 4 corners.
              {                 
                error = new Static3DError(face, face.EditId, 509);
                return false;
              }

              // Get only the valid pooints from the edges.
              pts = new List<Vect3>();
              foreach (WireframeVertex v in vertices)
              {
                // Snaps each corner to the nearest existing beam node or created node, so the
                // panel is built only on points the structure's edges pass through. Aggregate
                // throws when both dictionaries are empty. On equal distances the earlier
                // candidate is kept, with the original nodes before the created ones.
                Vect3 pt = (from x in nodes
                            select new { Coord = x.Key.Coords, Distance = (x.Key.Coords - v.Coords).Length }
                ).Concat(from x in createdNodes
                         select new { Coord = x.Key, Distance = (x.Key - v.Coords).Length }
                         ).Aggregate((x, y) => x.Distance < y.Distance ? x : y).Coord;

                pts.Add(pt);
              }

              // Treats the snapped quadrilateral as a rectangle: the two sides meeting at corner 1
              // are multiplied. The sum over all inner faces is later compared with the outer
              // face's area.
              innerFaceSurface += (pts[0] - pts[1]).Length * (pts[2] - pts[1]).Length;
            }
            else
            {
              pts = vertices.Select(x => x.Coords).ToList();
            }

            // It increments the "internal" ids.
            int faceId = ++id;
            // Each face uses two consecutive ids, one for the panel and one for its glazing block,
            // so panel and block ids never collide. Example: the first face gets 1 and 2, the
            // second 3 and 4.
            int glazingBlockId = ++id;
            panelsOnCoveringFaces[p.Value].Add(f, faceId);
            // First it adds the panel to the face.
            facadeSystem.AddCladding(faceId);
            // Validates the facade system, if anything went wrong, the error message will be collected from the 
            // facadeSystem and will be stored in the variable.
            // Without a valid coveringFace, process cannot be continued
            if (!Validate(facadeSystem, face, out error))
            {
              return false;
            }

            // Find the point nearest to the top left corner of the covering face
            int min = 0;
            // The corners are rotated so that the one nearest the covering face's top-left corner
            // comes last, and they are then added in reverse, so that corner is added first.
            // Example: with min = 1 and pts [A,B,C,D], the rotation gives [C,D,A,B] and the adding
            // order is B,A,D,C.
            double dist = (pts[0] - coveringFace.TopLeft).Length;
            // Iterate the face's valid nodes
            for (int i = 1; i < pts.Count; i++)
            {
              // Store the distance between the covering faces top left corner and current point
              double dist2 = (pts[i] - coveringFace.TopLeft).Length;
              // If the distance is lower, then set it temporary, as minimum.
              if (dist > dist2)
              {
                dist = dist2;
                min = i;
              }
            }

            // If the index is not 0 then we re arranging the nodes
            if (min != 0)
            {
              // Get the elements from 0 - min, so including the min. element.
              List<Vect3> tptrs = pts.GetRange(0, min + 1);
              // Remove them from the original collection.
              pts.RemoveRange(0, tptrs.Count);
              // Append the copy to the bag
              pts.AddRange(tptrs);
            }

            // Add the nodes to the face in reverse order
            for (int i = pts.Count - 1; i >= 0; i--)
            {
              Vect3 pt = pts[i];
              facadeSystem.AddNode2Cladding(faceId, pt.x, pt.y, pt.z);
            }

            // Make the face by the nodes, if it fails, exit by setting the error 
            SVGMakeFace(faceId, pts, !isNotEmpty, false);
            if (!Validate(facadeSystem, face, out error))
            {
              return false;
            }

            // This means empty glazing, only the edges will be counted for bending
            facadeSystem.AddGlazingBlockLine(faceId);
            if (!Validate(facadeSystem, face, out error))
            {
              return false;
            }

            // Set the created idle block line to the created panel.
            facadeSystem.SetCladdingGlazingBlock(faceId, faceId);
            if (!Validate(facadeSystem, face, out error))
            {
              return false;
            }

            // This block id was taken together with faceId above. The panel is first linked to the
            // block line under its own id and then to this glazing block. The order of the two Set
            // calls is kept as written.
            facadeSystem.AddGlazingBlock(glazingBlockId, model.GlazingBlockDistance, model.GlazingBlockIsRelative);
            if (!Validate(facadeSystem, face, out error))
            {
              return false;
            }

            // Set the created glazing block to the created panel.
            facadeSystem.SetCladdingGlazingBlock(faceId, glazingBlockId);
            if (!Validate(facadeSystem, face, out error))
            {
              return false;
            }
          }

          if (!isNotEmpty)
          {
            List<WireframeVertex> vertices = GetFaceCorners(face);
            // Checks that the inner faces cover the outer face: the rectangle area of its first
            // three corners must match the summed inner areas within 0.1 model units squared,
            // otherwise the face is rejected with error 509. This assumes the outer face also has
            // at least three corners.
            double attemptSurface = (vertices[0].Coords - vertices[1].Coords).Length * (vertices[2].Coords - vertices[1].Coords).Length;
            if (Math.Abs(innerFaceSurface - attemptSurface) > 0.1)
            {
              error = new Static3DError(face, face.EditId, 509);
              return false;
            }
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Reads the segment results from the given FacadeSystem results
    /// </summary>
    /// <param name="beam">The beam to retrieve the results from.</param>
    /// <param name="segmentID">The segment index.</param>
    /// <param name="facadeSystem">The facade system wrapper to retrieve the results from.</param>
    /// <param name="nodes">The source node dictionary which is used for creating the beam.</param>
    /// <param name="supportRowNodes">The target node dictionary which contains the additional nodes which are made by created faces and part of the beam.</param>
    /// <param name="res">The resulting edge</param>
    /// <param name="error">The error object.</param>
    private static bool ReadSegmentResults(Static3DBeam beam,
                                           int segmentID,
                                           FacadeSystem.FacadeSystemWrapper facadeSystem,
                                           Dictionary<WireframeVertex, int> nodes,
                                           Dictionary<Vect3, int> supportRowNodes,
                                           out WireframeEdgeStatic3DResults res,
                                           out Static3DError error)
    {
      error = null;

      // Create new result object
      res = new WireframeEdgeStatic3DResults();

      // Retrieve the minimal cross-sections
      facadeSystem.GetResultMinimumSection(beam.ID - segmentID, ref res.Ix, ref res.Iy, ref res.Wx, ref res.Wy);
      if (!Validate(facadeSystem, beam, out error))
      {
        return false;
      }

      // Retrieve the deformation data
      facadeSystem.GetResultRatioForDisplacement(
        beam.ID - segmentID, 
        ref res.DisplacementRatioY, ref res.DisplacementY, ref res.DisplacementLimitY, 
        ref res.DisplacementRatioX, ref res.DisplacementX, ref res.DisplacementLimitX);
      if (!Validate(facadeSystem, beam, out error))
      {
        return false;
      }

      // Retrieve the stress calculation data.
      facadeSystem.GetResultRatioForStress(
        beam.ID - segmentID, 
        ref res.StressRatioX, ref res.StressX, ref res.StressLimitX, 
        ref res.StressRatioY, ref res.StressY, ref res.StressLimitY);
      if (!Validate(facadeSystem, beam, out error))
      {
        return false;
      }

      // Change values to millimeter for deformation 
      res.DisplacementX = Math.Abs(res.DisplacementX * 1000.0);
      res.DisplacementLimitX = Math.Abs(res.DisplacementLimitX * 1000.0);
      res.DisplacementRatioX = Math.Abs(res.DisplacementRatioX * 100.0);
      res.DisplacementY = Math.Abs(res.DisplacementY * 1000.0);
      res.DisplacementLimitY = Math.Abs(res.DisplacementLimitY * 1000.0);
      res.DisplacementRatioY = Math.Abs(res.DisplacementRatioY * 100.0);

      // Change values to N/mm^2 for stress
      res.StressX = Math.Abs(res.StressX * 0.000001);
      res.StressLimitX = Math.Abs(res.StressLimitX * 0.000001);
      res.StressRatioX = Math.Abs(res.StressRatioX * 100.0);
      res.StressY = Math.Abs(res.StressY * 0.000001);
      res.StressLimitY = Math.Abs(res.StressLimitY * 0.000001);
      res.StressRatioY = Math.Abs(res.StressRatioY * 100.0);

      // The following values are getting retrieved in m.
      List<double> linePosList = null;
      List<double> displacementLimitX = null;
      List<double> displacementLimitY = null;
      List<double> displacementLimitZ = null;
      List<double> displacementX = null;
      List<double> displacementY = null;
      List<double> displacementZ = null;
      // Positions along the segment and the displacements come back unconverted. Positions go to
      // GetPointOnLine and displacements are stored as returned. The lists are read by shared
      // index, so they are expected to have the same length.
      facadeSystem.GetResultDisplacement(beam.ID - segmentID, false, ref linePosList, ref displacementLimitX, ref displacementLimitY, ref displacementLimitZ, ref displacementX, ref displacementY, ref displacementZ);
      if (!Validate(facadeSystem, beam, out error))
      {
        return false;
      }

      Vect3 match;
      // KeyValuePair is a struct, so a miss in FirstOrDefault gives a default pair with a null
      // key. The endpoint is then searched among the created nodes, and First throws if it is in
      // neither dictionary.
      KeyValuePair<WireframeVertex, int> node = nodes.FirstOrDefault(x => x.Value == beam.Nodes[segmentID]);
      if (node.Equals(default(KeyValuePair<WireframeVertex, int>)))
      {
        match = supportRowNodes.First(x => x.Value == beam.Nodes[segmentID]).Key;
      }
      else
      {
        match = node.Key.Coords;
      }

      Vect3 match2;
      KeyValuePair<WireframeVertex, int> node2 = nodes.FirstOrDefault(x => x.Value == beam.Nodes[segmentID + 1]);
      if (node2.Equals(default(KeyValuePair<WireframeVertex, int>)))
      {
        match2 = supportRowNodes.First(x => x.Value == beam.Nodes[segmentID + 1]).Key;
      }
      else
      {
        match2 = node2.Key.Coords;
      }

      for (int i = 0; i < linePosList.Count; i++)
      {
        res.Segments.Add(new Static3DBeamSegment()
        {
          Position = Static3DUtilities.GetPointOnLine(match, match2, linePosList[i]), 
          Dislocation = new Vect3(displacementX[i], displacementY[i], displacementZ[i])
        });
      }

      return true;
    }

    /// <summary>
    /// Reads the beam calculation results.
    /// </summary>
    /// <param name="facadeSystem">The facade system context.</param>
    /// <param name="model">The calculation model.</param>
    /// <param name="beams">The beams to retrieve the results for.</param>
    /// <param name="nodes">The source node dictionary which is used for the beam creation.</param>
    /// <param name="createdNodes">The target node dictionary which contains the newly created nodes defining the faces.</param>
    /// <param name="context">The calculation context.</param>
    /// <param name="warnings">The warnings which occured during processing.</param>
    /// <param name="error">The processing error.</param>
    private static bool ReadBeamCalculationResults(Static3DCalculationContext facadeSystem,
                                                        Static3DModel model,
                                                        List<Static3DBeam> beams,
                                                        Dictionary<WireframeVertex, int> nodes,
                                                        Dictionary<Vect3, int> createdNodes,
                                                        Static3DCalcStatusContext context,
                                                        ref Static3DError warnings,
                                                        out Static3DError error)
    {
      // Initialize error to empty, because not every calcualtion will cause critical errors.
      error = null;

      string msg;
      bool showCalculationWarning = false;
      bool beamApproved = true;
      string needed, elementIncorrect, deflection, constraint;

      // Translations are read under the shared database lock, so parallel calculations do not read
      // the database at the same time.
      lock (context.DBReadLock)
      {
        var translation = new Translation("FRMW3D");
        needed = translation.Get(621, "__Needed");
        elementIncorrect = translation.Get(550, "__Incorrect profile");
        deflection = translation.Get(490, "__Deflection");
        constraint = translation.Get(489, "__Constraint");
      }

      // Loop on the beams for retrieving results.
      foreach (Static3DBeam beam in beams)
      {
        WireframeEdgeStatic3DResults results = null;
        // Some border cases might cause troubles, ignore them, and afterwards set them a simple empty result
        if (beam.IsFixed)
        {
          // If empty, the results will show that, because of the criteria
          beam.Result = new WireframeEdgeStatic3DResults() { IsEmpty = true, ID = beam.ID };
          // Loop on the beam's edges and assign the empty result.
          foreach (WireframeEdge edge in beam.Edges)
          {
            edge.Static3DResults = beam.Result;
          }

          // Continue with the next beam
          continue;
        }

        // Initialize the segment results list.
        beam.SegmentResults = new List<WireframeEdgeStatic3DResults>();
        // This loop is responsible for retrieving the results from the engine. Because of the way the engine works (by splittin the elements),
        // the results are needed to be retrieved by segments, otherwise many breaking data will be in the results, such as wrong displacement, or wrong stress results, etc.
        // The final result of the beam is combining all of the segments.
        for (int i = 0; i < beam.Nodes.Count - 1; i++)
        {
          // Retrieve the segment results.
          if (!ReadSegmentResults(beam, i, facadeSystem, nodes, createdNodes, out results, out error))
          {
            return false;
          }

          // Add the segment results to the list.
          beam.SegmentResults.Add(results);
        }

        if (beam.SegmentResults.Count > 1)
        {          
          // Segment 0's result object is merged into in place, so it also serves as the beam
          // result. Each deflection and stress group is copied as a whole from the segment with
          // the highest ratio, keeping value, limit and ratio consistent. Section properties take
          // the maximum.
          results = beam.SegmentResults[0];
          for (int j = 1; j < beam.SegmentResults.Count; j++)
          {
            WireframeEdgeStatic3DResults rt = beam.SegmentResults[j];
            // The index of the last sample before each appended segment is recorded, marking the
            // joins between segments.
            results.NodesOnSegments.Add(results.Segments.Count - 1);
            results.Segments.AddRange(rt.Segments);
            results.Ix = Math.Max(results.Ix, rt.Ix);
            results.Iy = Math.Max(results.Iy, rt.Iy);
            results.Wx = Math.Max(results.Wx, rt.Wx);
            results.Wy = Math.Max(results.Wy, rt.Wy);
            if (rt.DisplacementRatioX > results.DisplacementRatioX)
            {
              results.DisplacementX = rt.DisplacementX;
              results.DisplacementLimitX = rt.DisplacementLimitX;
              results.DisplacementRatioX = rt.DisplacementRatioX;
            }

            if (rt.DisplacementRatioY > results.DisplacementRatioY)
            {
              results.DisplacementY = rt.DisplacementY;
              results.DisplacementLimitY = rt.DisplacementLimitY;
              results.DisplacementRatioY = rt.DisplacementRatioY;
            }

            if (rt.StressRatioX > results.StressRatioX)
            {
              results.StressX = rt.StressX;
              results.StressLimitX = rt.StressLimitX;
              results.StressRatioX = rt.StressRatioX;
            }

            if (rt.StressRatioY > results.StressRatioY)
            {
              results.StressY = rt.StressY;
              results.StressLimitY = rt.StressLimitY;
              results.StressRatioY = rt.StressRatioY;
            }
          }
        }

        results.ID = beam.ID;
        // The stress limits are always replaced by the profile resistance converted to N/mm²,
        // overriding what the engine or the merge produced. The stress ratios are not recomputed
        // here.
        results.StressLimitX = beam.Profile.Resistance * 0.000001;
        results.StressLimitY = beam.Profile.Resistance * 0.000001;
        beam.Result = results;
      }

      context.PhaseFinished();

      // This method will increase the precision of the cross sections.
      if (!IncreaseInertiaPrecision(facadeSystem, beams))
      {
        error = new Static3DError(null, new ObjectId(0), 508);
        return false;
      }

      context.PhaseFinished();

      // Assign the results to the edges.
      foreach (Static3DBeam beam in beams)
      {
        // The edge has results.
        if (!beam.Result.IsEmpty)
        {
          // This is recomputed for each beam, and msg belongs to the current beam only.
          showCalculationWarning = !ValidateBeamResults(
            beam.Result, 
            beam.Profile, 
            model,
            needed, 
            elementIncorrect,
            deflection, 
            constraint,
          out msg);

          // A single unallowable beam makes the whole model unapproved. Empty results never affect
          // approval.
          beamApproved = beamApproved && (beam.Result.ValidationStatus != Static3DEdgeValidationStatus.UnAllowable);

          // For infill edges the results of all beams on the edge are stored, so upon clicking an edge, all of them are visible, not only the last one.
          if (beam.IsInfillInternal)
          {
            beam.Result.IsInfillEdge = true;
            // Infill endpoints are resolved like segment endpoints: the original nodes first, then
            // the created ones.
            var p = nodes.Where(x => x.Value == beam.Nodes.First());
            if (p.Count() > 0)
            {
              beam.Result.InfillEdgeStart = p.First().Key.Coords;
            }
            else
            {
              // Node is part of the created ones
              beam.Result.InfillEdgeStart = createdNodes.First(x => x.Value == beam.Nodes.First()).Key;
            }

            p = nodes.Where(x => x.Value == beam.Nodes.Last());
            if (p.Count() > 0)
            {
              beam.Result.InfillEdgeEnd = p.First().Key.Coords;
            }
            else
            {
              beam.Result.InfillEdgeEnd = createdNodes.First(x => x.Value == beam.Nodes.Last()).Key;
            }

            for (int i = 0; i < beam.Edges.Count; i++)
            {
              WireframeEdge edge = beam.Edges[i];
              // The edge has calculation results
              if (edge.Static3DResults != null && !edge.Static3DResults.IsEmpty)
              {
                // Avoid duplications.
                if (edge.Static3DResults.InfillEdgeOtherResults.Count(x => x.ID == beam.Result.ID) == 0)
                {
                  // Add the infill results to the edges already.
                  edge.Static3DResults.InfillEdgeOtherResults.Add(beam.Result);
                }
              }
              else
              {
                edge.Static3DResults = beam.Result;
              }

              if (showCalculationWarning)
              {
                warnings.Warnings.Add(new Tuple<ObjectId, string>(edge.EditId, msg));
              }
            }
          }
          else
          {
            foreach (WireframeEdge edge in beam.Edges)
            {
              edge.Static3DResults = beam.Result;
              if (showCalculationWarning)
              {
                warnings.Warnings.Add(new Tuple<ObjectId, string>(edge.EditId, msg));
              }
            }
          }
        }
      }

      // The returned error always carries the collected warnings and messages, even on success.
      // Callers must not treat a non-null error as a failure.
      error = new Static3DError();
      error.Warnings.AddRange(warnings.Warnings);
      error.Messages.AddRange(warnings.Messages);
      model.CalculationApproved = beamApproved;

      return true;
    }
  }
}
