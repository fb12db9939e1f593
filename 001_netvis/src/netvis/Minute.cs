using System;
using System.Linq;

namespace netvis
{
    class Minute : Node
    {
        public Minute(Node parent, DateTime min)
        {
            start = min;
            end = start.AddMinutes(1);
        }

        public override void add(Packet child)
        {
            // The second is cut to its ten-second block, so 14:37:45 gives key 14:37:40, one key
            // per ten-second block.
            if (children.Keys.Contains(new DateTime(child.time.Year, child.time.Month, child.time.Day,child.time.Hour, child.time.Minute, child.time.Second / 10 * 10)))
                children[new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute, child.time.Second / 10 * 10)].add(child);
            else
            {
                // SecDecade adds ten seconds to this key, so 14:37:40 gives an end of 14:37:50.
                Node toAdd = new SecDecade(this, new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute, child.time.Second / 10 * 10));
                children.Add(new DateTime(child.time.Year, child.time.Month, child.time.Day, child.time.Hour, child.time.Minute, child.time.Second / 10 * 10), toAdd);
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
