namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// reprerents a definition of an attribute
    /// </summary>
    public sealed class AttributeDefinition
    {
        /// <summary>
        /// gets or sets the identifier of the attribute
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// gets the position of the attribute
        /// </summary>
        public int Position { get; set; }
        /// <summary>
        /// gets or sets the type of the attribute to handle it correctly
        /// </summary>
        public AttributeType Type { get; set; }

        /// <summary>
        /// creates a new instance of the <see cref="AttributeDefinition"/> class
        /// </summary>
        /// <param name="id"></param>
        /// <param name="position"></param>
        /// <param name="type"></param>
        public AttributeDefinition(string id, int position, AttributeType type)
        {
            // Position and Type are stored as given; the type later decides which selector a
            // filter on this attribute gets.
            this.ID = id;
            this.Position = position;
            this.Type = type;
        }

        /// <summary>
        /// creates a new instance of the <see cref="AttributeDefinition"/> class
        /// </summary>
        public AttributeDefinition()
        {

        }
    }
}
