/*
 * Chooses a grouper for a group description: Auto descriptions go to the pattern-based grouper,
 * and otherwise the type of the first item decides between the range grouper and the value
 * grouper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValmeTec.Common.EntityCollection.Model;
namespace ValmeTec.Common.EntityCollection.Grouping
{
    /// <summary>
    /// contains extension methods for creating entity groupers
    /// </summary>
    public static class EntityGrouperFactory
    {
        /// <summary>
        /// creates new instance of the <see cref="IEntityGrouper"/> based on the specified <see cref="GroupDescription"/>
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        public static IEntityGrouper Create(GroupDescription description)
        {
            if (description.Auto) { return new AutoGrouper(description); }

            // Only the first item's type is checked and every item is then cast to it, so mixed
            // item kinds throw InvalidCastException; an empty Items list gives null here and ends
            // in NotSupportedException.
            var item = description.Items.FirstOrDefault();
            if (item is NumericRangeGroupItem)
            {
                return new RangeEditorialGrouper
                {
                    Attribute = description.Attribute,
                    Groups = description.Items.Select(a => (NumericRangeGroupItem)a).ToList()
                };
            }

            if (item is EditorialValueGroupItem)
            {
                var values = new Dictionary<object, string>();
                foreach (var groupItem in description.Items)
                {
                    var valueItem = (EditorialValueGroupItem)groupItem;
                    var label = valueItem.Label;
                    // Each listed value maps to its item's label, and a value listed twice, even
                    // under another label, makes Add throw ArgumentException.
                    foreach (var value in valueItem.Values) { values.Add(value, label); }
                }
                return new ValueEditorialGrouper { Attribute = description.Attribute, Values = values };
            }

            throw new NotSupportedException();
        }
    }
}
