using System.Collections.Generic;

namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// represents the collection of entities
    /// </summary>
    public sealed class EntityCollection
    {
        /// <summary>
        /// gets or sets the collection name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// gets or sets the identifier of the default sort
        /// </summary>
        public string DefaultSortIdentifier { get; set; }
        /// <summary>
        /// gets or sets the total count of entities in the this collection
        /// </summary>
        public double Total { get; set; }
        /// <summary>
        /// gets or sets the image description
        /// </summary>
        public ImageDescription Image { get; set; }
        /// <summary>
        /// gets or sets the title formatting
        /// </summary>
        public EntityFormatter Title { get; set; }
        
        /// <summary>
        /// gets the attrinutes of this collection
        /// </summary>
        public IList<AttributeDefinition> Attributes { get; private set; }
        /// <summary>
        /// gets the filters
        /// </summary>
        public IList<Filter> Filters { get; private set; }
        /// <summary>
        /// gets the sortings
        /// </summary>
        public IDictionary<string, Sort> Sorts { get; private set; }
        /// <summary>
        /// gets entities
        /// </summary>
        public IList<Entity> Entities { get; private set; }

        /// <summary>
        /// creates a new instance of the <see cref="EntityCollection"/> class
        /// </summary>
        public EntityCollection()
        {
            // All lists start empty so callers can add to them right away; only the properties
            // themselves are read-only.
            this.Attributes = new List<AttributeDefinition>();
            this.Filters = new List<Filter>();
            this.Sorts = new Dictionary<string, Sort>();
            this.Entities = new List<Entity>();
        }
    }
}
