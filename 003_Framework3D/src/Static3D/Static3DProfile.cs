/*
 * Holds the section and material values of one profile used in the static calculation, along with
 * its length, code and a link back to the beam it was made from. The copy constructor duplicates
 * every field, which gives a separate profile that can be changed on its own.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Wireframe;

namespace Framework3D.Static3D
{
    public class Static3DProfile
    {
        public int ID;
        public string IDcode;
        public double Length;

        /// <summary>
        /// Internal link to the beam this profile was created from; null unless set.
        /// </summary>
        internal Static3DBeam CreatedFromBeam;
        public bool IsInfillInternal;

        //Physical Properties
        public double E;
        public double Poisson;
        public double Weight;
        public double Resistance;
        public double A;
        /// <summary>
        /// Specific Weight [kN/m3]
        /// </summary>
        public double Gamma;
        public double W1;
        public double W2;
        public Vect3 I;

        public Static3DProfile()
        {
        }

        /// <summary>
        /// Copies each field one by one; CreatedFromBeam still points to the same beam object as in
        /// p. p must not be null.
        /// </summary>
        public Static3DProfile(Static3DProfile p)
        {
            ID = p.ID;
            IDcode = p.IDcode;
            Length = p.Length;
            CreatedFromBeam = p.CreatedFromBeam;
            IsInfillInternal = p.IsInfillInternal;
            E = p.E;
            Poisson = p.Poisson;
            Weight = p.Weight;
            Resistance = p.Resistance;
            A = p.A;
            Gamma = p.Gamma;
            W1 = p.W1;
            W2 = p.W2;
            I = p.I;
        }
    }
}
