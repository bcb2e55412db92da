/*
 * A fixed-size dialog that turns each character of Symbols into a 32-pixel button in a flowing
 * panel. Clicking a button copies that character to the clipboard as text and closes the dialog
 * with OK, which leaves the paste to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// 特殊符号对话框：单击符号即复制到剪贴板并关闭，再由编辑区域粘贴插入
    /// </summary>
    public class FuHao : Form
    {
        //箭头、数学符号、带圈数字、星形、单位等
        private const string Symbols =
            "←↑→↓↖↗↘↙↔↕" +
            "±×÷≈≠≡≤≥∞√" +
            "∑∏∫∮∵∴∈∩∪∠" +
            "①②③④⑤⑥⑦⑧⑨⑩" +
            "★☆○●◎◇◆□■△" +
            "▲※℃℉‰§№°￥€";

        public FuHao()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            foreach (char c in Symbols)
            {
                Button btn = new Button();
                btn.Text = c.ToString();
                // Naming the button after its symbol lets callers find it with Controls.Find("→",
                // true).
                btn.Name = c.ToString();
                btn.Size = new Size(32, 32);
                btn.Click += new EventHandler(Symbol_Click);
                panel.Controls.Add(btn);
            }
            this.Controls.Add(panel);
            this.Text = "特殊符号";
            this.ClientSize = new Size(380, 230);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        //复制所选符号并关闭对话框
        private void Symbol_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(((Button)sender).Text);
            // Setting DialogResult before Close gives a ShowDialog caller OK as its result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
