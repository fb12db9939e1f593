using System;
using System.Linq;

namespace netvis
{
    class Hour : Node
    {
        public Hour(Node rent, DateTime hour)
        {
            start = hour;
            end = start.AddHours(1);
        }

        public override void add(Packet child)
        {
            // Minute/10 is stored in the minute field and seconds are fixed at 1, so 14:37 gives
            // key 14:03:01, one per ten-minute block.
            if (children.Keys.Contains(new DateTime(child.time.Year, child.time.Month, child.time.Day,child.time.Hour, child.time.Minute/10,1)))
                children[new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute / 10,1)].add(child);
            else
            {
                // MinDecade adds ten minutes to this key, so 14:03:01 gives an end of 14:13:01.
                Node toAdd = new MinDecade(this, new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute / 10,1));
                children.Add(new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute / 10,1), toAdd);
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
