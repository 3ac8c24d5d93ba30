// Stand-in for the Easychart chart engine's ChartWinControl (a renderer that can't be had here).
// It keeps the chart's state (code, DefaultFormulas, AreaPercent, time frame) and paints a plain
// picture of it: one band per area, its formulas written in it. No indicator maths.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Easychart.Finance.Win
{
    public class ChartWinControl : Control
    {
        public string code = "";
        public FormulaChart chart;
        public FormulaManager Manager;

        public ChartWinControl()
        {
            chart = new FormulaChart(this);
            Manager = new FormulaManager(this);
            DefaultFormulas = "";
            AreaPercent = "";
            CurrentDataCycle = "DAY";
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public FormulaChart Chart
        {
            get { return chart; }
        }

        // Areas are split by ';', the formulas of one area by '#'. Setting them repaints the chart.
        private string defaultFormulas;
        public string DefaultFormulas
        {
            get { return defaultFormulas; }
            set { defaultFormulas = value; Invalidate(); }
        }
        public string AreaPercent { get; set; }
        public string CurrentDataCycle { get; set; }

        public void SaveChartProperties()
        {
            // The state lives in the properties above; nothing else to keep.
        }

        public void NeedRebind()
        {
            Invalidate();
        }

        public void NeedRefresh()
        {
            Invalidate();
        }

        public void NeedRedraw()
        {
            Invalidate();
        }

        public void CloseArea(FormulaArea area)
        {
            List<string> areas = new List<string>(DefaultFormulas.Split(';'));
            areas.RemoveAt(area.Index);
            DefaultFormulas = string.Join(";", areas.ToArray());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            List<FormulaArea> areas = chart.Areas;
            string[] percents = AreaPercent.Split(';');
            double[] weights = new double[areas.Count];
            double total = 0;
            for (int i = 0; i < weights.Length; i++)
            {
                double w;
                weights[i] = i < percents.Length && double.TryParse(percents[i], out w) && w > 0 ? w : 1;
                total += weights[i];
            }
            g.DrawString(code + "  " + CurrentDataCycle, Font, Brushes.Black, 4, 4);
            float top = 24;
            float height = ClientSize.Height - top;
            for (int i = 0; i < areas.Count; i++)
            {
                float h = (float)(height * weights[i] / total);
                g.DrawRectangle(Pens.Gray, 2, top, ClientSize.Width - 5, h - 2);
                g.DrawString(string.Join("  ", areas[i].Formulas), Font, Brushes.DarkBlue, 6, top + 4);
                top += h;
            }
        }
    }

    public class FormulaChart
    {
        private ChartWinControl owner;

        public FormulaChart(ChartWinControl owner)
        {
            this.owner = owner;
        }

        public List<FormulaArea> Areas
        {
            get
            {
                List<FormulaArea> areas = new List<FormulaArea>();
                string[] parts = owner.DefaultFormulas.Split(';');
                for (int i = 0; i < parts.Length; i++)
                {
                    areas.Add(new FormulaArea(owner, i, parts[i].Split('#')));
                }
                return areas;
            }
        }

        public FormulaArea MainArea
        {
            get { return Areas[0]; }
        }
    }

    public class FormulaArea
    {
        private ChartWinControl owner;
        public int Index;
        public string[] Formulas;

        public FormulaArea(ChartWinControl owner, int index, string[] formulas)
        {
            this.owner = owner;
            Index = index;
            Formulas = formulas;
        }

        public void AddFormula(string formula)
        {
            string[] areas = owner.DefaultFormulas.Split(';');
            areas[Index] += "#" + formula;
            owner.DefaultFormulas = string.Join(";", areas);
        }
    }

    public class FormulaManager
    {
        private ChartWinControl owner;

        public FormulaManager(ChartWinControl owner)
        {
            this.owner = owner;
        }

        public void WriteXml(string fileName)
        {
            XmlDocument xd = new XmlDocument();
            XmlElement root = xd.CreateElement("Chart");
            root.SetAttribute("code", owner.code);
            root.SetAttribute("DefaultFormulas", owner.DefaultFormulas);
            root.SetAttribute("AreaPercent", owner.AreaPercent);
            root.SetAttribute("CurrentDataCycle", owner.CurrentDataCycle);
            xd.AppendChild(root);
            xd.Save(fileName);
        }
    }
}
