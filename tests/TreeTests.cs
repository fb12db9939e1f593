using System;
using System.Collections.Generic;
using System.Linq;
using netvis;
using pase;
using Xunit;

namespace Tests
{
    public class TreeTests
    {
        [Fact]
        public void everyNodeStartsAtItsBucketAndHoldsItsPackets()
        {
            DateTime day = new DateTime(2025, 3, 8);
            packet[] packets = {
                new packet(new DateTime(2025, 3, 7, 9, 0, 0), "TCP", 60, "b", "a", 80, 1000, "TCP", true),
                new packet(day.AddHours(14).AddMinutes(9).AddSeconds(59), "TCP", 60, "b", "a", 80, 1000, "TCP", false),
                new packet(day.AddHours(14).AddMinutes(10).AddSeconds(9), "TCP", 60, "b", "a", 80, 1000, "TCP", true),
                new packet(day.AddHours(14).AddMinutes(10).AddSeconds(10.25), "TCP", 60, "b", "a", 80, 1000, "TCP", false),
                new packet(day.AddHours(14).AddMinutes(10).AddSeconds(10.75), "TCP", 60, "b", "a", 80, 1000, "TCP", true) };
            Year year = new Year(null, 2025);
            foreach (packet p in packets)
                year.add(p);

            Dictionary<Type, List<DateTime>> starts = new Dictionary<Type, List<DateTime>>();
            walk(year, starts);

            DateTime h9 = new DateTime(2025, 3, 7, 9, 0, 0), h14 = day.AddHours(14);
            Assert.Equal(new[] { new DateTime(2025, 3, 1) }, starts[typeof(Month)]);
            Assert.Equal(new[] { new DateTime(2025, 3, 1), day }, starts[typeof(Week)]);
            Assert.Equal(new[] { h9.Date, day }, starts[typeof(Day)]);
            Assert.Equal(new[] { h9, h14 }, starts[typeof(Hour)]);
            Assert.Equal(new[] { h9, h14, h14.AddMinutes(10) }, starts[typeof(MinDecade)]);
            Assert.Equal(new[] { h9, h14.AddMinutes(9), h14.AddMinutes(10) }, starts[typeof(Minute)]);
            Assert.Equal(new[] { h9, h14.AddSeconds(590), h14.AddSeconds(600), h14.AddSeconds(610) }, starts[typeof(SecDecade)]);
            Assert.Equal(new[] { h9, h14.AddSeconds(599), h14.AddSeconds(609), h14.AddSeconds(610) }, starts[typeof(Second)]);
            Assert.Equal(3, year.numberAllow);
            Assert.Equal(2, year.numberBlock);
            Assert.Equal(packets, year.getAllPackets());
        }

        /// <summary>
        /// Checks that the node's span holds its packets and that its counts and time bounds are
        /// theirs, records its start under its type, then does the same for its children.
        /// </summary>
        static void walk(Node node, Dictionary<Type, List<DateTime>> starts)
        {
            List<packet> packets = node.getAllPackets();
            Assert.All(packets, p => Assert.True(node.startTime <= p.time && p.time < node.endTime));
            Assert.Equal(packets.Count(p => p.pass), node.numberAllow);
            Assert.Equal(packets.Count(p => !p.pass), node.numberBlock);
            Assert.Equal(packets.Min(p => p.time), node.findEarliest());
            Assert.Equal(packets.Max(p => p.time), node.findLatest());
            if (!starts.ContainsKey(node.GetType()))
                starts.Add(node.GetType(), new List<DateTime>());
            starts[node.GetType()].Add(node.startTime);
            foreach (Node child in node.subtrees.Values)
                walk(child, starts);
        }
    }
}
