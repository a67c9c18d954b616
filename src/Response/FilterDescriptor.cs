using System.Collections.Generic;

namespace ValmeTec.Common.EntityCollection.Response
{
    /// <summary>
    /// represents a filter with the choices that are left for the current selection
    /// </summary>
    public sealed class FilterDescriptor
    {
        /// <summary>
        /// gets or sets the attribute name to filter
        /// </summary>
        public string Attribute { get; set; }
        /// <summary>
        /// gets or sets the display name for this filter
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// gets or sets the choices, each a <see cref="FilterItemDescriptor"/>
        /// </summary>
        public IList<object> Items { get; set; }
    }

    /// <summary>
    /// represents a choice of a filter
    /// </summary>
    public sealed class FilterItemDescriptor
    {
        /// <summary>
        /// gets or sets the display label
        /// </summary>
        public string Label { get; set; }
        /// <summary>
        /// gets or sets the value to filter
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// gets or sets whether this choice is selected in the current filters
        /// </summary>
        public bool Selected { get; set; }
    }
}
