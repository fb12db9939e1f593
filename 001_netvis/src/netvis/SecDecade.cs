/*
 * Groups the packets of one ten-second span into Second leaves, one per whole second, keyed by the
 * packet's time with any fraction of a second dropped. A missing leaf is created and stored before
 * the packet is passed on, and the packet is then counted here as passed or failed.
 */
using System;
using System.Linq;

namespace netvis
{
    class SecDecade : Node
    {
        public SecDecade(Node parent, DateTime sec)
        {
            start = sec;
            // A start of 14:37:40 gives an end of 14:37:50.
            end = start.AddSeconds(10);
        }

        public override void add(Packet child)
        {
            if (children.Keys.Contains(new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute,child.time.Second)))
                children[new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute,child.time.Second)].add(child);
            else
            {
                Node toAdd = new Second(this, new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute, child.time.Second));
                children.Add(new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute,child.time.Second), toAdd);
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
