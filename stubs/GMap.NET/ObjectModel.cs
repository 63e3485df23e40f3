// Stand-in for GMap.NET's observable collections (overlays, markers, routes, polygons).
using System;
using System.Collections.ObjectModel;

namespace GMap.NET.ObjectModel
{
    /// <summary>
    /// Each insert, replace, remove or clear raises CollectionChanged with empty arguments, after
    /// onAdd has run on a new non-null item; GMap.NET's arguments also name the change and the
    /// items.
    /// </summary>
    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);

    public class NotifyCollectionChangedEventArgs : EventArgs
    {
    }

    // An ordered list that reports Add, Remove and Clear; onAdd lets the owner adopt each new item.
    public class ObservableCollectionThreadSafe<T> : Collection<T>
    {
        readonly Action<T> onAdd;

        internal ObservableCollectionThreadSafe(Action<T> onAdd)
        {
            this.onAdd = onAdd;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        void Changed()
        {
            NotifyCollectionChangedEventHandler h = CollectionChanged;
            if (h != null)
            {
                h(this, new NotifyCollectionChangedEventArgs());
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (onAdd != null && item != null)
            {
                onAdd(item);
            }
            Changed();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            if (onAdd != null && item != null)
            {
                onAdd(item);
            }
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }
    }
}
