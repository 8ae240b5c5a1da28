/*
 * Wraps an existing PropertyDescriptor so that a property grid shows translated labels, while all
 * value handling still goes to the wrapped descriptor. DisplayName, Category and Description each
 * build a key from the wrapped descriptor and pass it to Translate. Translate is a chain of exact
 * string matches: it hands each known key, with its translation_id, to GetTranslation and returns
 * any other string unchanged. Description treats an unchanged result as "no translation" and falls
 * back to the wrapped descriptor's own description. Every other member, including Name, Attributes
 * and the get, set and reset calls, forwards directly to the wrapped descriptor, so only the
 * displayed text depends on language.
 */
using Kernel.dotnet;
using Presentation.Winforms.Translation;
using System;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// Translated PropertyDescriptor
/// </summary>
public partial class GlobalizedPropertyDescriptor : PropertyDescriptor
{
    /// <summary>
    /// Base property descriptor
    /// </summary>
    PropertyDescriptor basePropertyDescriptor;
    /// <summary>
    /// DisplayName and Category both write this field, so it holds whichever of the two keys was
    /// read last; each getter recomputes it on every read rather than reusing it.
    /// </summary>
    private string localizedName;
    /// <summary>
    /// Set by Description to the key it translates, for example "HeightDescription" for a property
    /// displayed as "Height".
    /// </summary>
    private string localizedDescription;
    private H_Translate translate;

    /// <summary>
    /// Creates a new translated Property descriptor
    /// </summary>
    /// <param name="basePropertyDescriptor">Origin PropertyDescriptor to translate</param>
    public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor) : base(basePropertyDescriptor)
    {
        // Every override reads through this field, so the descriptor passed in must not be null.
        this.basePropertyDescriptor = basePropertyDescriptor;
        this.localizedName = "";
        this.localizedDescription = "";
        
    }

    /// <summary>
    /// Gets the attributes
    /// </summary>
    public override AttributeCollection Attributes
    {
        get
        {
            // Returns the wrapped descriptor's attributes, so converters that look up attributes
            // through the context, such as the DefaultValueAttribute read by NumbersConverter, see
            // the original ones.
            return basePropertyDescriptor.Attributes;
        }
    }


    /// <summary>
    /// Can Reset Value
    /// </summary>
    /// <param name="component">Component</param>
    /// <returns>True if can reset value</returns>
    public override bool CanResetValue(object component)
    {
        return basePropertyDescriptor.CanResetValue(component);
    }


    /// <summary>
    /// Gets the component type
    /// </summary>
    public override Type ComponentType
    {
        get { return basePropertyDescriptor.ComponentType; }
    }

    /// <summary>
    /// Gets the display name
    /// </summary>
    public override string DisplayName
    {
        get
        {
            // The name starts empty, so the test always passes and the key is the wrapped display
            // name; the null fallback then picks that same value.
            String name = "";
            if (name == null || name.Length == 0)
                name = basePropertyDescriptor.DisplayName;
            localizedName = (name != null) ? name : basePropertyDescriptor.DisplayName;
            // A display name of "Height" matches a branch of Translate and is looked up with
            // dt_Height; an unlisted name such as "Width" is shown as it stands.
            return Translate(localizedName);
        }
    }

    /// <summary>
    /// Gets the description
    /// </summary>
    public override string Description
    {
        get
        {
            // As in DisplayName, the test always passes, so the key is always the wrapped display
            // name with "Description" appended.
            String name = "";
            if (name == null || name.Length == 0)
                name = basePropertyDescriptor.DisplayName + "Description";
            localizedDescription = (name != null) ? name : "";
            String translated = Translate(localizedDescription);
            // Translate returns unmatched keys unchanged, so equality means no translation was
            // found. For example, "HeightDescription" has no branch, so the wrapped descriptor's
            // own Description is returned instead.
            if (translated == localizedDescription)
                translated = basePropertyDescriptor.Description;
            return translated;
        }
    }

    /// <summary>
    /// Gets the category
    /// </summary>
    public override string Category
    {
        get
        {
            // Same key selection as DisplayName, but from the wrapped category, for example
            // "Transformations", which maps to dt_Transformations.
            String name = "";
            if (name == null || name.Length == 0)
                name = basePropertyDescriptor.Category;
            localizedName = (name != null) ? name : basePropertyDescriptor.Category;
            return Translate(localizedName);
        }
    }


    /// <summary>
    /// Method to translate items in HDialogsFacade
    /// </summary>
    /// <param name="val"></param>
    /// <returns></returns>
    private string Translate(string val)
    {
        // Matching is exact and case-sensitive, and the first matching branch returns. A key must
        // therefore equal one of these literals character for character, including any spaces.
        if (val == "Allignement")
        {
            return GetTranslation(val, translation_id.dt_Allignement);
        }
        if (val == "TopTextHeight")
        {
            return GetTranslation(val, translation_id.dt_TopTextHeight);
        }
        if (val == "BottomTextHeight")
        {
            return GetTranslation(val, translation_id.dt_BottomTextHeight);
        }
        if (val == "ArticleNoTextHeight")
        {
            return GetTranslation(val, translation_id.dt_ArticleNoTextHeight);
        }
        if (val == "DimensionTextHeight")
        {
            return GetTranslation(val, translation_id.dt_DimensionTextHeight);
        }
        if (val == "Group")
        {
            return GetTranslation(val, translation_id.dt_Group);
        }
        if (val == "Mirrored")
        {
            return GetTranslation(val, translation_id.dt_Mirrored);
        }
        if (val == "Move")
        {
            return GetTranslation(val, translation_id.dt_Move);
        }
        if (val == "Rotation")
        {
            return GetTranslation(val, translation_id.dt_Rotation);
        }
        if (val == "Scale")
        {
            return GetTranslation(val, translation_id.dt_Scale);
        }
        if (val == "Symbol")
        {
            return GetTranslation(val, translation_id.dt_Symbol);
        }
        if (val == "X")
        {
            return GetTranslation(val, translation_id.dt_X);
        }
        if (val == "Y")
        {
            return GetTranslation(val, translation_id.dt_Y);
        }
        if (val == "All")
        {
            return GetTranslation(val, translation_id.dt_All);
        }
        if (val == "Name")
        {
            return GetTranslation(val, translation_id.dt_Name);
        }
        if (val == "WithScale")
        {
            return GetTranslation(val, translation_id.dt_WithScale);
        }
        if (val == "Height")
        {
            return GetTranslation(val, translation_id.dt_Height);
        }
        if (val == "Text")
        {
            return GetTranslation(val, translation_id.dt_Text);
        }
        if (val == "FontSize")
        {
            return GetTranslation(val, translation_id.dt_FontSize);
        }
        if (val == "CellHorizontMargin")
        {
            return GetTranslation(val, translation_id.dt_CellHorizontMargin);
        }
        if (val == "CellVerticalMargin")
        {
            return GetTranslation(val, translation_id.dt_CellVerticalMargin);
        }
        if (val == "TableMargin")
        {
            return GetTranslation(val, translation_id.dt_TableMargin);
        }
        if (val == "ShrinkMode")
        {
            return GetTranslation(val, translation_id.dt_ShrinkMode);
        }
        if (val == "Basic")
        {
            return GetTranslation(val, translation_id.dt_Basic);
        }
        if (val == "Transformations")
        {
            return GetTranslation(val, translation_id.dt_Transformations);
        }
        if (val == "Texts")
        {
            return GetTranslation(val, translation_id.dt_Texts);
        }
        if (val == "Table")
        {
            return GetTranslation(val, translation_id.dt_Table);
        }
        if (val == "Other")
        {
            return GetTranslation(val, translation_id.dt_Other);
        }
        if (val == "ShowInfillId")
        {
            return GetTranslation(val, translation_id.dt_ShowInfillId);
        }
        if (val == "ShowEdgeId")
        {
            return GetTranslation(val, translation_id.dt_ShowEdgeId);
        }
        if (val == "ShowNodeId")
        {
            return GetTranslation(val, translation_id.dt_ShowNodeId);
        }
        if (val == "Description")
        {
            return GetTranslation(val, translation_id.dt_Description);
        }
        if (val == "ShowElevation")
        {
            return GetTranslation(val, translation_id.dt_ShowElevation);
        }
        if (val == "ShowOpeningWidth")
        {
            return GetTranslation(val, translation_id.dt_ShowOpeningWidth);
        }
        if (val == "ShowHandleHeight")
        {
            return GetTranslation(val, translation_id.dt_ShowHandleHeight);
        }
        if (val == "ShowTotalOpeningWidth")
        {
            return GetTranslation(val, translation_id.dt_ShowTotalOpeningWidth);
        }
        // These two keys use c_itemMirrored and c_itemInverted rather than dt_ ids, so they share
        // text with whatever else uses those translation ids.
        if (val == "MirroredHorrizontally")
        {
            return GetTranslation(val, translation_id.c_itemMirrored);
        }
        if (val == "MirroredVertically")
        {
            return GetTranslation(val, translation_id.c_itemInverted);
        }
        if (val == "ShowID")
        {
            return GetTranslation(val, translation_id.dt_ShowID);
        }

        // Keys containing spaces, such as category names, are matched as whole strings. A category
        // named "Title Block" must be spelled exactly so to be translated.
        if (val == "Title Block")
        {
            return GetTranslation(val, translation_id.drawinggeneratorcontainer_propertygrid_customGroup_DrawingInformation);
        }
        if (val == "Title Block Frame")
        {
            return GetTranslation(val, translation_id.drawinggeneratorcontainer_propertygrid_ShowTitleBlockFrame);
        }
        if (val == "Title Block Position")
        {
            return GetTranslation(val, translation_id.drawinggeneratorcontainer_propertygrid_ShowTitleBlockPosition);
        }
        if (val == "DimensionSize")
        {
            return GetTranslation(val, translation_id.dt_DimensionSize);
        }
        // Returning the input unchanged is the "not found" signal that Description relies on.
        return val;

    }
    /// <summary>
    /// Gets the value
    /// </summary>
    /// <param name="component"></param>
    /// <returns></returns>
    public override object GetValue(object component)
    {
        // Values are read and written through the wrapped descriptor untouched, so translation
        // affects only labels and never the edited data.
        return basePropertyDescriptor.GetValue(component);
    }



    /// <summary>
    /// Is Read Only Property
    /// </summary>
    public override bool IsReadOnly
    {
        get { return basePropertyDescriptor.IsReadOnly; }
    }

    /// <summary>
    /// Gets the name
    /// </summary>
    public override string Name
    {
        // Name stays the untranslated wrapped name, so code that identifies a property by Name
        // gives the same result in every language.
        get { return basePropertyDescriptor.Name; }
    }

    /// <summary>
    /// Gets the type of property
    /// </summary>
    public override Type PropertyType
    {
        get { return basePropertyDescriptor.PropertyType; }
    }

    /// <summary>
    /// Resets Value
    /// </summary>
    /// <param name="component">Component</param>
    public override void ResetValue(object component)
    {
        // Resetting and the serialization check are forwarded too, so default-value behavior
        // matches the wrapped property exactly.
        basePropertyDescriptor.ResetValue(component);
    }

    /// <summary>
    /// Can serialize value
    /// </summary>
    /// <param name="component">Component</param>
    /// <returns>True if can</returns>
    public override bool ShouldSerializeValue(object component)
    {
        return basePropertyDescriptor.ShouldSerializeValue(component);
    }

    /// <summary>
    /// Sets the value
    /// </summary>

    public override void SetValue(object component, object value)
    {
        basePropertyDescriptor.SetValue(component, value);
    }



    private static Dictionary<int, string> _translations = new Dictionary<int, string>();
    private static language_type _dataLanguage = (language_type)(-1);
}
