// Lib
using FacadeSystem;
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using ReportGenerator;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Framework3D.Static3D
{
  public static partial class Static3DCalculationHelper
  {
    /// <summary>
    /// Calculates and writes results to the passed wireframe
    /// </summary>
    /// <param name="wireframe">Input/output: wireframe of the structure</param>
    /// <param name="model">Input/output: 3d model of the structure</param>
    /// <param name="error">Output: calculation error</param>
    /// <returns>Success</returns>
    public static bool CalculateStatic(WireframeModel wireframe, Static3DModel model, Action<int> setProgress,
      out Static3DError error)
    {
      // Reactions are cleared before any run starts, so reactions left from an earlier call don't
      // mix with those the X and Y reaction runs read back into the model.
      model.Reactions.Clear();

      // One status object is shared by the three runs below. It carries the progress callback, the
      // wind/snow task, the PassMainThread gate and the locks that the runs use to coordinate.
      Static3DCalcStatusContext status = new Static3DCalcStatusContext();
      status.SetProgressTotal = setProgress;

      // The wind/snow update runs once on the thread pool. Each CalculateStatic run waits on this
      // task before adding load cases, so all three runs see the same panel wind zones and used
      // load cases.
      status.CalcWindLoad = System.Threading.Tasks.Task.Run(() =>
      {
        Static3DError err;
        bool ret = UpdateWindSnowLoad(wireframe, model, out err);
        return new Tuple<bool, Static3DError>(ret, err);
      });

      var staticRx = System.Threading.Tasks.Task.Run(() =>
      {
        status.PassMainThread.Wait();

        string logFileName = "Fwk3D-Static3D-Rx.txt";
        Static3DError err;
        bool ret = CalculateStatic(wireframe, model, logFileName, true, false, status, out err);
        return new Tuple<bool, Static3DError>(ret, err);
      });

      // The Y-reaction run (reactionsX false, reactionsY true) waits on the same gate as the X
      // run. Both runs therefore start together once the gate opens.
      var staticRy = System.Threading.Tasks.Task.Run(() =>
      {
        status.PassMainThread.Wait();

        string logFileName = "Fwk3D-Static3D-Ry.txt";
        Static3DError err;
        bool ret = CalculateStatic(wireframe, model, logFileName, false, true, status, out err);
        return new Tuple<bool, Static3DError>(ret, err);
      });

      // The SVG buffers are prepared only for debug models. Only the main run writes them to disk
      // after solving.
      if (model.DebugModel)
      {
        SVGInit(wireframe);
      }

      string mainLogFileName = "Fwk3D-Static3D.txt";

      // The main run works on the caller's thread with both flags false. It adds every load case
      // and writes beam results into the wireframe.
      bool mainOK = CalculateStatic(wireframe, model, mainLogFileName, false, false, status, out error);
      // The gate is set again here because the main run may fail before reaching its own Set call.
      // Without this, both reaction tasks would wait forever and the Wait calls below would hang.
      status.PassMainThread.Set();

      // Both reaction tasks are awaited even when the main run failed. Returning earlier would
      // leave them still working on the shared wireframe and model.
      staticRx.Wait();
      staticRy.Wait();

      // Errors are reported in a fixed precedence: main run first, then the X run, then the Y run.
      if (!mainOK)
      {
        return false;
      }

      if (!staticRx.Result.Item1)
      {
        error = staticRx.Result.Item2;
        return false;
      }

      if (!staticRy.Result.Item1)
      {
        error = staticRy.Result.Item2;
        return false;
      }

      return true;
    }

    /// <summary>
    /// Runs the wind/snow calculation when needed. Then it gives every panel of each covering face
    /// a wind zone that has loads, and records the load case of any zone it assigns.
    /// </summary>
    private static bool UpdateWindSnowLoad(WireframeModel wireframe, Static3DModel model, out Static3DError error)
    {
      error = null;
      // True when at least one face already has a wind zone set by hand.
      bool anyWindZone = wireframe.Faces.Any(x => !string.IsNullOrEmpty(x.WindZone));

      // Recalculates when no zone is set, when the wireframe flags a recalculation, or when no
      // cached results exist. Otherwise the existing model.WindSnowCalcResults is reused.
      if (!anyWindZone || wireframe.WindSnowCalcRequired || model.WindSnowCalcResults == null)
      {
        if (!CalculateWindSnowLoad(wireframe, model, !anyWindZone, out error))
          return false;
      }

      // The faceIDs keys are covering faces and the values are their ids. First throws when no
      // WindSnowLoads entry carries that id.
      foreach (var face in model.WindSnowCalcResults.faceIDs)
      {
        var windLoads = model.WindSnowCalcResults.WindSnowLoads.First(x => x.FaceID == face.Value).WindLoads;

        // A non-empty DefaultWindZone replaces the per-face worst zone for every face.
        string worstZoneName = model.WindSnowCalcResults.DefaultWindZone;
        if (string.IsNullOrEmpty(worstZoneName))
        {
          worstZoneName = GetWorstZoneName(windLoads);
        }

        // This is taken when no face has a manual zone, or when no worst zone name was found.
        // Every panel then gets worstZoneName, which may be empty, and no load case is recorded.
        if ((string.IsNullOrEmpty(worstZoneName) && anyWindZone) || !anyWindZone)
        {
          foreach (WireframeFace panel in face.Key.Faces)
          {
            panel.WindZone = worstZoneName;
          }
          continue;
        }

        // Looks up the zone entry with the worst name on this covering face. Its LoadCaseId is
        // what gets marked as used below.
        var worstWindZoneResult = model.WindLoadZones.FirstOrDefault(
          x => x.FullName == worstZoneName && x.Faces.Contains(face.Key));

        foreach (WireframeFace panel in face.Key.Faces)
        {
          // Only panels whose zone is not among this face's wind loads are reassigned. Example: a
          // panel has zone "B", but this face only has loads for "A" and "C" with worst "C". The
          // panel becomes "C", and C's load case id is added once.
          bool zoneExists = windLoads.Any(x => x.FullName == panel.WindZone);

          if (!zoneExists)
          {
            panel.WindZone = worstZoneName;

            if (!model.WindSnowCalcResults.UsedLoadCases.Contains(worstWindZoneResult.LoadCaseId))
            {
              model.WindSnowCalcResults.UsedLoadCases.Add(worstWindZoneResult.LoadCaseId);
            }
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Registers a load case with the solver only if the wind/snow step marked its id as used, so
    /// unused wind or snow cases never reach the solver. The last three factors are always 1.
    /// </summary>
    private static void AddLoadCase(FacadeSystemWrapper facadeSystem, Static3DModel model, int id,
      LoadCaseType loadType, double factorUL)
    {
      if (model.WindSnowCalcResults.UsedLoadCases.Contains(id))
      {
        facadeSystem.AddLoadCase(id, loadType, factorUL, 1, 1, 1);
      }
    }

    /// <summary>
    /// Calculates and writes results to the passed wireframe
    /// </summary>
    /// <param name="wireframe">Input/output: wireframe of the structure</param>
    /// <param name="model">Input/output: 3d model of the structure</param>
    /// <param name="logFileName">Output: log file, will be created next to the working directory</param>
    /// <param name="errors">Output: calculation error</param>
    /// <returns>Success</returns>
    private static bool CalculateStatic(WireframeModel wireframe, Static3DModel model, string logFileName, bool reactionsX,
      bool reactionsY, Static3DCalcStatusContext context, out Static3DError errors)
    {
      // The INI value STATICS/FWK3D_STATIC_LOG defaults to 0. A value of 0 turns off logging by
      // passing a null log name to the context.
      int productionLogFile = HN_ConfigurationFile.GetINIInt("STATICS", "FWK3D_STATIC_LOG", 0);
      if (productionLogFile == 0)
      {
        logFileName = null;
      }

      // The second argument is true only for the main run, where both reaction flags are false.
      Static3DCalculationContext calc = new Static3DCalculationContext(logFileName, !reactionsX && !reactionsY);

      List<WireframeVertex> fawVertices = new List<WireframeVertex>(); // Faç Optimization Wireframe; input
      List<WireframeEdge> fawEdges = new List<WireframeEdge>(); // Faç Optimization Wireframe; input
      List<Static3DEdge> edges = new List<Static3DEdge>(); // Faç3D to Fd3D - Frame is now from string (non linear) to lines; input and output

      List<Static3DBeam> beams = new List<Static3DBeam>(); // Faç3D to Fd3D; output
      Dictionary<Vect3, int> fd3dToFacadeLinks = new Dictionary<Vect3, int>(); // Faç3D to Fd3D; output
      List<int> filteredFacadeLinks = new List<int>(); // Faç3D to Fd3D; output
      Dictionary<Vect3, int> fd3dToFacadeFrameLinks = new Dictionary<Vect3, int>(); // Faç3D to Fd3D; output FixedFrame - mirror nodes
      var facadeToFd3dFrameLinks = new Dictionary<Vect3, int>(); // Faç3D to Fd3D; output temporary reverse of above

      List<Tuple<WireframeEdge, Static3DProfile>> preloadedProfiles = new List<Tuple<WireframeEdge, Static3DProfile>>();
      List<Static3DProfile> fd3DAllProfiles = new List<Static3DProfile>();

      var fd3dIdToFacadeVertices = new Dictionary<WireframeVertex, int>(); // Faç3D to Fd3D; output
      var fd3dCoveringFaceIDs = new Dictionary<WireframeCoveringFace, int>();

      var stripToPanels = new Dictionary<int, Dictionary<WireframeFace, int>>();

      var telterelStaticSupports = new List<Tuple<TelterelStaticSupportProperties, int>>(); // Faç3D to Fd3D; output also in FixedFrame
      var fd3dSupportsForReactions = new List<Tuple<TelterelStaticSupportProperties, int, WireframeCoveringFace>>();
      var fd3dToFacadeLoads = new Dictionary<WireframeLoad, int>();

      // Solver load case ids start counting at 100. The counter is passed by ref to
      // InsertLoadCaseIDs, ApplyWindSnowLoads and InsertPanelWeight, which may each advance it.
      int fd3dLoadCaseCount = 100;

      List<WireframeEdge> frameEdges = new List<WireframeEdge>();
      Static3DError warnings = new Static3DError();
      // A single fixed window means exactly one face without a parent face.
      bool isSingleFixedWindow = wireframe.Faces.Count(x => x.ParentFace == null) == 1;

      GetFrameEdges(wireframe.Faces, ref frameEdges);

      // Waits for the wind/snow task started by the public CalculateStatic. Panel wind zones and
      // UsedLoadCases must be final before the load cases below are chosen.
      context.CalcWindLoad.Wait(); // for manually set wind zones

      // Every run reports a wind/snow failure on its own. The caller then returns the main run's
      // copy.
      if (!context.CalcWindLoad.Result.Item1)
      {
        errors = context.CalcWindLoad.Result.Item2;
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // Case 1 (Ordinary) and dead load, both with factor 1.5, are added in the main and X runs.
      // The Y run leaves them out.
      if (!reactionsY)
      {
        calc.AddLoadCase(1, LoadCaseType.Ordinary, 1.5, 1, 1, 1);
        calc.AddLoadCase(LOADCASE_DEAD, LoadCaseType.DeadLoad, 1.5, 1, 1, 1);
      }

      // Wind and snow cases are added in the main and Y runs, each filtered by UsedLoadCases. The
      // X run solves only ordinary and dead load.
      if (!reactionsX)
      {
        AddLoadCase(calc, model, SWFT_LEFT_NEGATIVE_WIND, LoadCaseType.Wind, model.SafetyFactorWind);
        AddLoadCase(calc, model, SWFT_LEFT_NEGATIVE_SNOW, LoadCaseType.Snow, model.SafetyFactorSnow);

        AddLoadCase(calc, model, SWFT_RIGHT_NEGATIVE_WIND, LoadCaseType.Wind, model.SafetyFactorWind);
        AddLoadCase(calc, model, SWFT_RIGHT_NEGATIVE_SNOW, LoadCaseType.Snow, model.SafetyFactorSnow);

        AddLoadCase(calc, model, SWFT_FRONT_POSITIVE_WIND, LoadCaseType.Wind, model.SafetyFactorWind);
        AddLoadCase(calc, model, SWFT_FRONT_NEGATIVE_WIND, LoadCaseType.Wind, model.SafetyFactorWind);

        AddLoadCase(calc, model, SWFT_BACK_POSITIVE_WIND, LoadCaseType.Wind, model.SafetyFactorWind);
        AddLoadCase(calc, model, SWFT_BACK_NEGATIVE_WIND, LoadCaseType.Wind, model.SafetyFactorWind);

        AddLoadCase(calc, model, SWFT_FRONT_SNOW, LoadCaseType.Snow, model.SafetyFactorSnow);

        AddLoadCase(calc, model, SWFT_LEFT_POSITIVE_WIND, LoadCaseType.Wind, model.SafetyFactorWind);
        AddLoadCase(calc, model, SWFT_LEFT_POSITIVE_SNOW, LoadCaseType.Snow, model.SafetyFactorSnow);

        AddLoadCase(calc, model, SWFT_RIGHT_POSITIVE_WIND, LoadCaseType.Wind, model.SafetyFactorWind);
        AddLoadCase(calc, model, SWFT_RIGHT_POSITIVE_SNOW, LoadCaseType.Snow, model.SafetyFactorSnow);
      }

      // Each PhaseFinished call marks one stage done on the shared progress context.
      context.PhaseFinished();

      model.CalculationApproved = false;

      // Faç Optimization Wireframe -> Faç3D (solver flat struct)
      foreach (var face in wireframe.CoveringFaces)
      {
        // A covering face whose edges can't be collected aborts the run with library code 510.
        if (!GetEdges(face, context.DBReadLock, frameEdges, ref fawEdges, ref preloadedProfiles, ref warnings))
        {
          errors = new Static3DError(null, new ObjectId(0), 510, null);
          TranslateError(errors, context.DBReadLock);
          return false;
        }
      }

      // Each collected wireframe edge is wrapped as a solver-side edge. InsertNodes and GetBeams
      // later work on this list.
      edges.AddRange(fawEdges.Select(x => new Static3DEdge(x)));

      // For a single fixed window, the edges inside the infills are added too, so inner frame
      // faces are present in that case as well.
      if (isSingleFixedWindow)
      {
        // this ensures that inner frame faces are present also for single fixed window structures 
        // which in such case are a part of frame
        foreach (var face in wireframe.Faces)
        {
          GetEdgesInsideInfills(face, context.DBReadLock, ref edges, ref preloadedProfiles, ref warnings);
        }
      }

      // Point and line load ids are skipped in the Y run. Their cases (Ordinary and dead) don't
      // exist there.
      if (!reactionsY && !InsertLoadCaseIDs(calc, edges, ref fd3dLoadCaseCount, ref fd3dToFacadeLoads, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // Vertices are taken from the collected edges. No edges or no vertices means no static
      // profile was found, which gives code 507.
      GetVertices(edges, ref fawVertices);

      if (edges.Count == 0 || fawVertices.Count == 0)
      {
        errors = new Static3DError(null, new ObjectId(0), 507, null);
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // Faç3D (flat struct) -> Fd3D (solver format)
      if (!InsertNodes(calc, fawVertices, edges, frameEdges, ref fd3dToFacadeLinks,
        ref filteredFacadeLinks, ref fd3dIdToFacadeVertices, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // Faç3D (flat struct) -> Fd3D (solver format)
      if (!UpdateFrame(wireframe.CoveringFaces, fd3dToFacadeLinks, ref facadeToFd3dFrameLinks, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // GetSupports reads facadeToFd3dFrameLinks, which UpdateFrame just filled, so this order
      // must be kept. It fills the supports and the frame mirror links and can add to
      // fd3dToFacadeLinks.
      if (!GetSupports(calc, fd3dIdToFacadeVertices, facadeToFd3dFrameLinks, model.FixedFrame,
        ref telterelStaticSupports, ref fd3dToFacadeFrameLinks, ref fd3dToFacadeLinks, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // In FixedFrame mode the frame is held by extra supports, which are appended to
      // telterelStaticSupports.
      if (model.FixedFrame && !FixFrame(wireframe.CoveringFaces, fd3dIdToFacadeVertices, frameEdges,
        ref telterelStaticSupports, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // Builds the support list that ReadReactions reads back. It runs in every run, though only
      // the reaction runs use it.
      PrepareSupportsForReactions(reactionsY, ref telterelStaticSupports, ref fd3dSupportsForReactions);

      // Member limits are inserted before profiles and beams.
      if (!InsertLimits(calc, model, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // Faç3D (flat struct) -> Fd3D (solver format)
      // note that some functions use WireframeVertex as fd3dIdToFacadeVertices
      if (!GetBeams(edges, model, fd3dIdToFacadeVertices, fd3dToFacadeFrameLinks, fd3dToFacadeLinks, model.FixedFrame,
        filteredFacadeLinks, frameEdges, wireframe.CoveringFaces, ref beams, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      context.PhaseFinished();

      // Profiles are built for the beams, reusing those already loaded in preloadedProfiles while
      // edges were collected.
      if (!GetProfiles(beams, context.DBReadLock, frameEdges, preloadedProfiles, ref fd3DAllProfiles, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // Opens the gate for the reaction runs once the main run has finished reading edges and
      // profiles. The reaction runs also reach this line later, which changes nothing.
      context.PassMainThread.Set();

      if (!InsertProfiles(calc, fd3DAllProfiles, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      if (!InsertBeams(calc, beams, fd3dIdToFacadeVertices, fd3dToFacadeLinks, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // Face ids come from the wind/snow results, so the ids given to the solver match the FaceID
      // values in WindSnowLoads.
      fd3dCoveringFaceIDs = model.WindSnowCalcResults.faceIDs;

      // InsertFaces fills stripToPanels. The wind/snow and panel weight steps below consume it.
      if (!InsertFaces(calc, model, fd3dCoveringFaceIDs, fd3dIdToFacadeVertices,
        fd3dToFacadeLinks, isSingleFixedWindow, ref stripToPanels, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      context.PhaseFinished();

      // Wind and snow loads are applied in the main and Y runs. The third argument is true only in
      // the main run, and the fourth only in the Y run when the France special case is set.
      if (!reactionsX)
      {
        if (!ApplyWindSnowLoads(calc, stripToPanels, !reactionsY,
          reactionsY && model.WindSnowCalcResults.FranceSpecialCase, model.WindLoadZonesManual,
          model.WindSnowCalcResults.WindSnowLoads, ref fd3dLoadCaseCount, out errors))
        {
          TranslateError(errors, context.DBReadLock);
          return false;
        }
      }

      // Panel weight is applied only in the main and X runs, which have the dead load case.
      if (!reactionsY && !InsertPanelWeight(calc, stripToPanels, ref fd3dLoadCaseCount, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      // Point and line loads use the ids from InsertLoadCaseIDs, so they are skipped in the Y run
      // as well.
      if (!reactionsY && !InsertPointAndLineLoads(calc, beams, fd3dToFacadeLoads, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      if (!InsertSupports(calc, telterelStaticSupports, out errors))
      {
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      context.PhaseFinished();

      // When the solver fails, its exceptions become the error.
      if (!calc.Calculate())
      {
        errors = new Static3DError(calc.GetExceptions());
        TranslateError(errors, context.DBReadLock);
        return false;
      }

      context.PhaseFinished();

      // Both operands are plain bools, so the non-short-circuit | gives the same result as ||. The
      // X and Y runs read reactions under ReactionsLock because both write into the same model at
      // the same time.
      if (reactionsX | reactionsY)
      {
        lock (context.ReactionsLock)
        {
          if (!ReadReactions(calc, model, fd3dSupportsForReactions, reactionsY, out errors))
          {
            TranslateError(errors, context.DBReadLock);
            return false;
          }
        }
      }
      else
      {
        // Only the main run writes the debug SVG. Setting SVG_TH_ID to null makes sure the file is
        // written once.
        if (SVG_TH_ID != null)
        {
          SVG_Faces.Insert(0, $"<svg width=\"{SVG_Width + SVG_OffsetX * 3}\" height=\"{SVG_Height + 100 + SVG_OffsetY * 3}\" transform=\"scale(0.5)\" xmlns=\"http://www.w3.org/2000/svg\">");
          SVG_Faces.AddRange(SVG_InnerFaces);
          SVG.Add("</svg>");
          System.IO.File.WriteAllLines("FWK3D-Model.svg", SVG_Faces.Concat(SVG));
          SVG_TH_ID = null;
        }

        // Results from an earlier calculation are removed from every edge. Edges that get no new
        // beam result are left without stale forces.
        foreach (var frmEdge in wireframe.Edges)
        {
          // flush old edge forces
          frmEdge.Static3DResults = null;
        }

        // With a fixed frame, warnings and messages about fixed or frame edges are dropped before
        // results are read.
        if (model.FixedFrame)
        {
          warnings.Warnings = FilterMessagesForFixedEdges(beams, frameEdges, warnings.Warnings);
          warnings.Messages = FilterMessagesForFixedEdges(beams, frameEdges, warnings.Messages);
        }

        if (!ReadBeamCalculationResults(calc, model, beams, fd3dIdToFacadeVertices, fd3dToFacadeLinks, context,
          ref warnings, out errors))
        {
          TranslateError(errors, context.DBReadLock);
          return false;
        }

        // The wireframe is marked up to date only after the main run reads its results. The
        // reaction runs never clear this flag.
        wireframe.StaticCalcRequired = false;
      }

      context.PhaseFinished();

      return true;
    }

    /// <summary>
    /// Filter out messages related to edges that aren't calculated.
    /// </summary>
    /// <param name="beams">
    /// calculated beams (possibly with some marked as fixed - we ignore those)
    /// </param>
    /// <param name="frameEdges">
    /// calculated wireframe edges (possibly with some marked as fixed - we ignore those)
    /// </param>
    /// <param name="messages">messages to filter</param>
    /// <returns>filtered messages to warnings and errors</returns>
    static List<Tuple<ObjectId, string>> FilterMessagesForFixedEdges(List<Static3DBeam> beams,
                                                                     List<WireframeEdge> frameEdges,
                                                                     List<Tuple<ObjectId, string>> messages)
    {
      // A message is kept unless its ObjectId belongs to an edge of a beam marked IsFixed, or to
      // any edge in frameEdges. Example: a message for a frame edge is dropped even if no beam is
      // marked fixed.
      var filtered = new List<Tuple<ObjectId, string>>();
      foreach (var msg in messages)
      {
        bool correspondingEdgeIsFixed = beams.FirstOrDefault(x => x.Edges.Any(y => y.EditId == msg.Item1))?.IsFixed ?? false;
        correspondingEdgeIsFixed |= frameEdges.FirstOrDefault(x => x.EditId == msg.Item1) != null;
        if (!correspondingEdgeIsFixed)
          filtered.Add(msg);
      }

      return filtered;
    }

    /// <summary>
    /// Utility
    /// </summary>
    static private bool Validate(FacadeSystemWrapper facadeSystem, object elem, out Static3DError error)
    {
      // Copies the solver's pending error state into a Static3DError, along with the id of the
      // element being inserted.
      if (facadeSystem.HasError)
      {
        error = new Static3DError(elem, GetElementId(elem), facadeSystem.ErrorCode, facadeSystem.Error);
        return false;
      }

      error = null;
      return true;
    }

    static private void TranslateError(Static3DError error, object dbReadLock)
    {
      // Nothing is translated when the error carries solver exceptions or has code 0.
      if (error.Errors != null || error.ErrorCode == 0)
        return;
      // Message lookup runs under the shared DBReadLock, the same lock the database-reading steps
      // use, so the three concurrent runs don't translate at the same time.
      lock (dbReadLock)
      {
        // For Unknown, the library text for ErrorCode is put in front of any message already
        // present. If the code is not in the table, the prefix is empty.
        if (error.FacadeSystemError == FacadeSystemError.Unknown)
        {
          // this is workaround, since we are using FacadeSystemError.Unknown for different types of
          // errors besides that errors given by header file
          error.ErrorMessage = GetErrorMessage(error.ErrorCode) + error.ErrorMessage;
        }
        else
        {
          error.ErrorMessage = GetErrorMessage(error.FacadeSystemError, error.ErrorCode);
        }
      }
    }

    /// <param name="error">error code from header file</param>
    /// <param name="errorCode">our error code used in this library</param>
    /// <returns>clean text message</returns>
    static string GetErrorMessage(FacadeSystemError error, int errorCode)
    {
      // Maps each solver section, material and limit error to translation keys 499 to 508 in the
      // FRMW3D set. Any other value falls back to the numeric library code as text.
      Translation txt = new Translation("FRMW3D");
      switch (error)
      {
        case FacadeSystemError.SectionZeroArea: return txt.Get(499, "__Edge section: Surface must be greater than 0");
        case FacadeSystemError.SectionZeroIx: return txt.Get(500, "__Edge section: Ix must be greater than 0");
        case FacadeSystemError.SectionZeroIy: return txt.Get(501, "__Edge section: Iy must be greater than 0");
        case FacadeSystemError.SectionZeroIz: return txt.Get(502, "__Edge section: Iz must be greater than 0");
        case FacadeSystemError.SectionZeroWx: return txt.Get(503, "__Edge section: Wx must be greater than 0");
        case FacadeSystemError.SectionZeroWy: return txt.Get(504, "__Edge section: Wy must be greater than 0");
        case FacadeSystemError.MaterialZeroYoungModule: return txt.Get(505, "__Edge material: Young module must be greater than 0");
        case FacadeSystemError.MaterialZeroPoissonCoefficient: return txt.Get(506, "__Edge material: Poisson coefficient must be greater than 0");
        case FacadeSystemError.MaterialZerofYd: return txt.Get(507, "__Edge material: Resistance must be greater than 0");
        case FacadeSystemError.ZeroLimitValue: return txt.Get(508, "__Edge limits: Limit value must be greater than 0");
        default: return errorCode.ToString();
      }
    }

    /// <param name="code">our error code used in this library</param>
    /// <returns>clean text message</returns>
    static string GetErrorMessage(int code)
    {
      // Maps this library's own codes (401, 404, 405 and 500 to 510) to FRMW3D texts. Unknown
      // codes give an empty string.
      Translation txt = new Translation("FRMW3D");
      switch (code)
      {
        case 404: return txt.Get(498, "__Edge is missing a EdgeType");
        case 405: return txt.Get(545, "__EdgeType is missing a static relevant profile");
        case 401: return txt.Get(497, "__Fixed window cannot have multiple panels");
        case 500: return txt.Get(509, "__Incorrect wind load settings");
        case 501: return txt.Get(546, "__Two or more nodes share same position");
        case 502: return txt.Get(547, "__Inconsistent beam running through definitions");
        case 503: return txt.Get(551, "__Panel is missing an infill");
        case 504: return txt.Get(552, "__Cannot read panel weight");
        case 505: return txt.Get(612, "__Miss assigned zone to panel");
        case 506: return txt.Get(613, "__Wind load settings are not set");
        case 507: return txt.Get(661, "__Construction is missing static relevant profiles");
        // Code 508 uses a general text, so the code number is appended to tell it apart.
        case 508: return txt.Get(496, "__Errors during static3D calculation") + " #508";
        case 509: return txt.Get(728, "__Could not identify inner faces");
        case 510: return txt.Get(729, "__Could not identify construction geometry");
        default: return "";
      }
    }

    /// <summary>
    /// Finds the ObjectId to report for a wireframe element, or for a profile or beam through its
    /// first edge. When none is found, ObjectId(0) is used.
    /// </summary>
    static ObjectId GetElementId(object elem)
    {
      ObjectId id = null;

      if (elem is IWireframeVertex)
        id = (elem as IWireframeVertex).EditId;
      else if (elem is IWireframeEdge)
        id = (elem as IWireframeEdge).EditId;
      else if (elem is IWireframeFace)
        id = (elem as IWireframeFace).EditId;
      // Fd3D
      else if (elem is Static3DProfile)
        id = ((elem as Static3DProfile).CreatedFromBeam.Edges.First()).EditId;
      else if (elem is Static3DBeam)
        id = (elem as Static3DBeam).Edges.First().EditId;

      if (id == null)
        id = new ObjectId(0);
      return id;
    }

    /// <summary>
    /// Only these thirteen edge classes count as statically calculated edges. Every other class is
    /// ignored when frame edges are picked.
    /// </summary>
    static bool IsCalcEdge(WireframeEdge edge)
    {
      EdgeClassEnum eClassEnum = edge.EdgeClass;
      if ((eClassEnum == EdgeClassEnum.Sheathing) ||
         (eClassEnum == EdgeClassEnum.Plank) ||
         (eClassEnum == EdgeClassEnum.Beam) ||
         (eClassEnum == EdgeClassEnum.FemStrap) ||
         (eClassEnum == EdgeClassEnum.Diagonal) ||
         (eClassEnum == EdgeClassEnum.SingleStud) ||
         (eClassEnum == EdgeClassEnum.DoubleStud) ||
         (eClassEnum == EdgeClassEnum.StudOrMullion) ||
         (eClassEnum == EdgeClassEnum.Sill) ||
         (eClassEnum == EdgeClassEnum.Stud) ||
         (eClassEnum == EdgeClassEnum.Header) ||
         (eClassEnum == EdgeClassEnum.PanelCan) ||
         (eClassEnum == EdgeClassEnum.SuppStructure))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Looks only at root faces (no ParentRootFace) that have an infill, and checks each edge once.
    /// An edge is a frame edge when exactly one adjacent face has an infill and its class is
    /// calculated. Example: an outer edge of an infilled panel counts as one, while an edge between
    /// two infilled panels counts as two and is skipped. The list is appended to, not cleared.
    /// </summary>
    internal static void GetFrameEdges(IEnumerable<WireframeFace> faces,
                                       ref List<WireframeEdge> frameEdges)
    {
      List<WireframeEdge> faceEdges = new List<WireframeEdge>();
      foreach (var face in faces)
      {
        if ((face.ParentRootFace == null) && (face.InfillType != null))
        {
          foreach (var faceEdge in face.Edges)
          {
            if (!faceEdges.Contains(faceEdge))
            {
              faceEdges.Add(faceEdge);
              if (faceEdge.Faces.Count(x => x.InfillType != null) == 1 && IsCalcEdge(faceEdge))
              {
                frameEdges.Add(faceEdge);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Checks that an edge's EdgeType has static profile data, using preloadedProfiles as a cache
    /// keyed by EdgeType. Only successful reads are cached, so a failing type is read again for
    /// each edge.
    /// </summary>
    static bool ValidateProfile(WireframeEdge edge, object profilesLock,
                                ref List<Tuple<WireframeEdge, Static3DProfile>> preloadedProfiles,
                                ref Static3DError warnings)
    {
      foreach (var profile in preloadedProfiles)
      {
        if (profile.Item1.EdgeType == edge.EdgeType)
          return true;
      }

      Static3DError readProfileErrors;

      // The length is measured between the oriented start and end vertices and passed to
      // GetStaticData.
      double length = (edge.OrientedEndVertex.Coords - edge.OrientedStartVertex.Coords).Length;

      Static3DProfile profileStatic3D;
      bool ok = GetStaticData(null, edge, edge.EdgeType, length, profilesLock, preloadedProfiles, out profileStatic3D,
        out readProfileErrors);

      // Warnings and messages from reading the profile are merged without duplicates, even when
      // the read fails.
      if (readProfileErrors != null)
      {
        warnings.AddWarningUnique(readProfileErrors.Warnings);
        warnings.AddMessageUnique(readProfileErrors.Messages);
      }

      if (ok)
        preloadedProfiles.Add(new Tuple<WireframeEdge, Static3DProfile>(edge, profileStatic3D));
      return ok;
    }
  }
}
