/*
 * Base for every level of the time tree: each node covers the span from start to end, keeps its
 * children sorted by their start key, and counts the passed and failed packets added through it.
 * Subclasses set start, end and the counters; findEarliest, findLatest and getAllPackets descend
 * through the children to the leaves.
 */
using System;
using System.Collections.Generic;

namespace netvis
{
    abstract class Node
    {
        protected SortedList<DateTime, Node> children = new SortedList<DateTime, Node>();
        public SortedList<DateTime, Node> subtrees 
        {
            get
            {
                return children;
            }
        }
        protected int numberPass = 0;
        public int numberAllow { set { } get { return numberPass; } }
        protected int numberFail = 0;
        public int numberBlock { get { return numberFail; } }
        public int total { get { return numberFail + numberPass; } }
        abstract public void add(Packet child);
        protected DateTime start, end;

        public DateTime startTime { get { return start; } }
        public DateTime endTime { get { return end; } }

        public override string ToString()
        {
            return start.ToString() + " : " + numberPass + numberFail + this.GetType();
        }

        public virtual DateTime findEarliest()
        {
            // Children are sorted by key, so the first child holds the earliest packet; an empty
            // node gives MaxValue, which a caller taking a minimum ignores.
            if (children.Count > 0)
                return children.Values[0].findEarliest();
            else
                return DateTime.MaxValue;
        }

        public virtual DateTime findLatest()
        {
            if (children.Count > 0)
                return children.Values[children.Count - 1].findLatest();
            else
                return DateTime.MinValue;
        }

        public virtual List<Packet> getAllPackets()
        {
            List<Packet> toReturn = new List<Packet>();
            foreach (Node child in children.Values)
                toReturn.AddRange(child.getAllPackets());
            return toReturn;
        }
    }
}
