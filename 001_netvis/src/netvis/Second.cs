/*
 * Leaf of the time tree: stores the packets of one second in a change-notifying list, in the order
 * add receives them, and counts each as passed or failed. Earliest and latest times come from the
 * first and last stored packet rather than from child nodes.
 */
using ListWithChangedEvent;
using System;
using System.Collections.Generic;

namespace netvis
{
    class Second : Node
    {
        protected ListWithChangedEvent<Packet> packets;
        public ListWithChangedEvent<Packet> packetsInInterval 
        {
            get
            {
                return packets;
            }
        }
        public Second(Node parent, DateTime sec)
        {
            start = sec;
            end = start.AddSeconds(1);
            packets = new ListWithChangedEvent<Packet>();
        }

        public override void add(Packet child)
        {
            packets.Add(child);
            if (child.pass)
            {
                numberPass++;
            }
            else
            {
                numberFail++;
            }

        }

        

        public override List<Packet> getAllPackets()
        {
            // Returns the stored list itself rather than a copy.
            return packets;
        }

        /// <summary>
        /// Returns the last packet's time; packets are kept in arrival order.
        /// </summary>
        public override DateTime findLatest()
        {
            return packets[packets.Count - 1].time;
        }
        public override DateTime findEarliest()
        {
            return packets[0].time;
        }
    }
}
