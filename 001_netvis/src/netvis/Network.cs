/*
 * Loads firewall-style records from a chosen folder and drives the graph, totals and time range
 * shown by the GUI. open must succeed first, because it creates the parser that every other method
 * reads; it also sets up one empty curve per interface plus a trailing "Max" curve. updateGraph
 * later fills a single interface's curve at the time granularity chosen in comboBox2. readMore
 * pulls further records through the same parser. The totals and time bounds combine the values of
 * every interface the parser reports.
 */
using System;
using System.Collections.Generic;
using ZedGraph;
using System.Drawing;
using System.Windows.Forms;

namespace netvis
{
    class Network
    {
        protected GUI GUinterface;
        /// <summary>
        /// Null until open succeeds, so every method that reads it needs a successful open first.
        /// </summary>
        protected Parser parser;
        protected DateTime epoch = new DateTime(1900,1,1);
        /// <summary>
        /// One color per interface plus one for the "Max" line. Past nine lines the colors repeat.
        /// </summary>
        protected Color[] colors = new Color[]{Color.Red, Color.Blue, Color.Green, Color.Violet, Color.Purple, Color.Pink, Color.Black, Color.DarkSeaGreen,Color.SlateGray};
        public Network(GUI gui)
        {
            this.GUinterface = gui;

        }
        /// <summary>
        /// Asks for a folder, reads the first 10000 records from it, then adds one empty curve per
        /// interface and a final "Max" curve. The curves are filled later by updateGraph. Returns
        /// false, and changes nothing, when the dialog is cancelled.
        /// </summary>
        public bool open()
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;

            // Cancelling returns before anything is assigned, so a folder loaded earlier stays in
            // place.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return false;
            parser = new CSVParser(folderBrowserDialog1.SelectedPath);
            // The first batch is 10000 records; readMore later asks for 100000 at a time.
            parser.getNext(10000);
            GUinterface.clearGraph();
            int count = 0;
            PointPairList pointList1 = new PointPairList();
            foreach (NetworkInterface iface in parser.getInterfaces())
            {
                pointList1 = new PointPairList();
                // Curves are labelled with the interface name, and updateGraph passes that same
                // interfaceName to updateCurveItem. For example, the tenth interface has count 9,
                // and 9 % 9 = 0 picks Red again.
                GUinterface.addLineToGraph(pointList1, colors[count % colors.Length], iface.interfaceName);
                count++;
            }
            pointList1 = new PointPairList();
            // Added after the loop, so "Max" is always the last curve and takes the next color
            // after the interfaces.
            GUinterface.addLineToGraph(pointList1, colors[count % colors.Length], "Max");
            return true;
        }
       
        public void updateGraph(NetworkInterface selected)
        {
            PointPairList updatedData = new PointPairList();
            // Fallback when comboBox2's index is outside 0..7, such as -1 when nothing is
            // selected. Unlike the other choices, it is built from 1 rather than DateTime.Now.
            Node target = new Year(null,1);
                // Maps the selected index to a node type: 0 Month, 1 Week, 2 Day, 3 Hour, 4
                // MinDecade, 5 Minute, 6 SecDecade, 7 Second.
                if (GUinterface.comboBox2.SelectedIndex == 0)
                {
                    target = new Month(null, DateTime.Now);
                }
                else if (GUinterface.comboBox2.SelectedIndex == 1)
                {
                    target = new Week(null, DateTime.Now);
                }
                else if (GUinterface.comboBox2.SelectedIndex == 2)
                {
                    target = new Day(null, DateTime.Now);
                }
                else if (GUinterface.comboBox2.SelectedIndex == 3)
                {
                    target = new Hour(null, DateTime.Now);
                }
                else if (GUinterface.comboBox2.SelectedIndex == 4)
                {
                    target = new MinDecade(null, DateTime.Now);
                }
                else if (GUinterface.comboBox2.SelectedIndex == 5)
                {
                    target = new Minute(null, DateTime.Now);
                }
                else if (GUinterface.comboBox2.SelectedIndex == 6)
                {
                    target = new SecDecade(null, DateTime.Now);
                }
                else if (GUinterface.comboBox2.SelectedIndex == 7)
                {
                    target = new Second(null, DateTime.Now);
                }
                updatedData = selected.getTimeDevs(target);
                // ZedGraph's PointPairList.Sort orders the points by X before they replace the
                // curve's data.
                updatedData.Sort();
                GUinterface.updateCurveItem(selected.interfaceName, updatedData);

        }
        public void readMore()
        {
            // Requests a further 100000 records from the parser that open created.
            this.parser.getNext(100000);
        }

        private void changeEvent(Object sender, EventArgs e)
        {
            Console.WriteLine(e);
            Console.WriteLine(sender);
            
        }
        /// <summary>
        /// Adds up the allow counts of all interfaces; with no interfaces the result is 0.
        /// </summary>
        public int getTotalPass()
        {
            int sum = 0;
            foreach (NetworkInterface itf in parser.getInterfaces())
            {
                sum += itf.getTotalAllow();
            }
            return sum;
        }
        public int getTotalBlock()
        {
            int sum = 0;
            foreach (NetworkInterface itf in parser.getInterfaces())
            {
                sum += itf.getTotalBlock();
            }
            return sum;
        }
        /// <summary>
        /// With no interfaces this returns DateTime.MaxValue while getEndTime returns
        /// DateTime.MinValue, so an empty parser yields a start that is later than the end.
        /// </summary>
        public DateTime getStartTime()
        {
            DateTime min = DateTime.MaxValue;
            foreach (NetworkInterface itf in parser.getInterfaces())
            {
                DateTime earliest = itf.getEarliestTime();
                if (earliest < min)
                    min = earliest;
            }
            return min;
        }
        public DateTime getEndTime()
        {
            DateTime max = DateTime.MinValue;
            foreach (NetworkInterface itf in parser.getInterfaces())
            {
                DateTime latest = itf.getLatestTime();
                if (latest > max)
                    max = latest;
            }
            return max;
        }

        public List<NetworkInterface> getAllInterfaces()
        {
            return parser.getInterfaces();
        }
    }
}
