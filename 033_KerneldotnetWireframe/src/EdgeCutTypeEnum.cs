namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// Values 11 to 14 are single-edge cuts and 23 to 25 are tee joints; the numbers themselves may
    /// be stored elsewhere, so keep them as they are.
    /// </summary>
    public enum EdgeCutTypeEnum
    {
	    Undefined = 0,

	    Offset = 11,
	    RunningThrough = 12,
	    MitreCutWithLeftEdge = 13,
	    MitreCutWithRightEdge = 14,

	    TeeButtJointWithLeftEdge = 23,
	    TeeButtJointWithRightEdge = 24,
	    TeeButJointWithLeftAndRightEdge = 25,
	    // The names that the other files of the framework editor and its Static3D calculation use.
	    FRAME = 30
    }
}
