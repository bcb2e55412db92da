/*
 * Lists every named, non-system colour as a swatch with its name. Picking one stores it in
 * SelectedColor, paints it onto the selection background of rtb and onto the tsb button, then
 * hides the list. rtb and tsb are public fields that the host sets, and each is skipped while it
 * is null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// 背景色列表：选中一种命名颜色即为编辑区域中选中的文字设置背景色
    /// </summary>
    public class ColorList : UserControl
    {
        private ListBox listBox1;

        //显示所选背景色的工具栏按钮
        public ToolStripButton tsb;
        //要设置背景色的编辑区域
        public RichTextBox rtb;

        [Category("ColorList自定义属性"), Description("当前选中的颜色")]
        public Color SelectedColor { get; set; }

        public ColorList()
        {
            listBox1 = new ListBox();
            listBox1.Name = "listBox1";
            listBox1.Dock = DockStyle.Fill;
            // OwnerDrawFixed makes the list raise DrawItem for every row instead of printing the
            // item's text itself.
            listBox1.DrawMode = DrawMode.OwnerDrawFixed;
            //所有非系统的命名颜色
            foreach (KnownColor kc in Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(kc);
                // Items are boxed Color values, not strings, and both handlers cast them back to
                // Color.
                if (!c.IsSystemColor)
                    listBox1.Items.Add(c);
            }
            listBox1.DrawItem += new DrawItemEventHandler(listBox1_DrawItem);
            listBox1.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);
            this.Controls.Add(listBox1);
        }

        //每项画出色块和颜色名称
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // The background is painted before this check, so a call with index -1 still clears
            // the area.
            if (e.Index < 0) return;
            Color c = (Color)listBox1.Items[e.Index];
            using (SolidBrush brush = new SolidBrush(c))
                e.Graphics.FillRectangle(brush, e.Bounds.X + 2, e.Bounds.Y + 1, 24, e.Bounds.Height - 2);
            // The text starts at X+30, just past the 24-pixel swatch that begins at X+2.
            TextRenderer.DrawText(e.Graphics, c.Name, e.Font, new Point(e.Bounds.X + 30, e.Bounds.Y), e.ForeColor);
        }

        //选中颜色：设置背景色，并隐藏列表
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resetting the index below raises this event again with -1, and this return stops
            // that second call from reading an empty SelectedItem.
            if (listBox1.SelectedIndex < 0) return;
            this.SelectedColor = (Color)listBox1.SelectedItem;
            if (rtb != null)
                rtb.SelectionBackColor = this.SelectedColor;
            if (tsb != null)
                tsb.BackColor = this.SelectedColor;
            //清除选中项，再次选择同一颜色时仍会生效
            listBox1.SelectedIndex = -1;
            this.Visible = false;
        }
    }
}
