/*
 * Wraps List<T> so that Add, Clear and index assignment raise a Changed event after the list is
 * modified. Handlers join one delegate field through synchronized add and remove accessors, and
 * OnChanged invokes it with the list as sender.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ListWithChangedEvent
{
    public delegate void ChangedEventHandler(object sender, EventArgs e);
    public class ListWithChangedEvent<T> : List<T>
    {
        private ChangedEventHandler _changed;
        public ListWithChangedEvent()
        {

        }

        public ListWithChangedEvent(ListWithChangedEvent<T> toAdd)
        {
            // AddRange is not hidden, so this copy raises no Changed event.
            AddRange(toAdd);
        }


        public event ChangedEventHandler Changed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _changed += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _changed -= value;
            }
        }

        protected virtual void OnChanged(EventArgs e)
        {
            if (_changed != null)
                _changed(this, e);
        }


        /// <summary>
        /// The new keyword hides List&lt;T&gt;.Add instead of overriding it, so calls made through
        /// a List&lt;T&gt; reference add the item without raising Changed.
        /// </summary>
        public new void Add(T value)
        {
            base.Add(value);
            OnChanged(EventArgs.Empty);
        }

        public new void Clear()
        {
            base.Clear();
              OnChanged(EventArgs.Empty);
        }

        public new T this[int index]
        {
            get { return base[index]; }
            set {base[index] = value;
                 OnChanged(EventArgs.Empty);
                 }
        }
    }
}
