using ValmeTec.Common.EntityCollection.Model;

namespace ValmeTec.Common.EntityCollection.Querying
{
    /// <summary>
    /// represents the selector that will select entity(ies) from all entities, maybe it will indicate a filtering such as specifying attributes and condition
    /// </summary>
    public interface IEntitySelector
    {
        /// <summary>
        /// gets whether the specified entity is matched with this selector
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        bool IsMatch(Entity entity);
    }
}
