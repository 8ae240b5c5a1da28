/*
 * Wraps scene-pick results as element-and-distance pairs. FromScreen casts a ray from the scene
 * camera through a screen point and turns each DistPick result into a Hit, keeping DistPick's
 * order.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.SceneGraph.Picking;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Presentation.StaticConstruction.View3d
{
    class Hit
    {
        public readonly float Distance;
        public readonly GraphElement Element;

        public Hit(Tuple<GraphElement, float> nHit)
        {
            this.Distance = nHit.Item2;
            this.Element = nHit.Item1;
        }

        public static List<Hit> FromList(List<Tuple<GraphElement, float>> list)
        {
            return list.Select(x => new Hit(x)).ToList();
        }

        /// <summary>
        /// The cast to int cuts the fractional coordinates toward zero, so 10.7 picks pixel 10 and
        /// -0.5 picks pixel 0.
        /// </summary>
        public static List<Hit> FromScreen(Scene scene, Vect2 positionOnScreen)
        {
            return Hit.FromScreen(scene, new Point((int)positionOnScreen.x, (int)positionOnScreen.y));
        }

        public static List<Hit> FromScreen(Scene scene, Vect2F positionOnScreen)
        {
            return Hit.FromScreen(scene, new Point((int)positionOnScreen.x, (int)positionOnScreen.y));
        }

        public static List<Hit> FromScreen(Scene scene, Point positionOnScreen)
        {
            Ray ray = scene.Camera.Cast(positionOnScreen);
            return Hit.FromList(scene.DistPick(ray));
        }
    }
}
