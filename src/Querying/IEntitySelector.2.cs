using ValmeTec.Common.EntityCollection.Grouping;
using ValmeTec.Common.EntityCollection.Model;

namespace ValmeTec.Common.EntityCollection.Querying
{
    /// <summary>
    /// Provides the interface to select entities from a collection.
    /// </summary>
    public interface IEntitySelector
    {
        /// <summary>
        /// Determines whether an entitiy is a match against this selector or not.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns><c>True</c> if the entity is a match, otherwise <c>false</c>.</returns>
        bool IsMatch(Entity entity);
    }
}
