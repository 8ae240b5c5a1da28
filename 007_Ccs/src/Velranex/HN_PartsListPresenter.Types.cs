using System;
using System.Collections.Generic;
using Ccs;

namespace Velranex
{
    // The article-type tree of the parts-list window: the parts grouped by the table they go to,
    // and within a kind, the parts that add up into one line (as the accumulated tables do).
    public partial class HN_PartsListPresenter
    {
        private HN_PL_PartsTypesContainer CreatePartsListWithArticleTypes(List<HN_PL_Part> flatCompletePartsList)
        {
            HN_PL_PartsTypesContainer container = new HN_PL_PartsTypesContainer();
            foreach (HN_PL_Part part in flatCompletePartsList)
            {
                if (part.GetOldPart() == null)
                    continue;
                HN_PL_PartsTypesComposition composition = container.GetOrCreateCompostionByType(part.GetOldPart().GetTypeOfDestinationTable());
                bool added = false;
                foreach (HN_PL_PartTypeContainer partsContainer in composition.GetPartsContainers())
                {
                    if (partsContainer.TryAddPartToContainer(part))
                    {
                        added = true;
                        break;
                    }
                }
                if (!added)
                    composition.AddPartsContainer(new HN_PL_PartTypeContainer(part));
            }
            return container;
        }
    }
}
