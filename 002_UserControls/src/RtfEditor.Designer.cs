namespace UserControls
{
    partial class RtfEditor
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RtfEditor));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.复制CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.剪切XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.全选ACtrlAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.撤销ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.恢复撤销RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ImportRtf = new System.Windows.Forms.ToolStripButton();
            this.SaveRtf = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripSeparator();
            this.FontStyleList = new System.Windows.Forms.ToolStripComboBox();
            this.FontSizeList = new System.Windows.Forms.ToolStripComboBox();
            this.SetBold = new System.Windows.Forms.ToolStripButton();
            this.SetItalic = new System.Windows.Forms.ToolStripButton();
            this.SetUnderline = new System.Windows.Forms.ToolStripButton();
            this.SetDeleteline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripSeparator();
            this.SetCharOffUp = new System.Windows.Forms.ToolStripButton();
            this.SetCharOfftown = new System.Windows.Forms.ToolStripButton();
            this.SetBullet = new System.Windows.Forms.ToolStripButton();
            this.ImportFh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripSeparator();
            this.IndentLeft = new System.Windows.Forms.ToolStripButton();
            this.IndentRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripSeparator();
            this.AlignmentLeft = new System.Windows.Forms.ToolStripButton();
            this.AlignmentCenter = new System.Windows.Forms.ToolStripButton();
            this.AlignmentRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton21 = new System.Windows.Forms.ToolStripSeparator();
            this.SetForeColor = new System.Windows.Forms.ToolStripSplitButton();
            this.SetBgColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripSeparator();
            this.ImportImg = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.colorList1 = new UserControls.ColorList();
            this.colorSelect1 = new UserControls.ColorSelect();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.StatusBar = new System.Windows.Forms.ToolStrip();
            this.statusMsg = new System.Windows.Forms.ToolStripLabel();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.StatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(635, 210);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            this.richTextBox1.SelectionChanged += new System.EventHandler(this.richTextBox1_SelectionChanged);
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制CToolStripMenuItem,
            this.剪切XToolStripMenuItem,
            this.粘贴PToolStripMenuItem,
            this.toolStripSeparator1,
            this.全选ACtrlAToolStripMenuItem,
            this.清空DToolStripMenuItem,
            this.toolStripSeparator2,
            this.撤销ToolStripMenuItem,
            this.恢复撤销RToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(174, 170);
            // 
            // 复制CToolStripMenuItem
            // 
            this.复制CToolStripMenuItem.Name = "复制CToolStripMenuItem";
            this.复制CToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.复制CToolStripMenuItem.Text = "复制(&C)     Ctrl+C";
            this.复制CToolStripMenuItem.Click += new System.EventHandler(this.复制CToolStripMenuItem_Click);
            // 
            // 剪切XToolStripMenuItem
            // 
            this.剪切XToolStripMenuItem.Name = "剪切XToolStripMenuItem";
            this.剪切XToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.剪切XToolStripMenuItem.Text = "剪切(&X)     Ctrl+X";
            this.剪切XToolStripMenuItem.Click += new System.EventHandler(this.剪切XToolStripMenuItem_Click);
            // 
            // 粘贴PToolStripMenuItem
            // 
            this.粘贴PToolStripMenuItem.Name = "粘贴PToolStripMenuItem";
            this.粘贴PToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.粘贴PToolStripMenuItem.Text = "粘贴(&P)     Ctrl+V";
            this.粘贴PToolStripMenuItem.Click += new System.EventHandler(this.粘贴PToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(170, 6);
            // 
            // 全选ACtrlAToolStripMenuItem
            // 
            this.全选ACtrlAToolStripMenuItem.Name = "全选ACtrlAToolStripMenuItem";
            this.全选ACtrlAToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.全选ACtrlAToolStripMenuItem.Text = "全选(&A)     Ctrl+A";
            this.全选ACtrlAToolStripMenuItem.Click += new System.EventHandler(this.全选ACtrlAToolStripMenuItem_Click);
            // 
            // 清空DToolStripMenuItem
            // 
            this.清空DToolStripMenuItem.Name = "清空DToolStripMenuItem";
            this.清空DToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.清空DToolStripMenuItem.Text = "清空(&D)";
            this.清空DToolStripMenuItem.Click += new System.EventHandler(this.清空DToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(170, 6);
            // 
            // 撤销ToolStripMenuItem
            // 
            this.撤销ToolStripMenuItem.Name = "撤销ToolStripMenuItem";
            this.撤销ToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.撤销ToolStripMenuItem.Text = "撤销(&U)";
            this.撤销ToolStripMenuItem.Click += new System.EventHandler(this.撤销ToolStripMenuItem_Click);
            // 
            // 恢复撤销RToolStripMenuItem
            // 
            this.恢复撤销RToolStripMenuItem.Name = "恢复撤销RToolStripMenuItem";
            this.恢复撤销RToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.恢复撤销RToolStripMenuItem.Text = "恢复撤销(&R)";
            this.恢复撤销RToolStripMenuItem.Click += new System.EventHandler(this.恢复撤销RToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ImportRtf,
            this.SaveRtf,
            this.toolStripButton3,
            this.FontStyleList,
            this.FontSizeList,
            this.SetBold,
            this.SetItalic,
            this.SetUnderline,
            this.SetDeleteline,
            this.toolStripButton5,
            this.SetForeColor,
            this.SetBgColor,
            this.toolStripButton11,
            this.SetCharOffUp,
            this.SetCharOfftown,
            this.SetBullet,
            this.ImportFh,
            this.toolStripButton14,
            this.AlignmentLeft,
            this.AlignmentCenter,
            this.AlignmentRight,
            this.toolStripButton10,
            this.IndentLeft,
            this.IndentRight,
            this.toolStripButton21,
            this.ImportImg});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(635, 26);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // ImportRtf
            // 
            this.ImportRtf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImportRtf.Image = ((System.Drawing.Image)(resources.GetObject("ImportRtf.Image")));
            this.ImportRtf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ImportRtf.Name = "ImportRtf";
            this.ImportRtf.Size = new System.Drawing.Size(23, 23);
            this.ImportRtf.Text = "从文件导入";
            this.ImportRtf.Click += new System.EventHandler(this.ImportRtf_Click);
            // 
            // SaveRtf
            // 
            this.SaveRtf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveRtf.Image = ((System.Drawing.Image)(resources.GetObject("SaveRtf.Image")));
            this.SaveRtf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveRtf.Name = "SaveRtf";
            this.SaveRtf.Size = new System.Drawing.Size(23, 23);
            this.SaveRtf.Text = "另存为...";
            this.SaveRtf.Click += new System.EventHandler(this.SaveRtf_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(6, 26);
            // 
            // FontStyleList
            // 
            this.FontStyleList.DropDownHeight = 100;
            this.FontStyleList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontStyleList.DropDownWidth = 120;
            this.FontStyleList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FontStyleList.IntegralHeight = false;
            this.FontStyleList.Name = "FontStyleList";
            this.FontStyleList.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.FontStyleList.Size = new System.Drawing.Size(75, 26);
            this.FontStyleList.SelectedIndexChanged += new System.EventHandler(this.FontStyleList_SelectedIndexChanged);
            // 
            // FontSizeList
            // 
            this.FontSizeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FontSizeList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FontSizeList.Name = "FontSizeList";
            this.FontSizeList.Size = new System.Drawing.Size(75, 26);
            this.FontSizeList.SelectedIndexChanged += new System.EventHandler(this.FontSizeList_SelectedIndexChanged);
            // 
            // SetBold
            // 
            this.SetBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SetBold.Image = ((System.Drawing.Image)(resources.GetObject("SetBold.Image")));
            this.SetBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetBold.Name = "SetBold";
            this.SetBold.Size = new System.Drawing.Size(23, 23);
            this.SetBold.Text = "加粗";
            this.SetBold.Click += new System.EventHandler(this.SetBold_Click);
            // 
            // SetItalic
            // 
            this.SetItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SetItalic.Image = ((System.Drawing.Image)(resources.GetObject("SetItalic.Image")));
            this.SetItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetItalic.Name = "SetItalic";
            this.SetItalic.Size = new System.Drawing.Size(23, 23);
            this.SetItalic.Text = "倾斜";
            this.SetItalic.Click += new System.EventHandler(this.SetItalic_Click);
            // 
            // SetUnderline
            // 
            this.SetUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SetUnderline.Image = ((System.Drawing.Image)(resources.GetObject("SetUnderline.Image")));
            this.SetUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetUnderline.Name = "SetUnderline";
            this.SetUnderline.Size = new System.Drawing.Size(23, 23);
            this.SetUnderline.Text = "下划线";
            this.SetUnderline.Click += new System.EventHandler(this.SetUnderline_Click);
            // 
            // SetDeleteline
            // 
            this.SetDeleteline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SetDeleteline.Image = ((System.Drawing.Image)(resources.GetObject("SetDeleteline.Image")));
            this.SetDeleteline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetDeleteline.Name = "SetDeleteline";
            this.SetDeleteline.Size = new System.Drawing.Size(23, 23);
            this.SetDeleteline.Text = "删除线";
            this.SetDeleteline.Click += new System.EventHandler(this.SetDeleteline_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(6, 26);
            // 
            // SetCharOffUp
            // 
            this.SetCharOffUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SetCharOffUp.Image = ((System.Drawing.Image)(resources.GetObject("SetCharOffUp.Image")));
            this.SetCharOffUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetCharOffUp.Name = "SetCharOffUp";
            this.SetCharOffUp.Size = new System.Drawing.Size(23, 23);
            this.SetCharOffUp.Text = "上标";
            this.SetCharOffUp.Click += new System.EventHandler(this.SetCharOffUp_Click);
            // 
            // SetCharOfftown
            // 
            this.SetCharOfftown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SetCharOfftown.Image = ((System.Drawing.Image)(resources.GetObject("SetCharOfftown.Image")));
            this.SetCharOfftown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetCharOfftown.Name = "SetCharOfftown";
            this.SetCharOfftown.Size = new System.Drawing.Size(23, 23);
            this.SetCharOfftown.Text = "下标";
            this.SetCharOfftown.Click += new System.EventHandler(this.SetCharOfftown_Click);
            // 
            // SetBullet
            // 
            this.SetBullet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SetBullet.Image = ((System.Drawing.Image)(resources.GetObject("SetBullet.Image")));
            this.SetBullet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetBullet.Name = "SetBullet";
            this.SetBullet.Size = new System.Drawing.Size(23, 23);
            this.SetBullet.Text = "项目符号";
            this.SetBullet.Click += new System.EventHandler(this.SetBullet_Click);
            // 
            // ImportFh
            // 
            this.ImportFh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImportFh.Image = ((System.Drawing.Image)(resources.GetObject("ImportFh.Image")));
            this.ImportFh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ImportFh.Name = "ImportFh";
            this.ImportFh.Size = new System.Drawing.Size(23, 23);
            this.ImportFh.Text = "特殊符号";
            this.ImportFh.Click += new System.EventHandler(this.ImportFh_Click);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(6, 26);
            // 
            // IndentLeft
            // 
            this.IndentLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.IndentLeft.Image = ((System.Drawing.Image)(resources.GetObject("IndentLeft.Image")));
            this.IndentLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.IndentLeft.Name = "IndentLeft";
            this.IndentLeft.Size = new System.Drawing.Size(23, 23);
            this.IndentLeft.Text = "向右缩进";
            this.IndentLeft.Click += new System.EventHandler(this.IndentLeft_Click);
            // 
            // IndentRight
            // 
            this.IndentRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.IndentRight.Image = ((System.Drawing.Image)(resources.GetObject("IndentRight.Image")));
            this.IndentRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.IndentRight.Name = "IndentRight";
            this.IndentRight.Size = new System.Drawing.Size(23, 23);
            this.IndentRight.Text = "向左缩进";
            this.IndentRight.Click += new System.EventHandler(this.IndentRight_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(6, 26);
            // 
            // AlignmentLeft
            // 
            this.AlignmentLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AlignmentLeft.Image = ((System.Drawing.Image)(resources.GetObject("AlignmentLeft.Image")));
            this.AlignmentLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AlignmentLeft.Name = "AlignmentLeft";
            this.AlignmentLeft.Size = new System.Drawing.Size(23, 23);
            this.AlignmentLeft.Text = "左对齐";
            this.AlignmentLeft.Click += new System.EventHandler(this.AlignmentLeft_Click);
            // 
            // AlignmentCenter
            // 
            this.AlignmentCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AlignmentCenter.Image = ((System.Drawing.Image)(resources.GetObject("AlignmentCenter.Image")));
            this.AlignmentCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AlignmentCenter.Name = "AlignmentCenter";
            this.AlignmentCenter.Size = new System.Drawing.Size(23, 23);
            this.AlignmentCenter.Text = "居中";
            this.AlignmentCenter.Click += new System.EventHandler(this.AlignmentCenter_Click);
            // 
            // AlignmentRight
            // 
            this.AlignmentRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AlignmentRight.Image = ((System.Drawing.Image)(resources.GetObject("AlignmentRight.Image")));
            this.AlignmentRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AlignmentRight.Name = "AlignmentRight";
            this.AlignmentRight.Size = new System.Drawing.Size(23, 23);
            this.AlignmentRight.Text = "右对齐";
            this.AlignmentRight.Click += new System.EventHandler(this.AlignmentRight_Click);
            // 
            // toolStripButton21
            // 
            this.toolStripButton21.Name = "toolStripButton21";
            this.toolStripButton21.Size = new System.Drawing.Size(6, 26);
            // 
            // SetForeColor
            // 
            this.SetForeColor.BackColor = System.Drawing.SystemColors.Control;
            this.SetForeColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SetForeColor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SetForeColor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SetForeColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetForeColor.Name = "SetForeColor";
            this.SetForeColor.Size = new System.Drawing.Size(36, 23);
            this.SetForeColor.Text = "&A";
            this.SetForeColor.Click += new System.EventHandler(this.SetForeColor_Click);
            // 
            // SetBgColor
            // 
            this.SetBgColor.BackColor = System.Drawing.SystemColors.Control;
            this.SetBgColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SetBgColor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SetBgColor.Image = ((System.Drawing.Image)(resources.GetObject("SetBgColor.Image")));
            this.SetBgColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetBgColor.Name = "SetBgColor";
            this.SetBgColor.Size = new System.Drawing.Size(23, 23);
            this.SetBgColor.Text = "B";
            this.SetBgColor.Click += new System.EventHandler(this.SetBgColor_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(6, 26);
            // 
            // ImportImg
            // 
            this.ImportImg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImportImg.Image = ((System.Drawing.Image)(resources.GetObject("ImportImg.Image")));
            this.ImportImg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ImportImg.Name = "ImportImg";
            this.ImportImg.Size = new System.Drawing.Size(23, 20);
            this.ImportImg.Text = "插入图片";
            this.ImportImg.Click += new System.EventHandler(this.ImportImg_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.colorList1);
            this.panel1.Controls.Add(this.colorSelect1);
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 210);
            this.panel1.TabIndex = 2;
            // 
            // colorList1
            // 
            this.colorList1.Location = new System.Drawing.Point(255, 0);
            this.colorList1.Name = "colorList1";
            this.colorList1.SelectedColor = System.Drawing.SystemColors.ActiveBorder;
            this.colorList1.Size = new System.Drawing.Size(157, 193);
            this.colorList1.TabIndex = 2;
            this.colorList1.Visible = false;
            // 
            // colorSelect1
            // 
            this.colorSelect1.Location = new System.Drawing.Point(255, 3);
            this.colorSelect1.Name = "colorSelect1";
            this.colorSelect1.SelectedColor = System.Drawing.Color.Empty;
            this.colorSelect1.Size = new System.Drawing.Size(149, 195);
            this.colorSelect1.TabIndex = 1;
            // 
            // StatusBar
            // 
            this.StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMsg});
            this.StatusBar.Location = new System.Drawing.Point(0, 236);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(635, 25);
            this.StatusBar.TabIndex = 3;
            this.StatusBar.Text = "toolStrip2";
            // 
            // statusMsg
            // 
            this.statusMsg.Name = "statusMsg";
            this.statusMsg.Size = new System.Drawing.Size(68, 22);
            this.statusMsg.Text = "状态栏消息";
            // 
            // RtfEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.StatusBar);
            this.MinimumSize = new System.Drawing.Size(150, 100);
            this.Name = "RtfEditor";
            this.Size = new System.Drawing.Size(635, 261);
            this.Load += new System.EventHandler(this.RtfEditor_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton ImportRtf;
        private System.Windows.Forms.ToolStripButton SaveRtf;
        private System.Windows.Forms.ToolStripSeparator toolStripButton3;
        private System.Windows.Forms.ToolStripButton SetItalic;
        private System.Windows.Forms.ToolStripButton SetBold;
        private System.Windows.Forms.ToolStripButton SetUnderline;
        private System.Windows.Forms.ToolStripButton SetDeleteline;
        private System.Windows.Forms.ToolStripButton SetCharOffUp;
        private System.Windows.Forms.ToolStripButton SetCharOfftown;
        private System.Windows.Forms.ToolStripSeparator toolStripButton14;
        private System.Windows.Forms.ToolStripButton AlignmentLeft;
        private System.Windows.Forms.ToolStripButton AlignmentCenter;
        private System.Windows.Forms.ToolStripButton AlignmentRight;
        private System.Windows.Forms.ToolStripSeparator toolStripButton21;
        private System.Windows.Forms.ToolStripComboBox FontStyleList;
        private System.Windows.Forms.ToolStripComboBox FontSizeList;
        private System.Windows.Forms.ToolStripButton ImportImg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripButton SetBullet;
        private System.Windows.Forms.ToolStripSeparator toolStripButton5;
        private System.Windows.Forms.ToolStripButton ImportFh;
        private System.Windows.Forms.ToolStripButton IndentLeft;
        private System.Windows.Forms.ToolStripButton IndentRight;
        private System.Windows.Forms.ToolStripSeparator toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripButton11;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 复制CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 剪切XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 粘贴PToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 全选ACtrlAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 清空DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤销ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 恢复撤销RToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStrip StatusBar;
        private System.Windows.Forms.ToolStripLabel statusMsg;
        private ColorSelect colorSelect1;
        private System.Windows.Forms.ToolStripSplitButton SetForeColor;
        private ColorList colorList1;
        private System.Windows.Forms.ToolStripButton SetBgColor;
    }
}
