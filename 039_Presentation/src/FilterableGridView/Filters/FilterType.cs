/*
 * Lists four filter kinds plus a NotSupported value, five members in all.
 */
namespace FilterableGridView.Filters
{
    enum FilterType
    {
        Text,
        Number,
        Date,
        Bool,
        NotSupported        
    }
}
