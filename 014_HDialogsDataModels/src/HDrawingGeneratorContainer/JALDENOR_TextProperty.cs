/*
 * Shows a text item's content, scale and rotation in a property grid, read live through native
 * handles. Each getter caches what it read in a public m_ field. Scale and Rotation return values
 * rounded to three decimals.
 */
using System;

namespace HDrawingGeneratorContainer
{
    public unsafe class JALDENOR_TextProperty : HN_BaseItemProperty
    {
        H_TextInformation* _textInformation;
        H_CommandManager* commandManager;
        JALDENOR_Scene* _scene = null;
        JALDENOR_Group* _group = null;


        /// <summary>
        /// Name shows the item's text itself, copied from a native null-terminated string and
        /// cached in m_Name.
        /// </summary>
        [global::System.ComponentModel.CategoryAttribute("Basic"),]
        public string Name { get { string name = new string(jaldenor_p.TextInformation_GetText(this._textInformation)); m_Name = name; return name; } }

        
        /// <summary>
        /// m_Scale keeps the raw value; for example, 0.99951 is returned as 1.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute("1"),
        global::System.ComponentModel.CategoryAttribute("Transformations"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter))]
        public double Scale { get { double b = jaldenor_p.Base_GetCurrentScale(this._group); m_Scale = b;  return (Math.Round(b * 1000, MidpointRounding.AwayFromZero) / 1000); } }
        /// <summary>
        /// Rotation is converted from radians to degrees before rounding, so π/4 gives 45.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.CategoryAttribute("Transformations"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter))]
        public double Rotation { get { double b = jaldenor_p.Base_GetCurrentRotation(this._group) * (180 / Math.PI);  m_Rotate = b; return (Math.Round(b * 1000, MidpointRounding.AwayFromZero) / 1000); } }

        public string m_Name;

        public string m_Text;

        public double m_Scale;
        public double m_Rotate;

        public double m_X;

        public double m_Y;

    }
}
