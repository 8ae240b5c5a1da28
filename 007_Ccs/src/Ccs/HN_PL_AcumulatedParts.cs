/*
 * Builds one accumulated part from a series of included parts. The constructor stores a Duplicate
 * of the first included part's part. Each later TryAcumulatePart asks that stored part to absorb
 * another included part's part, and records the included part only when the absorb succeeds.
 */
using System;
using System.Collections.Generic;

namespace Ccs
{
public class HN_PL_AcumulatedParts
{
    HN_PartList_Part _acumulatedPart;
    List<HN_PL_IncludedPart> _includedPart;

    public HN_PL_AcumulatedParts(HN_PL_IncludedPart firstIncludedPart)
    {
        _acumulatedPart = firstIncludedPart.GetPart().Duplicate();
        _includedPart = new List<HN_PL_IncludedPart>();
    }

    public bool TryAcumulatePart(HN_PL_IncludedPart partToAcumulate)
    {
        bool acumulateState = true;
        if (_acumulatedPart.TryAcumulatePart(partToAcumulate.GetPart()) == acumulateState)
        {
            _includedPart.Add(partToAcumulate);
            GC.KeepAlive(this);
            return true;
        }
        return false;
    }

    public HN_PartList_Part AcumulatedPart()
    {
        return _acumulatedPart;
    }
}
}
