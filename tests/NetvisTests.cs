using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using netvis;
using pase;
using Xunit;
using ZedGraph;

namespace Tests
{
    public class NetvisTests
    {
        static readonly DateTime epoch = new DateTime(1900, 1, 1);

        static packet at(DateTime time, bool pass)
        {
            return new packet(time, "TCP", 60, "10.0.0.2", "10.0.0.1", 80, 1000, "TCP", pass);
        }

        static string line(DateTime time)
        {
            return (time - new DateTime(1970, 1, 1)).TotalSeconds + ",TCP,60,10.0.0.1,1000,10.0.0.2,80,TCP\n";
        }

        /// <summary>
        /// A Network that reads the given parser in place of asking for a folder.
        /// </summary>
        class OpenedNetwork : Network
        {
            public OpenedNetwork(GUI gui, Parser parser) : base(gui)
            {
                this.parser = parser;
            }
        }

        [Fact]
        public void guiShowsItsControls()
        {
            using (GUI gui = new GUI())
            {
                gui.Show();
                System.Windows.Forms.Control[] controls = gui.Controls.Cast<System.Windows.Forms.Control>().ToArray();
                Assert.Equal(new[] { "Open", "Read more" }, controls.OfType<System.Windows.Forms.Button>().Select(b => b.Text).OrderBy(t => t));
                Assert.False(controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == "Read more").Enabled);
                Assert.Equal(2, controls.OfType<System.Windows.Forms.ComboBox>().Count());
                Assert.Equal(new object[] { "Month", "Week", "Day", "Hour", "10 minutes", "Minute", "10 seconds", "Second" }, gui.comboBox2.Items.Cast<object>());
                Assert.Equal(-1, gui.comboBox2.SelectedIndex);
                Assert.Single(controls.OfType<System.Windows.Forms.Label>());
                GraphPane pane = controls.OfType<ZedGraphControl>().Single().GraphPane;
                Assert.Equal(AxisType.Linear, pane.XAxis.Type);
                Assert.Equal("Days since 1 January 1900", pane.XAxis.Title.Text);

                // Open, then Cancel in the folder dialog, leaves the window as it was.
                System.Windows.Forms.Timer cancel = new System.Windows.Forms.Timer { Interval = 200 };
                cancel.Tick += (s, e) =>
                {
                    foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                        if (f != gui)
                            f.Close();
                };
                cancel.Start();
                controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == "Open").PerformClick();
                cancel.Stop();
                Assert.False(controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == "Read more").Enabled);
                Assert.Equal("", controls.OfType<System.Windows.Forms.Label>().Single().Text);
            }
        }

        [Fact]
        public void getTimeDevsGivesOnePointPerNodeOfTheTargetType()
        {
            NetworkInterface iface = new NetworkInterface("eth0");
            Year year = new Year(null, 2025);
            year.add(at(new DateTime(2025, 3, 4, 10, 0, 0), true));
            year.add(at(new DateTime(2025, 3, 4, 11, 0, 0), false));
            year.add(at(new DateTime(2025, 5, 6, 12, 0, 0), true));
            iface.addRoot(year);

            PointPairList days = iface.getTimeDevs(new Day(null, DateTime.Now));
            Assert.Equal(new[] { (new DateTime(2025, 3, 4) - epoch).TotalDays, (new DateTime(2025, 5, 6) - epoch).TotalDays }, days.Select(p => p.X));
            Assert.Equal(new[] { 2.0, 1.0 }, days.Select(p => p.Y));
            Assert.Equal(3, iface.getTimeDevs(new Second(null, DateTime.Now)).Count);
        }

        [Fact]
        public void csvParserAddsRecordsFileAfterFileWhereItStopped()
        {
            string folder = PaserTests.makeFolder(
                "log.pass.a", line(new DateTime(2025, 12, 31, 23, 0, 0)) + line(new DateTime(2025, 12, 31, 23, 30, 0)) + line(new DateTime(2026, 1, 1, 0, 30, 0)),
                "log.b", line(new DateTime(2025, 6, 1)) + line(new DateTime(2025, 6, 2)));
            CSVParser parser = new CSVParser(folder);
            List<NetworkInterface> interfaces = parser.getInterfaces();
            Assert.Equal(new[] { "log.b", "log.pass.a" }, interfaces.Select(i => i.interfaceName).OrderBy(n => n));
            Func<int> added = () => interfaces.Sum(i => i.getTotalAllow() + i.getTotalBlock());

            parser.getNext(2);
            Assert.Equal(2, added());
            parser.getNext(2);
            Assert.Equal(4, added());
            parser.getNext(10);
            Assert.Equal(5, added());

            NetworkInterface a = interfaces.Single(i => i.interfaceName == "log.pass.a");
            Assert.Equal(3, a.getTotalAllow());
            Assert.Equal(2, interfaces.Single(i => i.interfaceName == "log.b").getTotalBlock());
            PointPairList years = a.getTimeDevs(new Year(null, 1));
            Assert.Equal(new[] { 2.0, 1.0 }, years.Select(p => p.Y));
            Assert.Equal((new DateTime(2026, 1, 1) - epoch).TotalDays, years[1].X);
        }

        [Fact]
        public void updateGraphDrawsTheChosenResolution()
        {
            string folder = PaserTests.makeFolder("log.eth0", line(new DateTime(2025, 3, 4, 10, 0, 0)) + line(new DateTime(2025, 3, 5, 10, 0, 0)) + line(new DateTime(2025, 3, 5, 11, 0, 0)));
            using (GUI gui = new GUI())
            {
                CSVParser parser = new CSVParser(folder);
                parser.getNext(10000);
                Network network = new OpenedNetwork(gui, parser);
                NetworkInterface iface = network.getAllInterfaces().Single();
                gui.addLineToGraph(new PointPairList(), System.Drawing.Color.Red, iface.interfaceName);
                CurveList curves = gui.Controls.OfType<ZedGraphControl>().Single().GraphPane.CurveList;

                gui.comboBox2.SelectedIndex = 2;
                network.updateGraph(iface);
                Assert.Equal(new[] { (new DateTime(2025, 3, 4) - epoch).TotalDays, (new DateTime(2025, 3, 5) - epoch).TotalDays }, ((PointPairList)curves[iface.interfaceName].Points).Select(p => p.X));
                Assert.Equal(new[] { 1.0, 2.0 }, ((PointPairList)curves[iface.interfaceName].Points).Select(p => p.Y));

                gui.comboBox2.SelectedIndex = -1;
                network.updateGraph(iface);
                Assert.Equal(new[] { (new DateTime(2025, 1, 1) - epoch).TotalDays }, ((PointPairList)curves[iface.interfaceName].Points).Select(p => p.X));
            }
        }

        [Fact]
        public void readMoreAddsTheRestToTheTotalsAndTimeRange()
        {
            DateTime start = new DateTime(2025, 3, 4, 10, 0, 0);
            StringBuilder blocked = new StringBuilder();
            for (int i = 0; i < 10005; i++)
                blocked.Append(line(start.AddSeconds(i)));
            string folder = PaserTests.makeFolder("log.eth0", blocked.ToString(), "log.pass.eth1", line(start.AddSeconds(-5.5)));
            using (GUI gui = new GUI())
            {
                CSVParser parser = new CSVParser(folder);
                parser.getNext(10000);
                Network network = new OpenedNetwork(gui, parser);
                Assert.Equal(10000, network.getTotalPass() + network.getTotalBlock());

                network.readMore();
                Assert.Equal(1, network.getTotalPass());
                Assert.Equal(10005, network.getTotalBlock());
                Assert.Equal(start.AddSeconds(-5.5), network.getStartTime());
                Assert.Equal(start.AddSeconds(10004), network.getEndTime());
            }
        }
    }
}
