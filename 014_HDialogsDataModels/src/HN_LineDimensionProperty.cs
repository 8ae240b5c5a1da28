/*
 * Supplies only the display name Line dimension and adds no editable properties of its own.
 */
using System;

using System.Runtime.CompilerServices;

using HDialogsDataModels;

public class HN_LineDimensionProperty:HN_BaseItemProperty
{
  
   
	private unsafe JALDENOR_LineDimension* _lineDimension=null;
	private unsafe H_CommandManager* _commandManager=null;
 

	public override String GetPropertyName()
	{
		return "Line dimension";
	}



   
	#region Properties
	#endregion 
}
