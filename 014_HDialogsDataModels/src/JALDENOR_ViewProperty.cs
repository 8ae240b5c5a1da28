/*
 * Exposes one drawing view's settings to a Windows Forms property grid, reading and writing
 * straight through native pointers to the view's information record, its group and the drawing
 * generator model. Getters read the native value and copy it into a matching m_ field before
 * returning it. Setters write the native value, have the group or view information lay out the
 * view's texts again on the active scene, and then raise a property change notification. Name,
 * Scale and Rotation are read only, and dimension text height is changed by running a command
 * through the command manager instead of by a direct write.
 */
using HDrawingGeneratorContainer;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public class JALDENOR_ViewProperty : HDrawingGeneratorContainer.HN_Property
{

    /// <summary>
    /// The scene that the view's texts are redrawn on: the drawing generator model's active scene.
    /// </summary>
    private unsafe JALDENOR_Scene* GetScene()
    {
        // Fetched on each call rather than stored, so redraws go to whichever scene is active at
        // that moment.
        return (JALDENOR_Scene*)Module1.GetActiveScene(_dgModel);
    }

    public override string GetPropertyName()
    {
        return "View";
    }

    /// <summary>
    /// Last values read by the getters or written by the setters; the Yes/No flag setters compare
    /// against these to skip unchanged values.
    /// </summary>
    public string m_Name;
    public double m_Scale;
    public double m_Rotate;
    public double m_X;
    public double m_Y;
    public double m_TopTextHeight;
    public double m_BottomTextHeight;
    public bool m_WithScale;
    public bool m_ShowInfillId;
    public bool m_ShowEdgeId;
    public bool m_ShowNodeId;

    /// <summary>
    /// Native objects every property goes through: the view information holds the text heights and
    /// flags, and the group holds scale and rotation and redraws the view texts.
    /// </summary>
    private unsafe H_ViewInformation* _viewInformation;
    private unsafe JALDENOR_Group* _group;
    private unsafe IH_DrawingGeneratorModel* _dgModel;

    /// <summary>
    /// Runs the command that changes the dimension text height.
    /// </summary>
    private unsafe H_CommandManager* commandManager;

    [Category("Basic")]
    public unsafe string Name
    {
        get
        {
            // getName returns a null-terminated native string, which new string(sbyte*) copies
            // into a managed string.
            sbyte* str = H_ViewInformation.getName(this._viewInformation);
            string name = new string(str);
            this.m_Name = name;
            return name;
        }
    }

    [DefaultValue("0.1")]
    [TypeConverter(typeof(HDrawingGeneratorContainer.NumbersConverter))]
    [Category("Transformations")]
    public unsafe double Scale
    {
        get
        {
            // The native factor is divided by ten, so a factor of 1.0 is shown as 0.1.
            double scale = JALDENOR_Base.getScaleFactor((JALDENOR_Base*)_group) / 10d;
            m_Scale = scale;
            // Only the displayed value is rounded to three decimals: a factor of 0.12345 gives
            // 0.012345, which becomes 12.345, rounds to 12 and is shown as 0.012, while m_Scale
            // keeps 0.012345.
            return Math.Round(scale * 1000d, MidpointRounding.AwayFromZero) / 1000d;
        }
    }
    [DefaultValue("0")]
    [TypeConverter(typeof(HDrawingGeneratorContainer.NumbersConverter))]
    [Category("Transformations")]
    public unsafe double Rotation
    {
        get
        {
            // The native angle is in radians and is converted to degrees, so π/2 becomes 90 and
            // 0.5 radians becomes about 28.6479, which is shown as 28.648.
            double angle = JALDENOR_Base.getAngleRotation((JALDENOR_Base*)_group) * (180 / Math.PI);
            m_Rotate = angle;
            return Math.Round(angle * 1000d, MidpointRounding.AwayFromZero) / 1000d;
        }
    }
    [DefaultValue("0")]
    [TypeConverter(typeof(HDrawingGeneratorContainer.NumbersConverter))]
    [Category("Texts")]
    public unsafe double TopTextHeight
    {
        get
        {
            // topTextHeight returns the address of the stored height, so the same call serves both
            // reading and writing.
            double topTextHeight = *H_ViewInformation.topTextHeight(this._viewInformation);
            m_TopTextHeight = topTextHeight;
            return topTextHeight;
        }
        set
        {
            this.m_TopTextHeight = value;
            // The native record gets the value rounded to three decimals (2.3456 is stored as
            // 2.346), while m_TopTextHeight keeps the unrounded input.
            double val = Math.Round(value * 1000d, MidpointRounding.AwayFromZero) / 1000d;
            *H_ViewInformation.topTextHeight(_viewInformation) = val;
            // Must come after the write so the texts are resized with the new height.
            H_ViewInformation.updateTopTextSize(_viewInformation, GetScene(), this._group);
            base.OnPropertyChanged("TopTextHeight");
        }
    }
    [DefaultValue("0")]
    [Category("Texts")]
    [TypeConverter(typeof(HDrawingGeneratorContainer.NumbersConverter))]
    public unsafe double BottomTextHeight
    {
        get
        {
            double bottomTextHeight = *H_ViewInformation.bottomTextHeight(this._viewInformation);
            m_BottomTextHeight = bottomTextHeight;
            return bottomTextHeight;
        }
        set
        {
            this.m_BottomTextHeight = value;
            // Same rounding as the top height: 2.3456 is stored as 2.346.
            double val = Math.Round(value * 1000d, MidpointRounding.AwayFromZero) / 1000d;
            *H_ViewInformation.bottomTextHeight(_viewInformation) = val;
            H_ViewInformation.updateBottomTextSize(_viewInformation, GetScene(), _group);
            base.OnPropertyChanged("BottomTextHeight");
        }
    }
    [DefaultValue("0")]
    [Category("Texts")]
    [TypeConverter(typeof(HDrawingGeneratorContainer.NumbersConverter))]
    public unsafe double DimensionTextHeight
    {
        get
        {
            return H_ViewInformation.getDimensionTextHeight(_viewInformation);
        }
        set
        {
            // The comparison is exact, so entering the current height again runs no command and
            // raises no notification.
            if (H_ViewInformation.getDimensionTextHeight(_viewInformation) != value) {
                H_CmdModifyViewDimensionFactor* command = H_CmdModifyViewDimensionFactor.Create(_group, _viewInformation, value);
                H_CommandManager.executeCommand(commandManager, (IH_Command*)command);
                base.OnPropertyChanged("DimensionTextHeight");
            }
        }
    }

    [TypeConverter(typeof(HDrawingGeneratorContainer.YesNoConverter))]
    [Category("Other")]
    public unsafe bool WithScale
    {
        get
        {
            // The native flag is an integer where any nonzero value means true; the setter writes
            // 1 or 0.
            bool with = *H_ViewInformation.getWithScale(_viewInformation) == 0 ? false : true;
            m_WithScale = with;
            return with;
        }
        set
        {
            // Compares against m_WithScale, which holds what the getter last read or this setter
            // last wrote; an equal value skips the native write, the text update and the
            // notification.
            if (this.m_WithScale != value)
            {
                this.m_WithScale = value;
                *H_ViewInformation.getWithScale(_viewInformation) = (value == true) ? 1 : 0;
                // The view text is rebuilt after the flag is written so that it reflects the new
                // setting.
                JALDENOR_Group.updateViewText(_group, GetScene(), _viewInformation);
                base.OnPropertyChanged("WithScale");
            }
        }
    }
    [TypeConverter(typeof(HDrawingGeneratorContainer.YesNoConverter))]
    [Category("Other")]
    public unsafe bool ShowInfillId
    {
        get
        {
            // These flags are native bools read and written through the returned address.
            bool show = *H_ViewInformation.getShowInfillId(_viewInformation);
            m_ShowInfillId = show;
            return show;
        }
        set
        {
            if (this.m_ShowInfillId != value)
            {
                this.m_ShowInfillId = value;
                *H_ViewInformation.getShowInfillId(_viewInformation) = value;
                JALDENOR_Group.updateViewText(_group, GetScene(), _viewInformation);
                base.OnPropertyChanged("ShowInfillId");
            }
        }
    }
    [TypeConverter(typeof(HDrawingGeneratorContainer.YesNoConverter))]
    [Category("Other")]
    public unsafe bool ShowEdgeId
    {
        get
        {
            bool show = *H_ViewInformation.getShowEdgeId(_viewInformation);
            m_ShowEdgeId = show;
            return show;
        }
        set
        {
            if (this.m_ShowEdgeId != value)
            {
                this.m_ShowEdgeId = value;
                *H_ViewInformation.getShowEdgeId(_viewInformation) = value;
                JALDENOR_Group.updateViewText(_group, GetScene(), _viewInformation);
                base.OnPropertyChanged("ShowEdgeId");
            }
        }
    }
    [TypeConverter(typeof(HDrawingGeneratorContainer.YesNoConverter))]
    [Category("Other")]
    public unsafe bool ShowNodeId
    {
        get
        {
            bool show = *H_ViewInformation.getShowNodeId(_viewInformation);
            m_ShowNodeId = show;
            return show;
        }
        set
        {
            if (this.m_ShowNodeId != value)
            {
                this.m_ShowNodeId = value;
                *H_ViewInformation.getShowNodeId(_viewInformation) = value;
                JALDENOR_Group.updateViewText(_group, GetScene(), _viewInformation);
                base.OnPropertyChanged("ShowNodeId");
            }
        }
    }
    [TypeConverter(typeof(HDrawingGeneratorContainer.YesNoConverter))]
    [Category("Description")]
    public unsafe bool ShowElevation
    {
        get
        {
            // Unlike the flags above, this setter has no equality check, so every set rewrites the
            // value, redraws the texts and notifies.
            return H_ViewInformation.getShowElevation(_viewInformation);
        }
        set
        {
            H_ViewInformation.setShowElevation(_viewInformation, value);
            JALDENOR_Group.updateViewText(_group, GetScene(), _viewInformation);
            base.OnPropertyChanged("ShowElevation");
        }
    }
    [TypeConverter(typeof(HDrawingGeneratorContainer.YesNoConverter))]
    [Category("Description")]
    public unsafe bool ShowOpeningWidth
    {
        get
        {
            return H_ViewInformation.getShowOpeningWidth(_viewInformation);
        }
        set
        {
            H_ViewInformation.setShowOpeningWidth(_viewInformation, value);
            JALDENOR_Group.updateViewText(_group, GetScene(), _viewInformation);
            base.OnPropertyChanged("ShowOpeningWidth");
        }
    }
    [TypeConverter(typeof(HDrawingGeneratorContainer.YesNoConverter))]
    [Category("Description")]
    public unsafe bool ShowHandleHeight
    {
        get
        {
            return H_ViewInformation.getShowHandleHeight(_viewInformation);
        }
        set
        {
            H_ViewInformation.setShowHandleHeight(_viewInformation, value);
            JALDENOR_Group.updateViewText(_group, GetScene(), _viewInformation);
            base.OnPropertyChanged("ShowHandleHeight");
        }
    }
    [TypeConverter(typeof(HDrawingGeneratorContainer.YesNoConverter))]
    [Category("Description")]
    public unsafe bool ShowTotalOpeningWidth
    {
        get
        {
            return H_ViewInformation.getShowTotalOpeningWidth(_viewInformation);
        }
        set
        {
            H_ViewInformation.setShowTotalOpeningWidth(_viewInformation, value);
            JALDENOR_Group.updateViewText(_group, GetScene(), _viewInformation);
            base.OnPropertyChanged("ShowTotalOpeningWidth");
        }
    }
}
