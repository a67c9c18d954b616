using System.Collections.Generic;
using System.Linq;

namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// represents the general entity
    /// </summary>
    public sealed class Entity
    {
        /// <summary>
        /// gets or sets the identifier of this entity
        /// </summary>
        public string Identifier { get; set; }
        /// <summary>
        /// gets or sets the image path of this entity
        /// </summary>
        public string Image { get; set; }
        /// <summary>
        /// gets the dictionary that maps from attribute identifier to its value
        /// </summary>
        public IDictionary<string, IAttributeValue> Attributes { get; private set; }

        /// <summary>
        /// creates a new instance of the <see cref="Entity"/> class
        /// </summary>
        public Entity()
        {
            // Attributes start empty; keys are attribute identifiers compared ordinally.
            Attributes = new Dictionary<string, IAttributeValue>();
        }
        /// <summary>
        /// gets the attribute with the specified identifier or returns null
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        internal IAttributeValue GetAttribute(string key)
        {
            IAttributeValue value;
            // A missing key gives null rather than throwing, which callers use to treat absent
            // attributes as no match or a default group.
            bool succeeded = Attributes.TryGetValue(key, out value);
            if (!succeeded) { return null; }

            return value;
        }
    }
}
