/*
 * checks the whole query path: filtering with the Or and And operators, sorting by a named sort,
 * paging, and the errors for an unknown sort or an unsupported attribute type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValmeTec.Common.EntityCollection.Model;
using ValmeTec.Common.EntityCollection.Query;
using ValmeTec.Common.EntityCollection.Querying;
using Xunit;

namespace ValmeTec.Common.EntityCollection.Tests
{
    public class QueryEngineTests
    {
        [Fact]
        public void QueryFiltersSortsAndPages()
        {
            var collection = Sample.Create();

            Assert.Equal(new[] { "Apple", "Soup", "Tea" }, Sample.Names(collection, "name", Sample.Select("tags", "HOT", "fruit")));
            // the operator change stays on the shared filter, so later queries in this test run
            // with And on tags.
            collection.Filters.Single(f => f.Attribute == "tags").Operator = FilterOperator.And;
            Assert.Equal(new[] { "Tea" }, Sample.Names(collection, "name", Sample.Select("tags", "hot", "Drink")));
            Assert.Equal(new[] { "Soup", "Tea", "Cola", "Apple" }, Sample.Names(collection, "price"));

            var engine = new QueryEngine(collection.Attributes, collection.Filters, collection.Sorts.Values, collection.Entities);
            // sorted by name the order is Apple, Cola, Soup, Tea; skipping 1 and taking 2 leaves
            // Cola and Soup.
            var page = engine.Query(new EntityQuery { SortIdentifier = "name", Page = new Page { Skip = 1, Take = 2 } });
            Assert.Equal(new[] { "Cola", "Soup" }, page.Select(e => e.Identifier));

            Assert.Throws<KeyNotFoundException>(() => engine.Query(new EntityQuery { SortIdentifier = "colour" }));
            // date and boolean filters throw even though no entity carries those attributes.
            Assert.Throws<NotSupportedException>(() => Sample.Names(collection, "name", Sample.Select("added", DateTime.Today)));
            Assert.Throws<NotSupportedException>(() => Sample.Names(collection, "name", Sample.Select("stock", true)));
        }
    }
}
