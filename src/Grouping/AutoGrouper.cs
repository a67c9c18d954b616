using System;
using System.Text.RegularExpressions;
using ValmeTec.Common.EntityCollection.Model;
namespace ValmeTec.Common.EntityCollection.Grouping
{
    /// <summary>
    /// represents the auto grouper that groups entities with specific patterns
    /// </summary>
    public sealed class AutoGrouper : IEntityGrouper
    {
        /// <summary>
        /// The identifier returned for a null entity or a missing attribute, which puts such
        /// entities in one shared group.
        /// </summary>
        private string DEFAULT = string.Empty;
        private GroupIdentifierDelegate implementation;
        private Regex letter;

        /// <summary>
        /// gets the attribute to group
        /// </summary>
        public string Attribute { get; private set; }
        /// <summary>
        /// gets the pattern to group
        /// </summary>
        public GroupPattern Pattern { get; private set; }

        /// <summary>
        /// creates a new instance of the <see cref="AutoGrouper"/> class with the specified <see cref="GroupDescription"/>
        /// </summary>
        /// <param name="description"></param>
        public AutoGrouper(GroupDescription description)
        {
            this.Attribute = description.Attribute;
            this.Pattern = description.Pattern;

            // Only Whole and First are handled; any other pattern throws at
            // construction rather than at grouping time.
            if (description.Pattern == GroupPattern.Whole)
            {
                implementation = UseLiteral;
            }
            else if (description.Pattern == GroupPattern.First)
            {
                // Matches any Latin letter regardless of case, so a first character that is not a
                // letter falls into the "#" group.
                letter = new Regex("[a-z]", RegexOptions.IgnoreCase);
                implementation = UseFirstCharacter;
            }
            else { throw new NotSupportedException(); }

        }

        /// <summary>
        /// gets the group identifier of the specified entity
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public string GetGroupIdentifier(Entity entity)
        {
            return implementation(entity);
        }

        private string UseLiteral(Entity entity)
        {
            if (entity == null) { return DEFAULT; }

            // The attribute value is assumed non-null here, since ToString is called on it.
            var attribute = entity.GetAttribute(Attribute);

            if (attribute == null) { return DEFAULT; }

            // For Whole, the whole value text is the group identifier, so "Apple" and "apple" form
            // different groups.
            return attribute.Value.ToString();
        }
        private string UseFirstCharacter(Entity entity)
        {
            if (entity == null) { return DEFAULT; }

            // For "apple" the identifier is "a"; case is kept, so "a" and "A" form separate
            // groups.
            var literal = UseLiteral(entity);
            if (!string.IsNullOrEmpty(literal))
            {
                literal = literal.Substring(0, 1);
            }

            // An empty literal does not match either, so entities with no value or an empty value
            // also group under "#".
            if (!letter.IsMatch(literal)) { return "#"; }

            return literal;
        }

        private delegate string GroupIdentifierDelegate(Entity entity);
    }
}
