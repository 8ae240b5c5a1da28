namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.InteropServices;
	using GlmSharp;

	/// <summary>
	/// A node of the scene graph: a transform relative to its parent, a material, flags, and the
	/// children below it. Visitors walk it through accept, picking through Intersect.
	/// </summary>
	public partial class GraphElement
	{
		protected internal unsafe global::SceneGraph.GraphElement* pointer;

		private readonly ChildCollection children;
		private Material material;

		public GraphElement()
		{
			children = new ChildCollection(this);
			Transform = mat4.Identity;
			Visible = true;
			Pickable = true;
		}

		public unsafe GraphElement(global::SceneGraph.GraphElement* pointer) : this()
		{
			this.pointer = pointer;
		}

		public unsafe global::SceneGraph.GraphElement* ToPointer()
		{
			return pointer;
		}

		/// <summary>Placement relative to the parent.</summary>
		public mat4 Transform { get; set; }

		public bool Visible { get; set; }

		public bool Pickable { get; set; }

		public GraphElement Parent { get; private set; }

		/// <summary>The model object this element shows (a wireframe vertex, edge or face).</summary>
		public object WireframeRef
		{
			get { return mWireframeRef; }
			set { mWireframeRef = value; }
		}

		protected object mWireframeRef;

		public uint SelectionID { get; set; }

		/// <summary>What the element shows (see SelectionTag); NoTag for a plain group.</summary>
		public SelectionTag Tag { get; set; }

		/// <summary>Drawn behind the model (greyed), as the elements outside the edited group are.</summary>
		public bool IsBackground { get; set; }

		/// <summary>Shows or hides this element and every element under it that carries the tag.</summary>
		public void SetTagVisibility(SelectionTag tag, bool visible)
		{
			foreach (GraphElement e in DeepEnumerator)
				if ((e.Tag & tag) != 0)
					e.Visible = visible;
		}

		public Collection<GraphElement> Children => children;

		public Material Material
		{
			get { return material; }
			set { material = value; }
		}

		public virtual void SetMaterial(Material material)
		{
			this.material = material;
		}

		/// <summary>The own material, else the nearest parent's, else the default (opaque white).</summary>
		public Material GetMaterial()
		{
			for (GraphElement e = this; e != null; e = e.Parent)
			{
				if (e.material != null)
					return e.material;
			}
			return DefaultMaterial;
		}

		private static readonly Material DefaultMaterial = new Material();

		/// <summary>The middle of the world box around the meshes at and below this element (the origin when there are none).</summary>
		public vec3 Center()
		{
			vec3 min = new vec3(float.MaxValue), max = new vec3(float.MinValue);
			bool any = false;
			foreach (GraphElement e in DeepEnumerator)
			{
				Mesh mesh = e as Mesh;
				if (mesh == null)
					continue;
				vertex[] verts = null;
				int[] idx = null;
				mesh.GetMesh(ref verts, ref idx);
				if (verts == null)
					continue;
				mat4 world = mesh.WorldTransform;
				foreach (vertex v in verts)
				{
					vec3 p = new vec3(world * new vec4(v.coords, 1f));
					min = vec3.Min(min, p);
					max = vec3.Max(max, p);
					any = true;
				}
			}
			return any ? (min + max) * 0.5f : vec3.Zero;
		}

		/// <summary>Gives this element and all below it one plain material of that colour.</summary>
		public void RecursiveColor(vec3 color)
		{
			foreach (GraphElement e in DeepEnumerator)
				e.SetMaterial(new Material(color));
		}

		/// <summary>The same with a colour that carries its opacity in w.</summary>
		public void RecursiveColor(vec4 color)
		{
			foreach (GraphElement e in DeepEnumerator)
				e.SetMaterial(new Material(new vec3(color), color.w));
		}

		/// <summary>
		/// Frees what the renderer kept for this element after drawing it. The managed scene keeps
		/// no device buffers, so there is nothing to free.
		/// </summary>
		public void Postrender()
		{
		}

		public void SetPosition(float x, float y, float z)
		{
			SetPosition(new vec3(x, y, z));
		}

		/// <summary>Moves the element to a position, keeping its rotation and scale.</summary>
		public virtual void SetPosition(vec3 position)
		{
			mat4 t = Transform;
			t.m30 = position.x;
			t.m31 = position.y;
			t.m32 = position.z;
			Transform = t;
		}

		/// <summary>The transform from this element to world space.</summary>
		public mat4 WorldTransform
		{
			get
			{
				mat4 result = Transform;
				for (GraphElement p = Parent; p != null; p = p.Parent)
					result = p.Transform * result;
				return result;
			}
		}

		/// <summary>This element and every element below it, depth first.</summary>
		public IEnumerable<GraphElement> DeepEnumerator
		{
			get
			{
				Stack<GraphElement> open = new Stack<GraphElement>();
				open.Push(this);
				while (open.Count > 0)
				{
					GraphElement e = open.Pop();
					yield return e;
					for (int i = e.children.Count - 1; i >= 0; i--)
						open.Push(e.children[i]);
				}
			}
		}

		public virtual void accept(SceneGraphVisitor visitor)
		{
			visitor.visiting(this);
			acceptChildren(visitor);
			visitor.visited(this);
		}

		public void acceptChildren(SceneGraphVisitor visitor)
		{
			foreach (GraphElement child in new List<GraphElement>(children))
				child.accept(visitor);
		}

		/// <summary>
		/// Collects the elements below this one that the picking volume holds: wholly when whole
		/// is set, else touched. The stack carries the transform of the parent.
		/// </summary>
		public virtual unsafe void Intersect(global::SceneGraph.Picking.Pyramid* pyr, List<GraphElement> intersected, [MarshalAs(UnmanagedType.U1)] bool whole, MathLayouts.ef stack)
		{
			if (!Visible || !Pickable)
				return;
			MathLayouts.ef own = Push(stack);
			foreach (GraphElement child in children)
				child.Intersect(pyr, intersected, whole, own);
		}

		/// <summary>Collects the elements below this one that the ray hits, with the hit distance.</summary>
		public virtual unsafe void Intersect(global::SceneGraph.Picking.Ray* ray, List<Tuple<GraphElement, float>> intersected, MathLayouts.ef stack)
		{
			if (!Visible || !Pickable)
				return;
			MathLayouts.ef own = Push(stack);
			foreach (GraphElement child in children)
				child.Intersect(ray, intersected, own);
		}

		/// <summary>The stack for the children: the parent's matrix times this transform.</summary>
		protected MathLayouts.ef Push(MathLayouts.ef stack)
		{
			return new MathLayouts.ef { Transform = stack.Matrix * Transform, Set = true };
		}

		private bool released;

		/// <summary>Frees what the element holds; afterwards it counts as a null element.</summary>
		public virtual void Release()
		{
			released = true;
		}

		/// <summary>Whether the element was released (the native object it stood for is gone).</summary>
		public bool is_nullptr()
		{
			return released;
		}

		private sealed class ChildCollection : Collection<GraphElement>
		{
			private readonly GraphElement owner;

			public ChildCollection(GraphElement owner)
			{
				this.owner = owner;
			}

			protected override void InsertItem(int index, GraphElement item)
			{
				item.Parent?.children.Remove(item);
				item.Parent = owner;
				base.InsertItem(index, item);
			}

			protected override void SetItem(int index, GraphElement item)
			{
				this[index].Parent = null;
				item.Parent = owner;
				base.SetItem(index, item);
			}

			protected override void RemoveItem(int index)
			{
				this[index].Parent = null;
				base.RemoveItem(index);
			}

			protected override void ClearItems()
			{
				foreach (GraphElement e in this)
					e.Parent = null;
				base.ClearItems();
			}
		}
	}
}
