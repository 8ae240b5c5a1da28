namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// The parameters that every building block answers for itself: the first eave height and the first
    /// ridge height.
    /// </summary>
    public static class DefaultObjectParameters
    {
        public const ObjectParameter ParameterE1 = ObjectParameter.EveHeight;
        public const ObjectParameter ParameterR1 = ObjectParameter.RidgeHeight;
    }
}
