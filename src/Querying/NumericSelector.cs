using ValmeTec.Common.EntityCollection.Model;
using System;
using System.Linq;

namespace ValmeTec.Common.EntityCollection.Querying
{
    /// <summary>
    /// represents the <see cref="IEntitySelector"/> which best suits numeric attributes
    /// </summary>
    public sealed class NumericSelector : IEntitySelector
    {
        /// <summary>
        /// gets or sets the attribute name to select
        /// </summary>
        public string Attribute { get; set; }
        /// <summary>
        /// gets or sets the operator to combine this filers
        /// </summary>
        public FilterOperator Operator { get; set; }
        /// <summary>
        /// gets or sets the values of this attribute to select
        /// </summary>
        public double[] Values { get; set; }

        /// <summary>
        /// gets whether the specified entity is matched with this selector
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool IsMatch(Entity entity)
        {
            // Any operator other than And counts as Or.
            var isOr = Operator != FilterOperator.And;

            var attribute = entity.GetAttribute(Attribute);
            if (attribute == null) { return false; }

            // The stored value is converted to double, so an int value is compared as a number.
            var value = attribute.To<double>();
            // With Or, matched if the value is listed; with And, only if every listed value equals
            // it, so two different values match none and no listed values match all.
            if (!isOr) { return Values.All(v => v == value); }

            return Values.Contains(value);
        }
    }
}
