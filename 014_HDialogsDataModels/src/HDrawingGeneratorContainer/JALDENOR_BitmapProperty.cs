/*
 * Exposes a bitmap item's path, scale and rotation to a property grid, reading each one through
 * native handles every time it is read. Each getter also stores the raw value in the matching
 * public m_ field, so those fields hold whatever was last displayed.
 */
using System;

namespace HDrawingGeneratorContainer
{
    public  unsafe class JALDENOR_BitmapProperty : HDrawingGeneratorContainer.HN_Property
    {
       
        H_BitmapInformation* _bitmapInformation;
        H_CommandManager* commandManager;
        JALDENOR_Scene* _scene = null;
        JALDENOR_Group* _group = null;


        [global::System.ComponentModel.CategoryAttribute("Basic")
         ]
        public string Name { get {

                // Copies the native null-terminated path into a managed string and caches it in
                // m_Name.
                string name = new string(jaldenor_p.BitmapInformation_GetPath(this._bitmapInformation));
                m_Name = name;
                return name; } }


        [global::System.ComponentModel.DefaultValueAttribute("1"),
        global::System.ComponentModel.CategoryAttribute("Transformations"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter))]
        public double Scale { get {
                // m_Scale keeps the unrounded value, but the returned value is rounded to three
                // decimals with ties away from zero: 1.23456 becomes 1234.56, then 1235, then
                // 1.235.
                double b = jaldenor_p.Base_GetCurrentScale(this._group); m_Scale = b; return (Math.Round(b * 1000, MidpointRounding.AwayFromZero) / 1000); } }

        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter)),
        global::System.ComponentModel.CategoryAttribute("Transformations")]
        public double Rotation { get {
                // The native rotation is in radians and is turned into degrees before it is cached
                // and rounded, so π/2 gives 90.
                double b = jaldenor_p.Base_GetCurrentRotation(this._group) * (180 / Math.PI); m_Rotate = b; return (Math.Round(b * 1000, MidpointRounding.AwayFromZero) / 1000); }}


        public string m_Name;

        public double m_Scale;
        public double m_Rotate;

        public double m_X;

        public double m_Y;


    }
}
