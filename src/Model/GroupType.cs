namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// Defines different types of groups.
    /// </summary>
    public enum GroupType
    {
        /// <summary>
        /// General small blocks, usually with text over the image.
        /// </summary>
        Blocks,

        /// <summary>
        /// Special large buocks, representing a messurement in form of a histogram with data.
        /// </summary>
        Histogram
    }
}
