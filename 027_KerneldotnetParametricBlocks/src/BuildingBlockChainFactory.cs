/*
 * Creates the chain, wireframe group, connection face and dimension objects through virtual
 * methods, so a subclass can supply derived types. BuildingBlock.Read uses CreateFace01 and
 * CreateFace02 to rebuild its faces.
 */
namespace Kernel.dotnet.ParametricBlocks
{
    public class BuildingBlockChainFactory
    {
        public virtual BuildingBlockWireframeGroup CreateWireframeGroup()
        {
            return new BuildingBlockWireframeGroup();
        }

        public virtual BuildingBlockChain CreateChain()
        {
            return new BuildingBlockChain();
        }

        public virtual BuildingBlockChain CreateChain(BuildingBlockWireframeGroup pObject)
        {
            return new BuildingBlockChain(pObject);
        }

        public virtual Face01 CreateFace01()
        {
            return new Face01();
        }

        public virtual Face02 CreateFace02()
        {
            return new Face02();
        }

        public virtual BuildingBlockDimension CreateParametricObjectDimension()
        {
            return new BuildingBlockDimension();
        }
    }
}
