/*
 * Gathers the reaction rows of one covering face; both properties are set only in the constructor,
 * but rows can still be added to the list.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System.Collections.Generic;

namespace Framework3D.Static3D
{
    public class Static3DReactionsFace
    {
        public WireframeCoveringFace Face { get; private set; }
        public List<Static3DReactionsRow> Reactions { get; private set; }

        public Static3DReactionsFace(WireframeCoveringFace face)
        {
            Face = face;
            Reactions = new List<Static3DReactionsRow>();
        }
    }
}
