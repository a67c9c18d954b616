namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// Defines the operators between different filter values for an attribute.
    /// </summary>
    public enum FilterOperator
    {
        /// <summary>
        /// Only one filter value has to match.
        /// </summary>
        Or,

        /// <summary>
        /// All filters values have to match.
        /// </summary>
        And
    }
}
