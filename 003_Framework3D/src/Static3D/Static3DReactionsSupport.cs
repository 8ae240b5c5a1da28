/*
 * Holds one support's position and type, both fixed at construction, together with minimum and
 * maximum reaction vectors that start at Vect3(0).
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System;

namespace Framework3D.Static3D
{
    public class Static3DReactionsSupport
    {
        public Vect3 ReactionMin;
        public Vect3 ReactionMax;
        public Vect3 Position { get; private set; }
        public TelterelStaticSupportType Type { get; private set; }

        public Static3DReactionsSupport(Vect3 pos, TelterelStaticSupportType type)
        {
            this.Position = pos;
            this.Type = type;
            ReactionMin = new Vect3(0);
            ReactionMax = new Vect3(0);
        }
    }
}
