/*
 * Describes one column of a part list: its property name, its display name, the name it started
 * with, its translation id and a changeable visibility flag.
 */
namespace Ccs
{
public class HN_PartList_Column
{
	string propertyName;
	string displayName;
	string defaultDisplayName;
	int translationId;
	bool visible;
	public HN_PartList_Column(string propertyName, string displayName, int translationId, bool visible)
	{
		this.propertyName = propertyName;
		this.displayName = displayName;
		// Keeps the constructor's display name apart from displayName.
		defaultDisplayName = displayName;
		this.translationId = translationId;
		this.visible = visible;
	}
	/// <summary>
	/// Copies the names and the visibility flag from another column.
	/// </summary>
	public HN_PartList_Column(HN_PartList_Column src)
    {
		visible = src.visible;
		propertyName = src.propertyName;
		displayName = src.displayName;
		defaultDisplayName = src.defaultDisplayName;
		visible = src.visible;
    }
	
	public bool IsVisible 
	{
		get 
		{
			return visible;
		}
		set 
		{
			visible = value;
		}
	}
	public string DisplayName 
	{
		get 
		{
			return displayName;
		}
	}
	public string PropertyName
	{
		get 
		{
			return propertyName;
		}
	}
}
}
