/*
 * Presents the native circle's radius as an editable property, formatted through NumbersConverter.
 */
using System;

using System.Runtime.CompilerServices;
using System.ComponentModel;
public class HN_CircleProperty:HN_BaseItemProperty
{
  
   
	private unsafe JALDENOR_Circle* _circle=null;
	private unsafe H_CommandManager* _commandManager=null;
 


    public override String GetPropertyName()
	{
		return "Circle";
	}


   
	#region Properties
	
	[TypeConverter(typeof(HDrawingGeneratorContainer.NumbersConverter))]
	public unsafe double Radius
	{
		get {return JALDENOR_CircleNative.aksx(_circle);}
		set
        {
            // Writes only when the value changes. The double is narrowed to float, so for example
            // 0.1 is stored as the nearest float.
            if(JALDENOR_CircleNative.aksx(_circle) != value)
            {
                JALDENOR_CircleNative.alna(_circle, (float)value);
            }
        }
	}
	#endregion 
}
