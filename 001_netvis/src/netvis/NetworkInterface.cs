/*
 * Holds the time trees of one named network interface and answers queries across all its roots:
 * summed pass and block counts, earliest and latest packet times, every packet, and one chart
 * point per node of a chosen level. addRoot only appends, and each query walks every root in
 * insertion order.
 */
using ListWithChangedEvent;
using System;
using System.Collections.Generic;
using ZedGraph;

namespace netvis
{
    class NetworkInterface
    {
        protected string name;
        public string interfaceName { get { return string.Copy(name); } }
        protected List<Node> roots;
        public NetworkInterface(string name)
        {
            this.name = name;
            roots = new List<Node>();
        }

        public override string ToString()
        {
            return name;
        }
        public void addRoot(Node root)
        {
            roots.Add(root);
        }

        /// <summary>
        /// Collects a point for each node whose type matches target's, walking the roots in
        /// insertion order and each tree in ascending key order.
        /// </summary>
        public PointPairList getTimeDevs(Node target)
        {
            PointPairList toReturn = new PointPairList();
            foreach (Node root in roots)
                toReturn = getRec(toReturn, root, target);
            return toReturn;
        }

        public PointPairList getRec(PointPairList points, Node root, Node target)
        {
            // X is the node's start as fractional days since 1 January 1900, so a node starting at
            // noon on 3 January 1900 gives 2.5; Y is its passed plus failed count.
            DateTime epoch = new DateTime(1900, 1, 1);
            if (root.GetType() == target.GetType())
            {
                points.Add(new PointPair((root.startTime - epoch).TotalDays, root.total));
                return points;
            }
            else
            {
                // Nodes of another type recurse into their children; a target type above the
                // root's level, or one a tree never reaches, adds no points.
                foreach (DateTime tim in root.subtrees.Keys)
                    points = getRec(points, root.subtrees[tim], target);
                return points;
            }
        }

        public int getTotalAllow()
        {
            int total = 0;
            foreach (Node root in roots)
                total += root.numberAllow;
            return total;
        }

        public int getTotalBlock()
        {
            int total = 0;
            foreach (Node root in roots)
                total += root.numberBlock;
            return total;
        }

        public DateTime getEarliestTime()
        {
            // With no roots, MaxValue is returned unchanged.
            DateTime toReturn = DateTime.MaxValue;
            foreach (Node root in roots)
            {
                DateTime earliest = root.findEarliest();
                if (earliest < toReturn)
                    toReturn = earliest;
            }
            return toReturn;
        }

        public DateTime getLatestTime()
        {
            DateTime toReturn = DateTime.MinValue;
            foreach (Node root in roots)
            {
                DateTime latest = root.findLatest();
                if (latest > toReturn)
                    toReturn = latest;
            }
            return toReturn;
        }

        public List<Packet> getAllPackets()
        {
            List<Packet> toReturn = new List<Packet>();
            foreach (Node root in roots)
                toReturn.AddRange(root.getAllPackets());
            return toReturn;
        }
    }
}
