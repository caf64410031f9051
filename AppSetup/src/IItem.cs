/*
 * Contract for an item that holds a labelled, keyed value, takes a listener, and can be opened and
 * closed.
 */
using System;

namespace App.Setup
{
    public interface IItem
    {
        void Attach(IItemListener listener);
        Object Value { get; set; }
        Object Owner { get; }
        String Label { get; set; }
        String Key { get; }
        Boolean IsVisible { set; }
        void Open();
        void Close();
    }
}
