/*
 * Pushes changes through a chain of connected building blocks and chooses one slope shape to serve
 * the whole chain. Update walks outward breadth-first from a start block along ConnectionFaces,
 * and each block reached after the start calls SynchronizeChanges with the block it was first
 * reached from, so changes travel one hop at a time. UpdateShapeReference picks a shape through
 * GetShapeReference, hands it the wireframe's gutter and ridge edges, recomputes it from D or from
 * W, and stores it on each IBlock of the chain.
 */
using Kernel.dotnet.Framework;
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.ParametricBlocks
{
  public static class BlockUpdater
  {
    /// <summary>
    /// Visited keeps a block from being queued twice, so cycles end, and ParentReferences holds the
    /// block each one was first reached from. Example: A links to B and C, and B links to C. A has
    /// no parent and is not synchronized, B and C sync against A, and C is not queued again from B.
    /// </summary>
    public static void Update(BuildingBlock pStartBlock)
    {
      var nChainBlockCount = pStartBlock.Chain.Blocks.Count();
      var Visited = new List<BuildingBlock>();
      var ParentReferences = new Dictionary<BuildingBlock, BuildingBlock>();
      for (int i = 0; i < nChainBlockCount; ++i)
      {
        var tmp = pStartBlock.Chain.Blocks.ElementAt(i);
        ParentReferences.Add(tmp, null);
      }
      Visited.Add(pStartBlock);
      Queue<BuildingBlock> Q = new Queue<BuildingBlock>();
      Q.Enqueue(pStartBlock);
      while (Q.Count != 0)
      {
        BuildingBlock x = Q.Dequeue();
        UpdateBlock(x, ParentReferences);
        Queue<BuildingBlock> connectedBlocks = GetConnectedBlocks(x);
        // GetConnectedBlocks leaves out null neighbours, so this null can only mean the end of the
        // list.
        connectedBlocks.Enqueue(null);

        BuildingBlock pBlockForExplore = connectedBlocks.Dequeue();
        while (pBlockForExplore != null)
        {
          if (!Visited.Contains(pBlockForExplore))
          {
            Visited.Add(pBlockForExplore);
            ParentReferences[pBlockForExplore] = x;
            Q.Enqueue(pBlockForExplore);
          }
          pBlockForExplore = connectedBlocks.Dequeue();
        }
      }
    }

    private static Queue<BuildingBlock> GetConnectedBlocks(BuildingBlock block)
    {
      var res = new Queue<BuildingBlock>();
      foreach (var connection in block.ConnectionFaces)
      {
        if (connection.ConnectedBuildingBlock != null)
          res.Enqueue(connection.ConnectedBuildingBlock);
      }
      return res;
    }

    private static void UpdateBlock(BuildingBlock block, Dictionary<BuildingBlock, BuildingBlock> parentList)
    {
      BuildingBlock pNewBlock = null;
      if (parentList[block] != null)
      {
        pNewBlock = block.SynchronizeChanges(parentList[block]);
      }
    }

    public static void UpdateShapeReference(BuildingBlock pStartBlock)
    {
      UpdateShapeReference(pStartBlock.Chain);
    }

    /// <summary>
    /// Takes W values from the first block's parameters. The chain must hold a block, because the
    /// MoveNext result is not checked.
    /// </summary>
    public static SlopeShape GetShapeReference(BuildingBlockChain chain)
    {
      IEnumerator<BuildingBlock> enumerator = chain.Blocks.GetEnumerator();
      enumerator.MoveNext();
      BuildingBlock block = enumerator.Current;
      return GetShapeReference(chain,
          (double)block.GetParameter(DefaultObjectParameters.ParameterE1),
          (double)block.GetParameter(DefaultObjectParameters.ParameterR1),
          (double)block.GetParameter(DefaultObjectParameters.ParameterR1));
    }

    /// <summary>
    /// Writes e, r and sr into the W values of every shape in the chain, then returns one of them,
    /// or null if no block has a Shape. A SingleSlopeShape always replaces a DoubleSlopeShape pick,
    /// and a DoubleSlopeShape replaces only a shallower DoubleSlopeShape. Otherwise a strictly
    /// greater WireframeDepth wins, so ties keep the earlier block. Example: double 4000, then
    /// single 3000, then double 5000 ends with the single.
    /// </summary>
    public static SlopeShape GetShapeReference(BuildingBlockChain chain, double e, double r, double sr)
    {
      SlopeShape retval = null;
      {
        foreach (var block in chain.Blocks)
        {
          // A block without a slope shape (Shape is null) takes no part in the choice.
          var shape = (block as IBlock)?.Shape;
          if (shape != null)
          {
            shape.EveHeight.W = e;
            shape.RidgeHeight.W = r;
            shape.SymmetricRidgeHeight.W = sr;

            var dimensionalShape = shape;
            if (dimensionalShape != null)
            {
              if (retval == null || (retval is DoubleSlopeShape && (dimensionalShape is SingleSlopeShape || retval.WireframeDepth < dimensionalShape.WireframeDepth)) ||
                  (retval.WireframeDepth < dimensionalShape.WireframeDepth && !(dimensionalShape is DoubleSlopeShape)))
              {
                retval = dimensionalShape;
              }
            }
          }
        }
      }
      return retval;
    }

    /// <summary>
    /// If the first block already has a ShapeReference, its W values steer the choice and its D
    /// values go onto the pick, which is then computed from D. Otherwise the pick is computed from
    /// W. A null pick is still written to every IBlock.
    /// </summary>
    public static void UpdateShapeReference(BuildingBlockChain chain)
    {
      IBlock pFirstBlock = null;
      SlopeShape pFirstShape = null;
      if (chain.BlockCount > 0)
      {
        IEnumerator<BuildingBlock> enumerator = chain.Blocks.GetEnumerator();
        enumerator.MoveNext();
        pFirstBlock = enumerator.Current as IBlock;
        if (pFirstBlock == null || pFirstBlock.ShapeReference == null)
          pFirstBlock = null;
        else
        {
          pFirstShape = pFirstBlock.ShapeReference;
          pFirstBlock = pFirstShape.Block;
        }
      }

      WireframeEdge pEdgeGutter = null;
      WireframeEdge pEdgeRidge = null;
      WireframeEdge pEdgeRidgeSymmetrical = null;
      GetFirstEdgeRidgeReference(ref pEdgeGutter, ref pEdgeRidge, ref pEdgeRidgeSymmetrical, chain.WireframeGroup.Edges);
      SlopeShape shape = null;
      if (pFirstShape != null)
      {
        shape = GetShapeReference(chain, pFirstShape.EveHeight.W, pFirstShape.RidgeHeight.W, pFirstShape.SymmetricRidgeHeight.W);
        if (shape != null)
        {
          shape.edgeGutterReference = pEdgeGutter;
          shape.edgeRidgeReference = pEdgeRidge;
          shape.edgeRidgeSymetricalReference = pEdgeRidgeSymmetrical;
          shape.EveHeight.D = pFirstShape.EveHeight.D;
          shape.RidgeHeight.D = pFirstShape.RidgeHeight.D;
          shape.SymmetricRidgeHeight.D = pFirstShape.SymmetricRidgeHeight.D;
          shape.ComputeShapeFromD();
        }
      }
      else if (chain.BlockCount > 0)
      {
        shape = GetShapeReference(chain);
        if (shape != null)
        {
          shape.edgeGutterReference = pEdgeGutter;
          shape.edgeRidgeReference = pEdgeRidge;
          shape.edgeRidgeSymetricalReference = pEdgeRidgeSymmetrical;
          shape.ComputeShapeFromW();
        }
      }

      foreach (var block in chain.Blocks)
      {
        var bb = block as IBlock;
        if (bb != null)
          bb.ShapeReference = shape;
      }
    }

    /// <summary>
    /// Scans every edge, so when several edges share one class the last one wins. A class with no
    /// edge stays null.
    /// </summary>
    private static void GetFirstEdgeRidgeReference(ref WireframeEdge gutter, ref WireframeEdge ridge, ref WireframeEdge symmetricRidge,
            IEnumerable<WireframeEdge> edges)
    {
      gutter = null;
      ridge = null;
      symmetricRidge = null;
      foreach (var edge in edges)
      {
        switch (edge.EdgeClass)
        {
          case EdgeClassEnum.Gutter:
            gutter = edge;
            break;

          case EdgeClassEnum.Ridge:
            ridge = edge;
            break;

          case EdgeClassEnum.SymmetryRidge:
            symmetricRidge = edge;
            break;
        }
      }
    }
  }
}
