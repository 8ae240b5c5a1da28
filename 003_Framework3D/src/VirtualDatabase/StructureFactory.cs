/*
 * Builds Structure objects, pairing a BuildingBlockStructure with a BuildingBlockWireframeModel or
 * a plain Structure with a WireframeModel, chosen either by a BuildingTypeEnum value or by a
 * type-name string.
 */
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.Wireframe;
namespace Framework3D.VirtualDatabase
{
    public class StructureFactory
    {
        public static Structure CreateStructure(BuildingTypeEnum buildingType)
        {
            switch (buildingType)
            {
                case BuildingTypeEnum.Wall:
                case BuildingTypeEnum.Polybloc:
                    return new BuildingBlockStructure(new BuildingBlockWireframeModel());
                case BuildingTypeEnum.Facade2d:
                case BuildingTypeEnum.Vehicul:
                case BuildingTypeEnum.Patate:
                case BuildingTypeEnum.oldAppartment2D:
                    return new Structure(new WireframeModel());
                // Any enum value not listed above falls back to the building-block pairing, the
                // same result as Wall and Polybloc.
                default:
                    return new BuildingBlockStructure(new BuildingBlockWireframeModel());
            }
        }

        public static Structure CreateClassInstance(string type)
        {
            // The match is exact and case-sensitive; any other string, including null, yields a
            // plain Structure.
            if (type == "BuildingBlockStructure")
            {
                return new BuildingBlockStructure(new BuildingBlockWireframeModel());
            }
            return new Structure(new WireframeModel());
        }
    }
}
