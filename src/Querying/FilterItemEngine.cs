using ValmeTec.Common.EntityCollection.Model;
using ValmeTec.Common.EntityCollection.Query;
using ValmeTec.Common.EntityCollection.Response;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValmeTec.Common.EntityCollection.Querying
{
    /// <summary>
    /// Handles the computation of all currently applicalbe filter item for a specific result set.
    /// </summary>
    public class FilterItemEngine
    {
        /// <summary>
        /// Gets the attribues used by this engine.
        /// </summary>
        public IEnumerable<AttributeDefinition> Attributes
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the filter used by this engine.
        /// </summary>
        public IEnumerable<Filter> Filters
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the sorts used by this engine.
        /// </summary>
        public IDictionary<string, Sort> Sorts
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the entity collection which this engine runs over.
        /// </summary>
        public IEnumerable<Entity> Entities
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Initialises a new instance of the <see cref="FilterItemEngine"/> class.
        /// </summary>
        /// <param name="attributes">The attributes provided by the result set.</param>
        /// <param name="filters">The filters supported by the result set.</param>
        /// <param name="entities">The entity collection.</param>
        public FilterItemEngine(IEnumerable<AttributeDefinition> attributes, IEnumerable<Filter> filters, IEnumerable<Entity> entities)
        {
            this.Attributes = attributes;
            this.Filters = filters;
            this.Entities = entities;
        }

        /// <summary>
        /// Computes all currently applicable filter items.
        /// </summary>
        /// <param name="filters">The filters currently used to narrow the results.</param>
        /// <returns>All currently applicable filter items.</returns>
        public IEnumerable<FilterDescriptor> Compute(IEnumerable<AttributeFilter> filters)
        {
            IList<FilterDescriptor> descriptors = new List<FilterDescriptor>();

            foreach (Filter filter in this.Filters)
            {
                // Leaving out this filter's own attribute lets its choices be counted against the
                // other active filters only, so picking one value does not hide its siblings.
                IEnumerable<AttributeFilter> otherFilters = filters.Where(f => f.Attribute != filter.Attribute);
                // The full filter set is passed alongside the narrowed list, so the selector is
                // rebuilt once per filter.
                IEntitySelector selector = EntitySelectorFactory.Create(this.Attributes, this.Filters, otherFilters);
                IEnumerable<Entity> subset = QueryBuilder.GetQuery(new QueryDescriptor
                {
                    Selector = selector
                }, this.Entities);

                FilterDescriptor item = new FilterDescriptor();
                item.Attribute = filter.Attribute;
                item.Name = filter.Name;

                // Values are compared by the Distinct step before they are turned into text, so
                // two values that give the same string can each appear as a choice.
                item.Items = subset
                    .AsParallel()
                    .Select(a => a.GetAttribute(filter.Attribute))
                    .Where(a => a != null)
                    .Select(a => a.Value)
                    .Distinct()
                    .Select(a =>
                        {
                            FilterItemDescriptor f = new FilterItemDescriptor();
                            f.Label = a.ToString();
                            f.Value = a.ToString();
                            // Selection is looked up once for each distinct value, and the active
                            // filters are searched each time.
                            f.Selected = this.IsFilterItemSelected(filter.Attribute, a.ToString(), filters);
                            return f;
                        })
                        .OrderBy(a => a.Label)
                        .ToList<object>();

                descriptors.Add(item);
            }

            return descriptors;
        }

        private bool IsFilterItemSelected(string attribute, string item, IEnumerable<AttributeFilter> filters)
        {
            // SingleOrDefault throws if two active filters name the same attribute.
            AttributeFilter attributeFilter = filters.SingleOrDefault(f => f.Attribute == attribute);

            if (attributeFilter == null)
            {
                return false;
            }

            string[] values = attributeFilter.GetValues();

            // Matching ignores case under the current culture, the same rule TextSelector uses.
            return values.Contains(item, StringComparer.CurrentCultureIgnoreCase);
        }
    }
}
