/*
 * Backs a property grid for a drawing item. Scale, rotation, ID visibility and dimension size are
 * read live through native handles and cached in public m_ fields. The two mirroring properties
 * are write-only. Setting one to a new value builds a mirroring command in natively allocated
 * memory and passes it to the command manager, but only if the group allows mirroring. The mirror
 * fields therefore record only the last value assigned, not the drawing's actual state.
 */
using System;

namespace HDrawingGeneratorContainer
{
    public unsafe class JALDENOR_DrawingProperty : HDrawingGeneratorContainer.HN_Property
    {
       
        H_CommandManager* commandManager;
        JALDENOR_Scene* _scene = null;
        JALDENOR_Group* _group = null;

        /// <summary>
        /// Drawing type information. ShowID queries it directly, and DimensionSize reads it as
        /// drawing item information.
        /// </summary>
        H_DrawingTypeInformation* _drawingGroup = null;

        [global::System.ComponentModel.DefaultValueAttribute("1"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter)),
        global::System.ComponentModel.CategoryAttribute("Transformations")]
        public double Scale { get { double b = jaldenor_p.Base_GetCurrentScale(this._group); m_Scale = b; return (Math.Round(b * 1000, MidpointRounding.AwayFromZero) / 1000); } }
        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter)),
        global::System.ComponentModel.CategoryAttribute("Transformations")]
        public double Rotation { get { double b = jaldenor_p.Base_GetCurrentRotation(this._group) * (180 / Math.PI); m_Rotate = b; return (Math.Round(b * 1000, MidpointRounding.AwayFromZero) / 1000); } }

        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(YesNoConverter)),
        global::System.ComponentModel.CategoryAttribute("Transformations")]
        public bool MirroredHorrizontally

        {
            set {
                // A command is issued only when the value changes, so assigning the same value
                // twice does nothing. The command gets fixed flags rather than the new value, so
                // assigning true and assigning false both issue the same horizontal mirror.
                if (m_HorrMirrored !=value)
                {
                    // save new value to memory
                    m_HorrMirrored = value;

                    // The flag is stored before this check, so it changes even when the group
                    // refuses mirroring and no command runs.
                    if (jaldenor_p.Drawing_CanMirrorElements(_group))
                    {
                        // Raw storage is allocated first and the command is then constructed in
                        // it, so the storage can be released on its own if construction fails.
                        H_CmdMirroring* memory = (H_CmdMirroring*)jaldenor_p.operator_new(sizeof(H_CmdMirroring));
                        H_CmdMirroring* cmd;
                        bool constructed = false;
                        try
                        {
                            cmd = memory != null ? jaldenor_p.HCmdMirroring_new(memory, _group, true, false, 0) : null;
                            constructed = true;
                        }
                        finally
                        {
                            // This is reached only when HCmdMirroring_new throws. The storage is
                            // returned with put_new and the exception continues outward. After a
                            // successful construction the memory is not freed here.
                            if (!constructed)
                            {
                                jaldenor_p.put_new(memory, sizeof(H_CmdMirroring));
                            }
                        }
                        // The constructed command, built for _group, is passed to the command
                        // manager for execution.
                        jaldenor_p.H_CommandManager_Execute(this.commandManager, (IH_Command*)cmd);
                    }
                }
            }  }
        [global::System.ComponentModel.DefaultValueAttribute("0"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(YesNoConverter)),
        global::System.ComponentModel.CategoryAttribute("Transformations")]
        public bool MirroredVertically
        {
            set {
                if (m_VertMirrored != value)
                {
                    // save new value to memory
                    m_VertMirrored = value;

                    if (jaldenor_p.Drawing_CanMirrorElements(_group))
                    {
                        H_CmdMirroring* memory = (H_CmdMirroring*)jaldenor_p.operator_new(sizeof(H_CmdMirroring));
                        H_CmdMirroring* cmd;
                        bool constructed = false;
                        try
                        {
                            // Follows the same steps as the horizontal setter, with the flags
                            // swapped so that the command mirrors vertically.
                            cmd = memory != null ? jaldenor_p.HCmdMirroring_new(memory, _group, false, true, 0) : null;
                            constructed = true;
                        }
                        finally
                        {
                            if (!constructed)
                            {
                                jaldenor_p.put_new(memory, sizeof(H_CmdMirroring));
                            }
                        }
                        jaldenor_p.H_CommandManager_Execute(this.commandManager, (IH_Command*)cmd);
                    }
                }
            }
        }

        /// <summary>
        /// The native flag is converted to 1 or 0 and back, so the result equals the native bool;
        /// it is cached in m_ShowID.
        /// </summary>
        [global::System.ComponentModel.CategoryAttribute("Texts"),
        global::System.ComponentModel.TypeConverterAttribute(typeof(YesNoConverter))]
        public bool ShowID { get { byte s = (byte)(drawingfunc.DrawingTypeInformation_ShowID(_drawingGroup) ? 1 : 0); m_ShowID = s==1; return s==1; } }

        /// <summary>
        /// Dereferences the size pointer returned for the drawing information. The value is
        /// returned unrounded, unlike Scale and Rotation.
        /// </summary>
        [global::System.ComponentModel.CategoryAttribute("Texts")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(NumbersConverter))]
        [global::System.ComponentModel.DefaultValueAttribute("0")]
        public double DimensionSize
        { get { double dim = *jaldenor_p.HSize_DrawingItemInformation((H_DrawingItemInformation*)_drawingGroup); m_DimensionSize = dim; return dim; } }

        public double m_Scale;
        public double m_Rotate;
        public bool m_HorrMirrored;

        public bool m_VertMirrored;

        public double m_X;

        public double m_Y;

        public bool m_ShowID;

        public double m_DimensionSize;


    }
}
