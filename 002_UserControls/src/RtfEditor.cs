/*
 * Wraps a RichTextBox in a user control with a formatting toolbar, a right-click menu, a status
 * bar and two color pickers that sit over the editing area. The Load handler fills the font-name
 * and font-size lists and gives both pickers the text box and their toolbar button; the pickers
 * stay hidden until a color button shows one of them. Bold, italic, underline and strikeout each
 * read SelectionFont, build a new Font with one style flag flipped, write it back, and then call
 * the selection handler so the combo boxes and the offset snapshot match the new font. Text edits
 * are passed on through EditTextChanged, and file import and save report problems in message
 * boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;

namespace UserControls
{
    /// <summary>
    /// RTF格式编辑控件
    /// </summary>
    public partial class RtfEditor : UserControl
    {
          /// <summary>
          /// Snapshot of richTextBox1.SelectionCharOffset taken in richTextBox1_SelectionChanged.
          /// The superscript and subscript handlers compare the live offset with it to decide
          /// whether to step up or down. It is 0 until the first selection change that has a single
          /// font.
          /// </summary>
          private int SelectionCharOffset;//设置字符偏移量，正:上标 负：下标
          

          //事件处理
          //设置自定义控件，定义事件委托
          public delegate void EditText(object sender, EventArgs e);
          //自定义事件，为RichText输入了文本而更改时
          [Category("RtfEditor自定义事件"), Description("在控件上更改编辑区域的内容时引发的事件")]
          public event EditText EditTextChanged;


          //控件属性
          [Category("RtfEditor自定义属性"), Description("控制能否编辑控件中的文本")]
          public bool ReadOnly
          {
              // Passes straight through to the inner text box; the toolbar and context menu are
              // not affected by it.
              set { this.richTextBox1.ReadOnly = value; }
              get { return this.richTextBox1.ReadOnly; }
          }
          /// <summary>
          /// Hides the whole formatting strip. The menus and properties keep working without it.
          /// </summary>
          [Category("RtfEditor自定义属性"), Description("控制工具栏是否显示")]
          public bool ToolBarVisible
          {
              set { this.toolStrip1.Visible = value; }
              get { return this.toolStrip1.Visible; }
          }
          /// <summary>
          /// Turns off every toolbar item together, including the two combo boxes. The right-click
          /// menu keeps working.
          /// </summary>
          [Category("RtfEditor自定义属性"), Description("控制工具栏是否可用")]
          public bool ToolBarEnabled
          {
              set { this.toolStrip1.Enabled = value; }
              get { return this.toolStrip1.Enabled; }
          }
          [Category("RtfEditor自定义属性"), Description("控制状态栏是否显示")]
          public bool StatusBarVisible
          {
              set { this.StatusBar.Visible = value; }
              get { return this.StatusBar.Visible; }
          }
          /// <summary>
          /// Successful imports and saves overwrite this text, so a value set by the host lasts
          /// only until the next such action.
          /// </summary>
          [Category("RtfEditor自定义属性"), Description("状态栏中的信息内容")]
          public string StatusBarMsg
          {
              set { this.statusMsg.Text = value; }
              get { return this.statusMsg.Text; }
          }
          /// <summary>
          /// Setting this replaces the whole content as plain text and drops all formatting. The
          /// inner box raises TextChanged, so EditTextChanged fires as well.
          /// </summary>
          [Category("RtfEditor自定义属性"), Description("纯文本格式数据")]
          public string TextContent
          {
              set { this.richTextBox1.Text = value; }
              get { return this.richTextBox1.Text; }
          }
          /// <summary>
          /// Setting this with text that is not valid RTF makes the RichTextBox throw an
          /// ArgumentException; this setter does not catch it.
          /// </summary>
          [Category("RtfEditor自定义属性"), Description("RTF格式数据")]
          public string Rtf
          {
              set { this.richTextBox1.Rtf = value; }
              get { return this.richTextBox1.Rtf; }
          }
          /// <summary>
          /// Forwarded to the RichTextBox MaxLength, which caps how many characters can be typed
          /// into the box.
          /// </summary>
          [Category("RtfEditor自定义属性"), Description("可以在编辑区域中输入的最大字符数")]
          public int EditMaxLength
          {
              set { this.richTextBox1.MaxLength = value; }
              get { return this.richTextBox1.MaxLength; }
          }
          [Category("RtfEditor自定义属性"), Description("编辑区域是否应带有边框")]
          public BorderStyle EditBorderStyle
          {
              set { this.richTextBox1.BorderStyle = value; }
              get { return this.richTextBox1.BorderStyle; }
          }
          /// <summary>
          /// Colors only the editing area; the toolbar and status bar keep their own colors.
          /// </summary>
          [Category("RtfEditor自定义属性"), Description("编辑区域的背景色")]
          public Color EditBackColor
          {
              set { this.richTextBox1.BackColor = value; }
              get { return this.richTextBox1.BackColor; }
          }



        /// <summary>
        /// 构造函数
        /// </summary>
        public RtfEditor()
        {
            // Builds and wires every child control. The font and size lists stay empty until the
            // Load handler runs.
            InitializeComponent();
        }

              //窗体加载事件
          private void RtfEditor_Load(object sender, EventArgs e)
          {

              // Font names are filled first. GetFonts selects a default family, which can apply
              // that family to the current selection before any sizes exist.
              GetFonts();
              GetFontSize();
              // The designer leaves colorSelect1 visible. Both pickers are placed at x=255 in
              // panel1 and overlap, so both start hidden and at most one is shown at a time.
              this.colorSelect1.Visible = false;
              this.colorList1.Visible = false;
              // Each picker is given the toolbar button it belongs to and the text box it edits.
              // Foreground color goes through colorSelect1 and background color through
              // colorList1.
              colorSelect1.tcb = SetForeColor;
              colorSelect1.rtb = this.richTextBox1;

              colorList1.tsb = SetBgColor;
              colorList1.rtb = this.richTextBox1;
          }
         //绑定字符大小的下拉列表项
          private void GetFontSize()
          {
              // Point sizes are stored as int items. FontSizeList_SelectedIndexChanged turns the
              // chosen item back into a float through its string form, so 12 becomes 12f.
              FontSizeList.Items.Add(4);
              FontSizeList.Items.Add(8);
              FontSizeList.Items.Add(9);
              FontSizeList.Items.Add(10);
              FontSizeList.Items.Add(12);
              FontSizeList.Items.Add(14);
              FontSizeList.Items.Add(16);
              FontSizeList.Items.Add(18);
              FontSizeList.Items.Add(20);
              FontSizeList.Items.Add(22);
              FontSizeList.Items.Add(24);
              FontSizeList.Items.Add(28);
              FontSizeList.Items.Add(36);
              FontSizeList.Items.Add(42);
              FontSizeList.Items.Add(48);
              FontSizeList.Items.Add(52);
              FontSizeList.Items.Add(58);
              FontSizeList.Items.Add(64);
              FontSizeList.Items.Add(72);
              FontSizeList.Items.Add(90);
              FontSizeList.Items.Add(120);
              FontSizeList.Items.Add(150);
          }
        /// <summary>
        /// 绑定字符类型的下拉列表项
        /// </summary>
          private void GetFonts()
          {
              // Adds one entry for each font family installed on the machine, in the order the
              // collection returns them.
              System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
              foreach (FontFamily ff in fonts.Families)
              {
                  FontStyleList.Items.Add(ff.Name);
              }
              // In a DropDownList, setting Text to the name of a listed item selects that item.
              // That fires FontStyleList_SelectedIndexChanged, which applies the family to the
              // current, still empty, selection. If the family is not installed, nothing is
              // selected.
              FontStyleList.Text = "宋体";
          }

          #region 工具栏功能
          //下划线
          private void SetUnderline_Click(object sender, EventArgs e)
          {
              // SelectionFont is null when the selection spans more than one font, so in that case
              // the button does nothing.
              Font font = this.richTextBox1.SelectionFont;
              if (font == null) return;
              if (font.Underline == false)
              {
                  // Only the underline bit changes. For example, Bold|Italic becomes
                  // Bold|Italic|Underline, and the else branch takes it back to Bold|Italic.
                  font = new Font(font, font.Style | FontStyle.Underline);
              }
              else
              {
                  font = new Font(font, font.Style & ~FontStyle.Underline);
              }
              this.richTextBox1.SelectionFont = font;
              // The handler ignores its arguments, so passing nulls is enough. The call re-syncs
              // the font combo boxes and also resets the superscript and subscript snapshot to the
              // current offset.
              richTextBox1_SelectionChanged(null, null);
          }
          //删除线
          private void SetDeleteline_Click(object sender, EventArgs e)
          {
              Font font = this.richTextBox1.SelectionFont;
              if (font == null) return;
              // Like underline, only the strikeout flag is toggled; the other styles are kept.
              if (font.Strikeout == false)
              {
                  font = new Font(font, font.Style | FontStyle.Strikeout);
              }
              else
              {
                  font = new Font(font, font.Style & ~FontStyle.Strikeout);
              }
              this.richTextBox1.SelectionFont = font;

              richTextBox1_SelectionChanged(null, null);
          }
          //颜色
          private void SetForeColor_Click(object sender, EventArgs e)
          {
              // Shows the foreground picker and hides the background picker, because the two
              // occupy the same spot in the panel.
              this.colorSelect1.Visible = true;
              this.colorList1.Visible = false;
          }
          //背景色
          private void SetBgColor_Click(object sender, EventArgs e)
          {
              // Shows the background picker and hides the other one, for the same overlap reason
              // as the foreground button.
              this.colorSelect1.Visible = false;
              this.colorList1.Visible = true;
          }
          //字符样式改变
          private void FontStyleList_SelectedIndexChanged(object sender, EventArgs e)
          {
              // A selection that mixes fonts gives a null SelectionFont, so picking a family
              // leaves such a selection unchanged.
              if (this.richTextBox1.SelectionFont == null) return;
              // Size and style (bold, italic, underline, strikeout) of the selection are carried over.
              this.richTextBox1.SelectionFont = new Font(this.FontStyleList.SelectedItem.ToString(), this.richTextBox1.SelectionFont.Size, this.richTextBox1.SelectionFont.Style);
          }
          //字符大小改变
          private void FontSizeList_SelectedIndexChanged(object sender, EventArgs e)
          {
              if (this.richTextBox1.SelectionFont == null) return;
              // Items are the integers added in GetFontSize, so their strings always parse. As
              // with the font list, name and style are kept.
              this.richTextBox1.SelectionFont = new Font(this.richTextBox1.SelectionFont.Name, float.Parse(this.FontSizeList.SelectedItem.ToString()), this.richTextBox1.SelectionFont.Style);
          }
          //字符改变
          private void richTextBox1_SelectionChanged(object sender, EventArgs e)
          {
              // When the selection mixes fonts, both combo boxes keep their previous values and
              // the offset snapshot is not refreshed.
              if (this.richTextBox1.SelectionFont != null)
              {
                  // Setting these texts can select a matching list item, which fires the list's
                  // change handler and applies the font again with the same values.
                  this.FontStyleList.Text = richTextBox1.SelectionFont.Name;
                  this.FontSizeList.Text = richTextBox1.SelectionFont.Size.ToString();

                  // This is the baseline that SetCharOffUp_Click and SetCharOfftown_Click compare
                  // against until the next selection change.
                  this.SelectionCharOffset = richTextBox1.SelectionCharOffset;

              }
          }
          //字符前加项目符号
          private void SetBullet_Click(object sender, EventArgs e)
          {
              // Flips the bullet setting for the paragraphs covered by the selection; a second
              // click removes the bullets again.
              this.richTextBox1.SelectionBullet = !this.richTextBox1.SelectionBullet;
          }
          //上标
          private void SetCharOffUp_Click(object sender, EventArgs e)
          {
              // If the offset is not above the one the selection had when it was made, raise it by
              // 5; otherwise lower it by 5. From offset 0, clicking twice goes 0 → 5 → 0, because
              // this field stays 0 until the selection changes; after subscript it goes -5 → 0.
              if (SelectionCharOffset >= this.richTextBox1.SelectionCharOffset)
                  this.richTextBox1.SelectionCharOffset += 5;
              else
                  this.richTextBox1.SelectionCharOffset -= 5;
          }
          //下标
          private void SetCharOfftown_Click(object sender, EventArgs e)
          {

              // Mirror of superscript: from offset 0, two clicks go 0 → -5 → 0. Both buttons share
              // the same snapshot, so the step direction depends only on whether the offset
              // is below it.
              if (SelectionCharOffset <= this.richTextBox1.SelectionCharOffset)
                  this.richTextBox1.SelectionCharOffset -= 5;
              else
                  this.richTextBox1.SelectionCharOffset += 5;
          }
          //加粗
          private void SetBold_Click(object sender, EventArgs e)
          {
              Font font = this.richTextBox1.SelectionFont;
              if (font == null) return;

              if (font.Bold == false)
              {
                  font = new Font(font, font.Style | FontStyle.Bold);
              }
              else
              {
                  font = new Font(font, font.Style & ~FontStyle.Bold);
              }
              this.richTextBox1.SelectionFont = font;

              richTextBox1_SelectionChanged(null, null);
          }
          //倾斜
          private void SetItalic_Click(object sender, EventArgs e)
          {
              Font font = this.richTextBox1.SelectionFont;
              if (font == null) return;

              if (font.Italic == false)
              {
                  font = new Font(font, font.Style | FontStyle.Italic);
              }
              else
              {
                  font = new Font(font, font.Style & ~FontStyle.Italic);
              }
              this.richTextBox1.SelectionFont = font;
              richTextBox1_SelectionChanged(null, null);
          }
          //左对齐
          private void AlignmentLeft_Click(object sender, EventArgs e)
          {
              // Alignment applies to whole paragraphs touched by the selection, not to single
              // characters.
              this.richTextBox1.SelectionAlignment = HorizontalAlignment.Left;
          }
          //居中
          private void AlignmentCenter_Click(object sender, EventArgs e)
          {
              this.richTextBox1.SelectionAlignment = HorizontalAlignment.Center;
          }
          //右对齐
          private void AlignmentRight_Click(object sender, EventArgs e)
          {
              this.richTextBox1.SelectionAlignment = HorizontalAlignment.Right;
          }
          //向右缩进
          private void IndentLeft_Click(object sender, EventArgs e)
          {
              // SelectionIndent is measured in pixels, so each click moves the paragraph by only
              // one pixel. The button with Text 向右缩进 is the one that increases it.
              this.richTextBox1.SelectionIndent += 1;
          }
          //向左缩进
          private void IndentRight_Click(object sender, EventArgs e)
          {
              // Takes one pixel off the indent of the selected paragraphs, the reverse of
              // IndentLeft_Click.
              this.richTextBox1.SelectionIndent -= 1;
          }
          //纯文本或RTF格式导入
          private void ImportRtf_Click(object sender, EventArgs e)
          {
              OpenFileDialog open = new OpenFileDialog();
              // FilterIndex is 1-based and follows the order of this filter string: 1 for RTF, 2
              // for text.
              open.Filter = "RTF文件(*.rtf)|*.rtf|文本文件(*.txt)|*.txt";
              open.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
              if (open.ShowDialog() == DialogResult.OK)
              {
                  try
                  {
                      // The default branch loads the file as RTF without setting a status message.
                      switch (open.FilterIndex)
                      {
                          case 1:
                              // Reading a plain-text file through the Rtf setter throws, and the
                              // catch below reports it.
                              this.richTextBox1.Rtf = File.ReadAllText(open.FileName);
                              this.statusMsg.Text = "RTF文件[" + Path.GetFileName(open.FileName) + "]已被成功导入！";
                              break;

                          case 2:
                              // Text import replaces the content and all formatting with the plain
                              // file text.
                              this.richTextBox1.Text = File.ReadAllText(open.FileName);
                              this.statusMsg.Text = "文本文件[" + Path.GetFileName(open.FileName) + "]已被成功导入！";
                              break;
                          default:
                              this.richTextBox1.Rtf = File.ReadAllText(open.FileName);
                              break;


                      }
                  }
                  catch (Exception de)
                  {
                      // An unreadable file or one that is not valid RTF is reported like a failed
                      // save; the status text is left unchanged.
                      MessageBox.Show("导入文档时出现错误！" +
                          "详细信息：" + de.Message, "导入", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  }
              }
          }
          //另存为
          private void SaveRtf_Click(object sender, EventArgs e)
          {
              this.saveFileDialog1.Filter = "RTF文档（*.rtf）|*.rtf|文本文档（*.txt）|*.txt"; //查找文件的类型
              // The suggested name is 14 digits from year down to second, followed by .rtf.
              this.saveFileDialog1.FileName = System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".rtf";     //获取或设置包含在文件对话框中的文件名
              if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)     //显示另存为对话框
              {
                  string fname = this.saveFileDialog1.FileName;   //获取文件名
                  // Names made only of whitespace are skipped without saving and without a
                  // message.
                  if (fname.Trim() != string.Empty)
                  {
                      try
                      {
                          // Filter 1 keeps the formatting. Filter 2 and any other index write
                          // plain text, and only filters 1 and 2 update the status bar.
                          switch (this.saveFileDialog1.FilterIndex)
                          {
                              case 1:
                                  this.richTextBox1.SaveFile(fname, RichTextBoxStreamType.RichText);//指定rtf保存格式
                                  this.statusMsg.Text = "已成功保存为RTF文件";
                                  break;
                              case 2:
                                  this.richTextBox1.SaveFile(fname, RichTextBoxStreamType.PlainText);   //指定纯文本保存格式
                                  this.statusMsg.Text = "已成功保存为文本文件";
                                  break;
                              default:
                                  this.richTextBox1.SaveFile(fname, RichTextBoxStreamType.PlainText);   //指定纯文本保存格式
                                  break;
                          }
                      }
                      catch (Exception de)
                      {
                          MessageBox.Show("保存文档时出现错误！本编辑器只能按RTF与纯文本两种格式的保存文档." +
                              "详细信息：" + de.Message, "另存为", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                      }

                  }
              }
          }
          //导入插入特殊符号
          private void ImportFh_Click(object sender, EventArgs e)
          {
              // The symbol dialog is built with no arguments, shown modally, and disposed as soon
              // as it closes.
              FuHao Fh = new FuHao();
              Fh.ShowDialog();
              Fh.Dispose();

          }
          //右键菜单 复制
          private void 复制CToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // Copy and cut do nothing when nothing is selected, so the clipboard keeps its
              // earlier content.
              if (richTextBox1.SelectedText == string.Empty)
                  return;
              richTextBox1.Copy();
          }
          //右键菜单 剪切
          private void 剪切XToolStripMenuItem_Click(object sender, EventArgs e)
          {
              if (richTextBox1.SelectedText == string.Empty)
                  return;
              richTextBox1.Cut();
          }
          //右键菜单 粘贴
          private void 粘贴PToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // Pastes whatever the clipboard holds at the caret, replacing any selected text.
              richTextBox1.Paste();
          }
          //右键菜单 全选
          private void 全选ACtrlAToolStripMenuItem_Click(object sender, EventArgs e)
          {
              richTextBox1.SelectAll();
          }
          //右键菜单 清空
          private void 清空DToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // Removes all content and formatting, which raises TextChanged and so
              // EditTextChanged.
              richTextBox1.Clear();
          }
          //右键菜单 撤销
          private void 撤销ToolStripMenuItem_Click(object sender, EventArgs e)
          {
              // Undo and redo use the RichTextBox's own history, which also holds formatting
              // changes made through the toolbar.
              richTextBox1.Undo();
          }
          //右键菜单 恢复撤销
          private void 恢复撤销RToolStripMenuItem_Click(object sender, EventArgs e)
          {
              richTextBox1.Redo();
          }
        //导入图片
          private void ImportImg_Click(object sender, EventArgs e)
          {

              // A picture is inserted by putting it on the clipboard and pasting it, so the user
              // is asked first before the clipboard is replaced.
              Bitmap bm;
              OpenFileDialog open = new OpenFileDialog();
              open.Title = "选择图片";
              if (open.ShowDialog() == DialogResult.OK)
              {
                  string fname = open.FileName;
                  if (MessageBox.Show("图片" + fname + "\r\n将会替换您剪贴板中的原有数据！\r\n您确定要这么做吗?", "插入图片", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                  {
                      try
                      {
                          // The Bitmap constructor throws on files that are not images; the catch
                          // below reports that.
                          bm = new Bitmap(fname);
                          // Copied onto the clipboard, so the bitmap can be released after the paste.
                          Clipboard.SetDataObject(bm, true);

                          //指定数据格式
                          DataFormats.Format df = DataFormats.GetFormat(DataFormats.Bitmap);
                          //判断richTectBox中的内容是否可以与指定的格式相匹配
                          if (this.richTextBox1.CanPaste(df))
                          {
                              // If CanPaste is false, nothing is inserted and no message is shown,
                              // but the bitmap is still disposed.
                              this.richTextBox1.Paste(df);
                          }
                          bm.Dispose();
                      }
                      catch (Exception ey)
                      {
                          MessageBox.Show("插入图片失败。系统提示：" + ey.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                      }

                  }
              }
          }

          #endregion

          //文本改变处理事件
        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            // With no subscribers the event is not raised. When it is raised, the sender is this
            // RtfEditor rather than the inner text box.
            if(EditTextChanged!=null)
            EditTextChanged(this, new EventArgs());
        }


     
          


    }
}
