using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using HDrawingGeneratorContainer;
using Kernel.dotnet;

////////////////////////////////////////////////////////////////////////////////////////////////////
/// <summary>   A base class for the property associated with the HM_CadModule. </summary>
////////////////////////////////////////////////////////////////////////////////////////////////////

public partial class JALDENOR_CadModuleSceneProperty : HN_Property
{
    /// <summary>   The title b block. </summary>
    protected string _titleBLock;

    /// <summary>   The title b block frame. </summary>
    protected string _titleBLockFrame;

    /// <summary>   The title b block position. </summary>
    protected string _titleBLockPosition;

    /// <summary>   Information describing the drawing. </summary>
    protected unsafe H_DrawingInformation* _drawingInformation;

    /// <summary>   Information describing the drawing type. </summary>
    protected unsafe H_DrawingTypeInformation* _drawingTypeInformation;

    /// <summary>   The active scene. </summary>
    protected unsafe JALDENOR_Scene* _activeScene;

    /// <summary>   The upper left corner. </summary>
    protected String UpperLeftCorner;

    /// <summary>   The upper right corner. </summary>
    protected String UpperRightCorner;

    /// <summary>   The botttom right corner. </summary>
    protected String BotttomRightCorner;

    /// <summary>   The bottom left corner. </summary>
    protected String BottomLeftCorner;

    /// <summary>   The translations. </summary>
    protected TitleBlocksTranslations translations;

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Saves the drawing type information. </summary>
    ///
    /// <param name="aId">                  The identifier a. </param>
    /// <param name="isTitleBlock">         True if is title block, false if not. </param>
    ////////////////////////////////////////////////////////////////////////////////////////////////

    public unsafe JALDENOR_CadModuleSceneProperty(H_DrawingInformation* drawingInformation, JALDENOR_Scene* activeScene)
    {
        _drawingInformation = drawingInformation;
        _activeScene = activeScene;
        translations = new TitleBlocksTranslations();
        UpperLeftCorner = "Upper Left Corner";
        UpperRightCorner = "Upper Right Corner";
        BotttomRightCorner = "Bottom Right Corner";
        BottomLeftCorner = "Bottom Left Corner";
    }

    public void SaveDrawingTypeInformation(string aId, bool isTitleBlock)
    {
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Updates the title block on scene. </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////

    public unsafe void UpdateTitleBlockOnScene()
    {
        // Redraws only the title block from the current drawing information and active scene. The
        // frame is left as it is.
        LibMisc3.A1_UpdateTitleBlockOnScene(_drawingInformation, _activeScene);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Updates the frame on scene. </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////

    public unsafe void UpdateFrameOnScene()
    {
        LibMisc3.A2_UpdateFrameOnScene(_drawingInformation, _activeScene);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Updates the title block and frame on scene. </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////

    public unsafe void UpdateTitleBlockAndFrameOnScene()
    {
        // The frame is redrawn first, then the title block, both from the same drawing
        // information. The position setter changes frame margins just before calling this, so the
        // frame redraw sees the new margins.
        LibMisc3.A2_UpdateFrameOnScene(_drawingInformation, _activeScene);
        LibMisc3.A1_UpdateTitleBlockOnScene(_drawingInformation, _activeScene);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Disable title blocks fields. </summary>
    ///
    /// <param name="disable">  True to disable, false to enable. </param>
    ////////////////////////////////////////////////////////////////////////////////////////////////

    public void DisableTitleBlocksFields(bool disable)
    {
        // Switches the TitleBlock row between read-only and editable by writing the private
        // isReadOnly field of the ReadOnlyAttribute the type descriptor returns. That attribute
        // has no setter for it. The change is made on that attribute object, so anything sharing
        // the same instance sees it too.
        var description = TypeDescriptor.GetProperties(this)["TitleBlock"];
        var attribute = (ReadOnlyAttribute)description.Attributes[typeof (ReadOnlyAttribute)];
        // If the framework has no field by this name, GetField returns null and SetValue below
        // throws NullReferenceException.
        var fieldToChange = attribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
        fieldToChange.SetValue(attribute, disable);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Gets the title block. </summary>
    ///
    /// <value> The title block. </value>
    ////////////////////////////////////////////////////////////////////////////////////////////////

    [DisplayName("Title Block")]
    [Category("Other")]
    [TypeConverter(typeof (TitleBlockConverter))]
    public string TitleBlock
    {
        // There is no setter, so the value changes only through the protected field.
        get { return _titleBLock; }
    }


    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Gets the title block frame. </summary>
    ///
    /// <value> The title block frame. </value>
    ////////////////////////////////////////////////////////////////////////////////////////////////

    [Category("Other")]
    [DisplayName("Title Block Frame")]
    [TypeConverter(typeof (TitleBlockFramesConverter))]
    public string TitleBlockFrame
    {
        get { return _titleBLockFrame; }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Gets the position of the title block. </summary>
    ///
    /// <value> The title block position. </value>
    ////////////////////////////////////////////////////////////////////////////////////////////////

    [DisplayName("Title Block Position")]
    [Editor(typeof (SourceTypePropertyGridEditor), typeof (UITypeEditor))]
    [TypeConverter(typeof (TitleBlockPosition))]
    [Category("Other")]
    public unsafe string TitleBlockPosition
    {
        get { return _titleBLockPosition; }
        set
        {
            // The text is stored before it is matched. Text that matches no corner is kept while
            // the corner stays unchanged. A null value is stored and then throws on Equals.
            _titleBLockPosition = value;
            // Matching is an exact, case-sensitive comparison with the translated corner names.
            // Each corner is looked up with its own translation index.
            if (_titleBLockPosition.Equals(translations.GetTranslation(UpperLeftCorner, 4)))
            {
                _drawingInformation->GetTitleBlock()->SetTitlePosition(TITLE_CORNER.TITLE_CORNER_UPPER_LEFT);
                // Every matched corner turns title-block margins on for the frame. This setter
                // never turns them off.
                _drawingInformation->GetFrame()->SetApplyTitleBlockMargins(true);
            }
            else if (_titleBLockPosition.Equals(translations.GetTranslation(UpperRightCorner, 5)))
            {
                _drawingInformation->GetTitleBlock()->SetTitlePosition(TITLE_CORNER.TITLE_CORNER_UPPER_RIGHT);
                _drawingInformation->GetFrame()->SetApplyTitleBlockMargins(true);
            }
            else if (_titleBLockPosition.Equals(translations.GetTranslation(BottomLeftCorner, 7)))
            {
                _drawingInformation->GetTitleBlock()->SetTitlePosition(TITLE_CORNER.TITLE_CORNER_BOTTOM_LEFT);
                _drawingInformation->GetFrame()->SetApplyTitleBlockMargins(true);
            }
            else if (_titleBLockPosition.Equals(translations.GetTranslation(BotttomRightCorner, 6)))
            {
                _drawingInformation->GetTitleBlock()->SetTitlePosition(TITLE_CORNER.TITLE_CORNER_BOTTOM_RIGHT);
                _drawingInformation->GetFrame()->SetApplyTitleBlockMargins(true);
            }
            // This runs for every assignment, including text that matched no corner, so the scene
            // is redrawn each time.
            UpdateTitleBlockAndFrameOnScene();
        }
    }
};

////////////////////////////////////////////////////////////////////////////////////////////////////
/// <summary>   An jaldenor scene property. </summary>
////////////////////////////////////////////////////////////////////////////////////////////////////

public class JALDENOR_SceneProperty : JALDENOR_CadModuleSceneProperty
{
    /// <summary>   The drawing. </summary>
    private unsafe HP_Drawing* _drawing;

    /// <summary>   The description. </summary>
    private string _description;

    /// <summary>   Information describing the object. </summary>
    private HN_DbObjectInformation _information;

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Initializes a new instance of the 
    ///             JALDENOR_SceneProperty class from the scene that belong to this 
    ///             propertyGrid. </summary>
    ///
    /// <param name="drawing">  [in,out] If non-null, the drawing. </param>
    ////////////////////////////////////////////////////////////////////////////////////////////////

    public unsafe JALDENOR_SceneProperty(HP_Drawing* drawing, H_DrawingInformation* drawingInformation,
        JALDENOR_Scene* activeScene)
        : base(drawingInformation, activeScene)
    {
        // drawing must be non-null because it is dereferenced on the next line.
        _drawing = drawing;
        // The description is copied into a managed string once here. Later changes to the
        // drawing's descriptions do not show in Description, which has no setter.
        _description = new string(_drawing->GetResult()->GetDescriptions()->c_str());
        _information = new HN_DbObjectInformation(_drawing);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Gets or sets information describing the object of this scene. </summary>
    ///
    /// <value> Information describing the object. </value>
    ////////////////////////////////////////////////////////////////////////////////////////////////

    [Editor(typeof (ObjectInformationTypeEditor), typeof (UITypeEditor))]
    [Category("Other")]
    public HN_DbObjectInformation Information
    {
        get { return _information; }
        // Replacing the object writes nothing back to the drawing.
        set { _information = value; }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   Gets the scene description. </summary>
    ///
    /// <value> The description. </value>
    ////////////////////////////////////////////////////////////////////////////////////////////////


    [Category("Other")]
    public string Description
    {
        get { return _description; }
    }
};
