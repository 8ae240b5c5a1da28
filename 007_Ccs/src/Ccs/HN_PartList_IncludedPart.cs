/*
 * Wraps a part with a selection flag that starts deselected and can be set by callers.
 */
using HNativeSharedDefinitions;

namespace Ccs
{
public class HN_PartList_IncludedPart
{
    HN_PartList_Part part;
	bool _selected;
    public HN_PartList_IncludedPart(HN_PartList_Part part)
    {
        this.part = part;
		_selected = false;
    }
	
	public HN_PartList_Part GetPart()
	{
	 return part;
	}
	
	public bool Selected 
	{
		get 
		{
			return _selected;
		}
		set 
		{
			_selected = value;
		}
	}
}
}
