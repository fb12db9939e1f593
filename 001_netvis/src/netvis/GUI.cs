using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace netvis
{
    public partial class GUI : Form
    {
        private Network network;

        public GUI()
        {
            InitializeComponent();
            network = new Network(this);
        }

        public void addLineToGraph(PointPairList points, Color color, string name)
        {
            zedGraphControl1.GraphPane.AddCurve(name, points, color);
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }

        public void clearGraph()
        {
            zedGraphControl1.GraphPane.CurveList.Clear();
        }

        public void updateCurveItem(string name, PointPairList points)
        {
            zedGraphControl1.GraphPane.CurveList[name].Points = points;
            zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (!network.open())
                return;
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(network.getAllInterfaces().ToArray());
            button2.Enabled = true;
            showTotals();
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem != null)
                network.updateGraph((NetworkInterface)comboBox1.SelectedItem);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            network.readMore();
            showTotals();
            comboBox_SelectedIndexChanged(sender, e);
        }

        private void showTotals()
        {
            label1.Text = "Allowed: " + network.getTotalPass() + "   Blocked: " + network.getTotalBlock()
                + "   From " + network.getStartTime() + " to " + network.getEndTime();
        }
    }
}
