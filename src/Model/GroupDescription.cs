using System.Collections.Generic;
namespace ValmeTec.Common.EntityCollection.Model
{
    #region abstractions
    /// <summary>
    /// represents the group description indicates a special group definition
    /// </summary>
    public sealed class GroupDescription
    {
        /// <summary>
        /// gets or sets the attribute name to group
        /// </summary>
        public string Attribute { get; set; }
        /// <summary>
        /// gets or sets the group size to use for grouping
        /// </summary>
        public double Size { get; set; }
        /// <summary>
        /// gets or sets a value indicating whether groups are created automatically
        /// </summary>
        public bool Auto { get; set; }
        /// <summary>
        /// gets or sets the type describes how to group
        /// </summary>
        public GroupType Type { get; set; }
        /// <summary>
        /// gets or sets the pattern describes how to group
        /// </summary>
        public GroupPattern Pattern { get; set; }
        /// <summary>
        /// gets the group items
        /// </summary>
        public IList<IGroupItem> Items { get; private set; }

        /// <summary>
        /// creates a new instance of the <see cref="GroupDescription"/> class
        /// </summary>
        public GroupDescription()
        {
            // Items start empty; for non-auto grouping all items must be of one kind, since the
            // first item decides how grouping is done.
            Items = new List<IGroupItem>();
        }
    }
    #endregion

    /// <summary>
    /// A labelled numeric range with inclusive lower and upper bounds.
    /// </summary>
    public sealed class NumericRangeGroupItem : IGroupItem
    {
        public string Label { get; set; }
        public double Lower { get; set; }
        public double Upper { get; set; }
    }
    /// <summary>
    /// A label shared by a list of values; each value may appear under only one label within a
    /// description.
    /// </summary>
    public sealed class EditorialValueGroupItem : IGroupItem
    {
        public string Label { get; set; }
        public IList<string> Values { get; private set; }
        public EditorialValueGroupItem() { Values = new List<string>(); }
    }
}
