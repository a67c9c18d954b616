using System.Collections.Generic;

namespace ValmeTec.Common.EntityCollection.Query
{
    /// <summary>
    /// represents the query context with the chosen filters, the sorting and the page to get
    /// </summary>
    public sealed class EntityQuery
    {
        /// <summary>
        /// gets or sets the chosen filters
        /// </summary>
        public IEnumerable<AttributeFilter> Filters { get; set; }
        /// <summary>
        /// gets or sets the identifier of the sorting to use
        /// </summary>
        public string SortIdentifier { get; set; }
        /// <summary>
        /// gets or sets the page to get
        /// </summary>
        public Page Page { get; set; }

        /// <summary>
        /// creates a new instance of the <see cref="EntityQuery"/> class with no filters and no paging
        /// </summary>
        public EntityQuery()
        {
            this.Filters = new List<AttributeFilter>();
            this.Page = new Page();
        }
    }

    /// <summary>
    /// represents the page of entities to get
    /// </summary>
    public sealed class Page
    {
        /// <summary>
        /// gets or sets the count of entities to skip
        /// </summary>
        public int Skip { get; set; }
        /// <summary>
        /// gets or sets the count of entities to take
        /// </summary>
        public int Take { get; set; }

        /// <summary>
        /// creates a new instance of the <see cref="Page"/> class that means no paging
        /// </summary>
        public Page()
        {
            this.Skip = 0;
            this.Take = int.MaxValue;
        }
    }
}
