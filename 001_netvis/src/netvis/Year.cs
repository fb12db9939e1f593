/*
 * Sorts a year's packets into Month children keyed by the first day of the packet's month, and
 * counts each packet here as passed or failed.
 */
using System;
using System.Linq;

namespace netvis
{
    class Year : Node
    {

        public Year(Node parent, int year)
        {
            start = new DateTime(year, 1, 1) ;
            end = start.AddYears(1);
        }

        public override void add(Packet child)
        {
            if (children.Keys.Contains(new DateTime(child.time.Year, child.time.Month, 1)))
                children[new DateTime(child.time.Year, child.time.Month, 1)].add(child);
            else
            {
                Node toAdd = new Month(this, new DateTime(child.time.Year, child.time.Month, 1));
                // The packet is added before the Month is stored, unlike the other levels; both
                // orders leave the same tree.
                toAdd.add(child);
                children.Add(new DateTime(child.time.Year, child.time.Month, 1), toAdd);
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
