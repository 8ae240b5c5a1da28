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
        CASE, Canopy, CanopyPillar, DOOR, EurocodeCurtainWall, Facade2d,
        Mansard, PARAMETRIC_DOOR, Patate, PlanarOuter, Polybloc, ROOF, STAIR, Sawtooth, Sloped, StructuralGlazing,
        Vehicul, VerticalWall, Wall, oldAppartment2D,

        // The kinds that the editor's screens and the wireframe classifiers name.
        ArtificialShade, Awning, BT3, BT4, Building, CarPort, Ceiling, Corridor, Curtainwall, Door, EBuiltUp, External,
        Fence, Floor, FullAccess, GV, General, HangingLine, Header, Hull, INVALID, Infill, Internal, Jambs, Louver,
        Machinery, MetalWindow, Mullion, NaturalShade, PergolaBlock, Picture, PictureAndSlidingWindow, RECT, Shutter,
        SlidingWindow, Veranda, VerandaBlock, WASABE, WindowBascule, gBeam, pergola, verandadecroissant,

        // Other names of one kind: a sash in an infill grid is analysed as INFILL_GRID, which the edge
        // analysis takes as InfillGrid and the node and infill analyses as GenericInfill; the full
        // access command classifies as fullacces, FullAccessWindow for edges and EurocodeFAW for the rest.
        INFILL_GRID = InfillGrid, GenericInfill = InfillGrid, fullacces = FullAccessWindow, EurocodeFAW = FullAccessWindow
    }
}
