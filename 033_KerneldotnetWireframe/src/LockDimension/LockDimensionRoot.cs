using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Wireframe.LockDimension
{
	/// <summary>
	/// Permet de stocker une label <see cref="LockDimensionNode"/> qui possède la propriété IsGlobal à vrai.
	/// Ce noeud sert donc de référence aux autres noeuds qui auront leur propriété IsGlobal à faux.
	/// </summary>
	public class LockDimensionRoot : LockDimensionNode
	{
		#region Properties

		private bool _locked;
		/// <summary>
		/// Indique si le noeud est locked.
		/// </summary>
		public bool Locked
		{
			get { return _locked; }
			set
			{
				// Subscribers are notified before the value changes, so they can capture the old
				// state.
				Changing?.Invoke();
				_locked = value;
			}
		}
		public event Action Changing;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public LockDimensionRoot() : base()
		{
			IsGlobal = true;
		}

		/// <summary>
		/// Constructeur par orientation.
		/// </summary>
		/// <param name="orientation"></param>
		public LockDimensionRoot(LockOrientation orientation) : base(orientation)
		{
			IsGlobal = true;
		}

		/// <summary>
		/// Constructeur par copie.
		/// </summary>
		/// <param name="root"></param>
		public LockDimensionRoot(LockDimensionRoot root) : base(root)
		{
			// The copy constructor does not set IsGlobal here; it relies on the base copy to carry
			// it over from root.
			Locked = root.Locked;
		}

		/// <summary>
		/// Initialise un LockDimensionRoot à partir de deux points et d'une direction
		/// </summary>
		/// <param name="point1">le premier point</param>
		/// <param name="point2">le second point</param>
		/// <param name="direction">la direction des plans</param>
		/// <param name="orientation"> l'orientation du noeud </param>
		public LockDimensionRoot(Vect3 point1, Vect3 point2, Vect3 direction, LockOrientation orientation) : base(point1, point2, direction, orientation)
		{
			IsGlobal = true;
		}
		#endregion

		/// <summary>
		/// Lock la dimension donnée.
		/// </summary>
		/// <param name="node"></param>
		public void LockDimension(LockDimensionNode node)
		{
			// If the node spans the same two planes as the root, the root itself is locked rather
			// than adding a duplicate child.
			if (node.EqualsPlanes(this))
				Locked = true;
			else
				addNode(node);
		}

		#region Copies Comparers

		/// <summary>
		/// Copie la valeur de lockedDimensionRoot.Locked.
		/// </summary>
		/// <param name="node"></param>
		public override void CopyFrom(LockDimensionNode node)
		{
			base.CopyFrom(node);
			var lockDimensionRoot = node as LockDimensionRoot;
			if (lockDimensionRoot != null)
				Locked = lockDimensionRoot.Locked;
		}

		/// <summary>
		/// Sauvegarde un LockDimensionRoot dans l'BRANEREN_MemoryWriter.
		/// </summary>
		/// <param name="buffer"> le buffer dans lequel writer les informations </param>
		/// <returns> true si le writer a ecrit correctement </returns>
		public override bool Write(Kernel.dotnet.MemoryBuffer.BRANEREN_MemoryWriter buffer)
		{
			if (buffer.error())
				return false;
			// Order is Version, Locked, IsGlobal, then the base data; Read must consume the fields
			// in the same order.
			buffer.writeByte(0, "Version");
			buffer.writeBool(Locked, "Locked");
			buffer.writeBool(IsGlobal, "IsGlobal");
			base.Write(buffer);
			return !buffer.error();
		}

		/// <summary>
		/// Initialise un noeud a partir de l'BRANEREN_MemoryBuffer fourni.
		/// </summary>
		/// <param name="buffer"> le buffer a partir duquel initialiser le noeud</param>
		/// <returns> true si le reader a reussi a initialiser le buffer. </returns>
		public override bool Read(Kernel.dotnet.MemoryBuffer.BRANEREN_MemoryReader buffer)
		{
			if (buffer.error())
				return false;
			buffer.readByte("Version");
			// Read mirrors Write field for field; the version byte is read but not checked.
			Locked = buffer.readBool("Locked");
			IsGlobal = buffer.readBool("IsGlobal");
			base.Read(buffer);
			return !buffer.error();
		}
		#endregion

		/// <summary>
		/// Computes the dimensions that absorb a resize of edgeNodeToResize: already resizable
		/// locked dimensions plus free edges it contains that are neither locked nor overlapping a
		/// lock.
		/// </summary>
		public void ComputeListNodesToResize(LockDimensionNode edgeNodeToResize, out List<LockDimensionNode> listNodesToResize, HashSet<WireframeEdge> edges)
		{
			listNodesToResize = new List<LockDimensionNode>();

			List<LockDimensionNode> resizableDimensions = getResizableDimensions(edgeNodeToResize);
			if (resizableDimensions.Count == 0)
				return;

			// Working copy; entries are replaced below when a finer edge is found inside them.
			List<LockDimensionNode> listResizableDimensions = new List<LockDimensionNode>(resizableDimensions);

			foreach (var edgesItem in edges)
			{
				LockDimensionNode edgeNodeItem = new LockDimensionNode(edgesItem.StartVertex.Coords, edgesItem.EndVertex.Coords, edgesItem.Direction, Orientation);
				if (edgeNodeToResize.isVertical() != edgeNodeItem.isVertical())
					continue;
				if (!edgeNodeToResize.contains(edgeNodeItem))
					continue;
				LockDimensionNode parentNode = getParentNode(edgeNodeItem);
				if (nodeContainsLockedDimension(edgeNodeItem, true))
					continue;
				if (containsPartially(edgeNodeItem))
					continue;
				if (parentNode != null)
				{
					if (!parentNode.EqualsPlanes(edgeNodeToResize))
					{
						if (!parentNode.contains(edgeNodeToResize))
						{
							continue;
						}
					}
				}
				if (IsLocked(edgeNodeItem))
					continue;
				if (Utility.FindNode(listResizableDimensions, edgeNodeItem) != null)
					continue;
				bool canBeAdd = true;
				// Iterate a snapshot because matching items are removed from
				// listResizableDimensions inside the loop.
				List<LockDimensionNode> oldNodes = new List<LockDimensionNode>(listResizableDimensions);
				foreach (var item in oldNodes)
				{
					// An existing candidate that contains the new edge is dropped in favour of the
					// smaller edge.
					if (item.contains(edgeNodeItem))
					{
						listResizableDimensions.Remove(item);
						continue;
					}
					if (!edgeNodeItem.contains(item))
						continue;
					// The new edge contains an existing candidate, so the finer candidate is kept
					// and this edge is skipped.
					canBeAdd = false;
					break;
				}
				if (!canBeAdd)
					continue;
				listResizableDimensions.Add(edgeNodeItem);
			}

			// Records which candidates were already in the tree, so only the temporarily added
			// ones are removed afterwards.
			List<bool> fromBefore = new List<bool>();
			foreach (var item in listResizableDimensions)
			{
				fromBefore.Add(getEqualNode(item) != null);
				// Candidates are locked temporarily so the second getResizableDimensions call sees
				// them.
				LockDimension(item);
			}
			List<LockDimensionNode> resizableDimensionsReevaluted = getResizableDimensions(edgeNodeToResize);
			foreach (var item in resizableDimensionsReevaluted)
			{
				if (!item.EqualsPlanes(edgeNodeToResize))
					listNodesToResize.Add(item);
			}
			// index walks in step with fromBefore, which was filled in the same order over
			// listResizableDimensions.
			int index = 0;
			foreach (var item in listResizableDimensions)
			{
				if (fromBefore[index++])
					continue;
				removeNode(item);
			}
			// The result can contain a node twice, once from the reevaluation and once from
			// listResizableDimensions.
			listNodesToResize.AddRange(listResizableDimensions);
		}


		#region Comparers

		/// <summary>
		/// Comparaison avec un autre LockDimensionRoot.
		/// </summary>
		/// <param name="root"></param>
		/// <returns></returns>
		public bool Equals(LockDimensionRoot root)
		{
			return base.Equals(root) && this.Locked == root.Locked;
		}

		/// <summary>
		/// Récupère le noeud égal au noeud <paramref name="node"/> stocké dans l'arborlescence s'il y en a un.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public override LockDimensionNode getEqualNode(LockDimensionNode node)
		{
			// The root only counts as an equal node while it is locked; an unlocked root with the
			// same planes is not returned.
			if (EqualsPlanes(node) && Locked)
				return this;
			foreach (var item in Children)
			{
				LockDimensionNode nodeEqual = item.getEqualNode(node);
				if (nodeEqual != null)
					return nodeEqual;
			}
			return null;
		}

		/// <summary>
		/// Récupère le noeud parent du noeud <paramref name="node"/> s'il y en a un.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public override LockDimensionNode getParentNode(LockDimensionNode node)
		{
			foreach (var item in Children)
			{
				LockDimensionNode nodeParent = item.getParentNode(node);
				if (nodeParent != null)
					return nodeParent;
			}
			// Children are searched first so the deepest containing lock wins; the root is the
			// parent only when locked and strictly larger than node.
			if (Locked && contains(node) && !EqualsPlanes(node))
				return this;
			return null;
		}

		/// <summary>
		/// Indique si le noeud est locked.
		/// </summary>
		/// <returns></returns>
		public bool IsLocked() { return IsLocked(this); }

		#endregion

		/// <summary>
		/// Comparaison de manière incrémentiel.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool IsLocked(LockDimensionNode node)
		{
			// Tests locking by adding the node to the tree, asking whether its children lock it,
			// then removing it again; the tree is mutated during the call.
			if (getEqualNode(node) != null)
				return true;
			addNode(node);
			bool res = node.IsLockedByChildren();
			removeNode(node);
			return res;
		}

		/// <summary>
		/// Indique si la face est contenu dans la dimension lockée.
		/// </summary>
		/// <param name="face"></param>
		/// <returns></returns>
		public LockDimensionNode containsFaceLocked(WireframeFace face)
		{
			foreach (var item in Children)
			{
				if (item.contains(face))
					return item;
			}
			return null;
		}

		/// <summary>
		/// Indique si la dimension lockée comprend le noeud <paramref name="edgeNode"/>.
		/// </summary>
		/// <param name="edgeNode"></param>
		/// <param name="canBeEqualToAChild"></param>
		/// <returns></returns>
		public override bool nodeContainsLockedDimension(LockDimensionNode edgeNode, bool canBeEqualToAChild = true)
		{
			foreach (var file in Children)
			{
				if (file.nodeContainsLockedDimension(edgeNode, canBeEqualToAChild))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Indique si le noeud peut être redimensionné de la valeur <paramref name="offset"/>.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public override bool canResizeDimension(LockDimensionNode node, double offset)
		{
			foreach (var item in Children)
			{
				if (!item.canResizeDimension(node, offset))
					return false;
			}
			return true;
		}

		public List<LockDimensionNode> getResizableDimensions(LockDimensionNode node)
		{
			List<LockDimensionNode> nodes = new List<LockDimensionNode>();
			LockDimensionNode nodeEqual = getEqualNode(node);
			if (nodeEqual != null)
			{
				// An existing equal node is asked directly; otherwise the node is inserted
				// temporarily so it has children to evaluate.
				nodes = nodeEqual.getResizableDimensions(this);
			}
			else
			{
				if (EqualsPlanes(node))
				{
					nodes = node.getResizableDimensions(this);
				}
				else
				{
					addNode(node);
					nodes = node.getResizableDimensions(this);
					removeNode(node);
				}
			}
			return nodes;
		}

		/// <summary>
		/// Update les noeuds en utilisant les nouveaux plans délimitant la pièce.
		/// </summary>
		/// <param name="point1"></param>
		/// <param name="point2"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public bool update(Vect3 point1, Vect3 point2, Vect3 direction)
		{
			Plane3 plane1 = new Plane3(point1, direction);
			Plane3 plane2 = new Plane3(point2, direction);
			// Planes are only replaced when the new pair differs from the current one in both
			// orders; a null plane always forces the update.
			if (Plane1 == null || Plane2 == null ||
				(!Utility.PlaneApproximateEquals(Plane1, plane1, ref MathUtils.ApproximateComparer.LargeTolerance) ||
				!Utility.PlaneApproximateEquals(Plane2, plane2, ref MathUtils.ApproximateComparer.LargeTolerance)) &&
				(!Utility.PlaneApproximateEquals(Plane1, plane2, ref MathUtils.ApproximateComparer.LargeTolerance) ||
				!Utility.PlaneApproximateEquals(Plane2, plane1, ref MathUtils.ApproximateComparer.LargeTolerance)))
			{
				Plane1 = plane1;
				Plane2 = plane2;
				// Backwards loop because children are removed while iterating.
				for (int index = Children.Count - 1; index >= 0; index--)
				{
					if (!contains(Children[index]))
					{
						removeChild(Children[index]);
						continue;
					}
					// A child spanning the new root planes is folded into the root by locking the
					// root.
					if (EqualsPlanes(Children[index]))
					{
						removeChild(Children[index]);
						Locked = true;
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Supprime le noeud de l'arborescence s'il y est présent.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool removeNode(LockDimensionNode node)
		{
			// Removing the root's own dimension only unlocks it; the root is never detached.
			if (EqualsPlanes(node))
			{
				Locked = false;
				return true;
			}
			foreach (var item in Children)
			{
				if (item.EqualsPlanes(node))
				{
					// The removed node's children are reattached to the root so locks below it
					// survive.
					List<LockDimensionNode> children = item.Children;
					item.Children = new List<LockDimensionNode>();
					removeChild(item);
					addChilds(children);
					return true;
				}
				if (item.removeNode(node))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Vérouille la dimension si isLocked vaut true, sinon la dévérouille.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="isLocked"></param>
		/// <returns></returns>
		public bool LockDimension(LockDimensionNode node, bool isLocked)
		{
			if (contains(node))
			{
				LockDimensionNode nodeEqual = getEqualNode(node);
				// When the matching locked dimension is the root itself, only the root flag
				// changes.
				if (nodeEqual != null && nodeEqual.EqualsPlanes(this))
				{
					Locked = isLocked;
					return true;
				}
				if (nodeEqual != null && !isLocked)
				{
					removeNode(node);
					return true;
				}
				// Reached both when locking and when unlocking a node that was not locked; the node
				// is added only when locking a node not already locked.
				if (isLocked && nodeEqual == null)
					addNode(node);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Lorsqu'une dimension lockée est supprimée, si elle n'est pas la seule à l'avoir locké, il faut potentiellement fusionner les dimensions locked pour éviter de laisser
		/// des locked dimension déconnectées de toutes leur children nodes.
		/// </summary>
		/// <param name="nodesToRemove"></param>
		private void fusionRemovedLockDimension(ref List<LockDimensionNode> nodesToRemove)
		{
			List<LockDimensionNode> nodesToRemoveRemaining = new List<LockDimensionNode>();
			List<LockDimensionNode> nodesToRemoveAlwaysHere = new List<LockDimensionNode>();
			foreach (var item in nodesToRemove)
			{
				nodesToRemoveRemaining.Add(item);
			}

			Plane3 communPlane = null;
			Plane3 newPlane1 = null;
			Plane3 newPlane2 = null;
			LockDimensionNode toRemove = null;
			LockDimensionNode toRemoveRemaining = null;
			for (int index = nodesToRemoveRemaining.Count - 1; index >= 0; index--)
			{
				// Indexes nodesToRemove with a counter bounded by nodesToRemoveRemaining; both
				// lists change inside the loop.
				toRemove = nodesToRemove[index];
				for (int indexRem = 0; indexRem < nodesToRemoveRemaining.Count; indexRem++)
				{
					toRemoveRemaining = nodesToRemoveRemaining[indexRem];
					if (Utility.PlaneApproximateEquals(toRemove.Plane1, toRemoveRemaining.Plane1, ref MathUtils.ApproximateComparer.LargeTolerance) &&
						Utility.PlaneApproximateEquals(toRemove.Plane2, toRemoveRemaining.Plane2, ref MathUtils.ApproximateComparer.LargeTolerance))
						continue;
					if (Utility.PlaneApproximateEquals(toRemove.Plane1, toRemoveRemaining.Plane2, ref MathUtils.ApproximateComparer.LargeTolerance) &&
						Utility.PlaneApproximateEquals(toRemove.Plane2, toRemoveRemaining.Plane1, ref MathUtils.ApproximateComparer.LargeTolerance))
						continue;

					communPlane = toRemove.getCommunPlane(toRemoveRemaining);
					if (communPlane != null)
					{
						if (toRemove.contains(toRemoveRemaining))
						{
							nodesToRemoveAlwaysHere.Remove(toRemoveRemaining);
							nodesToRemoveRemaining.RemoveAt(indexRem);
							break;
						}
						if (toRemoveRemaining.contains(toRemove))
							break;
						if (Utility.PlaneApproximateEquals(communPlane, toRemove.Plane1, ref MathUtils.ApproximateComparer.LargeTolerance))
							newPlane1 = toRemove.Plane2;
						else
							newPlane1 = toRemove.Plane1;

						if (Utility.PlaneApproximateEquals(communPlane, toRemoveRemaining.Plane1, ref MathUtils.ApproximateComparer.LargeTolerance))
							newPlane2 = toRemoveRemaining.Plane2;
						else
							newPlane2 = toRemoveRemaining.Plane1;

						nodesToRemove.RemoveAt(index);
						nodesToRemove.Remove(toRemoveRemaining);
						nodesToRemoveAlwaysHere.Remove(toRemoveRemaining);
						nodesToRemoveRemaining.RemoveAt(indexRem);
						nodesToRemoveRemaining.Remove(toRemove);
						nodesToRemoveAlwaysHere.Remove(toRemove);
						// The merged node replaces both inputs in all lists so it can merge again
						// with a later neighbour.
						LockDimensionNode newNodeLockDimension = new LockDimensionNode(newPlane1, newPlane2, toRemove.Orientation);
						nodesToRemoveRemaining.Add(newNodeLockDimension);
						nodesToRemoveAlwaysHere.Add(newNodeLockDimension);
						nodesToRemove.Add(newNodeLockDimension);
						break;
					}
				}
			}
			foreach (var item in nodesToRemoveAlwaysHere)
			{
				if (EqualsPlanes(item))
					Locked = true;
				else
					addNode(item);
			}
		}


		/// <summary>
		/// Removes locks invalidated by the new vertices, optionally relocks merged spans and
		/// reruns the update so merged nodes that are still invalid are removed too.
		/// </summary>
		public List<LockDimensionNode> update(IEnumerable<WireframeVertex> listVertex, bool makeFusion = true)
		{
			List<LockDimensionNode> nodesToRemove = new List<LockDimensionNode>();
			update(listVertex, ref nodesToRemove);
			foreach (var item in nodesToRemove)
			{
				removeNode(item);
			}
			if (makeFusion)
			{
				fusionRemovedLockDimension(ref nodesToRemove);
				nodesToRemove = new List<LockDimensionNode>();
				update(listVertex, ref nodesToRemove);

				nodesToRemove.ForEach((node) => { this.removeNode(node); });
			}
			return nodesToRemove;
		}
	}
}
