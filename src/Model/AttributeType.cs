namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// Defines the value type of an attribute;
    /// </summary>
    public enum AttributeType
    {
        /// <summary>
        /// The value is stored as a number, either integer or decimal.
        /// </summary>
        Numeric,

        /// <summary>
        /// The value is stored as text.
        /// </summary>
        Text,

        /// <summary>
        /// The value is a date/time-value.
        /// </summary>
        Date,

        /// <summary>
        /// The value is either <c>true</c> or <c>false</c>.
        /// </summary>
        Boolean,

        /// <summary>
        /// The value is an image.
        /// </summary>
        Image,

        /// <summary>
        /// The value is an identifier.
        /// </summary>
        Identifier,

        /// <summary>
        /// The value type is unknown.
        /// </summary>
        Unknown,
        
        /// <summary>
        /// The value is a tile image.
        /// </summary>
        TileImage,
    }
}
