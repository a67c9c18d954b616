using ValmeTec.Common.EntityCollection.Model;
using System;

namespace ValmeTec.Common.EntityCollection
{
    /// <summary>
    /// represents the formatter that formats a <see cref="Entity"/> to a string with its attributes
    /// </summary>
    public sealed class EntityFormatter
    {
        /// <summary>
        /// The shared empty instance is created lazily and thread-safely; its empty template makes
        /// Format always return an empty string.
        /// </summary>
        private static readonly Lazy<EntityFormatter> instance = new Lazy<EntityFormatter>(() => new EntityFormatter(string.Empty, null), true);

        /// <summary>
        /// gets the empty formatter which does nothing
        /// </summary>
        public static EntityFormatter Empty { get { return instance.Value; } }

        /// <summary>
        /// gets the template to format
        /// </summary>
        public string Template { get; private set; }
        /// <summary>
        /// gets the attributes to use in the template
        /// </summary>
        public string[] Attributes { get; private set; }

        /// <summary>
        /// creates a new instance of the <see cref="EntityFormatter"/> class with the specified template to format and attributes ot use
        /// </summary>
        /// <param name="template"></param>
        /// <param name="attributes"></param>
        public EntityFormatter(string template, string[] attributes)
        {
            this.Template = template;
            this.Attributes = attributes;
        }

        /// <summary>
        /// formats the <see cref="Template"/> with the specified <see cref="Entity"/>
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public string Format(Entity entity)
        {
            // An empty template or a null entity yields an empty string; this check also keeps the
            // empty formatter from touching its null Attributes.
            if (string.IsNullOrEmpty(Template) || entity == null) { return string.Empty; }

            // With a non-empty template, Attributes must not be null; the placeholders {0}, {1}
            // map to the attributes by position.
            var count = Attributes.Length;
            var values = new object[count];

            for (int i = 0; i < count; i++)
            {
                var attribute = Attributes[i];
                values[i] = GetValue(attribute, entity);
            }

            // For template "{0} ({1})" with values "Tea" and 3, the result is "Tea (3)"; a
            // placeholder index beyond the attribute count throws FormatException.
            return string.Format(Template, values);
        }

        private object GetValue(string key, Entity entity)
        {
            // A missing attribute becomes an empty string, so a template can still be formatted
            // for entities that lack some attributes.
            if (!entity.Attributes.ContainsKey(key))
            {
                return string.Empty;
            }

            return entity.GetAttribute(key).Value;
        }
    }
}
