namespace Kernel.dotnet.Wireframe
{
	/// <summary>
	/// The kind of support used at a node in a hydrostatic analysis.
	/// </summary>
	public enum TelterelStaticSupportType
	{
		/// <summary>
		/// A pinned support can only resisting translations to the displacements
		/// </summary>
		Pinned,

		/// <summary>
		/// A movable support can only resisting translation perpendicular to the surface supported it on
		/// </summary>
		Movable,

		/// <summary>
		/// A fixed support can only resist any translation any rotations to displacements and rotations
		/// </summary>
		Fixed,

		/// <summary>
		/// No support at the node
		/// </summary>
		None,
		NONE = None,

		// The support kinds that the 3D framework names.
		OneD,
		TwoD,
		FourD,
		x_with_normal,
		Positive,
		Stiff
	}
}
