/*
 * Tests that place parametric building blocks into a wall structure through the command layer,
 * then check the wireframe built from them and how parameter changes spread to snapped neighbours.
 * Each test starts from NewStructure, places blocks with Place, optionally snapped onto a block
 * placed earlier, and changes parameters with Update. Place and Update both push the wireframe's
 * root group as the operation group and then run their command on a fresh CommandStack, asserting
 * success. The assertions read vertex, edge and face counts, coordinate extents and block
 * parameters. One test writes a structure through a sizer and writer and reads it back into a new
 * instance.
 */
using System.Linq;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.ParametricBlocks.Commands;
using Kernel.dotnet.Utils.Commands;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.Wireframe.Resources;
using Xunit;

namespace Tests.Blocks
{
    public class BuildingBlockTests
    {
        // A new building-block structure with the named block placed in it, as the block panels and
        // the block edit tool do it.
        private static BuildingBlock Place(BuildingBlockStructure structure, string name, BuildingBlock snappedBlock = null)
        {
            // The name must be a class the factory knows and one that derives from BuildingBlock,
            // or the cast throws.
            var block = (BuildingBlock)ParametricFactory.Instance.CreateClassInstance(name);
            if (snappedBlock != null)
            {
                // The edit tool turns the new block so that its face looks at the snapped face, then
                // moves it onto that face.
                ConnectionFace face = snappedBlock.ConnectionFaces.First(f => block.ConnectionFaces.Any(f.Connectable));
                // Both First calls throw if no face of the snapped block can connect to a face of
                // the new block; the first matching face of the snapped block is the one chosen.
                ConnectionFace own = block.ConnectionFaces.First(f => f.Connectable(face));
                // Turns the new face's normal to point opposite the snapped one, as the target
                // angle is face + π. Adding 4π keeps the dividend positive for angles within ±2π,
                // since C#'s % keeps the sign of the dividend. Example: face 0 and own 0 give π;
                // face π/2 and own 0 give 3π/2.
                double turn = (face.Normal.Angle + System.Math.PI - own.Normal.Angle + 4 * System.Math.PI) % (2 * System.Math.PI);
                // Rotation comes first, so that own.Origo on the next line is read at its turned
                // position before the translation moves it onto face.Origo.
                block.Rotate(turn);
                block.Origo = block.Origo + (face.Origo - own.Origo);
            }
            // Pushed again on every call, before the command runs, so each command works in the
            // root group.
            structure.Wireframe.PushOperationGroup(structure.Wireframe.RootGroup);
            // Each call uses a new CommandStack, so no history is shared between placements; a
            // null snappedBlock places the block on its own.
            Assert.Equal(Command.Result.Success, new CommandStack().Execute(new AddBuildingBlockCommand(structure, block, snappedBlock)));
            return block;
        }

        private static void Update(BuildingBlockStructure structure, BuildingBlock block, ObjectParameter parameter, double value)
        {
            // Same order as in Place: the operation group is pushed before the command executes.
            structure.Wireframe.PushOperationGroup(structure.Wireframe.RootGroup);
            var command = new UpdateBuildingBlockParametersCommand(structure.Wireframe, structure.Blocks, block, parameter, value, new WireframeResourceValidator(), false);
            Assert.Equal(Command.Result.Success, new CommandStack().Execute(command));
        }

        private static BuildingBlockStructure NewStructure()
        {
            // The Wall type is expected to yield a BuildingBlockStructure; the cast throws
            // otherwise.
            return (BuildingBlockStructure)StructureFactory.CreateStructure(BuildingTypeEnum.Wall);
        }

        [Fact]
        public void APlacedBlockIsBuiltIntoTheWireframeAndFollowsANewWidth()
        {
            var structure = NewStructure();
            BuildingBlock block = Place(structure, "PB001");

            Assert.Equal(8, structure.Wireframe.Verts.Count());
            Assert.Equal(12, structure.Wireframe.Edges.Count());
            Assert.Equal(6, structure.Wireframe.Faces.Count());
            // The later asserts put the box at -2500..2500 for a width of 5000, half of it on
            // either side of x = 0.
            Assert.Equal(2000, structure.Wireframe.Verts.Max(v => v.Coords.x), 6);
            Assert.Equal(new[] { 0.0, 2200.0, 3000.0 }, structure.Wireframe.Verts.Select(v => v.Coords.z).Distinct().OrderBy(z => z));

            Update(structure, block, ObjectParameter.Width, 5000.0);

            Assert.Equal(5000.0, block.GetParameter(ObjectParameter.Width));
            // The count is still 8 after the update, so the same box is reshaped rather than
            // rebuilt with extra vertices.
            Assert.Equal(8, structure.Wireframe.Verts.Count());
            Assert.Equal(-2500, structure.Wireframe.Verts.Min(v => v.Coords.x), 6);
            Assert.Equal(2500, structure.Wireframe.Verts.Max(v => v.Coords.x), 6);
        }

        [Fact]
        public void ASnappedBlockTakesAndFollowsTheSideOfItsNeighbour()
        {
            var structure = NewStructure();
            BuildingBlock corner = Place(structure, "PB018");
            // Set directly, without a command, before the wing is snapped on, so the wing takes
            // 4000 as its depth when it is placed.
            corner.SetParameter(LineType.LeftSideLength, 4000.0);
            BuildingBlock wing = Place(structure, "PB001", corner);

            // The snap joins both blocks into one chain instead of starting a second one.
            Assert.Single(structure.Blocks.Chains);
            Assert.Equal(2, corner.Chain.BlockCount);
            Assert.Equal(4000.0, wing.GetParameter(ObjectParameter.Depth));

            // A side length of the corner is updated; the wing's depth must follow it down.
            Update(structure, corner, LineType.LeftSideLength, 3500.0);

            Assert.Equal(3500.0, (double)corner.GetParameter(LineType.LeftSideLength), 6);
            Assert.Equal(3500.0, wing.GetParameter(ObjectParameter.Depth));
        }

        [Fact]
        public void ADeeperBlockCarriesItsNeighboursUpToTheLargestDepth()
        {
            var structure = NewStructure();
            BuildingBlock first = Place(structure, "PB001");
            BuildingBlock second = Place(structure, "PB001", first);

            Update(structure, first, ObjectParameter.Depth, 4000.0);
            Assert.Equal(4000.0, second.GetParameter(ObjectParameter.Depth));

            // Past the configured maximum, the neighbour is clamped and carries the block back.
            Update(structure, first, ObjectParameter.Depth, 50000.0);
            Assert.Equal(BuildingBlockConfiguration.Instance.MaximumDepth, second.GetParameter(ObjectParameter.Depth));
            // Both blocks end at the maximum, so neither keeps a depth above the configured limit.
            Assert.Equal(BuildingBlockConfiguration.Instance.MaximumDepth, first.GetParameter(ObjectParameter.Depth));
        }

        [Fact]
        public void AnOutlinedBlockTakesTheDepthOfItsNeighbourOnItsContour()
        {
            var structure = NewStructure();
            BuildingBlock outlined = Place(structure, "PB019");
            BuildingBlock neighbour = Place(structure, "PB001", outlined);

            // The outlined block checks the new side and heights against its contour's limits.
            Update(structure, neighbour, ObjectParameter.Depth, 5000.0);

            // The outlined block's width takes the neighbour's new depth, while its eave height
            // stays at 2200.
            Assert.Equal(5000.0, (double)outlined.GetParameter(ObjectParameter.Width), 6);
            Assert.Equal(2200.0, outlined.EveHeight);
        }

        [Fact]
        public void AChainRefreshPassesOverABlockWithoutASlopeShape()
        {
            var structure = NewStructure();
            // Cast to IBlock to reach InitDimensions, Shape and ShapeReference.
            var block = (IBlock)Place(structure, "PB022");
            block.InitDimensions();

            // A refresh of a chain whose one block has no slope shape; the asserts require it to
            // leave both references null.
            BlockUpdater.UpdateShapeReference(((BuildingBlock)block).Chain);

            Assert.Null(block.Shape);
            Assert.Null(block.ShapeReference);
        }

        [Fact]
        public void AnAsymmetricGableBlockIsClosedAtItsFront()
        {
            var structure = NewStructure();
            var block = Place(structure, "PB022");

            // Floor, two side walls, two roof slopes and both gables.
            Assert.Equal(7, structure.Wireframe.Faces.Count());
            // Face ids are formed as block.ID * 100 + face number; with block ID 1, face 6 is 106.
            Assert.Contains(block.ID * 100 + 6, structure.Wireframe.Faces.Select(f => f.BlockFaceID));
        }

        [Fact]
        public void APlacedBlockIsReadBackThroughTheMemoryBuffer()
        {
            var structure = NewStructure();
            Place(structure, "PB018");

            // The sizer measures the written size first, so the writer's buffer can be allocated
            // to exactly that size.
            var sizer = new HN_MemorySizer();
            Assert.True(structure.Write(sizer));
            var writer = new HN_MemoryBufferWriter(sizer.getSize());
            Assert.True(structure.Write(writer));
            // A fresh instance is created by class name, so the read has nothing from the first
            // structure to lean on.
            var copy = (BuildingBlockStructure)StructureFactory.CreateClassInstance("BuildingBlockStructure");
            Assert.True(copy.Read(new HN_MemoryBufferReader(writer, false)));

            BuildingBlock block = copy.Blocks.Chains.Single().Blocks.Single();
            Assert.IsType<PB018>(block);
            // PB018 gives 10 vertices and 17 edges, against 8 and 12 for the box PB001.
            Assert.Equal(10, copy.Wireframe.Verts.Count());
            Assert.Equal(17, copy.Wireframe.Edges.Count());
            // The right side length left at its default of 3000 survives the round trip.
            Assert.Equal(3000.0, (double)block.GetParameter(LineType.RightSideLength), 6);
        }

        [Fact]
        public void APergolaFindsItsFacesBySide()
        {
            var structure = NewStructure();
            BuildingBlock pergola = Place(structure, "PergolaMain");

            Assert.Equal(6, structure.Wireframe.Faces.Count());
            // Four connection faces with ids 3 to 6 out of 6 wireframe faces.
            Assert.Equal(new[] { 3, 4, 5, 6 }, pergola.ConnectionFaces.Select(f => f.NumericId).OrderBy(i => i));
            // Each face's id equals the integer value of its side, which is what lets faces be
            // found by side.
            Assert.All(pergola.ConnectionFaces, f => Assert.Equal((int)f.ConnectionSide, f.NumericId));
        }

        [Fact]
        public void AFullAccessWindowBuildsItsSashesIntoTheStructure()
        {
            // This structure takes the window through AddObject directly, not through a command.
            Structure structure = StructureFactory.CreateStructure(BuildingTypeEnum.fullacces);
            var window = (FullAccessWindow)ParametricFactory.Instance.CreateClassInstance("FullAccessWindowMain");
            window.Direction = true;

            structure.AddObject(window);

            // Two sashes side by side: three upright edges, split at the sash width.
            Assert.Equal(6, structure.Wireframe.Verts.Count());
            Assert.Equal(2, structure.Wireframe.Faces.Count());
            // Three uprights at x = 0, SashWidth and Width with two vertices each make the 6
            // vertices.
            Assert.Equal(new[] { 0.0, window.SashWidth, window.Width }, structure.Wireframe.Verts.Select(v => v.Coords.x).Distinct().OrderBy(x => x));
            Assert.Equal(window.Height, structure.Wireframe.Verts.Max(v => v.Coords.z));
        }

        [Fact]
        public void EveryFaceOfAQuarterRoundBlockIsOneOfItsOwn()
        {
            var structure = NewStructure();
            Place(structure, "PB003");

            // The wall that closes the outline back to the origin is built with the block's
            // faces, not left for the model to fill without a block face id.
            Assert.Equal(9, structure.Wireframe.Faces.Count());
            // No face may keep the undefined id; every face belongs to the block.
            Assert.DoesNotContain(WireframeFace.UndefinedBlockFaceID, structure.Wireframe.Faces.Select(f => f.BlockFaceID));
        }

        [Fact]
        public void ANotchedBlockCarriesANewEaveAndItsRidgeToTheBlockOnItsRightSide()
        {
            var structure = NewStructure();
            BuildingBlock neighbour = Place(structure, "PB001");
            var notched = (PB004)Place(structure, "PB004", neighbour);

            // The right side is shorter by the notch, so its ridge follows the eave; the neighbour
            // takes both, and the eave is checked against the new ridge, not the old one.
            Update(structure, notched, ObjectParameter.EveHeight, 3050.0);

            // Ridge height at the right side, found by extending the roof slope over Depth +
            // CutDepth. Example: Depth 4000, CutDepth 1000, ridge 4000 and eave 3050 give 5000 *
            // 950 / 4000 + 3050 = 4237.5.
            double rightRidge = (notched.Depth + notched.CutDepth) * (notched.RidgeHeight - notched.EveHeight) / notched.Depth + notched.EveHeight;
            Assert.Equal(3050.0, neighbour.EveHeight, 6);
            Assert.Equal(rightRidge, neighbour.RidgeHeight, 6);
        }

        [Fact]
        public void ATrapezoidBlockFollowsTheDepthOfItsNeighbour()
        {
            var structure = NewStructure();
            BuildingBlock trapezoid = Place(structure, "PB006");
            BuildingBlock neighbour = Place(structure, "PB001", trapezoid);

            Update(structure, neighbour, ObjectParameter.Depth, 4000.0);

            double delta = ((PB006)trapezoid).DeltaLeft;
            // The trapezoid's slanted leg takes the neighbour's 4000, so its depth is the other
            // side of the right triangle; with DeltaLeft 1000 that is √15,000,000 ≈ 3873.
            Assert.Equal(System.Math.Sqrt(4000.0 * 4000.0 - delta * delta), ((PB006)trapezoid).Depth, 6);
        }

        [Fact]
        public void ABlockSnappedToTheLeftFaceOfAQuarterRoundBlockSitsBesideIt()
        {
            var structure = NewStructure();
            BuildingBlock round = Place(structure, "PB020");
            Place(structure, "PB001", round);

            // The quarter round spans x 0..3000; its left face is the edge at x = 0.
            Assert.Equal(2, round.Chain.BlockCount);
            // The snapped box lies at x -4000..0, beside the left face at x = 0 and not
            // overlapping the quarter round.
            Assert.Equal(-4000, structure.Wireframe.Verts.Min(v => v.Coords.x), 6);
            Assert.Equal(3000, structure.Wireframe.Verts.Max(v => v.Coords.x), 6);
            Assert.Equal(-3000, structure.Wireframe.Verts.Min(v => v.Coords.y), 6);
        }

        [Fact]
        public void AMirroredLPergolaPassesANewWidthToTheBlockOnItsFront()
        {
            var structure = NewStructure();
            BuildingBlock pergola = Place(structure, "PergolaLNegative");
            BuildingBlock neighbour = Place(structure, "PergolaMain", pergola);
            // When placed, the neighbour's depth already equals the pergola's width.
            Assert.Equal((double)pergola.GetParameter(ObjectParameter.Width), (double)neighbour.GetParameter(ObjectParameter.Depth), 6);

            Update(structure, pergola, ObjectParameter.Width, 4500.0);

            // After the update the neighbour's depth follows the pergola's new width of 4500.
            Assert.Equal(4500.0, (double)neighbour.GetParameter(ObjectParameter.Depth), 6);
        }
    }
}
