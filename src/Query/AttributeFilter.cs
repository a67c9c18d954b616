namespace ValmeTec.Common.EntityCollection.Query
{
    /// <summary>
    /// represents the filter a caller has chosen on an attribute with the selected values
    /// </summary>
    public sealed class AttributeFilter
    {
        /// <summary>
        /// gets or sets the attribute name to filter
        /// </summary>
        public string Attribute { get; set; }
        /// <summary>
        /// gets or sets the selected values as an object array
        /// </summary>
        public object Value { get; set; }
    }
}
