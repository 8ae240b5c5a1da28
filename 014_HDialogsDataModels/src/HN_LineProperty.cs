/*
 * Shows the native line's start X and end X as read-only values in the Start point and End point
 * categories. Each value is read by dereferencing the pointer that the native accessor returns.
 */
using System;

using System.Runtime.CompilerServices;
using System.ComponentModel;
public class HN_LineProperty:HN_BaseItemProperty
{
  
   
	private unsafe JALDENOR_Line* _line=null;
	private unsafe H_CommandManager* _commandManager=null;
 


    public override String GetPropertyName()
	{
		return "Line";
	}


   
	#region Properties
	
	[TypeConverter(typeof(HDrawingGeneratorContainer.NumbersConverter))]
	[Category("Start point")]
	public unsafe double SX
	{
		get {return *JALDENOR_LineNative.aktf(_line);}
	}
	[Category("End point")]
	[TypeConverter(typeof(HDrawingGeneratorContainer.NumbersConverter))]
	public unsafe double EX
	{
		get {return *JALDENOR_LineNative.akte(_line);}
	}
	#endregion 
}
