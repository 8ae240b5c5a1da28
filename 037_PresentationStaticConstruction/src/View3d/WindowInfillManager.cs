/*
 * Draws infill markers between the vertical beams of a window framework. Initialize stores the
 * framework and keeps the model only if it is a WindowModel. CreateInfils then rebuilds
 * everything: it drops the previous infill node, collects the beams whose ends share an x, sorts
 * them by x, and adds one marker per neighbouring pair before calling the framework's Update. The
 * model's InfillType picks the marker: a casement draws two lines, and a slider draws a line with
 * two short end strokes.
 */
using Kernel.dotnet.SceneGraph;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D;
using Presentation.StaticConstruction.View3d.Tool;
using System;
using System.Collections.Generic;

namespace Presentation.StaticConstruction.View3d
{
    public class WindowInfillManager : StaticGraphElement
    {
        private StaticGraphElement _infill;
        private Static3DFramework _framework;
        private WindowModel _windowModel;

        public WindowInfillManager() { }
        public void Initialize(Static3DFramework framework, ShapeModel model)
        {
            _framework = framework;
            // A model of any other type becomes null here, so CreateInfils then clears the old
            // infill and returns.
            _windowModel = model as WindowModel;
        }
        public void CreateInfils()
        {
            // The old infill is removed before the null check, so a call without a framework or
            // model still clears the previous drawing.
            if (_infill != null)
            {
                Remove(_infill);
                _infill = null;
            }
            if (_framework == null || _windowModel == null)
            {
                return;
            }
            _infill = new StaticGraphElement();
            Add(_infill);

            List<StaticBeam> verticalBeams = new List<StaticBeam>();
            foreach (StaticBeam beam in _framework.Beams)
            {
                // The tolerance 0.00001 applies to x only, so any beam with a constant x counts,
                // whatever its direction in y and z.
                if (Math.Abs(beam.BeginNode.x - beam.EndNode.x) < 0.00001)
                {
                    verticalBeams.Add(beam);
                }
            }
            // Orders the beams by begin-node x ascending; List.Sort is unstable, so beams with
            // equal x may come in any order.
            verticalBeams.Sort(delegate (StaticBeam a, StaticBeam b)
            {
                return a.BeginNode.x.CompareTo(b.BeginNode.x);
            });
            if (verticalBeams.Count >= 2)
            {
                // The first pair is passed as (0, 1) and later pairs as (i, i-1); beams at x 0,
                // 10, 20, 30 give (0, 10), (20, 10), (30, 20).
                _infill.Add(CreateInfill(verticalBeams[0], verticalBeams[1]));
                for (int i = 2; i < verticalBeams.Count; i++)
                {
                    _infill.Add(CreateInfill(verticalBeams[i], verticalBeams[i - 1]));
                }
            }
            
            // Runs even when fewer than two vertical beams were found and no infill was added.
            _framework.Update();
        }
        private WindowInfill CreateInfill(StaticBeam beginBeam, StaticBeam endBeam)
        {
            // An unknown type throws after the empty _infill node has already been attached.
            switch (_windowModel.InfillType)
            {
                case StaticInfillType.CASEMENT:
                    return new CasementInfill(beginBeam, endBeam);
                case StaticInfillType.SLIDER:
                    return new SliderInfill(beginBeam, endBeam);
                default:
                    throw new Exception("WindowInfillManager.CreateInfill : StaticInfillType \"" + _windowModel.InfillType.ToString() + "\" not implemented");
            }
        }

        private class WindowInfill : StaticGraphElement
        {
            public WindowInfill() { }
        }

        private class CasementInfill : WindowInfill
        {
            public CasementInfill(StaticBeam beginBeam, StaticBeam endBeam)
            {
                // GetPointOnLine receives each beam's two node positions and half of that beam's
                // length.
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 begNode1 = ViewTool.GetPointOnLine(beginBeam.BeginNode.GetPosition(), beginBeam.EndNode.GetPosition(), (beginBeam.BeginNode.GetPosition() - beginBeam.EndNode.GetPosition()).Length * 0.5);
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 begNode2 = ViewTool.GetPointOnLine(endBeam.BeginNode.GetPosition(), endBeam.EndNode.GetPosition(), (endBeam.BeginNode.GetPosition() - endBeam.EndNode.GetPosition()).Length * 0.5);

                // Takes a point 0.9 of the way along the span between the two beam points, using
                // the distance between them.
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 endNode = ViewTool.GetPointOnLine(begNode1, begNode2, (begNode1 - begNode2).Length * 0.9);
                // Swaps y and z into view axes, the same swap used for support positions; the
                // calculated point gets the same swap below.
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 endNode1 =
                    new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(
                        beginBeam.EndNode.x,
                        beginBeam.EndNode.z,
                        beginBeam.EndNode.y
                    );

                endNode = new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(endNode.x, endNode.z, endNode.y);
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 endNode2 =
                    new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(
                        beginBeam.BeginNode.x,
                        beginBeam.BeginNode.z,
                        beginBeam.BeginNode.y
                    );

                // Both lines run from the two ends of the begin beam to the calculated point,
                // forming a V.
                Line l1 = new Line(SConv.Vect(endNode1), SConv.Vect(endNode));
                Line l2 = new Line(SConv.Vect(endNode2), SConv.Vect(endNode));

                Add(l1);
                Add(l2);
            }
        }

        private class SliderInfill : WindowInfill
        {
            public SliderInfill(StaticBeam beginBeam, StaticBeam endBeam)
            {
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 begNode1 = ViewTool.GetPointOnLine(beginBeam.BeginNode.GetPosition(), beginBeam.EndNode.GetPosition(), (beginBeam.BeginNode.GetPosition() - beginBeam.EndNode.GetPosition()).Length * 0.5);
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 begNode2 = ViewTool.GetPointOnLine(endBeam.BeginNode.GetPosition(), endBeam.EndNode.GetPosition(), (endBeam.BeginNode.GetPosition() - endBeam.EndNode.GetPosition()).Length * 0.5);

                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 middle = ViewTool.GetPointOnLine(begNode1, begNode2, (begNode1 - begNode2).Length * 0.9);
                // Starts from the begin beam's point with y and z swapped into view axes.
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 middle1 =
                    new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(
                        begNode1.x,
                        begNode1.z,
                        begNode1.y
                    );

                middle = new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(middle.x, middle.z, middle.y);
                double offset;
                // The side strokes point back toward the start: with middle1.x 100 and middle.x
                // 10, the offset is +50, so the strokes end at x 60 with view z ±50 around middle.
                if (middle1.x > middle.x)
                {
                    offset = 50;
                }
                else
                {
                    offset = -50;
                }
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 middle2 =
                    new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(
                        middle.x + offset,
                        middle.y,
                        middle.z + 50
                    );
                Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 middle3 =
                    new Kernel.dotnet.MathUtils.LinearAlgebra.Vect3(
                        middle.x + offset,
                        middle.y,
                        middle.z - 50
                    );

                // A shaft from the start point to the calculated point, plus the two short strokes
                // from that point.
                Line l1 = new Line(SConv.Vect(middle1), SConv.Vect(middle));
                Line l2 = new Line(SConv.Vect(middle), SConv.Vect(middle2));
                Line l3 = new Line(SConv.Vect(middle), SConv.Vect(middle3));

                Add(l1);
                Add(l2);
                Add(l3);
            }
        }

    }
}
