// Stand-in for the Easychart formula library's FormulaBase and SelectFormula: a formula is its name
// and parameters, parsed from "NAME(p1,p2)"; a bare name takes its usual defaults, and a name that
// is no formula identifier (such as a category of the indicators tree) gives null. No indicator maths.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Easychart.Finance
{
    public class FormulaBase
    {
        private static Dictionary<string, string[]> defaults = new Dictionary<string, string[]>
        {
            { "MA", new[] { "13" } }, { "EMA", new[] { "13" } }, { "RSI", new[] { "14" } },
            { "CCI", new[] { "14" } }, { "ADX", new[] { "14" } }, { "MACD", new[] { "26", "12", "9" } },
            { "BB", new[] { "20", "2" } }, { "FORCE", new[] { "13" } }
        };

        public string FormulaName;
        public string[] Params;

        public static FormulaBase GetFormulaByName(string nameAndParams)
        {
            string name = nameAndParams.Trim();
            string[] param = null;
            int open = name.IndexOf('(');
            if (open >= 0)
            {
                string inner = name.Substring(open + 1).TrimEnd(')');
                param = inner.Length == 0 ? new string[0] : inner.Split(',');
                name = name.Substring(0, open).Trim();
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return null;
            }
            if (param == null && !defaults.TryGetValue(name.ToUpper(), out param))
            {
                param = new string[0];
            }
            FormulaBase fb = new FormulaBase();
            fb.FormulaName = name;
            fb.Params = param;
            return fb;
        }
    }
}

namespace Easychart.Finance.Win
{
    public class SelectFormula
    {
        public static void AddParamToGroupBox(GroupBox gb, ImageList il, FormulaBase fb, EventHandler leave)
        {
            gb.Controls.Clear();
            for (int i = 0; i < fb.Params.Length; i++)
            {
                TextBox tb = new TextBox();
                tb.Text = fb.Params[i];
                tb.Location = new Point(8, 18 + i * 26);
                tb.Width = 60;
                tb.Leave += leave;
                gb.Controls.Add(tb);
            }
        }
    }
}
