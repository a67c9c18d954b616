using ValmeTec.Common.EntityCollection.Model;

using System;
using System.Linq;

namespace ValmeTec.Common.EntityCollection.Querying
{
    /// <summary>
    /// Represents a selector to match an entity on text values.
    /// </summary>
    public sealed class TextSelector : IEntitySelector
    {
        /// <summary>
        /// Gets or sets the attribute.
        /// </summary>
        public string Attribute
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the operator.
        /// </summary>
        public FilterOperator Operator
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the range for this selector.
        /// </summary>
        public String[] Values
        {
            get;
            set;
        }

        /// <summary>
        /// Determines whether an entity matches this selector.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns><c>True</c> if the entity matches, otherwise <c>false</c>.</returns>
        public bool IsMatch(Entity entity)
        {
            // Any operator other than And is treated as Or.
            bool isOr = this.Operator != FilterOperator.And;
            // The cast assumes the attribute is text; a value of another type throws here.
            TextAttributeValue attribute = (TextAttributeValue)entity.GetAttribute(this.Attribute);

            if (attribute == null)
            {
                return false;
            }

            string[] values = attribute.Values;
            
            foreach (string value in this.Values)
	        {
                // Under Or the first value found returns true at once; under And the first value
                // missing returns false at once.
                if (values.Contains(value, StringComparer.CurrentCultureIgnoreCase) == isOr)
                {
                    return isOr;
                }
	        }

            // Reached only when no value ended the loop early: under Or no value was found, under
            // And every value was present. With no chosen values, Or gives false and And gives
            // true.
            return !isOr;
        }
    }
}
