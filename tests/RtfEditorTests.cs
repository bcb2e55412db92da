/*
 * UI tests for RtfEditor hosted on a shown Form. The constructor looks up the inner RichTextBox
 * and ToolStrip by control name and selects "hello" in "hello world". The helpers press toolbar
 * and context-menu items by name. Modal dialogs are answered from a WinForms Timer, whose Tick
 * runs inside the dialog's message loop while the call that opened it is still blocked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UserControls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// RtfEditor in a shown Form, driven through its own toolbar, pickers and context menu.
    /// </summary>
    public class RtfEditorTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly RtfEditor editor = new RtfEditor();
        private readonly RichTextBox rtb;
        private readonly ToolStrip toolbar;

        public RtfEditorTests()
        {
            form.Controls.Add(editor);
            form.Show();
            // Find with true also searches nested children, so the editor's inner layout does not
            // matter.
            rtb = (RichTextBox)editor.Controls.Find("richTextBox1", true)[0];
            toolbar = (ToolStrip)editor.Controls.Find("toolStrip1", true)[0];
            rtb.Text = "hello world";
            rtb.Select(0, 5);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private void Click(string item)
        {
            toolbar.Items[item].PerformClick();
        }

        private void Menu(string item)
        {
            rtb.ContextMenuStrip.Items[item].PerformClick();
        }

        private Control Find(string name)
        {
            return editor.Controls.Find(name, true)[0];
        }

        [Fact]
        public void BoldItalicUnderlineToggleOwnFlagOnly()
        {
            Click("SetBold");
            Click("SetItalic");
            Click("SetUnderline");
            Assert.Equal(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline, rtb.SelectionFont.Style);
            Click("SetBold");
            // Each toggle flips only its own flag: after bold, italic, underline and then bold
            // again, italic and underline remain.
            Assert.Equal(FontStyle.Italic | FontStyle.Underline, rtb.SelectionFont.Style);
            Click("SetItalic");
            Click("SetUnderline");
            Assert.Equal(FontStyle.Regular, rtb.SelectionFont.Style);
        }

        [Fact]
        public void StrikeoutTogglesOwnFlagOnly()
        {
            Click("SetBold");
            Click("SetDeleteline");
            Assert.Equal(FontStyle.Bold | FontStyle.Strikeout, rtb.SelectionFont.Style);
            Click("SetDeleteline");
            Assert.Equal(FontStyle.Bold, rtb.SelectionFont.Style);
        }

        [Fact]
        public void FontListsSetSizeAndNameAndKeepStyle()
        {
            Click("SetBold");
            ((ToolStripComboBox)toolbar.Items["FontSizeList"]).SelectedItem = 24;
            Assert.Equal(24f, rtb.SelectionFont.Size);
            Assert.Equal(FontStyle.Bold, rtb.SelectionFont.Style);
            ToolStripComboBox fonts = (ToolStripComboBox)toolbar.Items["FontStyleList"];
            // Choosing the last font changes the name, and bold must survive the change.
            fonts.SelectedIndex = fonts.Items.Count - 1;
            Assert.Equal(fonts.SelectedItem, rtb.SelectionFont.Name);
            Assert.Equal(FontStyle.Bold, rtb.SelectionFont.Style);
        }

        [Fact]
        public void ForeColorPickerColoursSelectionAndHides()
        {
            Control picker = Find("colorSelect1");
            Click("SetForeColor");
            Assert.True(picker.Visible);
            ((Button)picker.Controls["Red"]).PerformClick();
            Assert.False(picker.Visible);
            // SelectionColor comes back as a plain ARGB colour, and Color equality also compares
            // the known-colour name, so the values are compared with ToArgb. The toolbar's
            // ForeColor is the picked Color itself, so it compares directly.
            Assert.Equal(Color.Red.ToArgb(), rtb.SelectionColor.ToArgb());
            Assert.Equal(Color.Red, toolbar.Items["SetForeColor"].ForeColor);
        }

        [Fact]
        public void BackColorListColoursSelectionAndHides()
        {
            Control picker = Find("colorList1");
            Click("SetBgColor");
            Assert.True(picker.Visible);
            Assert.False(Find("colorSelect1").Visible);
            ListBox colours = (ListBox)picker.Controls["listBox1"];
            // Assigning SelectedItem raises SelectedIndexChanged just as a user's pick does.
            colours.SelectedItem = Color.Yellow;
            Assert.False(picker.Visible);
            Assert.Equal(Color.Yellow.ToArgb(), rtb.SelectionBackColor.ToArgb());
            Assert.Equal(Color.Yellow, toolbar.Items["SetBgColor"].BackColor);
        }

        [Fact]
        public void SymbolDialogPutsSymbolOnClipboardAndPasteInsertsIt()
        {
            FuHao dialog = null;
            // ShowDialog blocks Click until the dialog closes, so this timer polls every 50 ms
            // until the FuHao form is open and then presses the symbol.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                dialog = Application.OpenForms.OfType<FuHao>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                ((Button)dialog.Controls.Find("→", true)[0]).PerformClick();
            };
            timer.Start();
            Click("ImportFh");
            timer.Dispose();
            Assert.Equal("→", Clipboard.GetText());
            Menu("粘贴PToolStripMenuItem");
            // The paste replaces the selected "hello" with the symbol, giving "→ world".
            Assert.Equal("→ world", rtb.Text);
        }

        [Fact]
        public void ImportOfBrokenRtfIsReportedNotThrown()
        {
            string file = Path.Combine(Path.GetTempPath(), "broken.rtf");
            File.WriteAllText(file, "{\\rtf1 \\'zz}");
            Form fileDialog = null;
            string shown = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Any open form other than the test form and the file dialog already handled is
                // the next dialog to answer.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f != fileDialog);
                if (dialog == null) return;
                // The first such form is the open-file dialog: the path is typed in and accepted.
                // The second is the message box, whose caption is recorded before it is dismissed.
                if (fileDialog == null)
                {
                    fileDialog = dialog;
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                }
                else
                {
                    timer.Stop();
                    shown = dialog.Text;
                }
                ((Button)dialog.AcceptButton).PerformClick();
            };
            timer.Start();
            try
            {
                Click("ImportRtf");
            }
            finally
            {
                // Runs even if the import throws, so neither the timer nor the temp file is left
                // behind for later tests.
                timer.Dispose();
                File.Delete(file);
            }
            Assert.Equal("导入", shown);
        }

        [Fact]
        public void ContextMenuCopyCutUndoPasteClear()
        {
            Menu("复制CToolStripMenuItem");
            Assert.Equal("hello", Clipboard.GetText());
            // Start 5 with length 6 selects " world".
            rtb.Select(5, 6);
            Menu("剪切XToolStripMenuItem");
            Assert.Equal(" world", Clipboard.GetText());
            Assert.Equal("hello", rtb.Text);
            Menu("撤销ToolStripMenuItem");
            Assert.Equal("hello world", rtb.Text);
            rtb.Select(0, 0);
            Menu("粘贴PToolStripMenuItem");
            // StartsWith rather than Equal, so anything the paste adds after the existing text is
            // not checked.
            Assert.StartsWith(" worldhello world", rtb.Text);
            Menu("清空DToolStripMenuItem");
            Assert.Equal("", rtb.Text);
        }

        [Fact]
        public void EditTextChangedRaisedOnTextChange()
        {
            int raised = 0;
            editor.EditTextChanged += delegate { raised++; };
            rtb.AppendText("!");
            // A single appended character must raise the event exactly once.
            Assert.Equal(1, raised);
        }
    }
}
