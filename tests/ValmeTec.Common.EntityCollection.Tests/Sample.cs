/*
 * builds a small catalogue of four entities with five typed attributes, one filter per attribute
 * and two sorts, and wraps the query engine so tests can ask for identifiers in sort order.
 */
using System.Linq;
using ValmeTec.Common.EntityCollection.Model;
using ValmeTec.Common.EntityCollection.Query;

namespace ValmeTec.Common.EntityCollection.Tests
{
    /// <summary>
    /// builds the collection of drinks and dishes the tests run over
    /// </summary>
    static class Sample
    {
        internal static Model.EntityCollection Create()
        {
            var collection = new Model.EntityCollection();
            collection.Attributes.Add(new AttributeDefinition("name", 0, AttributeType.Text));
            collection.Attributes.Add(new AttributeDefinition("tags", 1, AttributeType.Text));
            collection.Attributes.Add(new AttributeDefinition("price", 2, AttributeType.Numeric));
            collection.Attributes.Add(new AttributeDefinition("added", 3, AttributeType.Date));
            collection.Attributes.Add(new AttributeDefinition("stock", 4, AttributeType.Boolean));
            foreach (var attribute in collection.Attributes)
            {
                // each filter takes the attribute ID as both its name and its attribute, leaving
                // its operator at the default, which the tests expect to behave as Or.
                collection.Filters.Add(new Filter { Name = attribute.ID, Attribute = attribute.ID });
            }
            collection.Sorts.Add("name", new Sort { Identifier = "name", Attribute = "name" });
            // price sorts descending, so Names with the sort price returns Soup, Tea, Cola, Apple.
            collection.Sorts.Add("price", new Sort { Identifier = "price", Attribute = "price", Direction = SortDirection.Descending });

            collection.Entities.Add(Entity("Tea", 3.0, "hot", "drink"));
            collection.Entities.Add(Entity("Cola", 2.0, "cold", "drink"));
            collection.Entities.Add(Entity("Apple", 1.0, "fruit"));
            collection.Entities.Add(Entity("Soup", 4.0, "hot"));
            return collection;
        }

        /// <summary>
        /// price is an object so tests can store a double or an int; entities built here get only
        /// name, tags and price, never added or stock.
        /// </summary>
        internal static Entity Entity(string name, object price, params string[] tags)
        {
            var entity = new Entity { Identifier = name };
            entity.Attributes.Add("name", new TextAttributeValue(name));
            entity.Attributes.Add("tags", new TextAttributeValue(tags));
            entity.Attributes.Add("price", new GenericAttributeValue(price));
            return entity;
        }

        internal static AttributeFilter Select(string attribute, params object[] values)
        {
            return new AttributeFilter { Attribute = attribute, Value = values };
        }

        internal static string[] Names(Model.EntityCollection collection, string sort, params AttributeFilter[] filters)
        {
            // a new engine is built on each call, so changes a test makes to the collection before
            // calling, such as an operator or an added entity, are seen; identifiers equal the
            // names.
            var engine = new Querying.QueryEngine(collection.Attributes, collection.Filters, collection.Sorts.Values, collection.Entities);
            return engine.Query(new EntityQuery { SortIdentifier = sort, Filters = filters }).Select(e => e.Identifier).ToArray();
        }
    }
}
