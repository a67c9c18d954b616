/*
 * checks that EntityGrouperFactory picks a grouper from a GroupDescription (an auto pattern on one
 * attribute, numeric range items or editorial value lists) and rejects descriptions it cannot map.
 */
using System;
using ValmeTec.Common.EntityCollection.Grouping;
using ValmeTec.Common.EntityCollection.Model;
using Xunit;

namespace ValmeTec.Common.EntityCollection.Tests
{
    public class EntityGrouperFactoryTests
    {
        [Fact]
        public void CreateGroupsByPatternRangeAndValueList()
        {
            var whole = EntityGrouperFactory.Create(new GroupDescription { Attribute = "name", Auto = true, Pattern = GroupPattern.Whole });
            Assert.Equal("Tea", whole.GetGroupIdentifier(Sample.Entity("Tea", 3.0)));

            var first = EntityGrouperFactory.Create(new GroupDescription { Attribute = "name", Auto = true, Pattern = GroupPattern.First });
            Assert.Equal("a", first.GetGroupIdentifier(Sample.Entity("apple", 1.0)));
            // a first character that is not a letter, and an entity with no value at all, both
            // fall into the catch-all group "#".
            Assert.Equal("#", first.GetGroupIdentifier(Sample.Entity("7Up", 2.0)));
            Assert.Equal("#", first.GetGroupIdentifier(new Entity()));

            var ranges = new GroupDescription { Attribute = "price" };
            ranges.Items.Add(new NumericRangeGroupItem { Label = "cheap", Lower = 0, Upper = 2 });
            ranges.Items.Add(new NumericRangeGroupItem { Label = "dear", Lower = 2, Upper = 4 });
            var range = EntityGrouperFactory.Create(ranges);
            // 2 is the shared bound of both ranges and the test expects it in cheap, while 4 lands
            // in dear, so an upper bound counts as inside its range.
            Assert.Equal("cheap", range.GetGroupIdentifier(Sample.Entity("Cola", 2.0)));
            Assert.Equal("dear", range.GetGroupIdentifier(Sample.Entity("Soup", 4.0)));
            // a value outside every range, here 9, yields the empty identifier rather than an
            // error.
            Assert.Equal(string.Empty, range.GetGroupIdentifier(Sample.Entity("Wine", 9.0)));

            var lists = new GroupDescription { Attribute = "name" };
            var drinks = new EditorialValueGroupItem { Label = "drinks" };
            drinks.Values.Add("Tea");
            drinks.Values.Add("Cola");
            lists.Items.Add(drinks);
            var list = EntityGrouperFactory.Create(lists);
            Assert.Equal("drinks", list.GetGroupIdentifier(Sample.Entity("Cola", 2.0)));
            Assert.Equal(string.Empty, list.GetGroupIdentifier(Sample.Entity("Soup", 4.0)));

            // both descriptions are refused when the grouper is created, not later when an
            // identifier is asked for.
            Assert.Throws<NotSupportedException>(() => EntityGrouperFactory.Create(new GroupDescription { Auto = true, Pattern = GroupPattern.None }));
            Assert.Throws<NotSupportedException>(() => EntityGrouperFactory.Create(new GroupDescription()));
        }
    }
}
