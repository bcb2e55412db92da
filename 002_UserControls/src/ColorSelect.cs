/*
 * Builds a grid of 40 fixed colour buttons, eight per row. A click copies the button's colour into
 * SelectedColor, onto the selected text of rtb and onto the fore colour of the tcb button, then
 * hides the panel. rtb and tcb are set by the host and are ignored while null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// 文字颜色选择面板：单击色块即为编辑区域中选中的文字设置颜色
    /// </summary>
    public class ColorSelect : UserControl
    {
        //色板，每行8个色块
        private static readonly Color[] Palette = new Color[]
        {
            Color.Black, Color.DimGray, Color.Gray, Color.DarkGray, Color.Silver, Color.LightGray, Color.Gainsboro, Color.White,
            Color.DarkRed, Color.Red, Color.OrangeRed, Color.Orange, Color.Gold, Color.Yellow, Color.YellowGreen, Color.Olive,
            Color.DarkGreen, Color.Green, Color.SeaGreen, Color.LimeGreen, Color.Lime, Color.Teal, Color.Cyan, Color.Turquoise,
            Color.Navy, Color.DarkBlue, Color.Blue, Color.RoyalBlue, Color.DodgerBlue, Color.SkyBlue, Color.SteelBlue, Color.SlateBlue,
            Color.Indigo, Color.Purple, Color.DarkViolet, Color.Magenta, Color.Violet, Color.Pink, Color.HotPink, Color.Brown
        };

        //显示所选颜色的工具栏按钮
        public ToolStripSplitButton tcb;
        //要设置颜色的编辑区域
        public RichTextBox rtb;

        [Category("ColorSelect自定义属性"), Description("当前选中的颜色")]
        public Color SelectedColor { get; set; }

        public ColorSelect()
        {
            for (int i = 0; i < Palette.Length; i++)
            {
                Button cell = new Button();
                cell.FlatStyle = FlatStyle.Flat;
                cell.BackColor = Palette[i];
                // Each button is named after its colour, for example "Red", so a caller can reach
                // a cell through Controls["Red"].
                cell.Name = Palette[i].Name;
                // Cells are 16 pixels square on an 18-pixel pitch. Index 9 is column 1, row 1, at
                // (22, 22); the last index, 39, sits at (130, 76).
                cell.Bounds = new Rectangle(4 + i % 8 * 18, 4 + i / 8 * 18, 16, 16);
                cell.Click += new EventHandler(Cell_Click);
                this.Controls.Add(cell);
            }
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        //选中色块：设置文字颜色，并隐藏面板
        private void Cell_Click(object sender, EventArgs e)
        {
            // The colour is read back from the clicked button's BackColor, so the palette entry
            // set in the constructor is the only source.
            this.SelectedColor = ((Button)sender).BackColor;
            if (rtb != null)
                rtb.SelectionColor = this.SelectedColor;
            if (tcb != null)
                tcb.ForeColor = this.SelectedColor;
            this.Visible = false;
        }
    }
}
