/*
 * Contract for a filter that can be cleared, reports whether it is active, and yields an
 * expression string.
 */
namespace FilterableGridView.Filters
{
    interface IFilter
    {        
        void Clear();
        bool IsActive { get; }
        string FilterExpression { get; }
    }
}
