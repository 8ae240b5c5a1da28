namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// Result of the structural check of an edge.
    /// </summary>
    public enum Static3DEdgeValidationStatus
    {
        NotValidated,
        Ok,
        ProfileToWeak,
        ProfileBarelyStrongEnough,

        // The states that the 3D framework's static calculation names.
        NotCalculated,
        NeedsProfileIncrease,
        NeedsProfileIncreaseAndReinforcement,
        UnAllowable,
        OK = Ok
    }
}
