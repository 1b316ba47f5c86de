/*
 * Base for the grid row lists. It exposes a CollectionBase as an IBindingList that reports adds,
 * removals and resets and allows editing and removal. New rows, sorting, searching and indexes are
 * refused with NotSupportedException.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
  /// <summary>
  /// Bindable list base for the grid row lists: raises ListChanged, adds no rows of its own and
  /// neither sorts nor searches.
  /// </summary>
  abstract class UIBindingList : CollectionBase, IBindingList
  {
    ListChangedEventHandler onListChanged;
    /// <summary>
    /// The event is implemented explicitly, so handlers can be attached only through an
    /// IBindingList reference, as data binding does.
    /// </summary>
    event ListChangedEventHandler IBindingList.ListChanged {
      add { onListChanged += value; }
      remove { onListChanged -= value; }
    }
    protected virtual void OnListChanged(ListChangedEventArgs ev) {
      if (onListChanged != null) onListChanged(this, ev);
    }
    /// <summary>
    /// A Reset tells bound controls to reread the whole list; the index is -1 because no single row
    /// applies.
    /// </summary>
    protected void OnReset() { OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1)); }
    /// <summary>
    /// CollectionBase calls these hooks only for changes made through List. Subclasses that fill
    /// InnerList directly must call OnReset themselves.
    /// </summary>
    protected override void OnInsertComplete(int index, object value) { OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index)); }
    protected override void OnRemoveComplete(int index, object value) { OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index)); }
    protected override void OnClearComplete() { OnReset(); }

    bool IBindingList.AllowEdit { get { return true; } }
    /// <summary>
    /// AllowNew is false, so AddNew below is not expected to be called.
    /// </summary>
    bool IBindingList.AllowNew { get { return false; } }
    bool IBindingList.AllowRemove { get { return true; } }
    bool IBindingList.SupportsChangeNotification { get { return true; } }
    bool IBindingList.SupportsSearching { get { return false; } }
    bool IBindingList.SupportsSorting { get { return false; } }
    object IBindingList.AddNew() { throw new NotSupportedException(); }
    bool IBindingList.IsSorted { get { return false; } }
    ListSortDirection IBindingList.SortDirection { get { throw new NotSupportedException(); } }
    PropertyDescriptor IBindingList.SortProperty { get { throw new NotSupportedException(); } }
    void IBindingList.AddIndex(PropertyDescriptor property) { throw new NotSupportedException(); }
    void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
    int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
    void IBindingList.RemoveIndex(PropertyDescriptor property) { throw new NotSupportedException(); }
    void IBindingList.RemoveSort() { throw new NotSupportedException(); }
  }
}
