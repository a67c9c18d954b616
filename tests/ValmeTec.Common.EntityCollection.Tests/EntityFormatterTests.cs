/*
 * checks that EntityFormatter fills a composite format template with the named attribute values of
 * an entity.
 */
using Xunit;

namespace ValmeTec.Common.EntityCollection.Tests
{
    public class EntityFormatterTests
    {
        [Fact]
        public void FormatFillsTheTemplateFromAttributes()
        {
            var tea = Sample.Entity("Tea", 3.0);

            Assert.Equal("Tea (3)", new EntityFormatter("{0} ({1})", new[] { "name", "price" }).Format(tea));
            // a missing attribute, here size, leaves its slot empty instead of failing.
            Assert.Equal("Tea ()", new EntityFormatter("{0} ({1})", new[] { "name", "size" }).Format(tea));
            Assert.Equal(string.Empty, EntityFormatter.Empty.Format(tea));
        }
    }
}
