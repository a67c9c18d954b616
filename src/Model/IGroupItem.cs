namespace ValmeTec.Common.EntityCollection.Model
{
    /// <summary>
    /// represents an item of a <see cref="GroupDescription"/> that defines one group
    /// </summary>
    public interface IGroupItem
    {
    }
}
