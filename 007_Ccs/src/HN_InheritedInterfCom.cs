/*
 * Supplies the native-backed implementation of InterfClass: Init installs one instance into
 * syrotecInterface, and each override passes the framework or cross-section pointer it receives on
 * to Module1 functions. A cross-section selection lives on the native heap. initCrossSection
 * allocates and constructs it and returns it as an IntPtr, which selectEdgeForCrossSection and the
 * drawing methods then use. displayCrossSection or deleteCrossSectionPtr destroys and frees it, so
 * the pointer must not be used after either of those two.
 */
using System;
using Velranex;
using Framework3D.SyrotecInterface;
using Framework3D.Static3D;
using Framework3D.VirtualDatabase;
using Kernel.dotnet;
using Kernel.dotnet.Framework;

public class HN_InheritedInterfCom : InterfClass
{
	public static void Init()
	{
		syrotecInterface = new HN_InheritedInterfCom();
	}

	public override unsafe void PushVariables1(FrameworkPtr frameworkPtr, EndInfillType endInfillType)
	{
		HM_EndInfillType* eIT = endInfillType.ToPointer();
		AddVariables(frameworkPtr, eIT);
	}

	public override unsafe void PopVariables1(FrameworkPtr frameworkPtr)
	{
		Module1.nzf(frameworkPtr.ToPointer());
	}

	public override unsafe void PushRootVariables1(FrameworkPtr frameworkPtr)
	{
		Module1.nzh(frameworkPtr.ToPointer());
	}

	public override unsafe void PopVariable1UntilRoot(FrameworkPtr frameworkPtr)
	{
		Module1.nze(frameworkPtr.ToPointer());
	}

	/// <summary>
	/// A node type is edited in the type window that the kernel offers for a framework type
	/// (the node classes it fits); true when the window is confirmed.
	/// </summary>
	public override unsafe bool Edit(FrameworkPtr framework, NodeTypeReferencePtr nodeType)
	{
		return Module1.ShowTypeRefClass(nodeType.ToPointer());
	}

	public unsafe override IntPtr initCrossSection(Framework3D.VirtualDatabase.Framework framework)
	{
		H_Construction* ptr = Module1.nqw((H_GenFramework*)framework.CFramework.ToPointer());
		// The same 152-byte size is passed to every Module1.delete of this object below. If the
		// constructor nyc throws, the block is freed before the exception is rethrown.
		H_CrossSectionSelectionImplementation* pMemory = (H_CrossSectionSelectionImplementation*)Module1.@new(152uL);
		H_CrossSectionSelectionImplementation* pCrossSection;
		try
		{
			pCrossSection = ((pMemory != null) ? Module1.nyc(pMemory, ptr) : null);
		}
		catch
		{
			Module1.delete(pMemory, 152uL);
			throw;
		}
		// A null result, including a failed allocation, is returned as IntPtr.Zero.
		if (pCrossSection == null)
		{
			return IntPtr.Zero;
		}
		IntPtr result = new IntPtr(pCrossSection);
		GC.KeepAlive(this);
		return result;
	}

	public unsafe override bool displayCrossSection(IntPtr crossSectionSelectionPtr)
	{
		H_CrossSectionSelectionImplementation* ptr = (H_CrossSectionSelectionImplementation*)crossSectionSelectionPtr.ToPointer();
		if (ptr == null)
		{
			return false;
		}
		// The result of Module1.nya is kept, and then the object is destroyed with nyb and freed
		// whatever that result was, so the caller's pointer is dead once this returns.
		bool result = Module1.nya(ptr);
		Module1.nyb(ptr);
		Module1.delete(ptr, 152uL);
		return result;
	}

	// The cross-section drawings of the editor's panels are the kernel's: the one of the selected
	// length edges, and the preview of a cut before the construction is executed.
	public unsafe override H_CrossSection3DInfoPtr getDrawingFromLengthEdges(IntPtr crossSectionSelectionPtr, bool shrink, CrossSectionDimensionsTypeEnum dimensionsType, CrossSectionDirectionEnum direction, double decimalPosition, Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 position, float planeDistance, Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 planeNormalVector)
	{
		return new H_CrossSection3DInfoPtr(Module1.CrossSection_GetDrawing((H_CrossSectionSelectionImplementation*)crossSectionSelectionPtr.ToPointer(), shrink, (int)dimensionsType, (int)direction, decimalPosition));
	}

	public unsafe override H_CrossSection3DInfoPtr displayCrossSectionBeforeExecution(IntPtr crossSectionSelectionPtr, System.Collections.Generic.List<CutEdge> edgesList, Kernel.dotnet.MathUtils.LinearAlgebra.Matrix3x3 matrix, bool shrink, CrossSectionDimensionsTypeEnum dimensionsType, CrossSectionDirectionEnum direction, double decimalPosition, Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 position, float planeDistance, Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 planeNormalVector)
	{
		return new H_CrossSection3DInfoPtr(Module1.CrossSection_GetDrawing((H_CrossSectionSelectionImplementation*)crossSectionSelectionPtr.ToPointer(), shrink, (int)dimensionsType, (int)direction, decimalPosition));
	}

	public unsafe override void deleteCrossSectionPtr(IntPtr crossSectionSelectionPtr)
	{
		// IntPtr.Zero is ignored; any other pointer is destroyed with nyb and freed.
		if (!(crossSectionSelectionPtr == IntPtr.Zero))
		{
			H_CrossSectionSelectionImplementation* ptr = (H_CrossSectionSelectionImplementation*)crossSectionSelectionPtr.ToPointer();
			if (ptr != null)
			{
				Module1.nyb(ptr);
				Module1.delete(ptr, 152uL);
			}
		}
	}

	public unsafe override bool selectEdgeForCrossSection(IntPtr crossSectionSelectionPtr, IntPtr hgEdgeptr, CrossSectionDirectionEnum direction)
	{
		if (crossSectionSelectionPtr.ToPointer() == null)
		{
			return false;
		}
		HG_Edge* ptr = (HG_Edge*)hgEdgeptr.ToPointer();
		if (ptr == null)
		{
			return false;
		}
		E_ViewCrossSectionDirection viewDirection;
		// Only VerticalUp and VerticalDown map to a view direction; every other value passes
		// S_NONE.
		switch (direction)
		{
		case CrossSectionDirectionEnum.VerticalUp:
			viewDirection = E_ViewCrossSectionDirection.S_HORIZONTAL_TO_TOP;
			break;
		case CrossSectionDirectionEnum.VerticalDown:
			viewDirection = E_ViewCrossSectionDirection.S_HORIZONTAL_TO_BOTTOM;
			break;
		default:
			viewDirection = E_ViewCrossSectionDirection.S_NONE;
			break;
		}
		bool result = Module1.nxr((H_CrossSectionSelectionImplementation*)crossSectionSelectionPtr.ToPointer(), ptr, viewDirection);
		GC.KeepAlive(this);
		return result;
	}

	public unsafe override void DisplayAdditionalDimensions(Framework3D.VirtualDatabase.Framework framework)
	{
		H_Construction* ptr = Module1.nqw((H_GenFramework*)framework.CFramework.ToPointer());
		Module1.DisplayOpeningWidth(ptr);
	}

	public override StaticWindZonesVisualization CreateStaticWindZonesVisualization()
	{
		return new Ccs.Dlg_WU_StaticWindZonesVisualization();
	}

	public unsafe override bool UserHasSpecialRights()
	{
		// True only when Module1.krk of Module1.krj() returns exactly 1; any other value, such as
		// 0 or 2, gives false.
		bool val = Module1.krk(Module1.krj()) == 1;
		GC.KeepAlive(this);
		if (val)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Module1.nzg runs on the framework first in every case. With a null end-infill type nothing
	/// else happens. Otherwise three further calls pass data from the end-infill type together with
	/// the framework's Module1.oae result, each with Module1.NoError().
	/// </summary>
	private unsafe void AddVariables(FrameworkPtr frameworkPtr, HM_EndInfillType* eIT)
	{
		Module1.nzg(frameworkPtr.ToPointer());
		if (eIT != null)
		{
			Module1.nzr(Module1.oae((H_GenFramework*)frameworkPtr.ToPointer()), Module1.nzq(eIT), Module1.NoError());
			Module1.nzp(Module1.nzo(eIT), Module1.oae((H_GenFramework*)frameworkPtr.ToPointer()), Module1.NoError());
			Module1.nzr(Module1.oae((H_GenFramework*)frameworkPtr.ToPointer()), Module1.kze(eIT), Module1.NoError());
		}
	}
}
