/*
 * Names a hatch item for display and lists the available hatch pattern ids, which are fetched
 * again from the global tool instance on every call.
 */
using System;

using System.Runtime.CompilerServices;
using System.Collections.Generic;

using HDialogsDataModels;

public class HN_HatchProperty:HN_BaseItemProperty
{
  
   
	private unsafe JALDENOR_Hatch* _hatch=null;
	private unsafe H_CommandManager* _commandManager=null;
 

	public override String GetPropertyName()
	{
		return "Hatch";
	}

	public List<string> Patterns()
	{
		return HN_GlobalTool.GetInstance().CreateListOfHatchesIds();    
    }



   
	#region Properties
	#endregion 
}
