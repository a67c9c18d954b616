namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// Defines a pattern to group entities by attribute values.
    /// </summary>
    public enum GroupPattern
    {
        /// <summary>
        /// The first significant characters will be used for the current division.
        /// </summary>
        First,

        /// <summary>
        /// The full attribute value will be used for the current division.
        /// </summary>
        Whole,

        /// <summary>
        /// No grouping is applied.
        /// </summary>
        None
    }
}
