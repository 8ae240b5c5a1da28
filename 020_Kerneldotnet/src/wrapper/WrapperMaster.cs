/*
 * Wraps native construction-kernel objects (commands, parts, part lists, infill parts, materials,
 * drawings and shape models) in managed classes whose properties fetch each value by passing the
 * stored native pointer to a NativeMethods call. Derived wrappers reinterpret the base handle's
 * pointer as their more specific native struct. Each native read is followed by
 * GC.KeepAlive(this), so the wrapper stays reachable until the call has returned. Teardown runs
 * ReleaseComponents before the base Release. Handle Release methods differ: some destroy and
 * delete native memory, some only drop the pointer, some do nothing, and PartList caches its
 * weights after the first read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
#region Command

/// <summary>
/// Special piece article command; every getter goes through CommandSpecialPieceArticlePointer, so
/// the instance must have been built from a pointer that really addresses an
/// H_ConstructionSpecialPieceArticle.
/// </summary>
[ContextClass(TranslateID = 73, DefaultLabel = "Command Special Piece Article")]
public class CommandSpecialPieceArticle: Command
{
    public unsafe CommandSpecialPieceArticle(H_ConstructionCommand* p) : base(p) { }
    private SurfaceFinish _surfaceFinish;

    [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
    public unsafe double Quantity
    {
       get
       {
          // The native getter returns the quantity directly as a double; nothing is cached, so
          // each read goes back to native memory.
          double n_return_value = NativeMethods.GetSpecialPieceArticleQuantity(CommandSpecialPieceArticlePointer());
          // Keeps this wrapper reachable until the native call has returned; without it the JIT
          // may treat the object as dead once the pointer field has been read.
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 68, DefaultLabel = "Has to be printed?")]
    public unsafe bool HasToBePrinted
    {
       get
       {
          // Only a native value of exactly 1 maps to true; 0, 2 or any other value reads as false.
          bool n_return_value = NativeMethods.GetSpecialPieceArticlePrinted(CommandSpecialPieceArticlePointer()) == 1;
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 69, DefaultLabel = "Surrounding")]
    public unsafe int Surrounding
    {
       get
       {
          // The surrounding is passed through as the raw native integer, with no conversion.
          int n_return_value = NativeMethods.GetSpecialPieceArticleSurrounding(CommandSpecialPieceArticlePointer());
          GC.KeepAlive(this);
          return n_return_value;
       }
    }
    /// <summary>
    /// Reinterprets the base Command pointer as the special piece article struct without any check,
    /// so the cast is only valid when the wrapper was created for that kind of command.
    /// </summary>
    private unsafe H_ConstructionSpecialPieceArticle* CommandSpecialPieceArticlePointer()
    
    {
        return (H_ConstructionSpecialPieceArticle*)pointer;
    }
}

/// <summary>
/// Same pattern as the special piece article but over H_ConstructionExtraPieceArticle, and with no
/// quantity exposed.
/// </summary>
[ContextClass(TranslateID = 72, DefaultLabel = "Command Piece Article")]
public class CommandPieceArticle: Command
{
    public unsafe CommandPieceArticle(H_ConstructionCommand* p) : base(p) { }
    private SurfaceFinish _surfaceFinish;

    [ContextProperty(TranslateID = 68, DefaultLabel = "Has to be printed?")]
    public unsafe bool HasToBePrinted
    {
       get
       {
          // Strict comparison with 1, as for the other printed flags: a native 2 gives false.
          bool n_return_value = NativeMethods.GetPieceArticlePrinted(CommandPieceArticlePointer()) == 1;
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 69, DefaultLabel = "Surrounding")]
    public unsafe int Surrounding
    {
       get
       {
          int n_return_value = NativeMethods.GetPieceArticleSurrounding(CommandPieceArticlePointer());
          GC.KeepAlive(this);
          return n_return_value;
       }
    }
    /// <summary>
    /// Unchecked cast of the stored command pointer to the extra piece article struct that both
    /// getters read from.
    /// </summary>
    private unsafe H_ConstructionExtraPieceArticle* CommandPieceArticlePointer()
    
    {
        return (H_ConstructionExtraPieceArticle*)pointer;
    }
}

/// <summary>
/// Length article command; quantity, length, printed flag and surrounding are each read fresh from
/// native memory on every access.
/// </summary>
[ContextClass(TranslateID = 70, DefaultLabel = "Command Length Article")]
public class CommandLengthArticle: Command
{
    public unsafe CommandLengthArticle(H_ConstructionCommand* p) : base(p) { }
    private SurfaceFinish _surfaceFinish;

    [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
    public unsafe double Quantity
    {
       get
       {
          double n_return_value = NativeMethods.GetLengthArticleQuantity(CommandLengthArticlePointer());
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 36, DefaultLabel = "Length (mm)")]
    public unsafe double Length
    {
       get
       {
          // Returned as the native side gives it; the label says millimetres and no unit
          // conversion happens here.
          double n_return_value = NativeMethods.GetLengthArticleLength(CommandLengthArticlePointer());
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 68, DefaultLabel = "Has to be printed?")]
    public unsafe bool HasToBePrinted
    {
       get
       {
          bool n_return_value = NativeMethods.GetLengthArticlePrinted(CommandLengthArticlePointer()) == 1;
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 69, DefaultLabel = "Surrounding")]
    public unsafe int Surrounding
    {
       get
       {
          int n_return_value = NativeMethods.GetLengthArticleSurrounding(CommandLengthArticlePointer());
          GC.KeepAlive(this);
          return n_return_value;
       }
    }
    /// <summary>
    /// Unchecked cast to the extra length article struct; it is only meaningful for wrappers
    /// constructed from that kind of command.
    /// </summary>
    private unsafe H_ConstructionExtraLengthArticle* CommandLengthArticlePointer()
    
    {
        return (H_ConstructionExtraLengthArticle*)pointer;
    }
}

/// <summary>
/// Glass and pane command; width and both heights are stored natively as expressions and evaluated
/// on each read, while quantity, flag and surrounding are plain values.
/// </summary>
[ContextClass(TranslateID = 63, DefaultLabel = "Command Glass and Pane")]
public class CommandGlassPane: Command
{
    public unsafe CommandGlassPane(H_ConstructionCommand* p) : base(p) { }
    [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
    public unsafe double Quantity
    {
       get
       {
          double n_return_value = NativeMethods.GetExtraPaneQuantity(CommandGlassPanePointer());
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 65, DefaultLabel = "Width")]
    public unsafe double Width
    {
       get
       {
          // GetExtraPaneWidth yields an expression handle rather than a number; GetExpressionValue
          // evaluates it, so the width reflects the expression's current value every time it is
          // read.
          double n_return_value = NativeMethods.GetExpressionValue(NativeMethods.GetExtraPaneWidth(CommandGlassPanePointer()));
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 66, DefaultLabel = "Height1")]
    public unsafe double Height1
    {
       get
       {
          // Same two-step read as Width: fetch the Height1 expression, then evaluate it.
          double n_return_value = NativeMethods.GetExpressionValue(NativeMethods.GetExtraPaneHeight1(CommandGlassPanePointer()));
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 67, DefaultLabel = "Height2")]
    public unsafe double Height2
    {
       get
       {
          // Height2 follows the same expression-then-evaluate path.
          double n_return_value = NativeMethods.GetExpressionValue(NativeMethods.GetExtraPaneHeight2(CommandGlassPanePointer()));
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 68, DefaultLabel = "Has to be printed?")]
    public unsafe bool HasToBePrinted
    {
       get
       {
          // Exactly 1 means printed; any other native value reads as false.
          bool n_return_value = NativeMethods.GetExtraPanePrinted(CommandGlassPanePointer()) == 1;
          GC.KeepAlive(this);
          return n_return_value;
       }
    }

    [ContextProperty(TranslateID = 69, DefaultLabel = "Surrounding")]
    public unsafe int Surrounding
    {
       get
       {
          int n_return_value = NativeMethods.GetExtraPaneSurrounding(CommandGlassPanePointer());
          GC.KeepAlive(this);
          return n_return_value;
       }
    }
    /// <summary>
    /// Unchecked cast to the extra pane definition struct used by all six getters.
    /// </summary>
    private unsafe H_ConstructionDefinitionExtraPane* CommandGlassPanePointer()
    
    {
        return (H_ConstructionDefinitionExtraPane*)pointer;
    }
}

/// <summary>
/// Condition command; its only managed state is a list of child command wrappers, which
/// ReleaseComponents walks.
/// </summary>
[ContextClass(TranslateID = 58, DefaultLabel = "Command Condition")]
public class CommandCondition: Command
{
    public unsafe CommandCondition(H_ConstructionCommand* p) : base(p) { }
    private List<Command> _commands;
    public override void ReleaseComponents()
    {
       // A null list means no child wrappers were created, so there is nothing to walk.
       if (_commands != null)
       {
          foreach (Command item in _commands)
          {
             // Only each child's components are released here, not the child wrappers themselves.
             item.ReleaseComponents();
          }
       }

       // Holds the wrapper alive until the walk over its children has finished.
       GC.KeepAlive(this);
    }
    private unsafe H_ConstructionCondition* CommandConditionPointer()
    
    {
        return (H_ConstructionCondition*)pointer;
    }
}

/// <summary>
/// Code expression command, built from a typed-id definition pointer that is cast to the base
/// command pointer type.
/// </summary>
[ContextClass(TranslateID = 55, DefaultLabel = "Command Code Expression")]
public class CommandCodeExpression: Command
{
    public unsafe CommandCodeExpression(H_ConstructionDefinitionDoubleTypeId* p) : base((H_ConstructionCommand*)p) { }

    [ContextProperty(TranslateID = 57, DefaultLabel = "Data type")]
    public unsafe ePermanentData DataType
    {
       get
       {
          // Three native hops: the definition's typed expression, that expression's permanent data
          // id, then the id's data type. The resulting integer is cast to ePermanentData without a
          // range check, so an unknown code becomes an unnamed enum value.
          ePermanentData n_return_value = (ePermanentData)NativeMethods.GetPermanentDataType(NativeMethods.GetPermanentDataId(NativeMethods.GetTypedExpression(CommandCodeExpressionPointer())));
          GC.KeepAlive(this);
          return n_return_value;
       }
    }
    private unsafe H_ConstructionDefinitionDoubleTypeId* CommandCodeExpressionPointer()
    
    {
        return (H_ConstructionDefinitionDoubleTypeId*)pointer;
    }
}

/// <summary>
/// Construction article command, built from a construction article definition pointer cast to the
/// base command pointer.
/// </summary>
[ContextClass(TranslateID = 61, DefaultLabel = "Command Construction Article")]
public class CommandConstructionArticle: Command
{
    public unsafe CommandConstructionArticle(H_ConstructionDefinitionConstructionArticle* p) : base((H_ConstructionCommand*)p) { }

    [ContextProperty(TranslateID = 62, DefaultLabel = "Is using dimensions?")]
    public unsafe bool IsUsingDimensions
    {
       get
       {
          // Walks from the definition to the construction article definition to the article
          // definition. Unlike the printed flags, any nonzero native result counts as true, so a
          // native 2 reads as true here.
          bool n_return_value = NativeMethods.GetUsesDimensions(NativeMethods.GetArticleDefinition(NativeMethods.GetConstructionArticleDefinition(CommandConstructionArticlePointer()))) == 0 ? false : true;
          GC.KeepAlive(this);
          return n_return_value;
       }
    }
    private unsafe H_ConstructionDefinitionConstructionArticle* CommandConstructionArticlePointer()
    
    {
        return (H_ConstructionDefinitionConstructionArticle*)pointer;
    }
}

/// <summary>
/// Construction macro command, constructed from a macro pointer cast to the base command pointer;
/// it exposes no properties of its own.
/// </summary>
[ContextClass(TranslateID = 1048, DefaultLabel = "Command Construction Macro")]
public class CommandConstructionMacro: Command
{
    private unsafe HM_ConstructionMacro* _hmMacro;
    private List<Command> _commands;
    public unsafe CommandConstructionMacro(H_ConstructionMacro* p) 
        : base((H_ConstructionCommand*)p)
    {
    }
    private unsafe H_ConstructionMacro* CommandConstructionMacroPointer()
    
    {
        return (H_ConstructionMacro*)pointer;
    }
}

#endregion Command
}

#region DataStructs

    /// <summary>
    /// Value struct with an explicit 16-byte size, so its managed size matches that figure even
    /// though only one int field is declared; NativeCppClass marks it as a native C++ type.
    /// </summary>
    [StructLayout( LayoutKind.Sequential, Size=16)]
    [NativeCppClass]
    public unsafe struct H_FramePosition
    {
      private int _value;

      /// <summary>
      /// Delegates initialisation to native code on the caller's buffer; the pointer must address a
      /// full 16-byte struct, such as a stack local or a pinned instance.
      /// </summary>
      public static void InitializePosition(H_FramePosition* position)
      {
         NativeMethods.InitializeFramePosition(position);
      }
    }


#endregion DataStructs

namespace Kernel.dotnet.wrapper
{
#region Interfaces

    [ContextClass(TranslateID = 88, DefaultLabel = "Drawing")]
    public partial class ImageDrawing: IEntryPoint, IImageConverter
    {
        private unsafe HG_GraphicList * _customData;
        private H_DrawingPtr _drawing;
        private ImageProperties _properties;
        /// <summary>
        /// Starts with no custom graphic list, one line and NORMAL sizing; the drawing handle is
        /// stored as given.
        /// </summary>
        public unsafe ImageDrawing(H_DrawingPtr drawing)
        {
            _customData = null;
            Lines = 1;
            _drawing = drawing;
            _properties = new ImageProperties();
            _properties.SizingMode = ImageSizingMode.NORMAL;
        }

        [ContextProperty(TranslateID = 88, DefaultLabel = "Drawing")]
        public ImageDrawing Drawing
        {
           get
           {
              // Returns the instance itself, so the drawing can be reached as a property of its
              // own entry point.
              return this;
           }
        }

        /// <summary>
        /// The drawing caches no child wrappers (its custom graphic list is never set), so there is
        /// nothing of its own to free before the drawing handle.
        /// </summary>
        public virtual void ReleaseComponents()
        {
        }

        /// <summary>
        /// Releases owned components first, then the drawing handle; a null handle is skipped, so a
        /// drawing created without one can still be released.
        /// </summary>
        public virtual void Release()
        {
           ReleaseComponents();
           if (_drawing != null)
           {
              _drawing.Release();
           }

           GC.KeepAlive(this);
        }

        public virtual ImageProperties Properties
        {
           get
           {
              return _properties;
           }
           set
           {
              _properties = value;
           }
        }

        /// <summary>
        /// Public field, set to 1 by the constructor.
        /// </summary>
        public int Lines;
        /// <summary>
        /// Static, so the separator is shared by every drawing instance, and changing it affects
        /// all of them.
        /// </summary>
        public static string DecimalSeparator = ".";
        /// <summary>
        /// Renders through Module1.RenderPicture with the requested size in twips and the current
        /// Properties, which callers may replace through the setter before casting.
        /// </summary>
        public virtual System.Drawing.Image CastTo(System.Drawing.SizeF twips) { return Module1.RenderPicture(twips, Properties); }
    }


#endregion Interfaces
#region Part

    /// <summary>
    /// Managed view of a native part; all reads go through the H_Part pointer held by PartHandle.
    /// </summary>
    [ContextClass(TranslateID = 556, DefaultLabel = "Part")]
    public class Part : PartHandle
    {
        public unsafe Part(H_Part* t) : base(t) { }
        private Address _supplierAddress;

        [ContextProperty(TranslateID = 558, DefaultLabel = "Part Type")]
        public unsafe PartType Type
        {
           get
           {
              // The native integer is cast to PartType unchecked.
              PartType n_return_value = (PartType) NativeMethods.GetPartType(pointer);
              GC.KeepAlive(this);
              return n_return_value;
           }
        }

        [ContextProperty(TranslateID = 559, DefaultLabel = "Application Purpose")]
        public unsafe int ApplicationPurpose
        {
           get
           {
              int n_return_value = NativeMethods.GetPartApplicationPurpose(pointer);
              GC.KeepAlive(this);
              return n_return_value;
           }
        }

        [ContextProperty(TranslateID = 68, DefaultLabel = "Has to be printed?")]
        public unsafe bool HasToBePrinted
        {
           get
           {
              // Printed only when the native flag is exactly 1.
              bool n_return_value = NativeMethods.GetPartPrinted(pointer) == 1;
              GC.KeepAlive(this);
              return n_return_value;
           }
        }

        [ContextProperty(TranslateID = 815, DefaultLabel = "Depth")]
        public unsafe int Depth
        {
           get
           {
              int n_return_value = NativeMethods.GetPartDepth(pointer);
              GC.KeepAlive(this);
              return n_return_value;
           }
        }
        /// <summary>
        /// Frees the supplier address wrapper if one is held; a null field is simply skipped.
        /// </summary>
        public virtual void ReleaseComponents()
        {
            Address supplierAddress = _supplierAddress;
            if (supplierAddress != null)
            {
                supplierAddress.Release();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Components are released first, then the base handle, whose Release frees no native
        /// memory.
        /// </summary>
        public override void Release()
        {
           ReleaseComponents();
           base.Release();
        }
    }


#endregion Part
#region PartList

    /// <summary>
    /// Part list wrapper that caches its three weight totals after the first read of each.
    /// </summary>
    [ContextClass(TranslateID = 173, DefaultLabel = "Part List")]
    public class PartList : PartListHandle
    {
        public unsafe PartList(H_PartList* t) : base(t) { }
        private double? _totalWeightGlass;
        private double? _totalWeightArticle;
        private double? _totalWeight;
        private List<Part> _items;

        [ContextProperty(TranslateID = 561, DefaultLabel = "Total Weight Glass (kg)")]
        public unsafe double TotalWeightGlass
        {
           get
           {
              // Lazy cache: the first read asks native code and stores the result. Later reads
              // return the stored value even if the native list has changed, since nothing in this
              // class clears the cache.
              if (!_totalWeightGlass.HasValue)
              {
                  double? n_get_value = NativeMethods.GetPartListGlassWeight(pointer);
                  _totalWeightGlass = n_get_value;
              }

              double n_return_value = _totalWeightGlass.Value;
              GC.KeepAlive(this);
              return n_return_value;
           }
        }

        [ContextProperty(TranslateID = 562, DefaultLabel = "Total Weight Article (kg)")]
        public unsafe double TotalWeightArticle
        {
           get
           {
              if (!_totalWeightArticle.HasValue)
              {
                  // Cached the same way as the glass weight; for example, two reads of
                  // TotalWeightArticle make only one native call.
                  double? n_get_value = NativeMethods.GetPartListArticleWeight(pointer, true);
                  _totalWeightArticle = n_get_value;
              }

              double n_return_value = _totalWeightArticle.Value;
              GC.KeepAlive(this);
              return n_return_value;
           }
        }

        [ContextProperty(TranslateID = 563, DefaultLabel = "Total Weight (kg)")]
        public unsafe double TotalWeight
        {
           get
           {
              if (!_totalWeight.HasValue)
              {
                  // Total weight is fetched from native code on its own rather than summed from
                  // the glass and article caches.
                  double? n_get_value = NativeMethods.GetPartListTotalWeight(pointer);
                  _totalWeight = n_get_value;
              }

              double n_return_value = _totalWeight.Value;
              GC.KeepAlive(this);
              return n_return_value;
           }
        }

        /// <summary>
        /// Child part components are released before the list's own handle.
        /// </summary>
        public override void Release()
        {
           ReleaseComponents();
           base.Release();
        }
        /// <summary>
        /// Each cached part gets only ReleaseComponents, dispatched virtually, so a plain Part
        /// frees its supplier address and an InfillPart frees its part list; a null item list is
        /// skipped.
        /// </summary>
        public void ReleaseComponents()
        {
           if (_items != null)
           {
              foreach (Part item in _items)
              {
                 item.ReleaseComponents();
              }
           }

           GC.KeepAlive(this);
        }
    }


#endregion PartList
#region InfillPart

    /// <summary>
    /// Part subclass for infills; its getters reach the native infill through the H_InfillPart view
    /// of the part pointer.
    /// </summary>
    [ContextClass(TranslateID = 172, DefaultLabel = "Infill Part")]
    public class InfillPart: Part
    {
        private PartList _partList;
        private List<string> _ids;
        private string _subTypeDescription;

        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public unsafe InfillType InfillType
        {
           get
           {
              // Type, SubTypeID and UValue come from the part's infill object, fetched through
              // GetInfillPartInfill, whereas SubType is read from the part itself.
              InfillType n_return_value = (InfillType) NativeMethods.GetInfillType(NativeMethods.GetInfillPartInfill(InfillPartPointer()));
              GC.KeepAlive(this);
              return n_return_value;
           }
        }

        [ContextProperty(TranslateID = 174, DefaultLabel = "Sub Type")]
        public unsafe InfillSubType SubType
        {
           get
           {
              InfillSubType n_return_value = (InfillSubType) NativeMethods.GetInfillPartSubType(InfillPartPointer());
              GC.KeepAlive(this);
              return n_return_value;
           }
        }

        [ContextProperty(TranslateID = 166, DefaultLabel = "SubType ID")]
        public unsafe int SubTypeID
        {
           get
           {
              int n_return_value = NativeMethods.GetInfillSubTypeId(NativeMethods.GetInfillPartInfill(InfillPartPointer()));
              GC.KeepAlive(this);
              return n_return_value;
           }
        }

        [ContextProperty(TranslateID = 96, DefaultLabel = "U Value (W/m²K)")]
        public unsafe double UValue
        {
           get
           {
              // The U value is read from the infill on every access and is not cached.
              double n_return_value = NativeMethods.GetInfillUValue(NativeMethods.GetInfillPartInfill(InfillPartPointer()));
              GC.KeepAlive(this);
              return n_return_value;
           }
        }
        /// <summary>
        /// Casts the infill part pointer to H_Part for the base handle; InfillPartPointer casts it
        /// back, so both casts must agree on the kind of object.
        /// </summary>
        public unsafe InfillPart(H_InfillPart* p) 
            : base((H_Part*)p)
        {
        }
        /// <summary>
        /// Overrides the Part version and releases the nested part list wrapper when it is set,
        /// which in turn releases its parts' components before its handle.
        /// </summary>
        public override void ReleaseComponents()
        {
           if (_partList != null)
           {
              _partList.Release();
           }

           GC.KeepAlive(this);
        }
        /// <summary>
        /// Unchecked cast of the stored part pointer back to the infill part struct.
        /// </summary>
        private unsafe H_InfillPart* InfillPartPointer()
        
        {
            return (H_InfillPart*)pointer;
        }
    }


#endregion InfillPart
#region IrregularShapeInfo

    /// <summary>
    /// Plain managed value holder with read-only properties and no native pointer.
    /// </summary>
    [ContextClass(TranslateID = 179, DefaultLabel = "Irregular Shape Info")]
    public class IrregularShapeInfo
    {
       private int _number;
       private double _price;
       private string _description;
       private bool _exists;

       [ContextProperty(TranslateID = 43, DefaultLabel = "Description")]
       public string Description
       {
           get
           {
              return _description;
           }
       }

       [ContextProperty(TranslateID = 111, DefaultLabel = "Price")]
       public double Price
       {
           get
           {
              return _price;
           }
       }

       [ContextProperty(TranslateID = 14, DefaultLabel = "Number")]
       public int Number
       {
           get
           {
              return _number;
           }
       }

       [ContextProperty(TranslateID = 180, DefaultLabel = "Exists")]
       public bool Exists
       {
           get
           {
              return _exists;
           }
       }

       /// <summary>
       /// Defaults are a zero number and price and not existing; Description stays null.
       /// </summary>
       public IrregularShapeInfo()
       {
          _number = 0;
          _price = 0;
          _exists = false;
       }

    }

#endregion IrregularShapeInfo
#region Material

    /// <summary>
    /// Material item wrapper; weight and type are read from native memory on each access.
    /// </summary>
    [ContextClass(TranslateID = 479, DefaultLabel = "Material")]
    public class Material : MaterialHandle
    {
        public unsafe Material(H_MaterialItem* t) : base(t) { }
        private string _description;
        private string _gabiCode;

        [ContextProperty(TranslateID = 419, DefaultLabel = "Weight (kg)")]
        public unsafe double Weight
        {
           get
           {
              // Weight is returned as the native side gives it, without caching.
              double n_return_value = NativeMethods.GetMaterialWeight(pointer);
              GC.KeepAlive(this);
              return n_return_value;
           }
        }

        [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
        public unsafe MaterialType Type
        {
           get
           {
              // The native integer is cast to MaterialType unchecked.
              MaterialType n_return_value = (MaterialType) NativeMethods.GetMaterialType(pointer);
              GC.KeepAlive(this);
              return n_return_value;
           }
        }
    }


#endregion Material
#region ShapeModel

    /// <summary>
    /// Shape model wrapper; the fixations view depends on the runtime subclass matching the native
    /// shape type.
    /// </summary>
    [ContextClass(TranslateID = 599, DefaultLabel = "Shape Model")]
    public class ShapeModel : ShapeModelHandle
    {
        public unsafe ShapeModel(H_ShapeModel* t) : base(t) { }
       [ContextProperty(TranslateID = 51, DefaultLabel = "Type")]
       public unsafe ShapeType Type
       {
           get
           {
              ShapeType n_return_value = (ShapeType) NativeMethods.GetShapeType(pointer);
              GC.KeepAlive(this);
              return n_return_value;
           }
       }

       [ContextProperty(TranslateID = 151, DefaultLabel = "Supports Fixations")]
       public unsafe SupportsFixations SupportsFixations
       {
           get
           {
              // The native shape type code decides which subclass view supplies the fixations; for
              // example, a code of 3 casts this to TwoPanesModel and returns its
              // SupportsFixations.
              int shapeType = NativeMethods.GetShapeType(pointer);
              // The pointer is not needed after the type read, so keeping the wrapper alive up to
              // here covers the native call.
              GC.KeepAlive(this);
              switch (shapeType)
              {
                 case 2:
                 {
                    // The cast throws InvalidCastException if the runtime object is not that
                    // subclass, so the wrapper's class must match the native shape type.
                    SupportsFixations n_get_value = ((OnePaneModel)this).SupportsFixations;
                    GC.KeepAlive(this);
                    return n_get_value;
                 }
                 case 3:
                 {
                    SupportsFixations n_get_value = ((TwoPanesModel)this).SupportsFixations;
                    GC.KeepAlive(this);
                    return n_get_value;
                 }
                 case 4:
                 {
                    SupportsFixations n_get_value = ((FacadeModel)this).SupportsFixations;
                    GC.KeepAlive(this);
                    return n_get_value;
                 }
                 case 5:
                 {
                    SupportsFixations n_get_value = ((SloppedFacadeModel)this).SupportsFixations;
                    GC.KeepAlive(this);
                    return n_get_value;
                 }
                 case 6:
                 {
                    SupportsFixations n_get_value = ((VerandaModel)this).SupportsFixations;
                    GC.KeepAlive(this);
                    return n_get_value;
                 }
                 default:
                 {
                    // Any other code yields a freshly constructed SupportsFixations rather than
                    // null.
                    return new SupportsFixations();
                 }
              }
           }
       }
    }

#endregion ShapeModel
#region CompositeConstructionModel

    /// <summary>
    /// Shape model subclass that only adds a cast of the pointer to the composite construction
    /// struct.
    /// </summary>
    [ContextClass(TranslateID = 74, DefaultLabel = "Composite Construction Model")]
    public class CompositeConstructionModel: ShapeModel
    {
        public unsafe CompositeConstructionModel(H_ShapeModel* t) : base(t) { }
        private unsafe H_CompositeConstructionModel* CompositeConstructionModelPointer()
        
        {
            return (H_CompositeConstructionModel*)pointer;
        }
    }
#endregion CompositeConstructionModel

}
namespace Kernel.dotnet
{
/// <summary>
/// Holds a native fixation row pointer and frees it on Release.
/// </summary>
public class FixationRowHandle
{
    protected unsafe H_SupportsFixationRow* pointer;

    public unsafe FixationRowHandle(H_SupportsFixationRow* t)
    {
        pointer = t;
    }

    public virtual unsafe H_SupportsFixationRow* ToPointer()
    {
        return pointer;
    }

    public virtual unsafe void Release()
    {
       // Frees the row through NativeMethods.Delete with a fixed size argument, then clears the
       // field, so the handle no longer refers to the freed memory.
       NativeMethods.Delete((void*)pointer, 32ul);
       pointer = null;
    }

    public virtual unsafe bool PointersAreEquals(FixationRowHandle another)
    {
        // Compares addresses only, not contents; another must be non-null, or this throws
        // NullReferenceException.
        var n_return_value = pointer == another.ToPointer();
        GC.KeepAlive(this);
        return n_return_value;
    }
}

/// <summary>
/// Holds a native fixations pointer; Release tears it down and frees it when it is set.
/// </summary>
public class FixationsHandle
{
    protected unsafe H_SupportsFixations* pointer;

    public unsafe FixationsHandle(H_SupportsFixations* t)
    {
        pointer = t;
    }

    public virtual unsafe H_SupportsFixations* ToPointer()
    {
        return pointer;
    }

    public virtual unsafe void Release()
    {
       // Copies the pointer to a local, so the null test and both native calls use the same value.
       H_SupportsFixations* n_executedAlias0 = pointer;
       if (!(n_executedAlias0 == null))
       {
          // DestroySupportsFixations is called before Delete, so the object is still valid while
          // it is destroyed.
          NativeMethods.DestroySupportsFixations(n_executedAlias0);
          NativeMethods.Delete((void*)n_executedAlias0, 64ul);
       }

       // Cleared unconditionally, so a second Release sees null and skips both native calls.
       pointer = null;
    }

    public virtual unsafe bool PointersAreEquals(FixationsHandle another)
    {
        var n_return_value = pointer == another.ToPointer();
        GC.KeepAlive(this);
        return n_return_value;
    }
    /// <summary>
    /// The parameterless constructor leaves the handle empty, so Release on it makes no native
    /// call.
    /// </summary>
    public unsafe FixationsHandle()
    {
        this.pointer = null;
    }
}

    /// <summary>
    /// Holds a shape model pointer and has no Release, so these wrappers never free the native
    /// model.
    /// </summary>
    public class ShapeModelHandle
    {
        protected unsafe H_ShapeModel* pointer;

        public unsafe ShapeModelHandle(H_ShapeModel* t)
        {
            pointer = t;
        }

        public virtual unsafe H_ShapeModel* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Identity comparison of the two native addresses; a null argument throws.
        /// </summary>
        public virtual unsafe bool PointersAreEquals(ShapeModelHandle another)
        {
            var n_return_value = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return n_return_value;
        }
    }

    /// <summary>
    /// Base for part wrappers; stores the part pointer and frees nothing native.
    /// </summary>
    public class PartHandle
    {
        protected unsafe H_Part* pointer;

        public unsafe PartHandle(H_Part* t)
        {
            pointer = t;
        }

        public virtual unsafe H_Part* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Only keeps the wrapper alive; no native memory is released, so Part.Release ends here
        /// after its components.
        /// </summary>
        public virtual void Release() { GC.KeepAlive(this); }
        public virtual unsafe bool PointersAreEquals(PartHandle another)
        {
            var n_return_value = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return n_return_value;
        }
    }

    public class PartListHandle
    {
        protected unsafe H_PartList* pointer;

        public unsafe PartListHandle(H_PartList* t)
        {
            pointer = t;
        }

        public virtual unsafe H_PartList* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// As for parts, the list handle's Release frees no native memory.
        /// </summary>
        public virtual void Release() { GC.KeepAlive(this); }

        public virtual unsafe bool PointersAreEquals(PartListHandle another)
        {
            var n_return_value = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return n_return_value;
        }
    }

    public class MaterialHandle
    {
        protected unsafe H_MaterialItem* pointer;

        public unsafe MaterialHandle(H_MaterialItem* t)
        {
            pointer = t;
        }

        public virtual unsafe H_MaterialItem* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// The material item belongs to the part's native list: only the reference is dropped.
        /// </summary>
        public virtual unsafe void Release()
        {
            pointer = null;
        }

        public virtual unsafe bool PointersAreEquals(MaterialHandle another)
        {
            var n_return_value = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return n_return_value;
        }
    }

    /// <summary>
    /// Holds a panel component pointer and has no Release, so this wrapper never frees it.
    /// </summary>
    public class PanelComponentHandle
    {
        protected unsafe H_PanelComponent* pointer;

        public unsafe PanelComponentHandle(H_PanelComponent* t)
        {
            pointer = t;
        }

        public virtual unsafe H_PanelComponent* ToPointer()
        {
            return pointer;
        }

        public virtual unsafe bool PointersAreEquals(PanelComponentHandle another)
        {
            var n_return_value = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return n_return_value;
        }
    }

    public class PanelCompoundHandle
    {
        protected unsafe H_PanelCompound* pointer;

        public unsafe PanelCompoundHandle(H_PanelCompound* t)
        {
            pointer = t;
        }

        public virtual unsafe H_PanelCompound* ToPointer()
        {
            return pointer;
        }

        /// <summary>
        /// Same teardown as FixationsHandle: destroy, then delete, only when the pointer is set,
        /// followed by clearing the field.
        /// </summary>
        public virtual unsafe void Release()
        {
           H_PanelCompound* panelPointer = pointer;
           if (!(panelPointer == null))
           {
              NativeMethods.DestroyPanelCompound(panelPointer);
              NativeMethods.Delete((void*)panelPointer, 568ul);
           }

           // Cleared after the native calls, so repeated Release calls are no-ops.
           pointer = null;
        }

        public virtual unsafe bool PointersAreEquals(PanelCompoundHandle another)
        {
            var n_return_value = pointer == another.ToPointer();
            GC.KeepAlive(this);
            return n_return_value;
        }
    }
}
