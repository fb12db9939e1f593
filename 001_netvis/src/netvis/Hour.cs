using System;
using System.Linq;

namespace netvis
{
    class Hour : Node
    {
        public Hour(Node parent, DateTime hour)
        {
            start = hour;
            end = start.AddHours(1);
        }

        public override void add(Packet child)
        {
            // The minute is cut to its ten-minute block and seconds are fixed at 0, so 14:37 gives
            // key 14:30:00, one per ten-minute block.
            if (children.Keys.Contains(new DateTime(child.time.Year, child.time.Month, child.time.Day,child.time.Hour, child.time.Minute / 10 * 10,0)))
                children[new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute / 10 * 10,0)].add(child);
            else
            {
                // MinDecade adds ten minutes to this key, so 14:30:00 gives an end of 14:40:00.
                Node toAdd = new MinDecade(this, new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute / 10 * 10,0));
                children.Add(new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute / 10 * 10,0), toAdd);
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
