using System;
using System.Collections.Generic;

namespace ListWithChangedEvent
{
    /// <summary>
    /// A List which raises a Changed event when values are added, the list is cleared, or an item is replaced through the indexer.
    /// </summary>
    /// <typeparam name="T">Any type T that is inheritable from Object</typeparam>
    public class MonitorableStorage<T> : List<T>
    {
        /// <summary>
        /// Create a new empty instance of MonitorableStorage<T> using the default constructor
        /// </summary>
        public MonitorableStorage()
        {
        }
        /// <summary>
        /// Create a new instance of MonitorableStorage<T> with the information contained in the second store.
        /// </summary>
        public MonitorableStorage(MonitorableStorage<T> toAdd)
        {
            // Copies the items through the inherited AddRange. This raises no Changed event, and
            // no handler is attached yet at this point anyway.
            AddRange(toAdd);
        }

        /// <summary>
        /// A delegate to the Changed event of type ChangedEventHandler
        /// </summary>
        private ChangedEventHandler thisChanged;
        /// <summary>
        /// The external access point to see the Changed Event of this list.
        /// </summary>
        public event ChangedEventHandler Changed
        {
            // Synchronized locks on this instance, so subscribing and unsubscribing from several
            // threads cannot lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { thisChanged += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { thisChanged -= value; }
        }
        /// <summary>
        /// Internal function for raising a Changed Event
        /// </summary>
        /// <param name="e">Arguments describing the Changed Event, must always subclass EventsArgs. Can be EventArgs.Empty.</param>
        protected virtual void OnChanged(EventArgs e)
        {
            // Checked for null because the delegate stays null until the first handler subscribes.
            if (null != thisChanged)
                thisChanged(this, e);
        }

        /// <summary>
        /// Does the same thing as List.Add, but has the additional property of raising a Changed Event.
        /// </summary>
        /// <param name="value">What to be added to the list.</param>
        public void Add(T value)
        {
            // Add hides List.Add instead of overriding it. A call made through a List<T> or an
            // interface reference skips the event.
            base.Add(value);
            OnChanged(EventArgs.Empty);
        }
        /// <summary>
        /// Does the same thing as List.Clear, but has the additional property of raising a Changed Event.
        /// </summary>
        public void Clear()
        {
            // Raises the event even when the list was already empty.
            base.Clear();
            OnChanged(EventArgs.Empty);
        }
        /// <summary>
        /// The same as List.this[int], but has the additional property of raising a Changed Event when the item at the requested int is set to another value. The set property is the only one thats polymorphism changes from the parent List<T>.
        /// </summary>
        /// <param name="index">The index at which to get/set the contained data at.</param>
        /// <returns>The data stored at the requested index, with an allowance for swapping out that data for data of the same data type T.</returns>
        public new T this[int index]
        {
            get { return base[index]; }
            set
            {
                // The event fires only after the store succeeds. An index out of range throws
                // before any handler runs.
                base[index] = value;
                OnChanged(EventArgs.Empty);
            }
        }
    }

}
