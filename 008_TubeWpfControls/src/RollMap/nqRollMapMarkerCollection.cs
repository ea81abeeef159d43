/*
 * Keeps an ordered list of roll map markers and reports any change to it, or to any marker in it,
 * through one argument-less PropertyChanged event. Each add, insert, remove, replace and clear
 * path on the generic and non-generic list interfaces edits Markers and then raises that event.
 * Those paths attach item_PropertyChanged to markers coming in and detach it from markers going
 * out, so a marker's own change is forwarded as a collection change. The ContentProperty attribute
 * lets XAML child elements fill Markers. Code that edits the public Markers list directly gets
 * neither the subscription nor the notification.
 */
using System.Collections.Generic;
using System.Windows.Markup;

namespace TubeWpfControls.RollMap
{
    /// <summary>
    /// WPF LED Roll map markers collection (contains user markers)
    /// </summary>
    [ContentProperty("Markers")]
    public class nqRollMapMarkerCollection: IList<nqRollMapMarker>, System.Collections.IList, IWpfRollMapPropertyChanged
    {
        /// <summary>
        /// Backing store for every interface member; both constructors set it, so it is not null
        /// afterwards.
        /// </summary>
        public List<nqRollMapMarker> Markers;

        public nqRollMapMarkerCollection()
        {
            Markers = new List<nqRollMapMarker>();
        }

        /// <summary>
        /// Only presets the list capacity; Count still starts at zero.
        /// </summary>
        public nqRollMapMarkerCollection( int capacity)
        {
            Markers = new List<nqRollMapMarker>( capacity );
        }

        #region IList methods
        int System.Collections.IList.Add(object value)
        {
            // The cast throws InvalidCastException for a value that is not a marker, before
            // anything is added.
            nqRollMapMarker item = (nqRollMapMarker)value;
            Markers.Add(item);
            // Detaching before attaching leaves one handler on a marker that was already
            // subscribed once, so one marker change raises one collection notification.
            item.PropertyChanged -= item_PropertyChanged;
            item.PropertyChanged += item_PropertyChanged;
            _firePropertyChanged();
            // The item was appended, so its index is the last one: with 3 markers before the call
            // this returns 3.
            return Markers.Count - 1;
        }

        void System.Collections.IList.Clear()
        {
            // Handlers are detached first so cleared markers stop raising collection
            // notifications; the event still fires when the list was already empty.
            foreach (nqRollMapMarker item in Markers)
            {
                item.PropertyChanged -= item_PropertyChanged;
            }
            Markers.Clear();
            _firePropertyChanged();
        }

        bool System.Collections.IList.Contains(object value)
        {
            return Markers.Contains((nqRollMapMarker)value);
        }

        int System.Collections.IList.IndexOf(object value)
        {
            return Markers.IndexOf((nqRollMapMarker)value);
        }

        void System.Collections.IList.Insert(int index, object value)
        {
            nqRollMapMarker item = (nqRollMapMarker)value;
            // Subscribes before inserting, with the same detach-then-attach step as IList.Add.
            item.PropertyChanged -= item_PropertyChanged;
            item.PropertyChanged += item_PropertyChanged;
            Markers.Insert(index, (nqRollMapMarker)value);
            _firePropertyChanged();
        }

        bool System.Collections.IList.IsFixedSize
        {
            get { return false; }
        }

        bool System.Collections.IList.IsReadOnly
        {
            get { return false; }
        }

        void System.Collections.IList.Remove(object value)
        {
            nqRollMapMarker item = (nqRollMapMarker)value;
            // The handler is detached and the event raised even when the marker is not in the
            // list.
            item.PropertyChanged -= item_PropertyChanged;
            Markers.Remove((nqRollMapMarker)value);
            _firePropertyChanged();
        }

        void System.Collections.IList.RemoveAt(int index)
        {
            // The marker is read before removal so its handler can be detached; an out-of-range
            // index throws here, before the list or any subscription changes.
            nqRollMapMarker item = Markers[index];
            item.PropertyChanged -= item_PropertyChanged;
            Markers.RemoveAt(index);
            _firePropertyChanged();
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                return Markers[index];
            }
            set
            {
                // Delegates to the typed public indexer, so replacement follows the same detach,
                // attach and notify steps.
                this[index] = (nqRollMapMarker)value;
            }
        }

        void System.Collections.ICollection.CopyTo(System.Array array, int index)
        {
            ((System.Collections.ICollection)Markers).CopyTo(array, index);
        }
        int System.Collections.ICollection.Count
        {
            get { return Markers.Count; }
        }

        bool System.Collections.ICollection.IsSynchronized
        {
            get { return false; }
        }

        object System.Collections.ICollection.SyncRoot
        {
            // Returns null rather than a lock object, so callers get no synchronization object
            // from this collection.
            get { return null; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Enumerates the live list, so changing the collection during enumeration makes the
            // list enumerator throw.
            return Markers.GetEnumerator();
        }
        #endregion

        #region IList<nqRollMapMarker> methods
        int IList<nqRollMapMarker>.IndexOf(nqRollMapMarker item)
        {
            return Markers.IndexOf(item);
        }

        void IList<nqRollMapMarker>.Insert(int index, nqRollMapMarker item)
        {
            item.PropertyChanged -= item_PropertyChanged;
            item.PropertyChanged += item_PropertyChanged;
            Markers.Insert(index, item);
            _firePropertyChanged();
        }

        void IList<nqRollMapMarker>.RemoveAt(int index)
        {
            nqRollMapMarker marker = Markers[index];
            marker.PropertyChanged -= item_PropertyChanged;
            Markers.RemoveAt(index);
            _firePropertyChanged();
        }

        nqRollMapMarker IList<nqRollMapMarker>.this[int index]
        {
            get
            {
                return Markers[index];
            }
            set
            {
                // Ends in the public indexer, the same path as the non-generic indexer.
                this[index] = value;
            }
        }

        void ICollection<nqRollMapMarker>.Add(nqRollMapMarker item)
        {
            Markers.Add(item);
            item.PropertyChanged += item_PropertyChanged;
            _firePropertyChanged();
        }

        /// <summary>
        /// Raises a change notification, like IList.Clear.
        /// </summary>
        void ICollection<nqRollMapMarker>.Clear()
        {
            // Detaches every handler before clearing, then notifies, matching IList.Clear.
            foreach (var marker in Markers)
            {
                marker.PropertyChanged -= item_PropertyChanged;
            }
            Markers.Clear();
            _firePropertyChanged();
        }

        bool ICollection<nqRollMapMarker>.Contains(nqRollMapMarker item)
        {
            return Markers.Contains(item);
        }

        void ICollection<nqRollMapMarker>.CopyTo(nqRollMapMarker[] array, int arrayIndex)
        {
            Markers.CopyTo(array, arrayIndex);
        }

        int ICollection<nqRollMapMarker>.Count
        {
            get { return Markers.Count; }
        }

        bool ICollection<nqRollMapMarker>.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection<nqRollMapMarker>.Remove(nqRollMapMarker item)
        {
            item.PropertyChanged -= item_PropertyChanged;
            // The notification fires after the item is removed, and it fires even if the
            // item was not in the list.
            bool removed = Markers.Remove(item);
            _firePropertyChanged();
            return removed;
        }

        IEnumerator<nqRollMapMarker> IEnumerable<nqRollMapMarker>.GetEnumerator()
        {
            return Markers.GetEnumerator();
        }

        /// <summary>
        /// Count, Add and the indexer are public, so callers can use them without a cast; the other
        /// list operations need an IList or ICollection reference.
        /// </summary>
        public int Count
        {
            get { return Markers.Count; }
        }

        public void Add(nqRollMapMarker item)
        {
            Markers.Add(item);
            item.PropertyChanged += item_PropertyChanged;
            _firePropertyChanged();
        }

        public nqRollMapMarker this[int index]
        {
            get
            {
                return Markers[index];
            }
            set
            {
                // The outgoing marker is detached first; detaching and reattaching the incoming
                // one keeps a single handler when a marker is assigned to its own slot. An
                // out-of-range index throws here, before any change.
                Markers[index].PropertyChanged -= item_PropertyChanged;
                value.PropertyChanged -= item_PropertyChanged;
                value.PropertyChanged += item_PropertyChanged;
                Markers[index] = value;
                _firePropertyChanged();
            }
        }
        #endregion
        
        /// <summary>
        /// Marker property changed event handler
        /// </summary>
        private void item_PropertyChanged()
        {
            // Every marker change is forwarded with no arguments, so listeners learn that
            // something changed but not which marker.
            _firePropertyChanged();
        }

        /// <summary>
        /// PropertyChanged event
        /// </summary>
        public event System.Action PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when nothing is subscribed.
        /// </summary>
        protected void _firePropertyChanged()
        {
            if (PropertyChanged != null)
                PropertyChanged();
        }
    }
}
