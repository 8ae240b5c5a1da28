/*
 * Pairs one distinct column value with whether the user checked it.
 */
namespace FilterableGridView.Filters
{
    internal class FilterItem<T>
    {
        public bool IsSelected { get; set; }
        public T Item { get; set; }
    }
}
