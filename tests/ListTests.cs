using System.Collections.Generic;
using ListWithChangedEvent;
using Xunit;

namespace Tests
{
    public class ListTests
    {
        [Fact]
        public void listWithChangedEventRaisesChangedAfterAddClearAndSet()
        {
            ListWithChangedEvent<int> list = new ListWithChangedEvent<int>();
            List<int> seen = new List<int>();
            ChangedEventHandler handler = (sender, e) => seen.Add(list.Count > 0 ? list[0] : -1);
            list.Changed += handler;
            list.Add(5);
            list[0] = 7;
            int read = list[0];
            list.Clear();
            list.Changed -= handler;
            list.Add(9);
            Assert.Equal(new[] { 5, 7, -1 }, seen);
        }

        [Fact]
        public void monitorableStorageRaisesChangedAfterAddClearAndSet()
        {
            MonitorableStorage<int> list = new MonitorableStorage<int>();
            List<int> seen = new List<int>();
            ChangedEventHandler handler = (sender, e) => seen.Add(list.Count > 0 ? list[0] : -1);
            list.Changed += handler;
            list.Add(5);
            list[0] = 7;
            int read = list[0];
            list.Clear();
            list.Changed -= handler;
            list.Add(9);
            Assert.Equal(new[] { 5, 7, -1 }, seen);
        }
    }
}
