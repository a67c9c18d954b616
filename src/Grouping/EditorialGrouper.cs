/*
 * Maps an entity to a group label from editorial definitions: one grouper picks the first numeric
 * range that holds the attribute value, the other looks the raw value up in a value-to-label
 * table, and an entity without the attribute gets the empty label.
 */
using System;
using System.Collections.Generic;
using ValmeTec.Common.EntityCollection.Model;
namespace ValmeTec.Common.EntityCollection.Grouping
{
    #region NumericRangeGroupDescription
    sealed class RangeEditorialGrouper : IEntityGrouper
    {
        private string DEFAULT = string.Empty;

        public string Attribute { get; set; }
        public IList<NumericRangeGroupItem> Groups { get; set; }

        public string GetGroupIdentifier(Entity entity)
        {
            var attribute = entity.GetAttribute(Attribute);
            if (attribute == null) { return DEFAULT; }

            // The value is converted to double, so an int value falls into its range as well.
            var value = attribute.To<double>();

            // Ranges are tried in list order with both bounds inclusive, so with ranges 0–10 and
            // 10–20 a value of 10 gets the first range's label.
            foreach (var group in this.Groups)
            {
                if (value >= group.Lower && value <= group.Upper) { return group.Label; }
            }

            return DEFAULT;
        }
    }
    #endregion

    #region ListGroupDescription
    sealed class ValueEditorialGrouper : IEntityGrouper
    {
        private string DEFAULT = string.Empty;

        public string Attribute { get; set; }
        public IDictionary<object, string> Values { get; set; }

        public string GetGroupIdentifier(Entity entity)
        {
            var attribute = entity.GetAttribute(Attribute);
            if (attribute == null) { return DEFAULT; }

            var value = attribute.Value;
            // The raw value is looked up without conversion, so a value stored as int 5 does not
            // find a string key "5".
            if (!Values.ContainsKey(value)) { return DEFAULT; }

            return Values[value];
        }
    }
    #endregion
}
