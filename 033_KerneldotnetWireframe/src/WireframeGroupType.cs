/*
 * Tags the kind of a wireframe group in one byte, from zero to four.
 */
using System;

namespace Kernel.dotnet.Wireframe
{
	public enum WireframeGroupType : Byte
	{
		WireframeGroup = 0,
		BuildingBlockWireframeObject = 1,
		WireframeInfillGroup = 2,
		WireframeConstructionGroup = 3,
        WireframeSash = 4
	};
}
