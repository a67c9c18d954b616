namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// Represents an attribute value.
    /// </summary>
    public interface IAttributeValue
    {
        /// <summary>
        /// Gets the value of this attribute.
        /// </summary>
        object Value
        {
            // Typed as object; filter choices show it through ToString.
            get;
        }
    }
}
