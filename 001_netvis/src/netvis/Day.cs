using System;
using System.Linq;

namespace netvis
{
    class Day : Node
    {
        public Day(Node parent, DateTime day)
        {
            start = day;
            end = start.AddDays(1);
        }

        public override void add(Packet child)
        {
            // Minutes and seconds are fixed at 0, so every packet in one hour maps to the key
            // hh:00:00.
            if (children.Keys.Contains(new DateTime(child.time.Year, child.time.Month, child.time.Day,child.time.Hour,0,0)))
                children[new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour,0,0)].add(child);
            else
            {
                // The new Hour starts at hh:00:00 and ends one hour later.
                Node toAdd = new Hour(this, new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour,0,0));
                children.Add(new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour,0,0), toAdd);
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
