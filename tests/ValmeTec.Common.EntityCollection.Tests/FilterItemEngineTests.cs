/*
 * checks that FilterItemEngine lists, for each filter, the choices left once the other filters are
 * applied, and marks the ones currently selected.
 */
using System.Linq;
using ValmeTec.Common.EntityCollection.Querying;
using ValmeTec.Common.EntityCollection.Response;
using Xunit;

namespace ValmeTec.Common.EntityCollection.Tests
{
    public class FilterItemEngineTests
    {
        [Fact]
        public void ComputeListsChoicesLeftByTheOtherFilters()
        {
            var collection = Sample.Create();
            var engine = new FilterItemEngine(collection.Attributes, collection.Filters, collection.Entities);

            var descriptors = engine.Compute(new[] { Sample.Select("tags", "HOT") }).ToDictionary(d => d.Attribute);

            var tags = descriptors["tags"].Items.Cast<FilterItemDescriptor>();
            // cold and fruit stay listed although only hot is chosen, so a filter's own selection
            // does not narrow its choices; "HOT" still marks hot, so matching ignores case.
            Assert.Equal(new[] { "cold", "fruit", "hot" }, tags.Select(i => i.Label));
            Assert.Equal(new[] { "hot" }, tags.Where(i => i.Selected).Select(i => i.Value));
            var names = descriptors["name"].Items.Cast<FilterItemDescriptor>();
            Assert.Equal(new[] { "Soup", "Tea" }, names.Select(i => i.Label));
            Assert.DoesNotContain(names, i => i.Selected);
        }
    }
}
