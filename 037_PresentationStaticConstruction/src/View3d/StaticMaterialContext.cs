/*
 * Holds the palette of materials used to draw the static model in the 3D view: point loads, edges,
 * supports, line loads, text backgrounds and result colours. All entries are public mutable fields
 * created with each instance, so every caller sharing one context reads the same Material objects.
 */
using GlmSharp;
using Kernel.dotnet.SceneGraph;
using System.Collections.Generic;

namespace Presentation.StaticConstruction.View3d
{
    public class StaticMaterialContext
    {
        // point load
        public Material PointLoadX = new Material { DiffuseColor = new vec3(1.0f, 0.0f, 0.0f) , Alpha = 1.0f };
        /// <summary>
        /// Point-load axes use red for X, green for Y and blue for Z; the highlight variants below
        /// are lighter tints of the same colours, with 0.666 in the other two channels.
        /// </summary>
        public Material PointLoadY = new Material { DiffuseColor = new vec3(0.0f, 1.0f, 0.0f), Alpha = 1.0f };
        public Material PointLoadZ = new Material { DiffuseColor = new vec3(0.0f, 0.0f, 1.0f), Alpha = 1.0f };
        public Material PointLoadHighlightX = new Material { DiffuseColor = new vec3(1.0f, 0.666f, 0.666f), Alpha = 1.0f };
        public Material PointLoadHighlightY = new Material { DiffuseColor = new vec3(0.666f, 1.0f, 0.666f), Alpha = 1.0f };
        public Material PointLoadHighlightZ = new Material { DiffuseColor = new vec3(0.666f, 0.666f, 1.0f), Alpha = 1.0f };

        /// <summary>
        /// Selected point loads are red on every axis, so a selection cannot be told apart by axis
        /// colour; the Transp set differs only by its alpha of 0.6.
        /// </summary>
        public Material PointLoadSelectedX = new Material { DiffuseColor = new vec3(1.0f, 0.0f, 0.0f), Alpha = 1.0f };
        public Material PointLoadSelectedY = new Material { DiffuseColor = new vec3(1.0f, 0.0f, 0.0f), Alpha = 1.0f };
        public Material PointLoadSelectedZ = new Material { DiffuseColor = new vec3(1.0f, 0.0f, 0.0f), Alpha = 1.0f };

        public Material PointLoadSelectedTranspX = new Material { DiffuseColor = new vec3(1.0f, 0.0f, 0.0f), Alpha = 0.6f };
        public Material PointLoadSelectedTranspY = new Material { DiffuseColor = new vec3(1.0f, 0.0f, 0.0f), Alpha = 0.6f };
        public Material PointLoadSelectedTranspZ = new Material { DiffuseColor = new vec3(1.0f, 0.0f, 0.0f), Alpha = 0.6f };

        public Material PointLoadEmpty = new Material { DiffuseColor = new vec3(0.0f, 1.0f, 0.0f), Alpha = 1.0f };


        // edge
        public Material Edge = new Material(1.0f, new vec3(0.41f, 0.41f, 0.41f), new vec3(0.41f, 0.41f, 0.41f), 4f);
        /// <summary>
        /// Differs from Edge only in its first argument, 0.6 instead of 1.0, the same value the
        /// transparent point-load materials use for Alpha.
        /// </summary>
        public Material EdgeTransp = new Material(0.6f, new vec3(0.41f, 0.41f, 0.41f), new vec3(0.41f, 0.41f, 0.41f), 4f);

        // edge speziel
        public Material EdgeIsSelectedMaterial = new Material(new vec3(0.0f, 1.0f, 0.0f), 1.0f);
        /// <summary>
        /// Built with the same arguments as Edge but as a separate instance, so changing one does
        /// not alter the other.
        /// </summary>
        public Material EdgeNormalMaterial = new Material(1.0f, new vec3(0.41f, 0.41f, 0.41f), new vec3(0.41f, 0.41f, 0.41f), 4f);
        public Material EdgeMoveMaterial = new Material(new vec3(1.0f, 0.0f, 0.0f), 1.0f);

        // support
        public Material SupportPinned = new Material { DiffuseColor = new vec3(1.0f, 0, 0), Alpha = 1.0f };
        /// <summary>
        /// SupportMove and SupportFixed share the same blue; pinned supports are red, selected ones
        /// green and empty ones white.
        /// </summary>
        public Material SupportMove = new Material { DiffuseColor = new vec3(0.0f, 0.0f, 1.0f), Alpha = 1.0f };
        public Material SupportFixed = new Material { DiffuseColor = new vec3(0.0f, 0.0f, 1.0f), Alpha = 1.0f };
        public Material SupportSelected = new Material { DiffuseColor = new vec3(0.0f, 1.0f, 0.0f), Alpha = 1.0f };
        public Material SupportEmpty = new Material { DiffuseColor = new vec3(1.0f, 1.0f, 1.0f), Alpha = 1.0f };

        //lineLoad
        public Material LineLoadLine = new Material { DiffuseColor = new vec3(0.2f, 0.2f, 0.2f), Alpha = 1.0f };
        public Material LineLoadArrow = new Material { DiffuseColor = new vec3(0.0f, 0.0f, 1.0f), Alpha = 1.0f };

        //text
        public Material TextBackground = new Material { DiffuseColor = new vec3(1.0f, 1.0f, 1.0f), Alpha = 1.0f };

        //results
        public Dictionary<vec3,Material> ResultView = new Dictionary<vec3, Material>();

    }
}
