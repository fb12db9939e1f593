using System;
using System.Linq;

namespace netvis
{
    class Month : Node
    {
        public Month(Node parent, DateTime start)
        {
            this.start = start;
            end = start.AddMonths(1);
        }

        public override void add(Packet child)
        {
            // The key is the first day of the packet's week of the month: days 1 to 7 share key
            // day 1, days 8 to 14 key day 8, and days 29 to 31 key day 29.
            if (children.Keys.Contains(new DateTime(child.time.Year, child.time.Month, (child.time.Day - 1) / 7 * 7 + 1)))
                children[new DateTime(child.time.Year, child.time.Month, (child.time.Day - 1) / 7 * 7 + 1)].add(child);
            else
            {
                // The Week starts on that key date and lasts 7 days, so its span holds the days
                // grouped under it.
                Node toAdd = new Week(this, new DateTime(child.time.Year, child.time.Month, (child.time.Day - 1) / 7 * 7 + 1));
                children.Add(new DateTime(child.time.Year, child.time.Month, (child.time.Day - 1) / 7 * 7 + 1), toAdd);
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
