/*
 * Base class of hooks. Each virtual method here does nothing or returns a neutral value: false, 0,
 * null, IntPtr.Zero, an empty string or a new empty list. The one exception is isTrimsEnabled,
 * which returns true. The behaviour comes only from a subclass that overrides these methods. The
 * base class keeps no state between calls, so the order of calls changes nothing here. The static
 * field syrotecInterface is the single shared reference through which callers reach the instance.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Framework;
using Kernel.dotnet.Error;
using Kernel.dotnet;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.PartList;
using Kernel.dotnet.SceneGraph.Picking;
using Framework3D.Static3D;
using Framework3D.VirtualDatabase;

namespace Framework3D.SyrotecInterface
{
    public class InterfClass
    {
        /// <summary>
        /// Static, so one value is shared by all callers. This class never assigns it, so it stays
        /// null unless some code sets it.
        /// </summary>
        public static InterfClass syrotecInterface;

        /// <summary>
        /// Protected, so only a subclass can be constructed. Every construction replaces
        /// ParametricFactory.Instance with a new factory, so a second instance drops the factory
        /// that the first one installed.
        /// </summary>
        protected InterfClass()
        {
            ParametricFactory.Instance = new ParametricFactory();
        }

        /// <summary>
        /// The push and pop hooks do nothing here. Without an override, a push stores nothing for
        /// the matching pop to remove.
        /// </summary>
        public virtual void PushRootVariables1(FrameworkPtr frameworkPtr)
        {
        }

        public virtual void PushVariables1(FrameworkPtr frameworkPtr, InfillTypeReferencePtr infillTypeReferencePtr)
        {
        }

        public virtual void PushVariables1(FrameworkPtr frameworkPtr, EndInfillType endInfillType)
        {
        }

        public virtual void PopVariables1(FrameworkPtr frameworkPtr)
        {
        }

        public virtual void PopVariable1UntilRoot(FrameworkPtr frameworkPtr)
        {
        }
        
        public virtual bool Edit(FrameworkPtr framework, EdgeTypeReferencePtr edgeType)
        {
            return false;
        }

        /// <summary>
        /// The required values reqIx, reqIy, reqWx and reqWy are ignored here. The result is false,
        /// just as with the shorter overload.
        /// </summary>
        public virtual bool Edit(FrameworkPtr framework, EdgeTypeReferencePtr edgeType,
                                 double reqIx, double reqIy, double reqWx, double reqWy)
        {
            return false;
        }

        public virtual bool Edit(FrameworkPtr framework, NodeTypeReferencePtr nodeType)
        {
            return false;
        }
        
        /// <summary>
        /// Returns false without assigning WasReset, so the caller's variable keeps the value it
        /// had before the call.
        /// </summary>
        public virtual bool Edit(FrameworkPtr framework, InfillTypeReferencePtr infillType, ref bool WasReset)
        {
            return false;
        }
        
        /// <summary>
        /// Returns an empty string for every NumClass and element type.
        /// </summary>
        public virtual string GetClassName(int NumClass, ElementTypeEnum type)
        {
            return "";
        }

        public virtual bool EditInfillFramework(Framework framework, WireframeFace face)
        {
            return false;
        }

        public virtual bool HasInfillFramework(Framework framework, string name)
        {
            return false;
        }

        /// <summary>
        /// SceneElements is passed by ref but never reassigned here, so the caller's value is
        /// unchanged.
        /// </summary>
        public virtual void UpdateExecutedScene(Framework framework, bool dDetailedDrawing, ref ExecutedSceneElements SceneElements, bool isForLORRETOR)
        {
        }
        
        /// <summary>
        /// Returns 0. SceneElements and Errors are left as they were. Because disableStatic
        /// defaults to false, callers may omit it.
        /// </summary>
        public virtual int ExecuteConstructionF40(Framework framework, bool dDetailedDrawing, ref ExecutedSceneElements SceneElements,
                                            List<Error> Errors, ProgressBarThreadHandleData PBThreadHandleData, IntPtr ParentHWND, bool isForLORRETOR, bool disableStatic = false)
        {
            return 0;
        }
        
        /// <summary>
        /// regen parts list from executece framework
        /// </summary>
        public virtual bool RegenPartsList(Framework framework, bool isForLORRETOR)
        {
            return false;
        }
        
        /// <summary>
        /// Ignores Errors and returns a new empty list on each call, so changing the returned list
        /// affects no other caller.
        /// </summary>
        public virtual List<Error> GetErrorList(H_ErrorPtr Errors)
        {
            return new List<Error>();
        }
        
        public virtual void executeAndList(IntPtr aHandle)
        {
        }
        
        public virtual void OpenTrimsViewer(Framework framework)
        {
        }
        
        public virtual bool isTrimsEnabled(Framework framework)
        {
            // Unlike the other defaults, this one is positive: unless it is overridden, trims
            // count as enabled for every framework.
            return true;
        }
        
        #region cross section

        /// <summary>
        /// Returns IntPtr.Zero. The other cross-section methods take this handle, but their base
        /// versions ignore it, so the zero handle passes through them with no effect.
        /// </summary>
        public virtual IntPtr initCrossSection(Framework framework)
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Does nothing here, so a handle from an override of initCrossSection is released only if
        /// this method is also overridden.
        /// </summary>
        public virtual void deleteCrossSectionPtr(IntPtr crossSectionSelectionPtr)
        {
        }

        public virtual bool displayCrossSection(IntPtr crossSectionSelectionPtr)
        {
            return false;
        }

        /// <summary>
        /// Returns null whatever edges, matrix, plane or position is passed. A caller of the base
        /// version gets no drawing info.
        /// </summary>
        public virtual H_CrossSection3DInfoPtr displayCrossSectionBeforeExecution(IntPtr crossSectionSelectionPtr, 
            List<CutEdge> edgesList, 
            Matrix3x3 matrix, 
            bool shrink, CrossSectionDimensionsTypeEnum dimensionsType, 
            CrossSectionDirectionEnum direction, 
            double decimalPosition, 
            Vect3 position, 
            float planeDistance, 
            Vect3 planeNormalVector)
        {
            return null;
        }
        
        public virtual H_CrossSection3DInfoPtr getDrawingFromLengthEdges(IntPtr crossSectionSelectionPtr, 
            bool shrink, 
            CrossSectionDimensionsTypeEnum dimensionsType, 
            CrossSectionDirectionEnum direction,
            double decimalPosition,
            Vect3 position,
            float planeDistance, 
            Vect3 planeNormalVector)
        {
            return null;
        }

        /// <summary>
        /// Both selection overloads return false. They differ only in whether the edge is given as
        /// an ObjectId or as a raw pointer.
        /// </summary>
        public virtual bool selectEdgeForCrossSection(IntPtr crossSectionSelectionPtr, ObjectId edgeObjectId, CrossSectionDirectionEnum direction)
        {
            return false;
        }
        
        public virtual bool selectEdgeForCrossSection(IntPtr crossSectionSelectionPtr, IntPtr hgEdgePtr, CrossSectionDirectionEnum direction)
        {
            return false;
        }

        /// <summary>
        /// Selection by plane or by section returns false here, and nothing is recorded against the
        /// handle.
        /// </summary>
        public virtual bool selectEdgesForCrossSection(IntPtr crossSectionSelectionPtr, Plane3D plane, CrossSectionDirectionEnum direction)
        {
            return false;
        }
        
        public virtual bool selectEdgesForCrossSection(IntPtr crossSectionSelectionPtr, Section section, CrossSectionDirectionEnum direction)
        {
            return false;
        }

        public virtual bool selectLengthEdgesForCrossSection(IntPtr crossSectionSelectionPtr, float planeDistance, Vect3 planeNormalVector, CrossSectionDirectionEnum direction)
        {
            return false;
        }

        public virtual bool selectLengthEdgesForCrossSection(IntPtr crossSectionSelectionPtr, Section section, CrossSectionDirectionEnum direction)
        {
            return false;
        }
        
        /// <summary>
        /// Returns false. The start point, end point and plane direction are not used.
        /// </summary>
        public virtual bool addCuttingPlaneToSelectedEdges(IntPtr crossSectionSelectionPtr, Vect3 startPoint, Vect3 endPoint, Vect3 planeDirection)
        {
            return false;
        }

        public virtual bool addCuttingPlaneToSelectedLengthEdges(IntPtr crossSectionSelectionPtr, Vect3 planeDirection, Vect3 position)
        {
            return false;
        }

        #endregion

        #region parts list

        /// <summary>
        /// The parts-list hooks do nothing here; the handle and the length part are ignored.
        /// </summary>
        public virtual void editCompletePartList(IntPtr aHandle)
        {
        }

        public virtual void OpenPartsListLengthArticlePartDrawing(IntPtr aHandle, LengthPartPtr lengthPartPtr)
        {
        }

        public virtual void DisplayLengthPartTreatments(IntPtr aHandle, LengthPartPtr part)
        {
        }

        #endregion

        #region telrivia
        /// <summary>
        /// Does nothing. The framework, the part list and the filter string are not read.
        /// </summary>
        public virtual void OpenTelrivia(IntPtr aHandle, Framework framework, List<LengthPartPtr> partList, string filter)
        {
        }

        public virtual void OpenAlucamforManualMakroCMD(List<LengthPartPtr> partList, string parameters)
        {
        }
        #endregion
        
        public virtual void DisplayAdditionalDimensions(Framework framework)
        {
        }

        /// <summary>
        /// Returns null, so there is no visualization unless a subclass overrides this method.
        /// </summary>
        public virtual StaticWindZonesVisualization CreateStaticWindZonesVisualization()
        {
            return null;
        }
        
        #region Rules

        /// <summary>
        /// Return true if the user has the right rules to use the internal commands (security)
        /// </summary>
        public virtual bool UserHasSpecialRights()
        {
            // With no override, the answer is always no.
            return false;
        }

        public virtual bool CreatePermanentData(IntPtr fTypeObject, ref string sID, ref string sDescription)
        {
            // Returns false. sID and sDescription are passed by ref but left as the caller passed
            // them.
            return false;
        }
        #endregion
    }
}
