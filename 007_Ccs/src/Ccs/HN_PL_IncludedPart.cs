/*
 * Represents one part as it appears under an HN_PL_Part, together with the graphic representations
 * that show it. Its selection flag sits between the two levels. Changes from a representation come
 * up through ValidateSelectionByGraphicsRepresentations, which recomputes this flag and then asks
 * the parent part to recompute. Changes from the part come down through
 * SelectWithPropagationToGraphicsRepresentations.
 */
using HNativeSharedDefinitions;
using System;
using System.Collections.Generic;
using TX.Data.DbModel;

namespace Ccs
{
public class HN_PL_IncludedPart
{
    HN_PartList_Part _part;
    HN_PL_Part _parentPart;
    bool _selected;
    List<HN_PL_GraphicRepresentation> _graphicsRepresentations;
    /// <summary>
    /// Filled only by AddDetailedGraphicRepresentation; the selection methods in this class read
    /// only _graphicsRepresentations.
    /// </summary>
    List<HN_PL_GraphicRepresentation> _detailedGraphicsRepresentations;

    public HN_PL_IncludedPart(HN_PartList_Part part, HN_PL_Part parentPart)
    {
        _graphicsRepresentations = new List<HN_PL_GraphicRepresentation>();
        _detailedGraphicsRepresentations = new List<HN_PL_GraphicRepresentation>();
        _part = part;
        _parentPart = parentPart;
        _selected = false;
        // Links the part back to this wrapper, so the part's GetOwner returns this included part.
        part.SetOwner(this);
    }
    public HN_PartList_Part GetPart()
    {
        return _part;
    }
    public HN_PL_Part GetParentPart()
    {
        return _parentPart;
    }

    public void AddGraphicRepresentation(HN_PL_GraphicRepresentation graphicRepresentation)
    {
        _graphicsRepresentations.Add(graphicRepresentation);
        GC.KeepAlive(this);
    }

    public void AddDetailedGraphicRepresentation(HN_PL_GraphicRepresentation detailedGraphicsRepresentation)
    {
        _detailedGraphicsRepresentations.Add(detailedGraphicsRepresentation);
        GC.KeepAlive(this);
    }
	
	public bool IsPartEqualTo(HN_PartList_Part part)
    {
        bool result = this._part.IsEqual(part);
        GC.KeepAlive(this);
        return result;
    }
    public List<HN_PL_GraphicRepresentation> GetGraphicsRepresentations()
    {
        return _graphicsRepresentations;
    }

    //Checks if selection state need to changed depending by the values on
    //_graphicsRepresentations list
    public void ValidateSelectionByGraphicsRepresentations()
    {
        // The result is true as soon as any representation is selected. For example, three
        // representations with one selected give true, and an empty list gives false. The parent
        // part is revalidated in every case, so the change keeps moving upward.
        bool validateState = true;
        _selected = false;
        foreach (HN_PL_GraphicRepresentation graphicRepresentationItem in _graphicsRepresentations)
        {
            if (graphicRepresentationItem.Selected() == validateState)
            {
				_selected = true;
                break;
            }
        }
        _parentPart.ValidateSelectionByIncludedPart();
        GC.KeepAlive(this);
    }
    public void SelectWithoutPropagation(bool select)
    {
        _selected = select;
    }

    /// <summary>
    /// Selecting forces every representation on. Deselecting only calls TryDeselect, so a
    /// representation that is shared with another still-selected included part stays selected.
    /// </summary>
    public void SelectWithPropagationToGraphicsRepresentations(bool select)
    {
        bool selectState = true;
        _selected = select;
        HN_PL_GraphicRepresentation graphRepresentation;
        foreach (HN_PL_GraphicRepresentation graphicRepresentationItem in _graphicsRepresentations)
        {
            graphRepresentation = graphicRepresentationItem;
            if (select == selectState)
            {
                graphRepresentation.Select();
            }
            else
            {
                graphRepresentation.TryDeselect();
            }
        }
        GC.KeepAlive(this);
    }

    public bool Selected()
    {
        return _selected;
    }
    public void Select(bool select)
    {
        _selected = select;
    }
}
}
