/*
 * Tests ListViewEx on a shown Form filled from a three-row DataTable. The second InitCtrl argument
 * is an '&'-separated list of entries. An entry starting with LISTVIEWITEMTAG names the table
 * column whose text goes into each item's Tag. Every other entry names a table column, then a
 * header part and an optional width.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using UserControls;
using Xunit;

namespace Tests
{
    public class ListViewExTests : IDisposable
    {
        // Raises the header click as ListView does when a header is clicked.
        private class ClickableListViewEx : ListViewEx
        {
            /// <summary>
            /// OnColumnClick is protected, so this subclass lets a test raise the same event that a
            /// header click raises.
            /// </summary>
            public void ClickHeader(int column) { OnColumnClick(new ColumnClickEventArgs(column)); }
        }

        private readonly Form form = new Form();
        private readonly ClickableListViewEx list = new ClickableListViewEx();
        private readonly DataTable table = new DataTable();

        public ListViewExTests()
        {
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("NAME");
            table.Columns.Add("PRICE", typeof(decimal));
            table.Columns.Add("DAY", typeof(DateTime));
            table.Rows.Add(1, "pear", 10m, new DateTime(2024, 3, 1));
            table.Rows.Add(2, "apple", 9m, new DateTime(2023, 12, 31));
            table.Rows.Add(3, "Fig", 100m, new DateTime(2024, 1, 15));
            list.View = View.Details;
            form.Controls.Add(list);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private string[] Column(int n)
        {
            // Reads sub-item n of every item in the current display order, so sort results can be
            // compared as arrays.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[n].Text).ToArray();
        }

        [Fact]
        public void InitCtrlBuildsColumnsRowsAndTag()
        {
            string msg = list.InitCtrl(table, "LISTVIEWITEMTAG,id&name,Name,120&price,Price&day,Day,wide&gone,Gone");
            Assert.Equal("", msg);
            // The "day" entry, whose width is not a number, adds no column. "gone" has no matching
            // table column yet still gets a header, with empty cells, as the "" value below shows.
            Assert.Equal(new[] { "NAME", "PRICE", "GONE" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray());
            // 120 comes from the third part of the name entry.
            Assert.Equal(120, list.Columns[0].Width);
            Assert.Equal(3, list.Items.Count);
            Assert.Equal(new[] { "pear", "10", "" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
            // The tag holds the ID as text, "1", not as an int.
            Assert.Equal("1", list.Items[0].Tag);
        }

        [Fact]
        public void InitCtrlReturnsMessageWhenTagColumnIsMissing()
        {
            string msg = list.InitCtrl(table, "LISTVIEWITEMTAG,nope&name,Name");
            // Any non-empty message signals failure; its wording is not fixed here.
            Assert.NotEqual("", msg);
        }

        [Fact]
        public void InitCtrlWithTableOnlyReloadsRowsAndKeepsColumns()
        {
            list.InitCtrl(table, "name,Name&price,Price");
            DataTable other = table.Clone();
            other.Rows.Add(9, "kiwi", 5m, DateTime.Today);
            // Called with only a table, InitCtrl reloads the rows and reuses the columns from the
            // earlier call.
            Assert.Equal("", list.InitCtrl(other));
            Assert.Equal(2, list.Columns.Count);
            Assert.Equal(new[] { "kiwi" }, Column(0));
        }

        [Fact]
        public void UpdateDataRowRewritesItem()
        {
            list.InitCtrl(table, "LISTVIEWITEMTAG,id&name,Name&price,Price");
            DataRow row = table.NewRow();
            row.ItemArray = new object[] { 7, "plum", 3m, DateTime.Today };
            list.UpdateDataRow(list.Items[1], row);
            Assert.Equal("plum", list.Items[1].Text);
            Assert.Equal("3", list.Items[1].SubItems[1].Text);
            Assert.Equal("7", list.Items[1].Tag);
        }

        [Fact]
        public void HeaderClickSortsByKindAndNextClickReverses()
        {
            list.InitCtrl(table, "name,Name&price,Price&day,Day");
            list.ClickHeader(1);
            // Prices sort as numbers: sorted descending as text they would come out 9, 100, 10.
            Assert.Equal(new[] { "100", "10", "9" }, Column(1));
            list.ClickHeader(1);
            Assert.Equal(new[] { "9", "10", "100" }, Column(1));
            list.ClickHeader(2);
            Assert.Equal(new[] { new DateTime(2024, 3, 1), new DateTime(2024, 1, 15), new DateTime(2023, 12, 31) }.Select(d => d.ToString()), Column(2));
            list.ClickHeader(0);
            // Names sort ignoring case; an ordinal compare would put "Fig" before "apple".
            Assert.Equal(new[] { "apple", "Fig", "pear" }, Column(0));
        }
    }
}
