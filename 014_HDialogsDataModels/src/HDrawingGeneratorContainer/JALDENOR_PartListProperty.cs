/*
 * Edits a parts list's scale, rotation, font size and table spacing through a property grid. Scale
 * and Rotation are read-only live values. The text and table properties read and write the text
 * format information reached from the parts list information. Each setter records the value in its
 * m_ field, writes it natively, then calls HasTextInformation_UpdateText with the group, scene and
 * parts list. Getters re-read the native value every time and refresh the same field.
 */
using System;

namespace HDrawingGeneratorContainer
{
    public unsafe class JALDENOR_PartListProperty : HDrawingGeneratorContainer.HN_Property
    {
        /// <summary>
        /// Parts list information. Each text and table property resolves its text format
        /// information from this on every access rather than keeping that pointer.
        /// </summary>
        H_DGPartsListInformation* _partlistInformation;
        H_CommandManager* commandManager;
        JALDENOR_Scene* _scene = null;
        JALDENOR_Group* _group = null;



        /// <summary>
        /// Uses the same three-decimal rounding as the other items: 2.0004 is shown as 2, while
        /// m_Scale keeps 2.0004.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute("1"),
        global::System.ComponentModel.CategoryAttribute("Transformations"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter))]
        public double Scale { get { double b = jaldenor_p.Base_GetCurrentScale(this._group); m_Scale = b; return (Math.Round(b * 1000, MidpointRounding.AwayFromZero) / 1000); } }
        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.CategoryAttribute("Transformations"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter))]
        public double Rotation { get { double b = jaldenor_p.Base_GetCurrentRotation(this._group) * (180 / Math.PI); m_Rotate = b; return (Math.Round(b * 1000, MidpointRounding.AwayFromZero) / 1000); } }

        //text

        [global::System.ComponentModel.DefaultValueAttribute("0"),
       global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter)),
       global::System.ComponentModel.CategoryAttribute("Texts")]
        public double FontSize
        {
            // Font size is returned as stored, without the three-decimal rounding applied to
            // Scale.
            get { double size = jaldenor_p.TextFormatInformation_GetSize(jaldenor_p.TextInformation_GetTextFormatInformation(this._partlistInformation)); m_fontsize = size; return size; }
            // The update call comes after the native write, so it runs against the new size.
            // Without it, the format would change without the text update being requested.
            set { m_fontsize = value; jaldenor_p.TextFormatInformation_SetSize(jaldenor_p.TextInformation_GetTextFormatInformation(this._partlistInformation), value); jaldenor_p.HasTextInformation_UpdateText(this._group, this._scene, this._partlistInformation); }
        }

        //table

        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.CategoryAttribute("Table"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter))]
        public double CellHorizontMargin
        { get {
                // Margins are read through the text format information, not directly from the
                // parts list information.
                double cm = jaldenor_p.PartListInformation_GetCellHorizontMargin(jaldenor_p.TextInformation_GetTextFormatInformation(this._partlistInformation));
                m_cellHorizontMargin = cm;
                return cm; }
            // Uses the same order as FontSize: cache, native write, then text update.
            set { m_cellHorizontMargin = value; jaldenor_p.PartListInformation_SetCellHorizontMargin(jaldenor_p.TextInformation_GetTextFormatInformation(this._partlistInformation), value); jaldenor_p.HasTextInformation_UpdateText(this._group, this._scene, this._partlistInformation); }
        }

        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.CategoryAttribute("Table"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter))]
        public double CellVerticalMargin
        {
            get { double cm = jaldenor_p.PartListInformation_GetCellVerticalMargin(jaldenor_p.TextInformation_GetTextFormatInformation(this._partlistInformation)); m_cellVerticalMargin = cm; return cm; }
            // The vertical margin setter follows the same order: cache, native write, then text
            // update.
            set { m_cellVerticalMargin = value; jaldenor_p.PartListInformation_SetCellVerticalMargin(jaldenor_p.TextInformation_GetTextFormatInformation(this._partlistInformation), value); jaldenor_p.HasTextInformation_UpdateText(this._group, this._scene, this._partlistInformation); }
        }

        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.CategoryAttribute("Table"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter))]
        public double TableMargin
        {
            // The table margin is also kept in the text format information and is returned
            // unrounded.
            get { double tm = jaldenor_p.PartListInformation_GetTableMargin(jaldenor_p.TextInformation_GetTextFormatInformation(this._partlistInformation)); m_tableMargin = tm; return tm; }
            set { m_tableMargin = value; jaldenor_p.PartListInformation_SetTableMargin(jaldenor_p.TextInformation_GetTextFormatInformation(this._partlistInformation), value); jaldenor_p.HasTextInformation_UpdateText(this._group, this._scene, this._partlistInformation); }
        }

        /// <summary>
        /// These hold the values most recently read or assigned, and are refreshed by each getter
        /// call.
        /// </summary>
        public double m_Scale;
        public double m_Rotate;

        public double m_X;

        public double m_Y;

        public double m_fontsize;


        public double m_cellHorizontMargin;
        public double m_cellVerticalMargin;
        public double m_tableMargin;

    }
}
