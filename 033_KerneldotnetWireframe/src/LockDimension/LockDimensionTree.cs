using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.Wireframe.LockDimension
{
	/// <summary>
	/// Direction of a resize, and whether it concerns a shared vertex.
	/// </summary>
	public class ResizeInfo
	{
		public Vect3 Direction;
		public bool IsCommunVertice;

		public ResizeInfo(Vect3 dir, bool isCommunVertice = false)
		{
			this.Direction = dir;
			this.IsCommunVertice = isCommunVertice;
		}
	}


	/// <summary>
	/// Permet de stocker l'abreite de l'ensemble des tubes de la pice.
	/// </summary>
	public class LockDimensionTree
	{
		#region Properties

		private LockDimensionRoot _root;
		/// <summary>
		/// Le noeud de base de l'arborescence.
		/// </summary>
		public LockDimensionRoot Root
		{
			get { return _root; }
			set
			{
				// Raised before the root is replaced, so listeners see the old root.
				Changing?.Invoke();
				_root = value;
			}
		}
		public event Action Changing;
		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur par défaut privé.
		/// </summary>
		private LockDimensionTree()
		{

		}

		/// <summary>
		/// Constructeur qui à partir de l'orientation initialise la valeur Root.
		/// </summary>
		/// <param name="orientation"></param>
		public LockDimensionTree(LockOrientation orientation)
		{
			this.Root = new LockDimensionRoot(orientation);
		}

		/// <summary>
		/// Constructeur par copie.
		/// </summary>
		/// <param name="tree"></param>
		public LockDimensionTree(LockDimensionTree tree)
		{
			// Copies the root so the two trees do not share the same root instance.
			this.Root = new LockDimensionRoot(tree.Root);
		}

		/// <summary>
		/// Constructeur par copie du noeud root
		/// </summary>
		/// <param name="root"></param>
		public LockDimensionTree(LockDimensionRoot root)
		{
			this.Root = new LockDimensionRoot(root);
		}

		/// <summary>
		/// Copie dans le LockDimensionTree l'arborescence.
		/// </summary>
		/// <param name="tree"></param>
		public virtual void CopyFrom(LockDimensionTree tree)
		{
			Root = new LockDimensionRoot(tree.Root);
		}
		#endregion

		/// <summary>
		/// Sauvegarde un LockDimensionTree dans l'BRANEREN_MemoryWriter.
		/// </summary>
		/// <param name="buffer"> le buffer dans lequel writer les informations </param>
		/// <returns> true si le writer a ecrit correctement </returns>
		public bool Write(Kernel.dotnet.MemoryBuffer.BRANEREN_MemoryWriter buffer)
		{
			if (buffer.error())
				return false;

			// Tree version byte precedes the root's own version byte.
			buffer.writeByte(0, "Version");

			Root.Write(buffer);
			return !buffer.error();
		}

		/// <summary>
		/// Initialise l'abreite à partir de l'BRANEREN_MemoryBuffer fourni.
		/// </summary>
		/// <param name="buffer"> le buffer a partir duquel initialiser l'abreite</param>
		/// <returns> true si le reader a reussi a initialiser le buffer. </returns>
		public bool Read(BRANEREN_MemoryReader buffer)
		{
			if (buffer.error())
				return false;

			buffer.readByte("Version");

			Root.Read(buffer);
			return !buffer.error();
		}

		/// <summary>
		/// Récupère la direction du profile dans la virtual plane ou de l'abreite.
		/// La direction est stockée dans les plans.
		/// </summary>
		/// <returns></returns>
		public Vect3 Direction()
		{
			return Root.Direction();
		}

		/// <summary>
		/// Concatène un LockDimensionTree à l'autre si les plans de l'un sont connus de l'autre
		/// </summary>
		/// <param name="tree"></param>
		public void addContainedTree(LockDimensionTree tree)
		{
			// A locked source root is added as an ordinary node unless it matches this root's
			// planes.
			if (tree.Root.Locked)
			{
				LockDimensionNode tmpNode = new LockDimensionNode(tree.Root.Plane1, tree.Root.Plane2, tree.Root.Orientation);
				if (Root.EqualsPlanes(tmpNode))
					Root.Locked = true;
				else
					Root.addNode(tmpNode);
			}
			foreach (var item in tree.Root.Children)
			{
				if (Root.EqualsPlanes(item))
					Root.Locked = true;
				else
					Root.addNode(item);
			}
		}

		/// <summary>
		/// Vérifie si on connait une LockDimension égale à la LockDimension node dans l'arborescence.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public LockDimensionNode getEqualNode(LockDimensionNode node)
		{
			return Root.getEqualNode(node);
		}

		/// <summary>
		/// Verrouille la dimension donnée.
		/// </summary>
		/// <param name="node"></param>
		public void LockDimension(LockDimensionNode node)
		{
			 Root.LockDimension(node);
		}

		/// <summary>
		/// Lock ou unlock la Node donnée
		/// </summary>
		/// <param name="node"></param>
		/// <param name="isLocked"></param>
		public void LockDimension(LockDimensionNode node, bool isLocked)
		{
			// Nodes not parallel to the tree direction are ignored, and Changing is then not
			// raised.
			if (!Direction().IsParallelTo(node.Direction()))
				return;
			Changing?.Invoke();
			if (isLocked)
			{
				if (Root.EqualsPlanes(node))
					Root.Locked = isLocked;
				else
					Root.addNode(new LockDimensionNode(node));
			}
			else
			{
				Root.removeNode(node);
			}
		}

		/// <summary>
		/// Update les noeuds en utilisant les nouveaux sommets et leur offset.
		/// </summary>
		/// <param name="pVertices"></param>
		/// <param name="offset"></param>
		/// <param name="coveringFace"></param>
		public void updateNodes(List<WireframeVertex> pVertices, List<Vect3> offset, WireframeCoveringFace coveringFace)
		{
			Root.updateNodes(pVertices, offset);
		}

		/// <summary>
		/// Indique si l'arborescence et des noeuds est lockée.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		private bool IsLockedByChildren(LockDimensionNode node)
		{
			// Adds the node temporarily and removes it only if it was not already present.
			bool fromBefore = getEqualNode(node) != null;

			LockDimension(node);
			bool locked = node.IsLockedByChildren();
			if (!fromBefore)
				Root.removeNode(node);
			return locked;
		}

		/// <summary>
		/// Indique si le noeud <paramref name="node"/> est redimensionable par rapport à l'arborescence.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool IsResizable(LockDimensionNode node)
		{
			if (node.EqualsPlanes(Root))
				return !Root.IsLockedByChildren();
			bool resizable = true;
			bool fromBefore = getEqualNode(node) != null;
			if (!fromBefore)
				LockDimension(node);
			if (node.IsLockedByChildren())
			{
				resizable = false;
			}
			else if (Root.Locked)
				resizable = resizable && Root.IsResizable(node);
			else
			{
				foreach (var item in Root.Children)
				{
					resizable = resizable && item.IsResizable(node);
					if (!resizable)
						break;
				}
			}

			if (!fromBefore)
				Root.removeNode(node);

			return resizable;
		}

		/// <summary>
		/// Supprime le noeud de l'arborescence s'il y est présent.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public bool removeNode(LockDimensionNode node)
		{
			return Root.removeNode(node);
		}

		/// <summary>
		/// Indique si le noeud est locké dans la direction : <paramref name="direction"/>.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public bool IsLockedDirection(LockDimensionNode node, Vect3 direction)
		{
			// An existing lock on node is removed during the test so it does not lock itself, then
			// restored on every return path.
			LockDimensionNode nodeEqual = getEqualNode(node);
			bool fromBefore = nodeEqual != null;
			if (fromBefore)
				Root.removeNode(node);
			if (IsLockedByChildren(node))
			{
				if (fromBefore)
					LockDimension(nodeEqual);
				return true;
			}
			Plane3 plane = node.getPlaneDirection(direction);
			bool isLocked = false;
			if (Root.Locked)
			{
				isLocked = Root.IsLockedDirection(plane, node, direction);
				if (isLocked)
				{
					if (fromBefore)
						LockDimension(nodeEqual);
					return isLocked;
				}
			}
			foreach (var item in Root.Children)
			{
				if (item.IsLockedDirection(plane, node, direction))
				{
					isLocked = true;
					break;
				}
			}
			if (fromBefore)
				LockDimension(nodeEqual);
			return isLocked;
		}

		/// <summary>
		/// Update l'arborscence et les Nodes à partir de la transformation matSource.
		/// </summary>
		/// <param name="matSource"></param>
		public void HomogenTransform(Matrix4x4 matSource)
		{
			Root.HomogenTransform(matSource);
		}

		/// <summary>
		/// Applique le ApplyMirror au noeud Root.
		/// </summary>
		public void ApplyMirror()
		{
			Root.ApplyMirror();
		}

		#region move Node

		/// <summary>
		/// Splits offset among nodes in proportion to their Distance; e.g. distances 20 and 60 with
		/// offset 8 give 2 and 6. An empty list yields empty results.
		/// </summary>
		private List<LockDimensionNode> ComputeAssociatedOffset(double offset, List<LockDimensionNode> listNodesToResize, out List<double> listAssociatedOffsets)
		{
			listAssociatedOffsets = new List<double>();
			List<LockDimensionNode> newListNodesToResize = new List<LockDimensionNode>();

			double totalResizableSize = 0;
			listNodesToResize.ForEach((node) => { totalResizableSize += node.Distance; });

			for (int i = 0; i < listNodesToResize.Count; i++)
			{
				double newOffset = listNodesToResize[i].Distance / totalResizableSize * offset;
				newListNodesToResize.Add(listNodesToResize[i]);
				listAssociatedOffsets.Add(newOffset);
			}
			return newListNodesToResize;
		}

		private void ComputeResizableDimensions(double offset, LockDimensionNode edgeNodeToResize, out List<LockDimensionNode> listNodesToResize, out List<double> listAssociatedOffsets, HashSet<WireframeEdge> edges)
		{
			Root.ComputeListNodesToResize(edgeNodeToResize, out listNodesToResize, edges);
			listNodesToResize = ComputeAssociatedOffset(offset, listNodesToResize, out listAssociatedOffsets);
			if (listNodesToResize.Count == 0)
			{
				// With nothing resizable, the edge itself takes the whole offset.
				listNodesToResize.Add(edgeNodeToResize);
				listAssociatedOffsets.Add(offset);
			}
		}

		public void GetListNodesToResize(LockDimensionNode edgeNodeToResize, double offset, Vect3 direction, out List<LockDimensionNode> listNodeToResize, out List<double> listAssociatedOffsets, HashSet<WireframeEdge> edges)
		{
			ComputeResizableDimensions(offset, edgeNodeToResize, out listNodeToResize, out listAssociatedOffsets, edges);
			bool fromBefore = getEqualNode(edgeNodeToResize) != null;
			if (!fromBefore)
				LockDimension(edgeNodeToResize);
			LockDimensionNode nodeParent = Root.getParentNode(edgeNodeToResize);
			if (nodeParent != null)
			{
				List<LockDimensionNode> listNodeParentToResize;
				List<double> listAssociatedOffsetsParent;
				// The parent absorbs the opposite offset so the parent's total span stays
				// unchanged.
				ComputeResizableDimensions(-offset, nodeParent, out listNodeParentToResize, out listAssociatedOffsetsParent, edges);

				for (int i = listNodeParentToResize.Count - 1; i >= 0; i--)
				{
					// A dropped parent node's offset is redistributed to the remaining nodes by
					// their Distance; e.g. 3 split over distances 10 and 20 adds 1 and 2.
					if (!listNodeParentToResize[i].IsLocatedInTheDirectionOf(direction, edgeNodeToResize))
					{
						listNodeParentToResize.RemoveAt(i);

						double totalDistance = 0f;
						listNodeParentToResize.ForEach((val) => { totalDistance += val.Distance; });

						double offsetItem = listAssociatedOffsetsParent[i];
						listAssociatedOffsetsParent.RemoveAt(i);
						for (int j = 0; j < listNodeParentToResize.Count; j++)
						{
							listAssociatedOffsetsParent[j] +=
							offsetItem * (listNodeParentToResize[j].Distance / totalDistance);
						}
					}
				}
				listNodeToResize.AddRange(listNodeParentToResize);
				listAssociatedOffsets.AddRange(listAssociatedOffsetsParent);
			}
			if (!fromBefore)
				removeNode(edgeNodeToResize);
		}

		#endregion
	}
}
