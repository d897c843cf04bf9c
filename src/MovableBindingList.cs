using System;
using System.Collections.Generic;

public class MovableBindingList<T> : System.ComponentModel.BindingList<T>
{
    public MovableBindingList()
    {
    }

    public void MoveItem(T item, int newIndex)
    {
        bool raiseListChangedEvents = this.RaiseListChangedEvents;
        try
        {
            this.RaiseListChangedEvents = false;
            int oldIndex = base.IndexOf(item);
            base.Remove(item);
            this.InsertItem(newIndex, item);
            this.OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemDeleted, oldIndex));
            this.OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, newIndex));
        }
        finally
        {
            this.RaiseListChangedEvents = raiseListChangedEvents;
        }
    }

    public void MoveItemAt(int oldIndex, int newIndex)
    {
        bool raiseListChangedEvents = this.RaiseListChangedEvents;
        try
        {
            this.RaiseListChangedEvents = false;
            T item = base[oldIndex];
            base.Remove(item);
            this.InsertItem(newIndex, item);
            this.OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemMoved, newIndex, oldIndex));
        }
        finally
        {
            this.RaiseListChangedEvents = raiseListChangedEvents;
        }
    }

    public void MoveItemsForward(IList<T> items)
    {
        int num = -1;
        for (int i = 0; i < items.Count; i++)
        {
            T item = items[i];
            int index = base.IndexOf(item);
            if (index - 1 > num)
            {
                this.MoveItem(item, ++num);
            }
            else
            {
                num = index;
            }
        }
    }

    public void MoveItemsBackward(IList<T> items)
    {
        int num = -1;
        for (int i = 0; i < items.Count; i++)
        {
            T item = items[i];
            int index = base.IndexOf(item);
            if (index > 0 && index - 1 > num)
            {
                num = index - 1;
                this.MoveItem(item, num);
            }
            else
            {
                num = index;
            }
        }
    }

    public void MoveItemsDown(IList<T> items)
    {
        int num = base.Count;
        for (int i = items.Count - 1; i >= 0; i--)
        {
            T item = items[i];
            int index = base.IndexOf(item);
            if (index < base.Count - 1 && index + 1 < num)
            {
                num = index + 1;
                this.MoveItem(item, num);
            }
            else
            {
                num = index;
            }
        }
    }

    public void MoveItemsToEnd(IList<T> items)
    {
        int num = base.Count;
        for (int i = items.Count - 1; i >= 0; i--)
        {
            T item = items[i];
            int index = base.IndexOf(item);
            if (index + 1 < num)
            {
                this.MoveItem(item, --num);
            }
            else
            {
                num = index;
            }
        }
    }
}
