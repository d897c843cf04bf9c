/*
 * Moves a chosen subset of list items earlier or later, in place, in four variants. ShiftEarlier
 * packs the chosen items at the start, ShiftEarlierBounded and ShiftLater move each one step, and
 * ShiftLaterBounded packs them at the end. Each method sorts the chosen items by current position,
 * then walks them with a boundary index, so a chosen block already at the edge stays put and
 * relative order is kept. The result lists the items that actually moved, and the *Item wrappers
 * turn that into a bool for one item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class ListReorderer
{
    // Methods
    public ListReorderer()
    {
    }

    public IList<T> ShiftEarlier<T>(IList<T> items, IList<T> toMove)
    {
        int boundary;
        EarlierShiftContext<T> context = new EarlierShiftContext<T>();
        context.Items = items;
        List<T> list = new List<T>();
        boundary = -1;
        // ToList sorts by index before any item moves, so later removals cannot change the walk.
        // Example: with [A,B,C,D] and the items B and D, B goes to 0 and D to 1, giving [B,D,A,C].
        foreach (T local in toMove.OrderBy<T, int>(new Func<T, int>(context.IndexOfItem)).ToList<T>())
        {
            int index = context.Items.IndexOf(local);
            if (((index - 1) > boundary))
            {
                context.Items.Remove(local);
                context.Items.Insert(++boundary, local);
                list.Add(local);
            }
            else
            {
                // An item already right after the boundary stays where it is and extends the
                // packed block.
                boundary = index;
            }
        }
        return list;
    }

    public bool ShiftEarlierItem<T>(IList<T> items, T item)
    {
        return (this.ShiftEarlier<T>(items, new List<T> { item }).Count > 0);
    }

    public IList<T> ShiftEarlierBounded<T>(IList<T> items, IList<T> toMove)
    {
        int boundary;
        EarlierBoundedContext<T> context = new EarlierBoundedContext<T>();
        context.Items = items;
        List<T> list = new List<T>();
        boundary = -1;
        foreach (T local in toMove.OrderBy<T, int>(new Func<T, int>(context.IndexOfItem)).ToList<T>())
        {
            int index = context.Items.IndexOf(local);
            // Moves the item one step up. The index > 0 test keeps the first item in place, and
            // the boundary stops an item jumping over a chosen neighbour. Example: [A,B,C,D] with
            // the items A and B stays unchanged.
            if (((index > 0) && ((index - 1) > boundary)))
            {
                boundary = index - 1;
                context.Items.Remove(local);
                context.Items.Insert(boundary, local);
                list.Add(local);
            }
            else
            {
                boundary = index;
            }
        }
        return list;
    }

    public bool ShiftEarlierBoundedItem<T>(IList<T> items, T item)
    {
        return (this.ShiftEarlierBounded<T>(items, new List<T> { item }).Count > 0);
    }

    public IList<T> ShiftLater<T>(IList<T> items, IList<T> toMove)
    {
        int boundary;
        LaterShiftContext<T> context = new LaterShiftContext<T>();
        context.Items = items;
        List<T> list = new List<T>();
        boundary = context.Items.Count;
        List<T> ordered = toMove.OrderBy<T, int>(new Func<T, int>(context.IndexOfItem)).ToList<T>();
        // The walk goes from last to first, so the item nearest the end moves first and frees room
        // for the one before it.
        for (int i = ordered.Count - 1; i >= 0; i--)
        {
            T local = ordered[i];
            int index = context.Items.IndexOf(local);
            // Remove then Insert at index+1 puts the item after its former next neighbour, one
            // step later. An item that is already last, or that sits just before a chosen item
            // that stayed, keeps its place.
            if (((index < (context.Items.Count - 1)) && ((index + 1) < boundary)))
            {
                boundary = index + 1;
                context.Items.Remove(local);
                context.Items.Insert(boundary, local);
                list.Add(local);
            }
            else
            {
                boundary = index;
            }
        }
        return list;
    }

    public bool ShiftLaterItem<T>(IList<T> items, T item)
    {
        return (this.ShiftLater<T>(items, new List<T> { item }).Count > 0);
    }

    public IList<T> ShiftLaterBounded<T>(IList<T> items, IList<T> toMove)
    {
        int boundary;
        LaterBoundedContext<T> context = new LaterBoundedContext<T>();
        context.Items = items;
        List<T> list = new List<T>();
        boundary = context.Items.Count;
        List<T> ordered = toMove.OrderBy<T, int>(new Func<T, int>(context.IndexOfItem)).ToList<T>();
        for (int i = ordered.Count - 1; i >= 0; i--)
        {
            T local = ordered[i];
            int index = context.Items.IndexOf(local);
            // Inserting at the decremented boundary packs the items at the end. Example: [A,B,C,D]
            // with the items A and C becomes [A,B,D,C], then [B,D,A,C].
            if (((index + 1) < boundary))
            {
                context.Items.Remove(local);
                context.Items.Insert(--boundary, local);
                list.Add(local);
            }
            else
            {
                boundary = index;
            }
        }
        return list;
    }

    public bool ShiftLaterBoundedItem<T>(IList<T> items, T item)
    {
        return (this.ShiftLaterBounded<T>(items, new List<T> { item }).Count > 0);
    }

    // Nested Types
    private sealed class EarlierShiftContext<T>
    {
        // Fields
        public IList<T> Items;

        // Methods
        public EarlierShiftContext()
        {
        }

        /// <summary>
        /// Each context object holds the list, so the OrderBy key reads an item's current index.
        /// </summary>
        internal int IndexOfItem(T item)
        {
            return this.Items.IndexOf(item);
        }
    }

    private sealed class LaterBoundedContext<T>
    {
        // Fields
        public IList<T> Items;

        // Methods
        public LaterBoundedContext()
        {
        }

        internal int IndexOfItem(T item)
        {
            return this.Items.IndexOf(item);
        }
    }

    private sealed class EarlierBoundedContext<T>
    {
        // Fields
        public IList<T> Items;

        // Methods
        public EarlierBoundedContext()
        {
        }

        internal int IndexOfItem(T item)
        {
            return this.Items.IndexOf(item);
        }
    }

    private sealed class LaterShiftContext<T>
    {
        // Fields
        public IList<T> Items;

        // Methods
        public LaterShiftContext()
        {
        }

        internal int IndexOfItem(T item)
        {
            return this.Items.IndexOf(item);
        }
    }
}
