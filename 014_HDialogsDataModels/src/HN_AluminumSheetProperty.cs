/*
 * Exposes the native aluminium sheet's dimension-display flag under the property name Aluminum
 * sheet. Reads and writes go straight to the object behind _aluSheet, with the bool marshalled as
 * one byte.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
public class HN_AluminumSheetProperty:HN_BaseItemProperty
{
  
   
	private unsafe JALDENOR_AluminiumSheet* _aluSheet=null;
	private unsafe H_CommandManager* _commandManager=null;
 


    public override String GetPropertyName()
	{
		return "Aluminum sheet";
	}


   
	#region Properties
    public unsafe bool ShowDimensions
	{
        [return: MarshalAs(UnmanagedType.U1)]
        get { return JALDENOR_AluminiumSheetNative.swig.almx(_aluSheet); }
        [param: MarshalAs(UnmanagedType.U1)]
        set { JALDENOR_AluminiumSheetNative.swig.almw(_aluSheet, value); }
	}

	#endregion
}
