namespace Kernel.dotnet.SceneGraph
{
	/// <summary>
	/// Walks a scene graph: each element calls visiting on the way down and visited on the way up.
	/// An overload left alone hands the element on to the overload of its base class.
	/// </summary>
	public abstract class SceneGraphVisitor
	{
		public virtual void visiting(GraphElement element) { }
		public virtual void visited(GraphElement element) { }

		public virtual void visiting(Mesh element) { visiting((GraphElement)element); }
		public virtual void visited(Mesh element) { visited((GraphElement)element); }

		public virtual void visiting(ExecutionEdge element) { visiting((GraphElement)element); }
		public virtual void visited(ExecutionEdge element) { visited((GraphElement)element); }

		public virtual void visiting(BentEdge element) { visiting((GraphElement)element); }
		public virtual void visited(BentEdge element) { visited((GraphElement)element); }

		public virtual void visiting(ExecutionInfill element) { visiting((GraphElement)element); }
		public virtual void visited(ExecutionInfill element) { visited((GraphElement)element); }

		public virtual void visiting(ExecutionPieceArticle element) { visiting((GraphElement)element); }
		public virtual void visited(ExecutionPieceArticle element) { visited((GraphElement)element); }
	}
}
