using System;
using System.Linq;

namespace netvis
{
    class Month : Node
    {
        public Month(Node rent, DateTime start)
        {
            this.start = start;
            end = start.AddMonths(1);
        }

        public override void add(Packet child)
        {
            // The key is a day number of Day/7 + 1, so days 1 to 6 share key day 1, days 7 to 13
            // key day 2, and day 28 gives day 5.
            if (children.Keys.Contains(new DateTime(child.time.Year, child.time.Month, child.time.Day / 7 + 1)))
                children[new DateTime(child.time.Year, child.time.Month, child.time.Day / 7 + 1)].add(child);
            else
            {
                // The Week starts on that key date and lasts 7 days, so its span differs from the
                // days grouped under it.
                Node toAdd = new Week(this, new DateTime(child.time.Year, child.time.Month, child.time.Day / 7 + 1));
                children.Add(new DateTime(child.time.Year, child.time.Month, child.time.Day / 7 + 1), toAdd);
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
