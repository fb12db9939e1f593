using System;
using ListWithChangedEvent;

namespace TestEvents
{
    /// <summary>
    /// Console demonstration that subscribes to a list's Changed event and writes a line each time
    /// it fires.
    /// </summary>
    class EventListener
    {
        private ListWithChangedEvent<Object> List;

        public EventListener(ListWithChangedEvent<Object> list)
        {
            List = list;
            // Add "ListChanged" to the Changed event on "List".
            List.Changed +=
                new ListWithChangedEvent.ChangedEventHandler(ListChanged);
        }

        // This will be called whenever the list changes.
        private void ListChanged(object sender, EventArgs e)
        {
            Console.WriteLine("This is called when the event fires.");
        }

        /// <summary>
        /// Unsubscribing with a new delegate works because delegate equality compares target and
        /// method, not the delegate instance.
        /// </summary>
        public void Detach()
        {
            // Detach the event and delete the list
            List.Changed -= new ListWithChangedEvent.ChangedEventHandler(ListChanged);
            List = null;
        }
    }
}
