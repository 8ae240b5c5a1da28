/*
 * Supplies PropertyGrid support types: a three-field value holder with value equality, combo box
 * descriptors and several type converters. The descriptors turn fixed string arrays into
 * ColoredComboBox item lists. Direction names are colored by Module1.ColorOfSide, and the other
 * lists all use the window background color. The expression converters show an expression as its
 * Text. For an edited string, they fetch the expression currently in the grid through the
 * context's "Value" property, re-interpret it in place and return a new instance that shares its
 * variable list. IPAExpressionBoolean turns condition text into a bool, and
 * HN_IPATranslateBoolConverter maps bool values to and from two labels fetched from
 * HN_Translation.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IPAExpressionDouble = HN_IPAExpressionDouble;

/// <summary>
/// PropertyGridに様々な付加価値を付けるためのモジュールです。
/// </summary>
/// <remarks>このファイルの文字コードはShift-JIS(MS932)に設定してください。</remarks>
public class HN_Variable
{
    /// <summary>整数値。</summary>
    private int _integerValue;
    /// <summary>文字列値。</summary>
    private string _stringValue;
    /// <summary>表示する文字列。</summary>
    private String _text;

    /// <summary>
    /// Stores the three values without checks. GetHashCode calls methods on both strings, so a
    /// variable that will be hashed needs non-null stringValue and text.
    /// </summary>
    public HN_Variable(int integerValue , string stringValue , String text)
    {
        _integerValue = integerValue;
        _stringValue = stringValue;
        _text = text;
    }

    /// <summary>表示文字列を返します。</summary>
    /// <returns>_textの値。</returns>
    public override string ToString()
    {
        // Returns the display text, so a list or grid that calls ToString shows Text rather than
        // IntegerValue or StringValue.
        return _text;
    }
    #region オブジェクト等価比較
    /// <summary>
    /// オブジェクトの等価比較をします。
    /// </summary>
    /// <param name="obj">比較する対象のオブジェクトを指定します。</param>
    /// <returns>指定したオブジェクトが現在のオブジェクトと等価である場合にTrue、そうでない場合にFalse。</returns>
    public override bool Equals(object obj)
    {
        // base.GetType() still returns the runtime type of this instance, so the types must match
        // exactly. A derived instance never equals a base instance, and a null argument gives
        // false.
        if (obj != null && base.GetType().Equals(obj.GetType()))
        {
            // Both objects have the same runtime type, which is HN_Variable or a type derived from
            // it, so this cast succeeds here.
            HN_Variable variable = obj as HN_Variable;
            if (variable != null)
            {
                // All three fields must match. String == compares content ordinally, and two null
                // strings count as equal.
                return (this._integerValue == variable._integerValue && this._stringValue == variable._stringValue && this._text == variable._text);
            }
            return false;
        }
        return false;
    }
    /// <summary>
    /// オブジェクトのハッシュ値を返します。
    /// </summary>
    /// <returns>オブジェクトのハッシュ値。</returns>
    override public int GetHashCode()
    {
        // Equal objects give equal sums, which keeps this consistent with Equals. The addition
        // wraps around on overflow in the default unchecked context. Because the setters below
        // change these fields, an instance stored as a key in a hashed collection must not be
        // changed.
        return this._integerValue.GetHashCode() + this._stringValue.GetHashCode() + this._text.GetHashCode();
    }
    #endregion
    #region プロパティ
    /// <summary>整数値を取得・設定します。。</summary>
    public int IntegerValue
    {
        get
        {
            return _integerValue;
        }
        set
        {
            _integerValue = value;
        }
    }
    /// <summary>文字列値を取得・設定します。</summary>
    public String StringValue
    {
        get
        {
            return _stringValue;
        }
        set
        {
            _stringValue = value;
        }
    }
    /// <summary>表示文字列を取得・設定します。</summary>
    public String Text
    {	
	    get
	    {
		    return _text;
	    }
	    set
	    {
		    _text = value;
	    }
    }
    #endregion
}
    #region HN_DirectionColoredComboBoxDescriptor
    /// <summary>方向指定付きComboBoxに用いる方向のDescriptorです。</summary>
    internal class HN_DirectionColoredComboBoxDescriptor : ColoredComboBox.Descriptor
    {
        /// <summary>sides文字列配列からColoredComboBox.Descriptorを作成する。</summary>
        /// <param name="sides">作成元のsides文字列配列。</param>
        /// <returns>作成されたColoredComboBox.Descriptor</returns>
        static private ColoredComboBox.ItemData[] Create(string[] sides)
        {
            // Runs as the argument to the base constructor, before the instance exists, which is
            // why it is static. It builds one item per side name, in array order.
            System.Collections.Generic.List<ColoredComboBox.ItemData> itemList = new System.Collections.Generic.List<ColoredComboBox.ItemData>();
            for (int i = 0; i < sides.Length ; i++)
            {
                // Each name goes to Module1.ColorOfSide exactly as written, including the leading
                // space of entries such as " X". The same string becomes the item text.
                itemList.Add(new ColoredComboBox.ItemData(sides[i], Module1.ColorOfSide(sides[i])));
            }
            // An empty array yields an empty item list, while a null array fails at sides.Length
            // above.
            return itemList.ToArray();
        }
        /// <summary>HN_DirectionColoredComboBoxDescriptorクラスのコンストラクタです。</summary>
        /// <param name="sides">作成元となるsides文字列配列。</param>
        public HN_DirectionColoredComboBoxDescriptor(string[] sides) : base(Create(sides)) 
        {
            
        }
    }
    /// <summary>Side名のフルセットから、HN_DirectionColoredComboBoxDescriptorを作成するクラス。</summary>
    internal class HN_DirectionColoredComboBoxDescriptor_SideAll : HN_DirectionColoredComboBoxDescriptor
    {
        /// <summary>Side名のフルセット</summary>
        static private string[] sideArray = { " X" , "-X" , " Y" , "-Y" , " Z" , "-Z" , "CX" , "-CX" , "CY" , "-CY" , "CZ" , "-CZ" };

        /// <summary>引数無しのデフォルトコンストラクタ。</summary>
        public HN_DirectionColoredComboBoxDescriptor_SideAll(): base(sideArray) 
        {
            
        }
    }
    /// <summary>Side名のフルセットに'--'(NONE)を加えたものから、HN_DirectionColoredComboBoxDescriptorを作成するクラス。</summary>
    internal class HN_DirectionColoredComboBoxDescriptor_SideAllWithNone : HN_DirectionColoredComboBoxDescriptor
    {
        /// <summary>Side名のフルセット</summary>
        static private string[] sideArray = { "--", " X", "-X", " Y", "-Y", " Z", "-Z", "CX", "-CX", "CY", "-CY", "CZ", "-CZ" };
        /// <summary>引数無しのデフォルトコンストラクタ。</summary>
        public HN_DirectionColoredComboBoxDescriptor_SideAllWithNone() : base(sideArray) 
        {
            
        }
    }
    #endregion

    #region HN_StringTypeComboBoxDescriptor
    /// <summary>StrinBack型ComboBoxに用いるStrinBack型のDescriptorです。</summary>
    internal class HN_StringTypeComboBoxDescriptor : ColoredComboBox.Descriptor
    {
        /// <summary>stringTypeArray文字列配列からColoredComboBox.Descriptorを作成する。</summary>
        /// <param name="stringTypeArray">作成元のstringTypeArray文字列配列。</param>
        /// <returns>作成されたColoredComboBox.Descriptor</returns>
        static private ColoredComboBox.ItemData[] Create(string[] stringTypeArray)
        {
            // Same construction as the direction descriptor, but with no per-item color lookup.
            System.Collections.Generic.List<ColoredComboBox.ItemData> itemList = new System.Collections.Generic.List<ColoredComboBox.ItemData>();
            for (int i = 0; i < stringTypeArray.Length ; i++)
            {
                // Every item gets SystemColors.Window as its color, so these lists show plain text
                // on the normal window background.
                itemList.Add(new ColoredComboBox.ItemData(stringTypeArray[i], SystemColors.Window));
            }
            return itemList.ToArray();
        }
        /// <summary>HN_StringTypeComboBoxDescriptorクラスのコンストラクタです。</summary>
        /// <param name="stringTypeArray">作成元となるstringTypeArray文字列配列。</param>
        public HN_StringTypeComboBoxDescriptor(string[] stringTypeArray) : base(Create(stringTypeArray)) 
        {
            
        }
    }
    /// <summary>stringTypeArray文字列配列から、HN_StringTypeComboBoxDescriptorクラスを作成するクラス。</summary>
    internal class HN_ChoiceTypeComboBoxDescriptor : HN_StringTypeComboBoxDescriptor
    {
        /// <summary>stringTypeArray文字列配列。</summary>
        static private string[] stringTypeArray = { "----", "IPA_Handle_I", "IPA_Handle_O"};
        /// <summary>引数無しのデフォルトコンストラクタ。</summary>
        public HN_ChoiceTypeComboBoxDescriptor() : base(stringTypeArray) 
        {
            
        }
    }
    /// <summary>stringTypeArray文字列配列から、HN_StringTypeComboBoxDescriptorクラスを作成するクラス。</summary>
    internal class HN_DepthEndRefPlaneComboBoxDescriptor : HN_StringTypeComboBoxDescriptor
    {
        /// <summary>stringTypeArray文字列配列。</summary>
        static private string[] stringTypeArray = { "----" , "XY" , "XZ" , "YZ" , "LM01" , "LM11"};
        /// <summary>引数無しのデフォルトコンストラクタ。</summary>
        public HN_DepthEndRefPlaneComboBoxDescriptor() : base(stringTypeArray) 
        {
            
        }
    }
    /// <summary>stringTypeArray文字列配列から、HN_StringTypeComboBoxDescriptorクラスを作成するクラス。</summary>
    internal class HN_ReferenceCodeComboBoxDescriptor : HN_StringTypeComboBoxDescriptor
    {
        /// <summary>stringTypeArray文字列配列。</summary>
        static private string[] stringTypeArray = { "----" , "LM01" , "LM11"};
        /// <summary>引数無しのデフォルトコンストラクタ。</summary>
        public HN_ReferenceCodeComboBoxDescriptor() : base(stringTypeArray) 
        {
            
        }
    }
    #endregion

    #region HN_IPAExpressionColorDoubleProvider
    /// <summary>
    /// プロパティの色付きIPAExpressionDoubleコンバータです。
    /// </summary>
    internal class HN_IPAColorExpressionDoubleConverter : System.ComponentModel.StringConverter
    {
        /// <summary>選択肢のあるプロパティに選択肢を表示するためのプロパティ。</summary>
        public string[] values;

        /// <summary>
        /// Reports true for HN_IPAColorExpressionDouble and otherwise defers to StringConverter,
        /// which also accepts string.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            values = new string[2];
            if (destinationType == typeof(HN_IPAColorExpressionDouble))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        /// <summary>
        /// 指定したコンテキストを使用して指定した値オブジェクトを文字列表現に変換します。
        /// </summary>
        /// <param name="context">型情報を含んでいるオブジェクト</param>
        /// <param name="culture">使用する CultureInfo</param>
        /// <param name="value">変数値オブジェクト</param>
        /// <param name="destinationType">変換先のデータ型</param>
        /// <returns>変換先のデータ型に変換された値オブジェクト</returns>
        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destinationType)
        {
            // Ignores destinationType and returns the expression's source text, not its computed
            // value. value must be a non-null HN_IPAColorExpressionDouble, or the cast or member
            // access throws.
            return ((HN_IPAColorExpressionDouble)value).Text;
        }
        /// <summary>変換元の型が変換先に変換することができる場合は、true。</summary>
        /// <param name="context">フォーマット コンテキストを提供する ITypeDescriptorContext</param>
        /// <param name="sourceType">変換される元の型</param>
        /// <returns>variableList, string 型を BRANEREN_IPAExpression 型に変換する場合は、true。</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Accepting string routes text typed into the grid cell to ConvertFrom below.
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        /// <summary>指定したコンテキストを使用して文字列オブジェクトを変数値オブジェクトに変換する。</summary>
        /// <param name="context">フォーマット コンテキストを提供する ITypeDescriptorContext</param>
        /// <param name="culture">使用する CultureInfo</param>
        /// <param name="value">変換する文字列値オブジェクト</param>
        /// <returns>変換された値オブジェクト。</returns>
        public override unsafe Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value)
        {
            // value must be non-null, because GetType is called on it directly.
            if (value.GetType() == typeof(string))
            {
                // Reads a public property named "Value" from the context's runtime type by
                // reflection, since ITypeDescriptorContext has no such member. This yields the
                // expression the grid currently holds, along with its variable list. If the
                // context type lacks that property, GetProperty returns null and the call throws.
                HN_IPAColorExpressionDouble expression = (HN_IPAColorExpressionDouble)(context.GetType().GetProperty("Value").GetValue(context));
                // Changes the held expression in place: its text and value are updated before the
                // copy below is made.
                expression.SetAndInterpret(value.ToString());
                // The returned object is a different instance from the one held. It carries the
                // new text and value and shares the same VariableList.
                return new HN_IPAColorExpressionDouble(expression.VariableList, expression.Text, expression.Value);
            }
            // Non-string input goes to StringConverter, which throws NotSupportedException for
            // types it cannot convert.
            return base.ConvertFrom(context, culture, value);
        }
    }
    #endregion

    #region HN_IPAExpressionDoubleProvider
    /// <summary>
    /// プロパティのIPAExpressionDoubleコンバータです。
    /// </summary>
    internal class HN_IPAExpressionDoubleConverter : StringConverter
    {
        /// <summary>選択肢のあるプロパティに選択肢を表示するためのプロパティ。</summary>
        public string[] values;
        /// <summary>
        /// プロパティのIPAExpressionDoubleコンバータの新しいインスタンスを初期化します。
        /// </summary>
        public HN_IPAExpressionDoubleConverter()
        {
            // Allocates a two-element array whose entries stay null here.
            values = new string[2];
        }
        /// <summary>指定した型に変換できる場合は、true。</summary>
        /// <param name="context">フォーマット コンテキストを提供する ITypeDescriptorContext</param>
        /// <param name="destinationType">変換先の型</param>
        /// <returns>variableList, string 型を BRANEREN_IPAExpression 型に変換する場合は、true。</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // IPAExpressionDouble is the alias for HN_IPAExpressionDouble declared in the using
            // directives at the top.
            if (destinationType == typeof(IPAExpressionDouble))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        /// <summary>指定したコンテキストを使用して指定した値オブジェクトを文字列表現に変換します。</summary>
        /// <param name="context">型情報を含んでいるオブジェクト</param>
        /// <param name="culture">使用する CultureInfo</param>
        /// <param name="value">変数値オブジェクト</param>
        /// <param name="destinationType">変換先のデータ型</param>
        /// <returns>変換先のデータ型に変換された値オブジェクト</returns>
        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destinationType)
        {
            // As in the color converter, the grid shows the expression text. value must be a
            // non-null IPAExpressionDouble.
            return ((IPAExpressionDouble)value).Text;
        }
        /// <summary>変換元の型が変換先に変換することができる場合は、true。</summary>
        /// <param name="context">フォーマット コンテキストを提供する ITypeDescriptorContext</param>
        /// <param name="sourceType">変換される元の型。</param>
        /// <returns>variableList, string 型を BRANEREN_IPAExpression 型に変換する場合は、true。</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        /// <summary>指定したコンテキストを使用して文字列オブジェクトを変数値オブジェクトに変換する。</summary>
        /// <param name="context">フォーマット コンテキストを提供する ITypeDescriptorContext</param>
        /// <param name="culture">使用する CultureInfo</param>
        /// <param name="value">変換する文字列値オブジェクト</param>
        /// <returns>変換された値オブジェクト。</returns>
        public override unsafe Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value)
        {
            if (value.GetType() == typeof(string))
            {
                // Same reflection lookup as the color converter. The context must expose a public
                // "Value" property that holds an IPAExpressionDouble.
                var expression = (IPAExpressionDouble)(context.GetType().GetProperty("Value").GetValue(context));
                // The held expression is re-interpreted in place with the new text before it is
                // copied.
                expression.SetAndInterpret(value.ToString());
                // Builds a separate instance that shares the held expression's variable list and
                // carries its updated text and value.
                return new IPAExpressionDouble(expression.VariableList, expression.Text, expression.Value);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
    #endregion

    #region HN_IPAExpression<bool>Provider
    /// <summary>
    /// プロパティのIPAExpressionBooleanコンバータです。
    /// </summary>
    internal class HN_IPAExpressionBooleanConverter : StringConverter
    {
        /// <summary>選択肢のあるプロパティに選択肢を表示するためのプロパティ。</summary>
        private string[] values;
        /// <summary>指定した型に変換できる場合は、true。</summary>
        /// <param name="context">フォーマット コンテキストを提供する ITypeDescriptorContext</param>
        /// <param name="destinationType">変換先の型</param>
        /// <returns>variableList, string 型を BRANEREN_IPAExpression 型に変換する場合は、true。</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            values = new string[2];
            // Reports true only for IPAExpressionBoolean and otherwise defers to StringConverter.
            if (destinationType == typeof(IPAExpressionBoolean))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        /// <summary>指定したコンテキストを使用して指定した値オブジェクトを文字列表現に変換します。</summary>
        /// <param name="context">型情報を含んでいるオブジェクト</param>
        /// <param name="culture">使用する CultureInfo</param>
        /// <param name="value">変数値オブジェクト</param>
        /// <param name="destinationType">変換先のデータ型</param>
        /// <returns>変換先のデータ型に変換された値オブジェクト</returns>
        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destinationType)
        {
            // Shows the condition's text, for example "1" or a formula, rather than the evaluated
            // bool.
            return ((IPAExpressionBoolean)value).Text;
        }
        /// <summary>変換元の型が変換先に変換することができる場合は、true。</summary>
        /// <param name="context">フォーマット コンテキストを提供する ITypeDescriptorContext</param>
        /// <param name="sourceType">変換される元の型</param>
        /// <returns>variableList, string 型を BRANEREN_IPAExpression 型に変換する場合は、true。</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        /// <summary>指定したコンテキストを使用して文字列オブジェクトを変数値オブジェクトに変換する。</summary>
        /// <param name="context">フォーマット コンテキストを提供する ITypeDescriptorContext</param>
        /// <param name="culture">使用する CultureInfo</param>
        /// <param name="value">変換する文字列値オブジェクト</param>
        /// <returns>変換された値オブジェクト。</returns>
        public override unsafe Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value)
        {
            if (value.GetType() == typeof(string))
            {
                // The context's "Value" property must hold an IPAExpressionBoolean. Its
                // VariableList pointer is what lets Interpret hand formulas to the native
                // evaluator.
                var expression = (IPAExpressionBoolean)(context.GetType().GetProperty("Value").GetValue(context));
                // Runs Interpret below on the new text and stores the result in the held
                // expression.
                expression.SetAndInterpret(value.ToString());
                // Uses the pointer constructor to copy the list pointer, text and bool value into
                // a new instance.
                return new IPAExpressionBoolean(expression.VariableList, expression.Text, expression.Value);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
    /// <summary>
    /// bool型のIPA式クラスです。
    /// </summary>
    internal class IPAExpressionBoolean : Expression
    {
        /// <summary>
        /// Stored as a raw pointer. This class only keeps it and hands it to
        /// Native.EvaluateIPAExpression; nothing here allocates or frees it, so it must stay valid
        /// for as long as Interpret can run.
        /// </summary>
        unsafe private H_VariableList* _variableList;

        /// <summary>Value値プロパティを取得・設定します。</summary>
        new public bool Value
        {
            get
            {
                // Unboxes the base value. Interpret returns a bool on every path, so values that
                // come from it unbox cleanly.
                return (bool)base.Value;
            }
            set
            {
                base.Value = value;
            }
        }
        /// <summary>変数リストを取得・設定します。</summary>
        unsafe public H_VariableList* VariableList
        {
            get
            {
                return _variableList;
            }
            set
            {
                _variableList = value;
            }
        }

        /// <summary>初期化します。</summary>
        unsafe public IPAExpressionBoolean() : base("0", false)
        {
            // With a null list, Interpret never calls the native evaluator. Any text that is not a
            // literal then keeps the current bool value.
            _variableList = (H_VariableList*)0;
        }
        /// <summary>初期化します。</summary>
        /// <param name="variableList">変数リストのポインタ。</param>
        /// <param name="expr">式文字列。</param>
        /// <param name="value">値プロパティ。</param>
        unsafe public IPAExpressionBoolean(H_VariableList* variableList, string expr, bool value)
            : base(expr, value)
        {
            _variableList = variableList;
        }
        /// <summary>A condition's value is a bool: "0"/"1" or true/false as written, any other text a
        /// formula over the IPA variables that the kernel evaluates (not zero is true).</summary>
        protected override unsafe object Interpret(string input)
        {
            bool value;
            // bool.TryParse accepts "true" or "false" in any letter case and with surrounding
            // white space. It rejects "1" and returns false for null input, so those cases fall
            // through.
            if (bool.TryParse(input, out value)) return value;
            // Only the exact strings "0" and "1" are handled here. Other numbers such as "2" go on
            // to the evaluator.
            if (input == "0" || input == "1") return input == "1";
            // Needs both a non-null list pointer and non-null text. The double result is compared
            // exactly with 0.0: 0.0 gives false, and any other result, NaN included, gives true.
            if (_variableList != null && input != null) return Native.EvaluateIPAExpression(_variableList, input) != 0.0;
            // The fallback keeps the previous value if it is a bool, otherwise false. For example,
            // a default-constructed instance given "abc" with no list stays false.
            return _value is bool ? _value : false;
        }
    }
    #endregion

    #region HN_IPAExpressionBooleanProvider
    /// <summary>
    /// Boolean型の値の言語・コンバータです。
    /// </summary>
    internal class HN_IPATranslateBoolConverter : BooleanConverter
    {
        /// <summary>IPA選択テキストを示すためのstring配列。</summary>
        public string[] values;
        /// <summary>
        /// HN_IPATranslateBoolConverterクラスのインスタンスを初期化します。
        /// </summary>
        public HN_IPATranslateBoolConverter()
        {
            // Index 0 must hold the false label and index 1 the true label, because ConvertTo and
            // ConvertFrom both index the array that way. The default strings given to Get are used
            // when no translation is found.
            HN_Translation translation = new HN_Translation("IPA");
            values = new string[]{
            translation.Get(0x7f, "__False"),
            translation.Get(0x7e, "__True")
           };
        }
        /// <summary>指定したコンテキストを使用して指定した値オブジェクトを文字列表現に変換します。</summary>
        /// <param name="context">フォーマット コンテキストを提供する ITypeDescriptorContext</param>
        /// <param name="culture">使用する CultureInfo</param>
        /// <param name="value">変数値オブジェクト</param>
        /// <param name="destinationType">変換先のデータ型</param>
        /// <returns>変換先のデータ型に変換された値オブジェクト</returns>
        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, Type destinationType)
        {
            // Maps false to 0 and true to 1. value must be a non-null bool, or the unboxing
            // throws.
            int index = ((bool)value) ? 1 : 0;
            return values[index];
        }
        /// <summary>指定したコンテキストを使用して文字列オブジェクトを変数値オブジェクトに変換する。</summary>
        /// <param name="context">フォーマット コンテキストを提供する ITypeDescriptorContext</param>
        /// <param name="culture">使用する CultureInfo</param>
        /// <param name="value">変換する文字列値オブジェクト</param>
        /// <returns>変換された値オブジェクト。</returns>
        public override Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value)
        {
            // Calls ToString on the input directly, so a null value throws here.
            String stringValue = value.ToString();
            // Exact, case-sensitive match against the labels. If both labels were the same text,
            // false would win because it is checked first.
            if (values[0] == stringValue)
            {
                return false;
            }
            if (values[1] == stringValue)
            {
                return true;
            }
            // Text that matches neither label goes to BooleanConverter's own parsing, so plain
            // "True" and "False" are still accepted.
            return base.ConvertFrom(context, culture, value);
        }
    }
    #endregion
