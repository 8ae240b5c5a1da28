/*
 * Round-trips values through the two stored formats, H3D streams and Base64 strings, with the
 * kernel's own types, and checks that content naming a type these readers do not take is refused.
 * The H3D check builds its foreign stream by hand: the same four-byte header followed by a
 * BinaryFormatter payload holding a StringBuilder.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Kernel.dotnet.MathUtils.H3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Transformations;
using Kernel.dotnet.Utils;
using Xunit;

namespace Tests.Math
{
    /// <summary>
    /// H3D files and Base64 strings are read back with the program's own types, and refused when
    /// they name a type that the program's stored data never holds.
    /// </summary>
    public class StoredDataSerializationTests
    {
        [Fact]
        public void H3DFileIsReadBackAndForeignContentRefused()
        {
            var stream = new MemoryStream();
            // Scale (2,1,1), translation (1,2,3), axis Z and angle 0.5 go into the stream.
            new H3DSerializationContextBase().Serialize(new AffineTransform3D(new Vect3(2, 1, 1), new Vect3(1, 2, 3), Vect3.UnitZ, 0.5), stream);
            stream.Position = 0;
            var read = new H3DDeserializationContextBase().Deserialize<AffineTransform3D>(stream);
            Assert.Equal(new Vect3(1, 2, 3), read.Translation);
            Assert.Equal(new Vect3(2, 1, 1), read.Scale);

            var foreign = new MemoryStream();
            // The header is written by hand so the reader gets past it to the payload, where the
            // StringBuilder must be refused.
            foreign.Write(Encoding.ASCII.GetBytes("H3D\u0001"), 0, 4);
            new BinaryFormatter().Serialize(foreign, new StringBuilder("text"));
            foreign.Position = 0;
            // The refusal is a SerializationException, not a returned object.
            Assert.Throws<SerializationException>(() => new H3DDeserializationContextBase().Deserialize<AffineTransform3D>(foreign));
        }

        [Fact]
        public void Base64StringIsReadBackAndForeignContentRefused()
        {
            List<Vect3> read;
            // The Safe form reports success with a bool and hands the list back through out.
            Assert.True(IOUtils.FromBase64StringSafe(IOUtils.ToBase64String(new List<Vect3> { new Vect3(1, 2, 3) }), out read));
            Assert.Equal(new Vect3(1, 2, 3), read[0]);
            // The plain overload also round-trips a primitive value such as 7.
            Assert.Equal(7, IOUtils.FromBase64String<int>(IOUtils.ToBase64String(7)));

            object foreign;
            // A StringBuilder payload gives false instead of an object.
            Assert.False(IOUtils.FromBase64StringSafe(IOUtils.ToBase64String(new StringBuilder("text")), out foreign));
        }
    }
}
