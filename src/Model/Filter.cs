using System.Collections.Generic;

namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// represents the filter definition that indicates how to create filter with specific UI and behavior
    /// </summary>
    public sealed class Filter
    {
        /// <summary>
        /// gets or sets the display name for this filter
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// gets or sets the attribute name to filter
        /// </summary>
        public string Attribute { get; set; }
        /// <summary>
        /// gets or sets the filter operator, who are 'and' and 'or', which indicates that the target entity contains all selected filters or any filter
        /// </summary>
        public FilterOperator Operator { get; set; }
        /// <summary>
        /// gets filter items
        /// </summary>
        public IList<FilterItem> Items { get; private set; }

        /// <summary>
        /// creates a new instance of the <see cref="Filter"/> class
        /// </summary>
        public Filter()
        {
            // Items start empty; the collection itself cannot be replaced, only filled.
            Items = new List<FilterItem>();
        }
    }

    /// <summary>
    /// represents the filter item that indicates kind of a special editorial value to filter an entity
    /// </summary>
    public sealed class FilterItem
    {
        /// <summary>
        /// gets or sets the display name for this composition
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// gets or sets the lower value
        /// </summary>
        public double Lower { get; set; }
        /// <summary>
        /// gets or sets the upper value
        /// </summary>
        public double Upper { get; set; }
    }
}
