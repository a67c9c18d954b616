/*
 * Builds one entity selector from the user's attribute selections, pairing each selection with the
 * attribute definition and filter that share its attribute ID and choosing numeric or text
 * matching by attribute type.
 */
using System;
using System.Linq;
using ValmeTec.Common.EntityCollection.Query;
using ValmeTec.Common.EntityCollection.Model;
using System.Collections.Generic;

namespace ValmeTec.Common.EntityCollection.Querying
{
    sealed class EntitySelectorFactory
    {
        internal static IEntitySelector Create(IEnumerable<AttributeDefinition> attributes, IEnumerable<Filter> filters, IEnumerable<AttributeFilter> selection)
        {
            var count = selection.Count();
            // The query's Where step reads null as no filtering, and a single selection skips the
            // composite wrapper.
            if (count == 0) { return null; }
            else if (count == 1)
            {
                var first = selection.First();
                // Single throws unless exactly one definition and exactly one filter carry the
                // selected ID.
                var attribute = attributes.Single(a => a.ID == first.Attribute);
                var filter = filters.Single(f => f.Attribute == first.Attribute);
                return CreateAttributeSelector(attribute, filter, first);
            }

            // Several selections combine with And: the composite matches only when every selector
            // does.
            var composite = new CompositeSelector();
            foreach (var select in selection)
            {
                var attribute = attributes.Single(a => a.ID == select.Attribute);
                var filter = filters.Single(f => f.Attribute == select.Attribute);
                var selector = CreateAttributeSelector(attribute, filter, select);
                composite.Selectors.Add(selector);
            }

            return composite;
        }

        static IEntitySelector CreateAttributeSelector(AttributeDefinition attribute, Filter filter, AttributeFilter select)
        {
            if (attribute.Type == AttributeType.Date || attribute.Type == AttributeType.Boolean || attribute.Type == AttributeType.Unknown) { throw new NotSupportedException(string.Format("{0} is not supported yet. Please contact example\\jdoe.", attribute.Type)); }

            // The operator comes from the filter definition, numeric values are converted to
            // double, and any other supported type matches as text.
            if (attribute.Type == AttributeType.Numeric) { return new NumericSelector { Attribute = select.Attribute, Operator = filter.Operator, Values = select.GetValues<double>() }; }

            return new TextSelector { Attribute = select.Attribute, Operator = filter.Operator, Values = select.GetValues() };
        }
    }
}
