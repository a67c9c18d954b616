using ValmeTec.Common.EntityCollection.Model;

namespace ValmeTec.Common.EntityCollection.Grouping
{
    /// <summary>
    /// Defines a contract for creating keys for entity groups based on predefined attributes.
    /// </summary>
    public interface IEntityGrouper
    {
        /// <summary>
        /// Gets the group key for a specific entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>The key.</returns>
        string GetGroupIdentifier(Entity entity);
    }
}
