using System;
using ListWithChangedEvent;

namespace TestEvents
{
    class Program
    {
        /// <summary>
        /// Changes a list three times while an EventListener is attached, then once after Detach,
        /// so three lines are written.
        /// </summary>
        static void Main()
        {
            ListWithChangedEvent<Object> list = new ListWithChangedEvent<Object>();
            EventListener listener = new EventListener(list);
            list.Add("item 1");
            list[0] = "item 2";
            list.Clear();
            listener.Detach();
            list.Add("item 3");
        }
    }
}
