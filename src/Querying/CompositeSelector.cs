using ValmeTec.Common.EntityCollection.Model;
using System.Collections.Generic;

namespace ValmeTec.Common.EntityCollection.Querying
{
    /// <summary>
    /// represents the composite of <see cref="IEntitySelector"/>
    /// </summary>
    public sealed class CompositeSelector : IEntitySelector
    {
        /// <summary>
        /// gets the child <see cref="IEntitySelector"/>s
        /// </summary>
        public IList<IEntitySelector> Selectors { get; set; }

        /// <summary>
        /// creates a new instance of the <see cref="CompositeSelector"/> class
        /// </summary>
        public CompositeSelector()
        {
            this.Selectors = new List<IEntitySelector>();
        }

        /// <summary>
        /// gets whether the specified entity is matched with its selectors
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool IsMatch(Entity entity)
        {
            // All children must match, so the composite is an AND of its selectors; an empty list
            // matches every entity.
            foreach (var selector in Selectors)
            {
                var isMatch = selector.IsMatch(entity);
                if (!isMatch) { return false; }
            }

            return true;
        }
    }
}
