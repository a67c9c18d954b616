using System;

namespace ValmeTec.Common.EntityCollection.Model
{
    static class IAttributeValueExtension
    {
        internal static T To<T>(this IAttributeValue attribute)
        {
            // The value is converted, so an int stored in a numeric attribute reads as a double.
            return (T)Convert.ChangeType(attribute.Value, typeof(T));
        }
    }

    /// <summary>
    /// represents the general attribute that doesn't need special process and consider its value as an object any type
    /// </summary>
    public sealed class GenericAttributeValue : IAttributeValue
    {
        /// <summary>
        /// gets or sets the value of this attribute
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// creates a new instance of the <see cref="GenericAttributeValue"/> class
        /// </summary>
        /// <param name="value"></param>
        public GenericAttributeValue(object value)
        {
            this.Value = value;
        }
    }

    /// <summary>
    /// represents the textual attribute that indicates a value as a string
    /// </summary>
    public sealed class TextAttributeValue : IAttributeValue
    {
        /// <summary>
        /// gets or sets the value of this attribute
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// gets or sets the values of this attribute
        /// </summary>
        public string[] Values { get; set; }

        /// <summary>
        /// creates a new instance of the <see cref="TextAttributeValue"/> class
        /// </summary>
        /// <param name="values"></param>
        /// <remarks>The <see cref="Value"/> will be first value of the specified <paramref name="values"/></remarks>
        public TextAttributeValue(params string[] values)
        {
            // Value mirrors the first of several values so single-value consumers still work; no
            // values gives an empty string.
            this.Value = values.Length > 0 ? values[0] : string.Empty;
            this.Values = values;
        }
    }
}
