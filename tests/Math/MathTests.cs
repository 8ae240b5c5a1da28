/*
 * Exercises the kernel's math library: vectors and 4x4 frames, affine and rotation transforms and
 * their decomposition, the tolerance-keyed VectorMap, segment, plane, box and polygon queries,
 * interval union and a memory measurement. Near compares vectors through
 * ApproximateComparer.Default, so rounding in the math does not fail a test, and prints both
 * values when it does. MemoryBufferTests size a buffer with HN_MemorySizer, write into an
 * HN_MemoryBufferWriter, compress into a zeroed native blob from NewBlob, decompress with
 * HN_MemoryBufferReader and read the values back in the order they were written.
 */
using System;
using System.Runtime.InteropServices;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Collections;
using Kernel.dotnet.MathUtils.Exceptions;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Transformations;
using Xunit;

namespace Tests.Math
{
    using Kernel.dotnet.MemoryBuffer;

    public class MathTests
    {
        static void Near(Vect3 expected, Vect3 actual)
        {
            // The default comparer accepts an offset of 0.5e-5 in one component and refuses 2e-5,
            // as ApproximateEqualityKeepsToItsTolerance shows.
            Assert.True(ApproximateComparer.Default.Equals(expected, actual), $"expected {expected}, got {actual}");
        }

        [Fact]
        public void VectorAndMatrixArithmetic()
        {
            Vect3 x = Vect3.UnitX, y = Vect3.UnitY;
            // X cross Y is Z: (1,0,0) x (0,1,0) = (0,0,1).
            Near(Vect3.UnitZ, Vect3.Cross(x, y));
            Assert.Equal(0.0, Vect3.Dot(x, y));
            // (3,4,0) has length 5, so normalizing gives (0.6,0.8,0).
            Near(new Vect3(0.6, 0.8, 0), Vect3.Normalize(new Vect3(3, 4, 0)));

            // A frame times its inverse is the identity, and the frame maps local axes onto its rows.
            Matrix4x4 frame = Matrix4x4.CreateTransform(y, -x, Vect3.UnitZ, new Vect3(1, 2, 3));
            // The frame's axes are Y, -X and Z with origin (1,2,3); local X goes to the origin
            // plus the first axis: (1,2,3) + (0,1,0) = (1,3,3).
            Near(new Vect3(1, 3, 3), frame.HomogeneTransform(Vect3.UnitX));
            Matrix4x4 product = frame * Matrix4x4.Invert(frame);
            // Compared with tolerance, since inverting leaves rounding in the product.
            Assert.True(ApproximateComparer.Default.Equals(product, Matrix4x4.Identity));
        }

        [Fact]
        public void AffineTransformAppliesScaleRotationThenTranslation()
        {
            // As AffineTransform3D.GetValue documents: scale (2,1,1), no rotation and translation
            // (0,0,5) map (1,1,1) to (2,1,6).
            var t = new AffineTransform3D(new Vect3(2, 1, 1), new Vect3(0, 0, 5), Vect3.UnitZ, 0);
            Near(new Vect3(2, 1, 6), t.Apply(new Vect3(1, 1, 1)));

            // A quarter turn about Z: the quaternion and the matrix agree, X goes to Y.
            var r = new Rotation3D(Vect3.UnitZ, System.Math.PI / 2);
            // A turn of pi/2 about Z takes (1,0,0) to (cos, sin, 0) = (0,1,0).
            Near(Vect3.UnitY, r.Apply(Vect3.UnitX));
            // GetValue gives the matrix form of the same rotation, which must agree with the
            // quaternion's Apply.
            Near(Vect3.UnitY, r.GetValue().HomogeneTransform(Vect3.UnitX));

            // Decomposing the composed matrix gives the parts back.
            var turned = new AffineTransform3D(new Vect3(2, 3, 4), new Vect3(1, 2, 3), new Vect3(1, 1, 0), 0.7);
            Matrix4x4 m = turned.GetValue();
            // Create takes the matrix and the comparer by ref; a matrix that is not a product of
            // scale, rotation and translation throws CannotDecomposeMatrixException, as
            // SingularMatrixIsRefused shows.
            var again = AffineTransform3D.Create(ref m, ref ApproximateComparer.Default);
            Near(new Vect3(2, 3, 4), again.Scale);
            Near(new Vect3(1, 2, 3), again.Translation);
            // The rotation about (1,1,0) by 0.7 is not compared part by part; the rebuilt
            // transform must instead map a sample point where the matrix does.
            Near(m.HomogeneTransform(new Vect3(5, -1, 2)), again.Apply(new Vect3(5, -1, 2)));
        }

        [Fact]
        public void VectorMapFindsKeysWithinTolerance()
        {
            var map = new VectorMap<Vect3, string>();
            // Keys (i, i % 7, i % 3) are at least 1 apart in x, so a lookup within tolerance can
            // hit one key at most; i = 42 gives (42,0,0).
            for (int i = 0; i < 50; i++)
                map.Add(new Vect3(i, i % 7, i % 3), "p" + i);
            // An offset of 1e-6 lies within the tolerance, so the key (42,0,0) is found.
            Assert.Equal("p42", map[new Vect3(42, 0, 0) + new Vect3(1e-6, 0, 0)]);
            // An offset of 0.01 lies outside it.
            Assert.False(map.ContainsKey(new Vect3(42.01, 0, 0)));
            // FindNearest takes the closest key beyond the tolerance: (42,0,0) is about 0.22 from
            // (42.2,0.1,0), while (43,1,1) is about 1.57 away.
            Assert.Equal("p42", map.FindNearest(new Vect3(42.2, 0.1, 0)));
            // i = 3 gave the key (3,3,0); (3,3,1e-7) falls within tolerance of it, so Add refuses
            // it as a duplicate.
            Assert.Throws<ArgumentException>(() => map.Add(new Vect3(3, 3, 1e-7), "again"));
        }

        [Fact]
        public void VectorMapSetReachesNearbyCachedKeys()
        {
            // As AdvancedQueryExecutor keeps its vertices: a nearby lookup is cached, then the
            // value at the exact key is replaced.
            var map = new VectorMap<Vect3, string>();
            var key = new Vect3(1, 2, 3);
            map[key] = "old";
            // The lookup 1e-6 off comes first; the assignment at the exact key must then be seen
            // through that same nearby key.
            Assert.Equal("old", map[key + new Vect3(1e-6, 0, 0)]);
            map[key] = "new";
            Assert.Equal("new", map[key + new Vect3(1e-6, 0, 0)]);
        }

        [Fact]
        public void SegmentsWithParallelGroundPlansMeetInSpace()
        {
            // Both run along x = y seen from above; in space they cross at (2/3, 2/3, 2/3).
            var a = new LineSegment3(Vect3.Zero, new Vect3(1, 1, 1));
            var b = new LineSegment3(new Vect3(0, 0, 2), new Vect3(1, 1, 0));
            // With a = (t,t,t) and b = (s,s,2-2s), t = s and t = 2 - 2t give t = 2/3.
            var hit = IntersectionUtil.Intersect(a, b);
            Assert.Equal(IntersectionType.Point, hit.IntersectionType);
            Near(new Vect3(2, 2, 2) / 3, hit.GetVect3());
        }

        [Fact]
        public void ScaledPlaneKeepsItsPosition()
        {
            // The plane z = 1 scaled by two is z = 2; so is the plane 2z - 4 = 0 once normalized.
            var m = Matrix4x4.CreateScale(2, 2, 2);
            var onTwo = new Vect3(5, 5, 2);
            // The plane with normal Z and offset -1 is z - 1 = 0; scaled by 2 it becomes z = 2, on
            // which (5,5,2) lies at distance 0.
            Assert.Equal(0.0, new Plane3(Vect3.UnitZ, -1).Transformed(ref m).SignedDistance(ref onTwo), 9);
            // 2z - 4 = 0 divided by the normal's length 2 is z - 2 = 0, through the same point.
            Assert.Equal(0.0, new Plane3(0, 0, 2, -4).Normalized.SignedDistance(ref onTwo), 9);
        }

        [Fact]
        public void ContainmentOfBoxesAndPolygons()
        {
            // The sizes 2, 4 and 6 are full widths round the centre: (1,-2,3) sits on a corner and
            // counts as inside, while x = 1.1 passes the half width 1.
            var box = new OBB3(Vect3.Zero, Matrix3x3.Identity, 2, 4, 6);
            Assert.True(box.ContainsPoint(new Vect3(1, -2, 3)));
            Assert.False(box.ContainsPoint(new Vect3(1.1, 0, 0)));

            // The square repeats its first point to close the ring.
            var square = new SimplePolygon2(new Vect2(0, 0), new Vect2(4, 0), new Vect2(4, 4), new Vect2(0, 4), new Vect2(0, 0));
            // A point inside gives 0, not its distance 2 to the nearest edge.
            Assert.Equal(0.0, square.Distance(new Vect2(2, 2)));
            // (7,2) lies 3 from the edge x = 4; the open polyline with that edge gives the same.
            Assert.Equal(3.0, square.Distance(new Vect2(7, 2)), 9);
            Assert.Equal(3.0, new Polyline2(new[] { new Vect2(0, 0), new Vect2(4, 0), new Vect2(4, 4) }).Distance(new Vect2(7, 2)), 9);
            // (4.05,1) is 0.05 from the edge x = 4, within 0.1, and snaps to (4,1); (5,1) is 1
            // away and does not snap.
            Assert.True(square.Snap(new Vect2(4.05, 1), 0.1, out Vect2 snapped));
            Assert.True(snapped.ApproximateEquals(new Vect2(4, 1)));
            Assert.False(square.Snap(new Vect2(5, 1), 0.1, out _));
        }

        [Fact]
        public void APlainPolylineIsNotEqualToAnOrientableOneWithTheSameSegments()
        {
            var points = new[] { new Vect2(0, 0), new Vect2(4, 0), new Vect2(4, 4) };
            object plain = new Polyline2(points), orientable = new OrientablePolyline2(points, true);
            // Same points but different types: equality fails in both directions, so Equals stays
            // symmetric.
            Assert.False(orientable.Equals(plain));
            Assert.False(plain.Equals(orientable));
        }

        [Fact]
        public void APolylineBuilderClosesOnItsFirstVertex()
        {
            // Self-intersections are refused, yet the last point back onto the first one closes it.
            var builder = new Polyline2Builder();
            foreach (var point in new[] { new Vect2(0, 0), new Vect2(4, 0), new Vect2(4, 4), new Vect2(0, 0) })
                builder.Append(point);
            // The last point equals the first and closes the polyline instead of being refused as
            // a crossing; the count of 4 includes that closing point.
            Assert.Equal(4, builder.VertexCount);
        }

        [Fact]
        public void SingularMatrixIsRefused()
        {
            // A scale of 0 in z flattens space onto a plane, so the matrix has no inverse.
            var flat = Matrix4x4.CreateScale(1, 1, 0);
            Assert.Throws<MatrixNotInvertable>(() => new MatrixTransform3D(flat).Inverse3D);
            Assert.Throws<CannotDecomposeMatrixException>(() => AffineTransform3D.Create(ref flat, ref ApproximateComparer.Default));
            // The Try form reports false instead of throwing.
            Assert.False(new MatrixTransform3D(flat).TryConvertToCompositeTransform(ref ApproximateComparer.Default, out _));
            // The second row (2,4,0) is twice the first (1,2,0), so this 3x3 matrix is singular
            // too.
            Assert.Throws<MatrixNotInvertable>(() => new Matrix3x3(1, 2, 0, 2, 4, 0, 0, 0, 1).Inverse);
        }

        [Fact]
        public void ApproximateEqualityKeepsToItsTolerance()
        {
            var a = new Vect3(1, 2, 3);
            Assert.True(ApproximateComparer.Default.Equals(a, a + new Vect3(0, 0, 0.5e-5)));
            Assert.False(ApproximateComparer.Default.Equals(a, a + new Vect3(0, 0, 2e-5)));
            // 2e-5 is outside the default tolerance but inside LargerTolerance.
            Assert.True(ApproximateComparer.LargerTolerance.Equals(a, a + new Vect3(0, 0, 2e-5)));
            // Parallel directions hold for opposite vectors too; a small turn breaks it.
            Assert.True(new Vect3(1, 1, 0).IsParallelTo(new Vect3(-2, -2, 0)));
            // The opposite direction (-2,-2,0) counts as parallel, while (1,1.01,0) turns about
            // 0.005 rad away and does not.
            Assert.False(new Vect3(1, 1, 0).IsParallelTo(new Vect3(1, 1.01, 0)));
        }

        [Fact]
        public void SegmentEndOnPlaneIsNotReportedBehind()
        {
            // The plane passes through the origin with normal +Z; each test segment has one end on
            // it and one end 2 in front.
            var plane = new PlaneF(new Vect3F(0, 0, 0), new Vect3F(0, 0, 1));
            var apx = new ApproximateComparerF(1e-5f);
            Vect3F onPlane = new Vect3F(1, 1, 0), inFront = new Vect3F(1, 1, 2);
            // With apex 0 on the plane the type is PointApex0Behind; swapping the ends gives
            // PointApex1Behind, so the result follows which end touches the plane.
            Assert.Equal(Kernel.dotnet.MathUtils.Intersection.Line2PlaneIntersectionType.PointApex0Behind,
                Kernel.dotnet.MathUtils.Intersection.Intersection.Line2Plane(onPlane, inFront, ref plane, out _, ref apx));
            Assert.Equal(Kernel.dotnet.MathUtils.Intersection.Line2PlaneIntersectionType.PointApex1Behind,
                Kernel.dotnet.MathUtils.Intersection.Intersection.Line2Plane(inFront, onPlane, ref plane, out _, ref apx));
        }

        [Fact]
        public void UnionJoinsIntervalsThatAnEarlierLongOneReaches()
        {
            // [2,3] lies inside [0,10], and [5,12] starts inside [0,10] after it.
            Interval[] union = Interval.Union(new Interval(0, 10), new Interval(2, 3), new Interval(5, 12));
            // [0,10] covers [2,3] and reaches 5, so [5,12] extends it: one interval from 0 to 12.
            Interval joined = Assert.Single(union);
            Assert.Equal(0.0, joined.Min);
            Assert.Equal(12.0, joined.Max);
        }

        class QuietMeasureMemory : MeasureMemory
        {
            /// <summary>
            /// The handler drops every message, so the measure prints nothing.
            /// </summary>
            public QuietMeasureMemory() : base("nothing", (msg, args) => { }) { }
        }

        [Fact]
        public void MemoryMeasuredThroughAHandlerTakesItsStartSample()
        {
            // Tests of other classes run alongside and move the heap, so the change itself is no
            // fixed number; without its start sample it would be the whole heap.
            var measure = new QuietMeasureMemory();
            measure.Dispose();
            // After Dispose, the private _totalStartBytes read by reflection must hold a nonzero
            // start sample.
            Assert.NotEqual(0L, (long)typeof(MeasureMemory).GetField("_totalStartBytes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(measure));
        }
    }

    public class MemoryBufferTests
    {
        // A native blob block, as the kernel hands one out, for the writer to store into.
        static unsafe HN_Blob NewBlob(out IntPtr block)
        {
            // The block is zeroed, so the blob holds no data until the writer compresses into it;
            // an untouched blob gives no reader, as the next test shows.
            block = Marshal.AllocHGlobal(sizeof(H_Blob));
            for (int i = 0; i < sizeof(H_Blob); i++) ((byte*)block)[i] = 0;
            // The handle takes the block's raw address as a long.
            return new HN_Blob((long)block);
        }

        [Theory]
        [InlineData(COMPRESS_TYPE.ZSTD)]
        [InlineData(COMPRESS_TYPE.XXHASH__READONLY)]
        public void WrittenBoxIsReadBack(COMPRESS_TYPE compression)
        {
            // The fractions and 6e10 check that doubles come back bit for bit, as EqualsExactly
            // compares below.
            var box = new AABB3(new Vect3(-1.5, 2, 3), new Vect3(4, 5.25, 6e10));
            // The sizer takes the same writes first to count the bytes, and the writer is then
            // built with exactly that capacity.
            var sizer = new HN_MemorySizer();
            box.Write(sizer);
            // A name with non-ASCII letters checks that strings keep their characters through the
            // buffer.
            sizer.writeString("größe", "Name");
            var writer = new HN_MemoryBufferWriter(sizer.getSize());
            Assert.True(box.Write(writer));
            writer.writeString("größe", "Name");
            // error stays false because every write fit into the sized buffer.
            Assert.False(writer.error());

            var blob = NewBlob(out IntPtr block);
            // Each compression type of the theory data must decompress to the same content.
            Assert.True(writer.CompressTo(blob, compression));
            // Writer and sizer are released once the blob holds the data; the reader below works
            // from the blob alone.
            writer.Release();
            sizer.Release();

            var reader = HN_MemoryBufferReader.DecompressFrom(blob);
            var read = new AABB3();
            // Reads follow the order of the writes: the box first, then the string under "Name".
            Assert.True(read.Read(reader));
            Assert.Equal("größe", reader.readString("Name"));
            Assert.False(reader.error());
            Assert.True(read.Min.EqualsExactly(box.Min) && read.Max.EqualsExactly(box.Max));
            reader.Release();
            Marshal.FreeHGlobal(block);
        }

        [Fact]
        public void EmptyOrExhaustedBufferReportsError()
        {
            // A blob at address 0 and a zeroed blob both give no reader.
            Assert.Null(HN_MemoryBufferReader.DecompressFrom(new HN_Blob(0L)));
            var empty = NewBlob(out IntPtr block);
            Assert.Null(HN_MemoryBufferReader.DecompressFrom(empty));

            // A writer sized for one double refuses a second, and its reader runs dry after one.
            var writer = new HN_MemoryBufferWriter(8);
            Assert.True(writer.writeDouble(1.25, "X"));
            // The second double does not fit, so the write fails and the writer's error flag is
            // set.
            Assert.False(writer.writeDouble(2.5, "Y"));
            Assert.True(writer.error());
            // This reader reads the writer's buffer directly, with no compression step.
            var reader = new HN_MemoryBufferReader(writer, false);
            Assert.Equal(1.25, reader.readDouble("X"));
            Assert.False(reader.error());
            var box = new AABB3();
            // A box needs more than the buffer has left, so reading it sets the error; later reads
            // give false and null.
            box.Read(reader);
            Assert.True(reader.error());
            Assert.False(box.Read(reader));
            Assert.Null(reader.readString("Name"));
            Marshal.FreeHGlobal(block);
        }
    }
}
