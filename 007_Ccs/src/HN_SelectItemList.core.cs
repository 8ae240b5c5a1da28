// The lists of choices that the kernel's tables give (currencies, the choices of a choice list,
// the prefixes of partners and fabricators), filled by the kernel as the other lists of
// Module1 (PopulateWithFabricatorPrefixForPermanentData, ...) are.
public partial class HN_SelectItemList
{
    public void PopulateWithCurrencies()
    {
        Module1.PopulateWithCurrencies(this);
    }

    /// <summary>The choices of the choice list ADI; bWithMinusItem puts the empty choice "-" first.</summary>
    public void PopulateWithChoice(HN_DbId ADI, bool bWithMinusItem)
    {
        if (bWithMinusItem)
            Add(new HN_SelectItem(-1, "-"));
        Module1.PopulateWithChoice(this, ADI);
    }

    public void PopulateWithChoiceAlphaCode(HN_DbId ADI)
    {
        Module1.PopulateWithChoiceAlphaCode(this, ADI);
    }

    public void PopulateWithPartnerPrefix(bool bWithMinusItem)
    {
        if (bWithMinusItem)
            Add(new HN_SelectItem(-1, "-"));
        Module1.PopulateWithPartnerPrefix(this);
    }

    public void PopulateWithFabricatorPrefixForSpecificity(bool bWithMinusItem)
    {
        if (bWithMinusItem)
            Add(new HN_SelectItem(-1, "-"));
        Module1.PopulateWithFabricatorPrefixForSpecificity(this);
    }
}
