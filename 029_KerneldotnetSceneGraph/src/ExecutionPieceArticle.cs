/*
 * Wraps a scene-graph element that holds two unsigned identifiers, plus a public article string
 * and type. In picking it hides its children and reports only itself.
 */
namespace Kernel.dotnet.SceneGraph
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	public class ExecutionPieceArticle : GraphElement
	{
		public string ArticleID;
		public byte ArticleType;
		private uint ID = 0;
		private uint subID = 0;

		public ExecutionPieceArticle(uint ID, uint subID)
		{
			ArticleID = null;
			ArticleType = 0;
			this.ID = ID;
			this.subID = subID;
		}

		public override void accept(SceneGraphVisitor visitor)
		{
			visitor.visiting(this);
			acceptChildren(visitor);
			visitor.visited(this);
		}

		/// <summary>
		/// The base test writes its hits into a private list, which is then thrown away. This
		/// element is added once if that list is not empty, so callers never see the children.
		/// </summary>
		public override unsafe void Intersect(global::SceneGraph.Picking.Pyramid* pyr, List<GraphElement> intersected, [MarshalAs(UnmanagedType.U1)] bool whole, MathLayouts.ef stack)
		{
			List<GraphElement> intersectedSingle = new List<GraphElement>();
			base.Intersect(pyr, intersectedSingle, whole, stack);

			if (intersectedSingle.Count > 0)
			{
				intersected.Add(this);
			}
		}

		public override unsafe void Intersect(global::SceneGraph.Picking.Ray* ray, List<Tuple<GraphElement, float>> intersected, MathLayouts.ef stack)
		{
			List<Tuple<GraphElement, float>> intersectedSingle = new List<Tuple<GraphElement, float>>();
			base.Intersect(ray, intersectedSingle, stack);

			if (intersectedSingle.Count > 0)
			{
				// Keeps the smallest distance among the base hits. For example, hits at 3.5 and
				// 2.0 add (this, 2.0). With no hits, nothing is added.
				float d = float.MaxValue;
				foreach (Tuple<GraphElement, float> i in intersectedSingle)
				{
					if (i.Item2 < d)
						d = i.Item2;
				}

				intersected.Add(new Tuple<GraphElement, float>(this, d));
			}

			GC.KeepAlive(this);
		}

		public uint getID()
		{
			return ID;
		}

		public uint getSubID()
		{
			return subID;
		}
	}
}
