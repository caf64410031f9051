/*
 * Contract for a countable collection of items, looked up by key together with writers, added to,
 * removed by key or index, and lockable.
 */
namespace App.Setup
{
    public interface IItemContainer
    {
        IItem Find(string key, DocumentWriter writer);
        IItem Find(string key, DocumentWriter[] writers);
        IItem Insert(IItem item);
        int Count { get; }

        void SetLocked(bool locked);
        IItem Remove(string key);
        IItem Remove(int index);
        void Delete(IItem item);
        bool Contains(string key);
    }
}
