namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// Kinds of glazed building structure that the model can describe.
    /// </summary>
    public enum BuildingTypeEnum
    {
        Conservatory,
        CurtainWall,
        Pergola,
        InfillGrid,
        Window,
        FullAccessWindow,

        // The kinds that the 3D framework and its static calculation name.
        CASE, Canopy, CanopyPillar, DOOR, EurocodeCurtainWall, EurocodeFAW, Facade2d, GenericInfill, INFILL_GRID,
        Mansard, PARAMETRIC_DOOR, Patate, PlanarOuter, Polybloc, ROOF, STAIR, Sawtooth, Sloped, StructuralGlazing,
        Vehicul, VerticalWall, Wall, oldAppartment2D
    }
}
