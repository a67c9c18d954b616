/*
 * checks that numeric attributes compare by converted value whatever the boxed type (double, int
 * or string), and that the And operator needs each chosen value on one entity.
 */
using System.Linq;
using ValmeTec.Common.EntityCollection.Grouping;
using ValmeTec.Common.EntityCollection.Model;
using ValmeTec.Common.EntityCollection.Querying;
using ValmeTec.Common.EntityCollection.Response;
using Xunit;

namespace ValmeTec.Common.EntityCollection.Tests
{
    public class NumericAttributeTests
    {
        [Fact]
        public void NumericValuesAreConvertedNotUnboxed()
        {
            var collection = Sample.Create();
            var engine = new FilterItemEngine(collection.Attributes, collection.Filters, collection.Entities);

            var prices = engine.Compute(new[] { Sample.Select("price", 3.0, 4.0) }).Single(d => d.Attribute == "price").Items.Cast<FilterItemDescriptor>();
            // prices stored as doubles are shown as "1" to "4", and the selected 3.0 and 4.0 come
            // back as the values "3" and "4".
            Assert.Equal(new[] { "1", "2", "3", "4" }, prices.Select(i => i.Label));
            Assert.Equal(new[] { "3", "4" }, prices.Where(i => i.Selected).Select(i => i.Value));

            Assert.Equal(new[] { "Tea" }, Sample.Names(collection, "name", Sample.Select("price", "3")));
            // the string "3" and the int 3 both match the stored double 3.0.
            Assert.Equal(new[] { "Tea" }, Sample.Names(collection, "name", Sample.Select("price", 3)));

            // Water stores its price as an int, unlike the others, so selecting 1.0 and grouping
            // into cheap both have to work across types.
            collection.Entities.Add(Sample.Entity("Water", 1, "cold"));
            Assert.Equal(new[] { "Apple", "Water" }, Sample.Names(collection, "name", Sample.Select("price", 1.0)));
            var ranges = new GroupDescription { Attribute = "price" };
            ranges.Items.Add(new NumericRangeGroupItem { Label = "cheap", Lower = 0, Upper = 2 });
            Assert.Equal("cheap", EntityGrouperFactory.Create(ranges).GetGroupIdentifier(collection.Entities.Last()));
        }

        [Fact]
        public void NumericAndNeedsEveryChosenValue()
        {
            var collection = Sample.Create();
            var price = collection.Filters.Single(f => f.Attribute == "price");

            price.Operator = FilterOperator.And;
            Assert.Equal(new[] { "Tea" }, Sample.Names(collection, "name", Sample.Select("price", 3.0)));
            // no entity has both price 3 and price 4, so And returns nothing while Or returns
            // both.
            Assert.Empty(Sample.Names(collection, "name", Sample.Select("price", 3.0, 4.0)));
            price.Operator = FilterOperator.Or;
            Assert.Equal(new[] { "Soup", "Tea" }, Sample.Names(collection, "name", Sample.Select("price", 3.0, 4.0)));
        }
    }
}
