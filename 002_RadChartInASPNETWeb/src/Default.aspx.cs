/*
 * Fills a combo box with ten fixed ARGB colors as "#AARRGGBB" strings, then, for each bound item,
 * paints its panel in that color and labels it with the string. Page_Load wires the handler and
 * rebinds on every request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;
using System.Drawing;
using Telerik.Web.UI;

namespace RadChartInASP.NET.Web
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The handler is attached before DataBind, because binding raises ItemDataBound for
            // each item.
            SeriesColorCombo.ItemDataBound += new RadComboBoxItemEventHandler(SeriesColorCombo_ItemDataBound);
            InitColorCombo();
        }

        private void InitColorCombo()
        {
            Color[] colors = new Color[10] 
            {Color.FromArgb(255, 28, 214, 77), 
            Color.FromArgb(255, 70, 230, 51), 
            Color.FromArgb(255, 153, 248, 57), 
            Color.FromArgb(255, 215, 252, 60),
            Color.FromArgb(255, 252, 237, 64),
            Color.FromArgb(255, 250, 199, 65),
            Color.FromArgb(255, 250, 160, 61),
            Color.FromArgb(255, 253, 129, 69),
            Color.FromArgb(255, 253, 88, 58),
            Color.FromArgb(255, 255, 61, 40)};

            string[] usedColors = new string[colors.Length];
            for (int i = 0; i < colors.Length; i++)
                usedColors[i] = "#" + colors[i].A.ToString("X") + colors[i].R.ToString("X") + colors[i].G.ToString("X") + colors[i].B.ToString("X");
            SeriesColorCombo.DataSource = usedColors;
            SeriesColorCombo.DataBind();
        }

        private void SeriesColorCombo_ItemDataBound(object sender, RadComboBoxItemEventArgs e)
        {
            string hexcode = (string)e.Item.DataItem;

            string usedcolor = hexcode.Split('#')[1];

            Panel panel = e.Item.FindControl("Panel1") as Panel;
            // "FF1CD64D" parses to a negative int, and FromArgb reads those bits back with alpha
            // FF.
            panel.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(usedcolor, 16));
            Label label = e.Item.FindControl("Label1") as Label;
            label.Text = (string)e.Item.DataItem;
        }
    }
}
