using ValmeTec.Common.EntityCollection.Grouping;
using ValmeTec.Common.EntityCollection.Model;
using System;
namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// represents the sorting description to create sortable UI
    /// </summary>
    public sealed class Sort
    {
        /// <summary>
        /// gets or sets the identifier of this sorting for UI
        /// </summary>
        public string Identifier { get; set; }
        /// <summary>
        /// gets or sets the display label for UI
        /// </summary>
        public string Label { get; set; }
        /// <summary>
        /// gets or sets the attribute name to sort
        /// </summary>
        public string Attribute { get; set; }
        /// <summary>
        /// gets or sets the direction to sort
        /// </summary>
        public SortDirection Direction { get; set; }
        /// <summary>
        /// gets or sets the subtitle formatting
        /// </summary>
        public EntityFormatter Subtitle { get; set; }
        /// <summary>
        /// gets or sets the group description
        /// </summary>
        public GroupDescription Group { get; set; }
    }
}
