/*
 * Runs a query over entities as a parallel LINQ pipeline: filter by selector, then sort, then skip
 * and take a page, with each step passing the query through unchanged when its setting is absent
 * or at its default.
 */
using ValmeTec.Common.EntityCollection.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValmeTec.Common.EntityCollection.Querying
{
    sealed class QueryDescriptor
    {
        public Sort Sort { get; set; }
        public IEntitySelector Selector { get; set; }

        public int Skip { get; set; }
        public int Take { get; set; }

        public QueryDescriptor()
        {
            Skip = 0;
            // Skip 0 and Take int.MaxValue are the values the builder treats as no paging.
            Take = int.MaxValue;
        }
    }

    static class QueryBuilder
    {
        internal static IEnumerable<Entity> GetQuery(QueryDescriptor descriptor, IEnumerable<Entity> set)
        {
            // Filtering before paging makes pages count only matching entities, and sorting before
            // Skip and Take makes a page a slice of the sorted order, e.g. Skip 20 and Take 10
            // yield the 21st to 30th sorted matches.
            var steps = new[] { new QueryBuildingStep(Where), new QueryBuildingStep(Sort), new QueryBuildingStep(Skip), new QueryBuildingStep(Take) };

            var query = set.AsParallel();
            foreach (var step in steps)
            {
                query = step(descriptor, query);
            }

            return query;
        }

        static ParallelQuery<Entity> Where(QueryDescriptor descriptor, ParallelQuery<Entity> query)
        {
            if (descriptor.Selector == null) { return query; }

            var selector = descriptor.Selector;
            return query.Where(selector.IsMatch);
        }
        static ParallelQuery<Entity> Sort(QueryDescriptor descriptor, ParallelQuery<Entity> query)
        {
            if (descriptor.Sort == null) { return query; }

            var sort = descriptor.Sort;
            switch (sort.Direction)
            {
                case SortDirection.Descending:
                    return query.OrderByDescending(a => GetValue(a, sort.Attribute));
                case SortDirection.Ascending:
                default:
                    // Any direction other than Descending sorts ascending.
                    return query.OrderBy(a => GetValue(a, sort.Attribute));
            }
        }
        static ParallelQuery<Entity> Skip(QueryDescriptor descriptor, ParallelQuery<Entity> query)
        {
            if (descriptor.Skip == 0) { return query; }

            return query.Skip(descriptor.Skip);
        }

        static ParallelQuery<Entity> Take(QueryDescriptor descriptor, ParallelQuery<Entity> query)
        {
            if (descriptor.Take == int.MaxValue) { return query; }

            return query.Take(descriptor.Take);
        }

        static object GetValue(Entity entity, string attribute)
        {
            var value = entity.GetAttribute(attribute);
            // Entities without the attribute sort by null, which the default comparer places
            // before any value in ascending order.
            if (value == null) { return null; }

            return value.Value;
        }

        /// <summary>
        /// Shared signature that lets the four steps be chained from one array.
        /// </summary>
        private delegate ParallelQuery<Entity> QueryBuildingStep(QueryDescriptor description, ParallelQuery<Entity> query);
    }
}
