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
        FullAccessWindow
    }
}
