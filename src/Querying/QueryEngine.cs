using ValmeTec.Common.EntityCollection.Model;
using ValmeTec.Common.EntityCollection.Query;
using System.Collections.Generic;
using System.Linq;
using ValmeTec.Common.EntityCollection.Querying;
namespace ValmeTec.Common.EntityCollection.Querying
{
    /// <summary>
    /// represents the engine to manage an query
    /// </summary>
    public sealed class QueryEngine
    {
        /// <summary>
        /// gets the attributes of the collection
        /// </summary>
        public IEnumerable<AttributeDefinition> Attributes { get; private set; }
        /// <summary>
        /// gets the filters of the collection
        /// </summary>
        public IEnumerable<Filter> Filters { get; private set; }
        /// <summary>
        /// gets the dictionary that maps from the sort identifier to sorting
        /// </summary>
        public IDictionary<string, Sort> Sorts { get; private set; }
        /// <summary>
        /// gets the entities of the collection
        /// </summary>
        public IEnumerable<Entity> Entities { get; private set; }

        /// <summary>
        /// creates a new instance of the <see cref="QueryEngine"/> class
        /// </summary>
        /// <param name="attributes"></param>
        /// <param name="filters"></param>
        /// <param name="sorts"></param>
        /// <param name="entities"></param>
        public QueryEngine(IEnumerable<AttributeDefinition> attributes, IEnumerable<Filter> filters, IEnumerable<Sort> sorts, IEnumerable<Entity> entities)
        {
            this.Attributes = attributes;
            this.Filters = filters;
            // Sort identifiers must be unique and non-null or ToDictionary throws.
            this.Sorts = sorts.ToDictionary(sort => sort.Identifier, sort => sort);
            this.Entities = entities;
        }

        /// <summary>
        /// gets the queries from this engine using the specified query context
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public IEnumerable<Entity> Query(EntityQuery query)
        {
            // The sort identifier must exist, or the lookup throws KeyNotFoundException.
            var sort = this.Sorts[query.SortIdentifier];

            // Paging values come straight from the query; Skip 0 and Take int.MaxValue mean no
            // paging.
            return QueryBuilder.GetQuery(new QueryDescriptor
            {
                Sort = sort,
                Skip = query.Page.Skip,
                Take = query.Page.Take,
                Selector = EntitySelectorFactory.Create(Attributes, Filters, query.Filters)
            }, Entities);
        }
    }
}
