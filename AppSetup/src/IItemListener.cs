/*
 * Callbacks that receive an item object when it is added, removed or changed.
 */
namespace App.Setup
{
    public interface IItemListener
    {
        void OnAdded(object item);
        void OnRemoved(object item);
        void OnChanged(object item);
    }
}
