/*
 * Splits a week's packets into Day children keyed by the packet's date at midnight, creating each
 * Day when its first packet arrives, and counts every packet here as passed or failed.
 */
using System;
using System.Linq;

namespace netvis
{
    class Week : Node
    {
        public Week(Node parent, DateTime start)
        {
            this.start = start;
            // A week starting on the 29th spans seven days and so runs into the next month.
            end = start.AddDays(7);
        }

        public override void add(Packet child)
        {
            if (children.Keys.Contains(new DateTime(child.time.Year, child.time.Month, child.time.Day)))
                children[new DateTime(child.time.Year, child.time.Month, child.time.Day)].add(child);
            else
            {
                Node toAdd = new Day(this, new DateTime(child.time.Year, child.time.Month, child.time.Day));
                children.Add(new DateTime(child.time.Year, child.time.Month, child.time.Day), toAdd);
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
