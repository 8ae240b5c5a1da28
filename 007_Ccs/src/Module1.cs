/*
 * Native-interop helpers for a scene graph, grouped in a few families. The sized allocators check
 * a count against the largest value whose byte size fits in 64 bits. They then send blocks of 4096
 * bytes or more to gru and smaller blocks to @new, and return null for zero. The handle helpers
 * keep a GCHandle in the first 8 bytes of a native struct and are used in order: allocate with a
 * null target, set the target, read it, then free and zero the slot. Two builders add hidden,
 * tagged arrow meshes under a scene graph node, and hyi gathers plain Line children into one
 * SGLineGroup. Most other methods forward a reinterpreted pointer to another routine or write a
 * node address into an iterator's first field.
 */
using Kernel.dotnet.SceneGraph;
using SceneGraph;
using std;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using vec3 = GlmSharp.vec3;
using mat4 = GlmSharp.mat4;
using Kernel.dotnet.MathUtils;
using kernel;
using Presentation.WPF;

using Kernel.dotnet.Database;
using HDrawingGeneratorContainer;
using glm;
using GraphElement = Kernel.dotnet.SceneGraph.GraphElement;
using aad = std.aad;
using aae = std.aae;
using aaf = std.aaf;
using aag = std.aag;
using aah = std.aah;
using abq = std.abq;
using _Container_base0 = std._Container_base0;
using Line = Kernel.dotnet.SceneGraph.Line;
using Mesh = Kernel.dotnet.SceneGraph.Mesh;
using Polyline = Kernel.dotnet.SceneGraph.Polyline;
using SGLineGroup = Kernel.dotnet.SceneGraph.SGLineGroup;
using SGShape = Kernel.dotnet.SceneGraph.SGShape;
using abs = std.abs;
using abu = std.abu;
using abw = std.abw;
using abz = std.abz;
using acd = std.acd;
using ace = std.ace;
using acj = std.acj;
using adv = std.adv;

internal unsafe partial class Module1
{
	/// <summary>
	/// Forwards the pointer unchanged to NativeHeap.Free.
	/// </summary>
	[SuppressUnmanagedCodeSecurityAttribute]
	internal static void delete(void* p0) => NativeHeap.Free(p0);

	/// <summary>
	/// Bound to the NativeKernel export with the cdecl convention. SetLastError keeps the native
	/// error code readable through Marshal.GetLastWin32Error after the call.
	/// </summary>
	[DllImport("NativeKernel", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurityAttribute]
	[MethodImplAttribute(MethodImplOptions.Unmanaged)]
	internal static extern kernel.ObjectId* lsp(kernel.ObjectId* p0, kernel.ObjectId* p1);

	/// <summary>
	/// Binds the same export name as the two-argument form but passes only one ObjectId pointer.
	/// </summary>
	[DllImport("NativeKernel", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurityAttribute]
	[MethodImplAttribute(MethodImplOptions.Unmanaged)]
	internal static extern kernel.ObjectId* lsp(
		kernel.ObjectId* p0);

	/// <summary>
	/// Allocates raw storage for _Count elements of 16 bytes each; the argument a is never read.
	/// </summary>
	internal static std.yp._Grp_t* hwz(std.yv* a, ulong _Count)
	{
		// allocate storage for _Count elements of type _Ty
		if (_Count > 1152921504606846975ul)
		{
			// 1152921504606846975 is ulong.MaxValue divided by 16, rounded down. It is the largest
			// count whose byte size still fits in a ulong, so a larger count reaches grt before
			// the multiplication below could wrap.
			grt();
		}
		ulong _Count_bytes = _Count * 16ul;
		void* e9;
		// Example: 300 elements need 4800 bytes and go to gru, 10 elements need 160 bytes and go
		// to @new, and 0 elements return a null pointer with no allocation.
		if (_Count_bytes >= 4096)
		{
			e9 = gru(_Count_bytes);
		}
		else if (_Count_bytes != 0)
		{
			e9 = @new(_Count_bytes);
		}
		else
		{
			e9 = (byte*)0;
		}
		return (std.yp._Grp_t*)e9;
	}

	/// <summary>
	/// Same scheme with 24-byte elements; 768614336404564650 is ulong.MaxValue divided by 24,
	/// rounded down.
	/// </summary>
	internal static std.yh* hxa(std.ym* a, ulong _Count)
	{
		// allocate storage for _Count elements of type _Ty
		if (_Count > 768614336404564650ul)
		{
			grt();
		}
		ulong _Count_bytes = _Count * 24ul;
		void* e12;
		if (_Count_bytes >= 4096)
		{
			e12 = gru(_Count_bytes);
		}
		else if (_Count_bytes != 0)
		{
			e12 = @new(_Count_bytes);
		}
		else
		{
			e12 = (byte*)0;
		}
		return (std.yh*)e12;
	}

	/// <summary>
	/// Reads the first 8 bytes of a as a number and calls hwb with it only when it is nonzero, so a
	/// zeroed slot is skipped.
	/// </summary>
	internal static void hxj(std.zl* a)
	{
		ulong _Myvec = (ulong)(*(long*)a);
		if (_Myvec != 0ul)
		{
			hwb(_Myvec);
		}
	}

    /// <summary>
    /// Adds a flat arrow mesh under lorretorRoot, wrapped in a RelativeScale inside a Billboard.
    /// The billboard is centred on the edge's x/y midpoint and lies 10 units above edgeMax.z, or 10
    /// units below edgeMin.z when mirrored.
    /// </summary>
    internal static void makeEdgeArrow(GraphElement lorretorRoot, vec3 edgeMin, vec3 edgeMax, [MarshalAs(UnmanagedType.U1)] bool mirrored)
    {
        vec3 highlightColor = new vec3(0.1f, 0.1f, 0.9f);
        Material material = new Material(highlightColor) { ShininessStrength = 0.0f };
        List<vertex> vertexList = new List<vertex>();
        List<uint> indexList = new List<uint>();

        // Every vertex gets this normal. It is boxed once and unboxed for each vertex, so each one
        // receives (0, 0, -1).
        GlmSharp.vec3 normalForAll = new vec3(0f, 0f, -1f);
        var normal = (ValueType)normalForAll;
        {
            // flip arrow tip
            vertexList.Add(new vertex(new vec3(-14, 0, 1.5f), (vec3)normal));
            vertexList.Add(new vertex(new vec3(-14, 0, -1.5f), (vec3)normal));
            vertexList.Add(new vertex(new vec3(-8, 0, -1.5f), (vec3)normal));
            vertexList.Add(new vertex(new vec3(-8, 0, -4f), (vec3)normal));
            vertexList.Add(new vertex(new vec3(0, 0, 0), (vec3)normal));
            vertexList.Add(new vertex(new vec3(-8, 0, 4), (vec3)normal));
            vertexList.Add(new vertex(new vec3(-8, 0, 1.5f), (vec3)normal));

            // The nine indices form three triangles. (0,1,2) and (0,2,6) make the shaft rectangle
            // from x -14 to -8 with z between -1.5 and 1.5. (5,3,4) is the head, spanning z -4 to
            // 4 at x -8 with its point at the origin, so the arrow lies in the y = 0 plane and
            // points along +x.
            indexList.Add(0);
            indexList.Add(1);
            indexList.Add(2);
            indexList.Add(0);
            indexList.Add(2);
            indexList.Add(6);
            indexList.Add(5);
            indexList.Add(3);
            indexList.Add(4);

        }


        // The mesh ends up three levels below lorretorRoot: Billboard, then RelativeScale, then
        // this mesh.
        var tempMesh = new Mesh(vertexList, indexList);
        tempMesh.SetMaterial(material);
        RelativeScale redEdgesScaled = new RelativeScale(0.0026f, 1.0f, 15000.0f);
        // The non-mirrored arrow sits above the edge's box and faces -z; the mirrored one sits
        // below it and faces +z.
        if (!mirrored)
        {
            // The midpoint sums are computed in double and cast back to float. Example: edgeMin
            // (0, 0, 0) and edgeMax (100, 40, 20) place the billboard at (50, 20, 30).
            vec3 moveEdgesUp = new vec3((float)(((double)edgeMin.x + edgeMax.x) * 0.5), (float)(((double)edgeMin.y + edgeMax.y) * 0.5), edgeMax.z + 10.0f); //10 is already enough to display them over the block, but no margin
            vec3 normal00 = new vec3(0.0f, 0.0f, -1.0f);
            Billboard moveEdgesUp00 = new Billboard(normal00, moveEdgesUp, 100.0f);
            moveEdgesUp00.Tag = SelectionTag.ksfEdgeHighlight;
            moveEdgesUp00.AlwaysUpward = false;
            // The billboard is created hidden, so adding it to lorretorRoot does not change what
            // is drawn.
            moveEdgesUp00.Visible = false;
            redEdgesScaled.Children.Add(tempMesh);
            moveEdgesUp00.Children.Add(redEdgesScaled);
            lorretorRoot.Children.Add(moveEdgesUp00);
        }
        else
        {
            // Mirrored case: the same example edge gives (50, 20, -10), which is 10 below
            // edgeMin.z.
            vec3 moveEdgesUp = new vec3((float)(((double)edgeMin.x + edgeMax.x) * 0.5), (float)(((double)edgeMin.y + edgeMax.y) * 0.5), edgeMin.z - 10.0f); //10 is already enough to display them over the block, but no margin
            vec3 normal00 = new vec3(0.0f, 0.0f, 1.0f);
            Billboard moveEdgesUp00 = new Billboard(normal00, moveEdgesUp, 100.0f);
            moveEdgesUp00.Tag = SelectionTag.ksfEdgeHighlight;
            moveEdgesUp00.AlwaysUpward = false;
            moveEdgesUp00.Visible = false;
            redEdgesScaled.Children.Add(tempMesh);
            moveEdgesUp00.Children.Add(redEdgesScaled);
            lorretorRoot.Children.Add(moveEdgesUp00);
        }
    }

    /// <summary>
    /// Builds two hidden arrow meshes tagged ksfHighlight under actionsRoot, one measured from each
    /// end of an edge of length edgeLength. Each mesh is placed by a translation along x followed
    /// by a rotation about z.
    /// </summary>
    internal static void makeTreatmentArrows(GraphElement actionsRoot, double angle_rad, float treatmentX, float treatmentDepth, float edgeLength)
    {
        vec3 highlightColor = new vec3(0.1f, 0.1f, 0.9f);
        Material material = new Material(highlightColor);
        List<vertex> vertexList = new List<vertex>();
        List<uint> indexList = new List<uint>();

        GlmSharp.vec3 normalForAll = new vec3(0f, 0f, -1f);
        var normal = (ValueType)normalForAll;
        {
            // flip arrow tip
            vertexList.Add(new vertex(new vec3(0.0f, -0.2f, 0f), (vec3)normal));
            vertexList.Add(new vertex(new vec3(0, 0.2f, 0f), (vec3)normal));
            // The head's base sits 2 units short of the tip. With treatmentDepth 10 the shaft runs
            // from z 0 to 8 and the tip is at z 10; a depth under 2 puts the head base below z 0.
            var tempZ = treatmentDepth - 2;
            vertexList.Add(new vertex(new vec3(0, 0.2f, (float)(tempZ)), (vec3)normal));
            vertexList.Add(new vertex(new vec3(0, 0.8f, (float)(tempZ)), (vec3)normal));
            vertexList.Add(new vertex(new vec3(0, 0.0f, (float)(treatmentDepth)), (vec3)normal));
            vertexList.Add(new vertex(new vec3(0, -0.8f, (float)(tempZ)), (vec3)normal));
            vertexList.Add(new vertex(new vec3(0, -0.2f, (float)(tempZ)), (vec3)normal));

            // Same index pattern as makeEdgeArrow: two shaft triangles 0.4 wide in y and one head
            // triangle 1.6 wide, all in the x = 0 plane.
            indexList.Add(0);
            indexList.Add(1);
            indexList.Add(2);
            indexList.Add(0);
            indexList.Add(2);
            indexList.Add(6);
            indexList.Add(5);
            indexList.Add(3);
            indexList.Add(4);

        }

        // Both arrows are built from the same vertexList and indexList instances.
        var treatmentArrowLeft = new Mesh(vertexList, indexList);
        treatmentArrowLeft.Tag = SelectionTag.ksfHighlight;
        treatmentArrowLeft.Visible = false;
        // Face culling is off, so the flat arrow shows from both sides.
        treatmentArrowLeft.DisableCullface = true;
        treatmentArrowLeft.SetMaterial(material);
        vec3 left = new vec3(treatmentX + 20, 0, 0);
        mat4 tranalateLeft = mat4.Translate(left);
        // RotateZ * Translate applied to a column vector translates first and then rotates about
        // the origin. Example: treatmentX 50 moves the arrow to x 70, and it is then turned by
        // -angle_rad.
        var mat_left = mat4.RotateZ((float)(-angle_rad)) * tranalateLeft;
        treatmentArrowLeft.Transform = mat_left;
        actionsRoot.Children.Add(treatmentArrowLeft); ;

        var treatmentArrowRight = new Mesh(vertexList, indexList);
        treatmentArrowRight.Tag = SelectionTag.ksfHighlight;
        treatmentArrowRight.Visible = false;
        treatmentArrowRight.DisableCullface = true;
        treatmentArrowRight.SetMaterial(material);
        // The right arrow is placed at the same distance from the far end; for edge length 500 and
        // treatmentX 50 it sits at x 430 before the rotation.
        vec3 right = new vec3((float)((double)edgeLength - treatmentX - 20), 0, 0);
        mat4 tranalateRight = mat4.Translate(right);
        // The right rotation is a half-turn more than the left one. With angle_rad 0, the right
        // arrow at x 430 ends at x -430.
        var mat_right = mat4.RotateZ((float)(Math.PI - angle_rad)) * tranalateRight;
        treatmentArrowRight.Transform = mat_right;
        actionsRoot.Children.Add(treatmentArrowRight); ;
    }

    /// <summary>
    /// Passes the same pointer, reinterpreted as both acd* and ace*, to ibh; iaa does the same for
    /// an abq.
    /// </summary>
    internal static unsafe void hxy(std.zy* a)
    {
        ibh((acd*)a, (ace*)a);
    }

    /// <summary>
    /// Same pattern: one pointer passed to ibc as both abu* and abz*.
    /// </summary>
    internal static unsafe void hya(std.aaa* a)
    {
        ibc((abu*)a, (abz*)a);
    }

    /// <summary>
    /// Same pattern: one pointer passed to iaz as both abs* and abw*.
    /// </summary>
    internal static unsafe void hyd(std.aab* a)
    {
        iaz((abs*)a, (abw*)a);
    }

    /// <summary>
    /// Moves every plain Line child of ge into one new SGLineGroup and appends that group as the
    /// last child. All other children keep their relative order.
    /// </summary>
    internal static unsafe void hyi(SimpleSceneGraphGenerator* a, Kernel.dotnet.SceneGraph.GraphElement ge)
    {
        // An empty node returns before any SGLineGroup is created, so there is nothing to release.
        if (ge.Children.Count == 0)
            return;

        // Child count taken before the pass; comparing it afterwards tells whether any line was
        // moved.
        int numberChildren = ge.Children.Count;
        SGLineGroup stationaryLines = new SGLineGroup();

        int activeIndex = 0;
        if (ge.Children.Count > 0)
        {
            // activeIndex advances only when nothing is removed, because RemoveAt shifts the next
            // child into the current index.
            do
            {
                // The exact-type test keeps StippledLine instances and every non-Line child in
                // place. Example: [Line A, Mesh M, Line B] becomes [M], with A and B in the group.
                Line line00 = ge.Children[activeIndex] as Line ;
                if ((line00 != null) && line00.GetType() != typeof(StippledLine))
                {
                    // add line to stationaryLines
                    stationaryLines.AddLine(line00);
                    // remove line from ge.Children list
                    ge.Children.RemoveAt(activeIndex);
                }
                else
                {
                    // move up one in ge.Children list
                    ++activeIndex;
                }
            } while (ge.Children.Count > activeIndex);
        }

        // If no line moved, the unused group is released instead of added. Otherwise it goes after
        // the remaining children, so the example ends as [M, group].
        if (numberChildren == ge.Children.Count)
        /*
         * shortcut (when no line was found)
         */
        {
            stationaryLines.Release();
        }
        else
        {
            // add SGLineGroup to ge.Children list
            ge.Children.Add(stationaryLines);
        }
    }

    /// <summary>
    /// Treats the first 8 bytes of a as a GCHandle and returns its target cast to Material. The
    /// slot must hold a live handle whose target is a Material or null, or the cast throws.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Kernel.dotnet.SceneGraph.Material hyn(aad* a)
    {
        Material result;
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        result = (Kernel.dotnet.SceneGraph.Material) p0.Target;

        return result;
    }

    /// <summary>
    /// Frees the handle and then zeroes the slot, so the struct no longer holds the freed handle
    /// value.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void hyo(aad* a)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// Reads the dictionary that the handle in a's first 8 bytes currently targets.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.Dictionary<Tuple<byte, byte, byte, byte>, Kernel.dotnet.SceneGraph.SGShape> hyp(aae* a)
    {
        Dictionary<Tuple<byte, byte, byte, byte>, SGShape> result;
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        result = (Dictionary<Tuple<byte, byte, byte, byte>, SGShape>)p0.Target;

        return result;
    }

    /// <summary>
    /// Replaces the target of the existing handle. The handle value stored in a does not change, so
    /// every holder of it sees the new dictionary.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe aae* hyq(aae* a, System.Collections.Generic.Dictionary<Tuple<byte, byte, byte, byte>, Kernel.dotnet.SceneGraph.SGShape> t)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the dictionary handle and zeroes the slot; the struct's handle is released only here.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void hyr(aae* a)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// Creates a normal GCHandle with a null target and stores it in the slot. This comes first in
    /// the sequence; hyq then sets the dictionary, hyp reads it, and hyr frees it.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static aae* hys(aae* r)
    {
        GCHandle tempTarget = System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)r = GCHandle.ToIntPtr(tempTarget).ToInt64();
        return r;
    }

    /// <summary>
    /// Same slot layout as hyp, holding a Stack&lt;Material&gt;.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.Stack<Kernel.dotnet.SceneGraph.Material> hyt(aaf* a)
    {
        Stack<Material> result;
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        result = (Stack<Material>) p0.Target;

        return result;
    }

    /// <summary>
    /// Sets the Stack&lt;Material&gt; target on the existing handle and returns a unchanged.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe aaf* hyu(aaf* a, System.Collections.Generic.Stack<Kernel.dotnet.SceneGraph.Material> t)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the Stack&lt;Material&gt; handle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void hyv(aaf* a)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// Creates the null-target handle for the Stack&lt;Material&gt; slot; hyu fills it in later.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static aaf* hyw(aaf* r)
    {
        GCHandle tempTarget = System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)r = GCHandle.ToIntPtr(tempTarget).ToInt64();
        return r;
    }

    /// <summary>
    /// Same slot layout, holding a Stack&lt;GraphElement&gt;; hza allocates, hyy sets, hyz frees.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.Stack<Kernel.dotnet.SceneGraph.GraphElement> hyx(aag* a)
    {
        Stack<GraphElement> result;
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        result = (Stack<GraphElement>) p0.Target;

        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe aag* hyy(aag* a, System.Collections.Generic.Stack<Kernel.dotnet.SceneGraph.GraphElement> t)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Target = t;
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void hyz(aag* a)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Free();
        *(long*)a = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static aag* hza(aag* r)
    {
        GCHandle tempTarget = System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)r = GCHandle.ToIntPtr(tempTarget).ToInt64();
        return r;
    }

    /// <summary>
    /// Same slot layout, holding a Stack&lt;Polyline&gt;; hze allocates, hzc sets, hzd frees.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe System.Collections.Generic.Stack<Kernel.dotnet.SceneGraph.Polyline> hzb(aah* a)
    {
        Stack<Polyline> result;
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        result = (Stack<Polyline>) p0.Target;

        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe aah* hzc(aah* a, System.Collections.Generic.Stack<Kernel.dotnet.SceneGraph.Polyline> t)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Target = t;
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void hzd(aah* a)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Free();
        *(long*)a = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static aah* hze(aah* r)
    {
        GCHandle tempTarget = System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)r = GCHandle.ToIntPtr(tempTarget).ToInt64();
        return r;
    }

    /// <summary>
    /// Returns the GraphElement target of the handle in a; hzg reads the slot the same way.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Kernel.dotnet.SceneGraph.GraphElement hzf(aai* a)
    {
        GraphElement result;
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        result = (GraphElement)p0.Target;

        return result;
    }

    [SecuritySafeCritical]
    internal static unsafe Kernel.dotnet.SceneGraph.GraphElement hzg(aai* a)
    {
        GraphElement result;
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        result = (GraphElement)p0.Target;

        return result;
    }

    /// <summary>
    /// Sets the GraphElement target on the existing handle and returns a so calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe aai* hzh(aai* a, Kernel.dotnet.SceneGraph.GraphElement t)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Target = t;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void hzi(aai* a)
    {
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        p0.Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// Creates the null-target handle for the GraphElement slot, before any call to hzh.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static aai* hzj(aai* r)
    {
        GCHandle tempTarget = System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)r = GCHandle.ToIntPtr(tempTarget).ToInt64();
        return r;
    }

    /// <summary>
    /// This method and the six after it each pass their pointer to a single routine unchanged.
    /// </summary>
    internal static unsafe void hzl(std.aan* a)
    {
        iac(a);
    }

    internal static unsafe void hzp(std.aaw* a)
    {
        iae(a);
    }

    internal static unsafe void hzq(std.aax* a)
    {
        iag(a);
    }

    internal static unsafe void hzt(std.abc* a)
    {
        iaj(a);
    }

    internal static unsafe void hzu(std.abe* a)
    {
        iak(a);
    }

    internal static unsafe void hzx(std.abn* a)
    {
        ial(a);
    }

    internal static unsafe void hzy(std.abo* a)
    {
        iam(a);
    }

    internal static unsafe void iaa(std.abq* a)
    {
        ibh((acd*)a, (ace*)a);
    }

    /// <summary>
    /// Makes an iterator by writing the node address into its first 8 bytes; _Plist is not stored.
    /// </summary>
    internal static unsafe std.abv* iab(std.abv* a, std.abr* _Pnode, std.abs* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal static unsafe std.aby* iad(std.aby* a, std.abt* _Pnode, std.abu* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    /// <summary>
    /// Calls ibi with the first field and only then releases the block that field points to,
    /// through a delete overload given the size 32. In the reverse order ibi would receive a
    /// pointer to released memory.
    /// </summary>
    internal static unsafe void iag(std.aax* a)
    {
        ibi((acj*)a, *(long*)a);
        delete(*(byte**)a, 32);
    }

    internal static unsafe std.aaz* iah(std.aaz* a, std.acc* _Pnode, std.acd* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal static unsafe std.ach* ian(std.ach* a, std.acf* _Pnode, std.acg* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    /// <summary>
    /// Stores the element pointer _Parg as the iterator's only field; _Pvector is not kept.
    /// </summary>
    internal static unsafe std.acl* iap(std.acl* a, H_EndPart** _Parg, _Container_base0* _Pvector)
    {
        *(long*)a = (long)_Parg;
        return a;
    }

    /// <summary>
    /// Stores the result of ibo, computed from the same object viewed as ace, into the object's own
    /// first field.
    /// </summary>
    internal static unsafe void ias(abq* a)
    {
        *(long*)a = ibo((ace*)a);
    }

    /// <summary>
    /// Same allocation scheme with 8-byte elements; the limit is ulong.MaxValue divided by 8,
    /// rounded down.
    /// </summary>
    internal static unsafe std.zu* iat(std.aci* a, ulong _Count)
    {
        // allocate storage for _Count elements of type _Ty
        if (_Count > 2305843009213693951ul)
        {
            grt();
        }
        ulong _Count_bytes = _Count * 8ul;
        void* e13;
        if (_Count_bytes >= 4096)
        {
            e13 = gru(_Count_bytes);
        }
        else if (_Count_bytes != 0)
        {
            e13 = @new(_Count_bytes);
        }
        else
        {
            e13 = (byte*)0;
        }
        return (std.zu*)e13;
    }

    /// <summary>
    /// Same allocation scheme with 32-byte elements; the limit is ulong.MaxValue divided by 32,
    /// rounded down.
    /// </summary>
    internal static unsafe std.acf* iav(std.acj* a, ulong _Count)
    {
        // allocate storage for _Count elements of type _Ty
        if (_Count > 576460752303423487ul)
        {
            grt();
        }
        ulong _Count_bytes = _Count * 32ul;
        void* e11;
        if (_Count_bytes >= 4096)
        {
            e11 = gru(_Count_bytes);
        }
        else if (_Count_bytes != 0)
        {
            e11 = @new(_Count_bytes);
        }
        else
        {
            e11 = (byte*)0;
        }
        return (std.acf*)e11;
    }

    /// <summary>
    /// Leaves the float range and the allocator untouched.
    /// </summary>
    internal static unsafe void ibj(float* _First, float* _Last, std.ack* _Al)
    {
    }

    internal static unsafe void ibk(H_EndPart** _First, H_EndPart** _Last, std.acm* _Al)
    {
    }

    internal static unsafe void ibp(std.act* a)
    {
    }

    internal static unsafe void ibq(std.acu* a)
    {
        ica((acv*)a);
    }

    /// <summary>
    /// Passes the stored first field to iac only when it is nonzero.
    /// </summary>
    internal static unsafe void ibr(std.acw* a)
    {
        ulong _Count = *(ulong*)a;
        if (_Count != 0ul)
        {
            iac(_Count);
        }
    }

    /// <summary>
    /// Same allocation scheme with 48-byte elements; 384307168202282325 is ulong.MaxValue divided
    /// by 48, rounded down.
    /// </summary>
    internal static unsafe std.abr* ibt(std.abw* a, ulong _Count)
    {
        // allocate storage for _Count elements of type _Ty
        if (_Count > 384307168202282325ul)
        {
            grt();
        }
        ulong _Count_bytes = _Count * 48ul;
        void* e14;
        if (_Count_bytes >= 4096)
        {
            e14 = gru(_Count_bytes);
        }
        else if (_Count_bytes != 0)
        {
            e14 = @new(_Count_bytes);
        }
        else
        {
            e14 = (byte*)0;
        }
        return (std.abr*)e14;
    }

    /// <summary>
    /// Same allocation scheme with 40-byte elements; the limit is ulong.MaxValue divided by 40,
    /// rounded down.
    /// </summary>
    internal static unsafe std.abt* ibu(std.abz* a, ulong _Count)
    {
        // allocate storage for _Count elements of type _Ty
        if (_Count > 461168601842738790ul)
        {
            grt();
        }
        ulong _Count_bytes = _Count * 40ul;
        void* e13;
        if (_Count_bytes >= 4096)
        {
            e13 = gru(_Count_bytes);
        }
        else if (_Count_bytes != 0)
        {
            e13 = @new(_Count_bytes);
        }
        else
        {
            e13 = (byte*)0;
        }
        return (std.abt*)e13;
    }

    /// <summary>
    /// Same allocation scheme with 64-byte elements; the limit is ulong.MaxValue divided by 64,
    /// rounded down.
    /// </summary>
    internal static unsafe std.acc* ibz(std.ace* a, ulong _Count)
    {
        // allocate storage for _Count elements of type _Ty
        if (_Count > 288230376151711743ul)
        {
            grt();
        }
        ulong _Count_bytes = _Count * 64ul;
        void* e11;
        if (_Count_bytes >= 4096)
        {
            e11 = gru(_Count_bytes);
        }
        else if (_Count_bytes != 0)
        {
            e11 = @new(_Count_bytes);
        }
        else
        {
            e11 = (byte*)0;
        }
        return (std.acc*)e11;
    }

    /// <summary>
    /// Passes the stored first field to icg only when it is nonzero.
    /// </summary>
    internal static unsafe void icf(std.aac._Clear_guard* a)
    {
        ulong _Count = *(ulong*)a;
        if (_Count != 0ul)
        {
            icg(_Count);
        }
    }

    internal static unsafe void icx(std.ade* a)
    {
        idj((adf*)a);
    }

    /// <summary>
    /// Same allocation scheme for ProfilePoint values at 12 bytes each. Example: 400 points need
    /// 4800 bytes and go to gru.
    /// </summary>
    internal static unsafe SceneGraph.ProfilePoint* icz(std.abx* a, ulong _Count)
    {
        // allocate storage for _Count elements of type _Ty
        if (_Count > 1537228672809129301ul)
        {
            grt();
        }
        ulong _Count_bytes = _Count * 12ul;
        void* e12;
        if (_Count_bytes >= 4096)
        {
            e12 = gru(_Count_bytes);
        }
        else if (_Count_bytes != 0)
        {
            e12 = @new(_Count_bytes);
        }
        else
        {
            e12 = (byte*)0;
        }
        return (SceneGraph.ProfilePoint*)e12;
    }

    /// <summary>
    /// Same allocation scheme for floats at 4 bytes each; 1024 floats need exactly 4096 bytes and
    /// so already go to gru.
    /// </summary>
    internal static unsafe float* idf(std.ack* a, ulong _Count)
    {
        // allocate storage for _Count elements of type _Ty
        if (_Count > 4611686018427387903ul)
        {
            grt();
        }
        ulong _Count_bytes = _Count * 4ul;
        void* e9;
        if (_Count_bytes >= 4096)
        {
            e9 = gru(_Count_bytes);
        }
        else if (_Count_bytes != 0)
        {
            e9 = @new(_Count_bytes);
        }
        else
        {
            e9 = (byte*)0;
        }
        return (float*)e9;
    }

    internal static unsafe void idh(std.adi* a)
    {
        idj((adf*)a);
    }

    internal static unsafe void idi(std.adj* a)
    {
        idk((adh*)a);
    }

    internal static unsafe void idy(std.adm* a)
    {
        iec((adn*)a);
    }

    /// <summary>
    /// Same allocation scheme for H_EndPart pointers at 8 bytes each.
    /// </summary>
    internal static unsafe H_EndPart** iea(std.acm* a, ulong _Count)
    {
        // allocate storage for _Count elements of type H_EndPart*
        if (_Count > 2305843009213693951ul)
        {
            grt();
        }
        ulong _Count_bytes = _Count * 8ul;
        void* e9;
        if (_Count_bytes >= 4096)
        {
            e9 = gru(_Count_bytes);
        }
        else if (_Count_bytes != 0)
        {
            e9 = @new(_Count_bytes);
        }
        else
        {
            e9 = (byte*)0;
        }
        return (H_EndPart**)e9;
    }

    internal static unsafe void ieb(std.ado* a)
    {
        iec((adn*)a);
    }

    internal static unsafe void ieh(std.ij* a)
    {
        ieg(a);
    }

    /// <summary>
    /// Returns the Dlg_WPF_ErrorPreview targeted by the handle in a's first 8 bytes.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Dlg_WPF_ErrorPreview ier(adu* a)
    {
        Dlg_WPF_ErrorPreview result;
        IntPtr tempPointer = new IntPtr(*(long*)a);
        var p0 = GCHandle.FromIntPtr(tempPointer);
        result = (Dlg_WPF_ErrorPreview) p0.Target;

        return result;
    }

    internal static unsafe void ies(std.adv* a)
    {
        iet(a);
    }

    /// <summary>
    /// Forwards both ObjectId pointers to the two-argument lsp export; the allocator argument is
    /// not used.
    /// </summary>
    internal static unsafe void ifb(std.adw* allocator, ObjectId* _Ptr, ObjectId* a)
    {
        lsp(_Ptr, a);
    }

    /// <summary>
    /// Same allocation scheme for ObjectId values at 24 bytes each.
    /// </summary>
    internal static unsafe ObjectId* iff(std.adw* a, ulong _Count)
    {
        // allocate storage for _Count elements of type ObjectId
        if (_Count > 768614336404564650ul)
        {
            grt();
        }
        ulong _Count_bytes = _Count * 24ul;
        void* e14;
        if (_Count_bytes >= 4096)
        {
            e14 = gru(_Count_bytes);
        }
        else if (_Count_bytes != 0)
        {
            e14 = @new(_Count_bytes);
        }
        else
        {
            e14 = (byte*)0;
        }
        return (ObjectId*)e14;
    }

    internal static unsafe void ifs(std.adz* a)
    {
        ifu(a);
    }

    /// <summary>
    /// Returns a null scene pointer whatever the caller is, so callers must handle null.
    /// </summary>
    internal static unsafe HDrawingGeneratorContainer.H_DrawingGeneratorScene* igf(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller)
    {
        return (HDrawingGeneratorContainer.H_DrawingGeneratorScene*)0;
    }

    /// <summary>
    /// This handler and those through igp have empty bodies and leave their arguments untouched.
    /// </summary>
    internal static unsafe void igg(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller, H_DrawingInformation* drawingInformation)
    {
    }

    internal static unsafe void igh(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller, H_DrawingInformation* drawingInformation, int dstIndex)
    {
    }

    internal static unsafe void igi(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller, HDrawingGeneratorContainer.IH_DrawingGeneratorModel* dgModel, glm.gz insertPoint)
    {
    }

    internal static unsafe void igj(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller, HDrawingGeneratorContainer.IH_DrawingGeneratorModel* dgModel, glm.gz insertPoint)
    {
    }

    internal static unsafe void igk(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller, HDrawingGeneratorContainer.IH_DrawingGeneratorModel* dgModel, glm.gz insertPoint)
    {
    }

    internal static unsafe void igl(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller, JALDENOR_Group* group, JALDENOR_Scene* scene)
    {
    }

    internal static unsafe void igm(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller, JALDENOR_Group* group, JALDENOR_Scene* scene)
    {
    }

    internal static unsafe void ign(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller, JALDENOR_Group* group, JALDENOR_Scene* scene)
    {
    }

    internal static unsafe void igo(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller, JALDENOR_Group* group, JALDENOR_Scene* scene)
    {
    }

    internal static unsafe void igp(HDrawingGeneratorContainer.IH_DrawingGeneratorCaller* caller, H_DxfInformation* dxfInfo, [MarshalAs(UnmanagedType.U1)] bool showReferenceSetting)
    {
    }
}
