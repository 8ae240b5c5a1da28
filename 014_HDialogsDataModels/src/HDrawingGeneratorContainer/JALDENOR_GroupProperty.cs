/*
 * Presents a group's scale, rotation and dimension size in a property grid, reading each one live
 * through native handles on every get. Scale and Rotation are rounded to three decimals, with
 * Rotation first converted from radians to degrees. Each public m_ field keeps the unrounded value
 * that was last read.
 */
using System;

namespace HDrawingGeneratorContainer
{
    public  unsafe class JALDENOR_GroupProperty : HDrawingGeneratorContainer.HN_Property
    {
        H_CommandManager* commandManager;
        JALDENOR_Scene* _scene = null;
        JALDENOR_Group* _group = null;

        /// <summary>
        /// Group information. DimensionSize reinterprets it as drawing item information to read its
        /// size.
        /// </summary>
        H_GroupInformation* _groupInformation;


        [global::System.ComponentModel.DefaultValueAttribute("1"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter)),
        global::System.ComponentModel.CategoryAttribute("Transformations")]
        public double Scale { get { double b = jaldenor_p.Base_GetCurrentScale(this._group); m_Scale = b; return (Math.Round(b*1000, MidpointRounding.AwayFromZero)/1000); } }
        /// <summary>
        /// A native rotation of π radians becomes 180 degrees, and m_Rotate keeps the
        /// full-precision degrees.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter)),
        global::System.ComponentModel.CategoryAttribute("Transformations")]
        public double Rotation { get { double b = jaldenor_p.Base_GetCurrentRotation(this._group) * (180 / Math.PI); m_Rotate = b; return (Math.Round(b * 1000, MidpointRounding.AwayFromZero) / 1000); } }

        /// <summary>
        /// Unlike Scale and Rotation, the size is returned exactly as stored.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter)),
        global::System.ComponentModel.CategoryAttribute("Texts")]
        public double DimensionSize
        { get { double dim = *jaldenor_p.HSize_DrawingItemInformation((H_DrawingItemInformation*)_groupInformation); m_DimensionSize = dim; return dim; } }

        public double m_Scale;
        public double m_Rotate;

        public double m_X;

        public double m_Y;
        public double m_DimensionSize;

    }
}
