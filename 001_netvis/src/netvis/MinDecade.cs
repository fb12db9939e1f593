/*
 * Groups the packets of one ten-minute span into Minute children keyed by the packet's time cut to
 * the whole minute, creating each child on first use. Every packet added here is also counted as
 * passed or failed, so this node's totals equal the sum of its children's.
 */
using System;
using System.Linq;

namespace netvis
{
    class MinDecade : Node
    {
        public MinDecade(Node parent, DateTime start)
        {
            this.start = start;
            // A start of 14:30:00 gives an end of 14:40:00.
            end = start.AddMinutes(10);
        }

        public override void add(Packet child)
        {
            // Seconds are fixed at 0, so each minute gets one key, for example 14:37:00.
            if (children.Keys.Contains(new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour,child.time.Minute,0)))
                children[new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute,0)].add(child);
            else
            {
                Node toAdd = new Minute(this, new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute,0));
                children.Add(new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute,0), toAdd);
                toAdd.add(child);
            }
                        if (child.pass)
            {
                numberPass++;
            }
            else
            {
                numberFail++;
            }
        }
    }
}
