/*
 * Creates a screen-facing text tag. It is a black Label in front of a rectangular background
 * polygon with a double outline. These are wrapped in a RelativeScale, then a VerticalBillboard,
 * then a StaticGraphElement placed at the requested position. CreateBorderLines traces the
 * rectangle's four edges, shifted inward or outward by a given amount.
 */
using Kernel.dotnet.SceneGraph;
using System.Collections.Generic;
using vec3 = GlmSharp.vec3;

namespace Presentation.StaticConstruction.View3d
{
    public class TextViewManager
    {
        private StaticMaterialContext _materials;
        public TextViewManager(StaticMaterialContext materials)
        {
            _materials = materials;
        }
        public StaticGraphElement CreateText(string text, vec3 position)
        {
            Label label = new Label(text);
            label.RecursiveColor(new vec3(0, 0, 0));
            // Moves the label 2 units along -y from the background plane at y 0, which is the side
            // the background's normal (0, -1, 0) faces.
            label.Transform = GlmSharp.mat4.Translate(new vec3(0, -2, 0));
            // The rectangle lies in the x-z plane and extends 4 units past the label on every
            // side; a label 100 wide and 20 high gives x -4..104 and z -4..24.
            float borderPixels = 4f;
            List<vec3> points = new List<vec3>();
            points.Add(new vec3(-borderPixels, 0, -borderPixels));
            points.Add(new vec3(label.Width + borderPixels, 0, -borderPixels));
            points.Add(new vec3(label.Width + borderPixels, 0, label.Height + borderPixels));
            points.Add(new vec3(-borderPixels, 0, label.Height + borderPixels));

            SGPolygon background = new SGPolygon(points, new vec3(0, -1, 0));
            background.SetMaterial(_materials.TextBackground);
            // Shifts the background left by half the label width; in the example above, x -4..104
            // becomes -54..54.
            vec3 backgrounOffset = new vec3(-label.Width / 2, 0, 0);
            background.SetPosition(backgrounOffset);

            List<Line> lines = new List<Line>();
            // Calling with +1 insets the edges by one unit and calling with -1 outsets them by one
            // unit, which gives two outlines two units apart.
            lines.AddRange(CreateBorderLines(points, backgrounOffset, 1));
            lines.AddRange(CreateBorderLines(points, backgrounOffset, -1));

            RelativeScale rscaleLabel = new RelativeScale(0.00035f, 100f, 22000);
            rscaleLabel.Children.Add(background);
            rscaleLabel.Children.Add(label);
            foreach (Line line in lines)
            {
                rscaleLabel.Children.Add(line);
            }
            VerticalBillboard bbLabel = new VerticalBillboard(new vec3(0, 0, 0), 1000);
            bbLabel.Children.Add(rscaleLabel);
            StaticGraphElement staticLabel = new StaticGraphElement();
            staticLabel.Add(bbLabel);
            staticLabel.SetPosition(position);
            return staticLabel;
        }

        /// <summary>
        /// Expects exactly four corners ordered as built in CreateText: min-x/min-z, max-x/min-z,
        /// max-x/max-z, min-x/max-z. Each line moves its ends inward by shrinkByPixels on x and z.
        /// Only bgPosition's x and y are added; its z is ignored.
        /// </summary>
        private List<Line> CreateBorderLines(List<vec3> points, vec3 bgPosition, int shrinkByPixels)
        {
            List<Line> lines = new List<Line>()
            {
                new Line(new vec3(points[0].x + bgPosition.x + shrinkByPixels, points[0].y + bgPosition.y, points[0].z + shrinkByPixels),
                        new vec3(points[1].x + bgPosition.x - shrinkByPixels, points[1].y + bgPosition.y, points[1].z + shrinkByPixels)),
                new Line(new vec3(points[1].x + bgPosition.x - shrinkByPixels, points[1].y + bgPosition.y, points[1].z + shrinkByPixels),
                        new vec3(points[2].x + bgPosition.x - shrinkByPixels, points[2].y + bgPosition.y, points[2].z - shrinkByPixels)),
                new Line(new vec3(points[2].x + bgPosition.x - shrinkByPixels, points[2].y + bgPosition.y, points[2].z - shrinkByPixels),
                        new vec3(points[3].x + bgPosition.x + shrinkByPixels, points[3].y + bgPosition.y, points[3].z - shrinkByPixels)),
                new Line(new vec3(points[3].x + bgPosition.x + shrinkByPixels, points[3].y + bgPosition.y, points[3].z - shrinkByPixels),
                        new vec3(points[0].x + bgPosition.x + shrinkByPixels, points[0].y + bgPosition.y, points[0].z + shrinkByPixels))
            };
            return lines;
        }
    }
}
