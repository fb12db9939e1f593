/*
 * Models a tree of time spans that count allowed and blocked packets. The abstract TimeSpan
 * exposes the counters and the start and end times, and it declares the tree operations.
 * AggregateTimeSpan keeps its children in a SortedList keyed by DateTime and answers the earliest,
 * latest and packet queries by delegating to those children in key order. Inside namespace netvis,
 * the name TimeSpan refers to this class, not System.TimeSpan.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace netvis
{
    abstract class TimeSpan
    {
        protected int numberPass;
        protected int numberFail;
        protected DateTime start;
        protected DateTime end;

        public int numberAllow
        {
            get { return this.numberPass; }
            set { return; }
        }
        public int numberBlock
        {
            get { return this.numberFail; }
        }

        /// <summary>
        /// Sum of both counters; for example, 3 allowed and 2 blocked give 5.
        /// </summary>
        public int total
        {
            get { return this.numberFail + this.numberPass; }
        }

        public DateTime startTime
        {
            get { return this.start; }
        }

        public DateTime endTime
        {
            get { return this.end; }
        }

        public override string ToString()
        {
            return this.start.ToString() + " : " + this.numberPass + this.numberFail + GetType();
        }

        public abstract void add(Packet child);
        public abstract DateTime findEarliest();
        public abstract DateTime findLatest();
        public abstract SortedList<DateTime, TimeSpan> getSubtrees();
        public abstract List<Packet> getAllPackets();
    }

    class AggregateTimeSpan : TimeSpan
    {

        /// <summary>
        /// Keyed by DateTime, so Values[0] is the child with the smallest key and Values[Count-1]
        /// the one with the largest. Two children cannot share a key.
        /// </summary>
        protected SortedList<DateTime, TimeSpan> children = new SortedList<DateTime,TimeSpan>();

        public SortedList<DateTime, TimeSpan> subtrees { get { return this.children; } }

        public override List<Packet> getAllPackets()
        {
            List<Packet> packets = new List<Packet>();
            // Recurses through every level, so packets come out grouped by child in ascending key
            // order.
            foreach(TimeSpan span in this.children.Values)
            {
                packets.AddRange(span.getAllPackets());
            }
            return packets;
        }

        public override DateTime findEarliest()
        {
            if(this.children.Count > 0)
            {
                // Relies on the child with the smallest key holding the earliest time. An empty
                // node returns MaxValue, so a minimum comparison ignores it.
                return this.children.Values[0].findEarliest();
            }
            return DateTime.MaxValue;
        }
        public override SortedList<DateTime, TimeSpan> getSubtrees()
        {
            return this.subtrees;
        }
        public override DateTime findLatest()
        {
            if (this.children.Count > 0)
            {
                // An empty node gives MinValue, mirroring findEarliest, so a maximum comparison
                // ignores it.
                return this.children.Values[this.children.Count-1].findLatest();
            }
            return DateTime.MinValue;
        }
        public override void add(Packet child)
        {
            //do nothing
        }
    }
}
