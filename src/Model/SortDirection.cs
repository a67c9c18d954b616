namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// Defines a direction for sorting values.
    /// </summary>
    public enum SortDirection
    {
        /// <summary>
        /// Smallest to largest.
        /// </summary>
        Ascending,

        /// <summary>
        /// Largest to smallest.
        /// </summary>
        Descending
    }
}
