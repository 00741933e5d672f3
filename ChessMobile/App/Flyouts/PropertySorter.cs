/*
 * Sorts a list by a property named at call time, reading each item's value through Reflector and
 * returning a new list in the chosen direction.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using IxreVik.Common;

namespace App.Flyouts
{
    class PropertySorter<T>
    {
        private string prop;

        public object GetSortValue(T item)
        {
            return Reflector.GetPropertyValue(item, prop);
        }

        public IList<T> SortList(IList<T> searchResult, ListSortDirection direction, string prop)
        {
            this.prop = prop;
            switch (direction)
            {
                case ListSortDirection.Ascending:
                    var ascendingQuery = searchResult.OrderBy((c) => GetSortValue(c));
                    return ascendingQuery.ToList();
                case ListSortDirection.Descending:
                    var descendingQuery = searchResult.OrderByDescending((c) => GetSortValue(c));
                    return descendingQuery.ToList();
            }
            // Reached only for a direction value outside Ascending and Descending, such as an
            // integer cast to the enum.
            return null;
        }
    }
}
