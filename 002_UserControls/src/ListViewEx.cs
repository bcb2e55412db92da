/*
 * Shows the rows of a DataTable in a full-row-select list view whose columns come from a parameter
 * string. InitCtrl with a parameter parses that string into an ordered FieldInfo list, clears the
 * control, builds one header per field, adds one item per row and then sizes flagged columns. The
 * one-argument InitCtrl reloads rows against the list already parsed. AddDataRow and UpdateDataRow
 * walk the same list, so cell positions line up with headers, and a marker entry supplies the
 * item's Tag instead of a column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace UserControls
{
    public class ListViewEx : System.Windows.Forms.ListView, IMyControl
    {
        #region Class FieldInfo
        /// <summary>
        /// One parsed field entry: Value names the source data column or the tag marker, and Text
        /// is the header caption, or for the marker entry the column read into Tag.
        /// </summary>
        private class FieldInfo
        {
            public FieldInfo(string FieldValue, string FieldText)
            {
                Text = FieldText;
                Value = FieldValue;
                AutoResize = false;
            }

            public FieldInfo(string FieldValue, string FieldText, int ColumnWidth)
            {
                Text = FieldText;
                Value = FieldValue;
                Width = ColumnWidth;
                AutoResize = false;
            }

            public bool AutoResize;
            public string Text;
            public string Value;
            public int Width;
        }
        #endregion Class FieldInfo
        #region Class ListViewColumnSorter
        public class ListViewColumnSorter : System.Collections.IComparer
        {
            public bool bAscending = true;
            private int columnNum = 0;
            public ListViewColumnSorter(int column_to_sort)
            {
                columnNum = column_to_sort;
            }

            /// <summary>
            /// Tries a numeric comparison, then a date comparison, then plain string order, each
            /// only if both cells parse. For example "10" and "9" compare as 10 &gt; 9, while
            /// string order would put "10" first; "5" against "abc" falls through to string order.
            /// </summary>
            public int Compare(object a, object b)
            {
                decimal x, y;
                int returnval = -1;
                ListViewItem oA = (ListViewItem)a;
                ListViewItem oB = (ListViewItem)b;
                string sA = oA.SubItems[columnNum].Text;
                string sB = oB.SubItems[columnNum].Text;

                DateTime dA;
                DateTime dB;

                if (decimal.TryParse(sA, out x) && decimal.TryParse(sB, out y))
                {
                    returnval = decimal.Compare(x, y);
                }
                else if (DateTime.TryParse(sA, out dA) && DateTime.TryParse(sB, out dB))
                {
                    returnval = DateTime.Compare(dA, dB);
                }
                else
                {
                    returnval = String.Compare(sA, sB);
                }

                // Negating the result turns the ascending order into a descending one.
                if (!bAscending)
                {
                    returnval = returnval * -1;
                }
                return returnval;
            }
        }
        #endregion Class ListViewColumnSorter

        public ListViewEx()
        {
            this.FullRowSelect = true;
            this.HideSelection = false;
            lstFI = new List<FieldInfo>();
            // Field entries whose value equals this marker feed the item Tag rather than a visible
            // column; DoWithParam upper-cases values, so the marker must be written in upper case.
            ListViewItemTag = "LISTVIEWITEMTAG";
        }

        public ListViewItem AddDataRow(DataRow dr)
        {
            // ImageIndex 0 shows the first image of any attached image list.
            ListViewItem ret = new ListViewItem();
            ret.ImageIndex = 0;
            int n = 0;
            string strFieldTag = "";
            // The first non-marker field fills the item text and later ones become subitems, so
            // cell n matches header n. A field whose column is absent from the row's table yields
            // an empty cell rather than shifting later cells.
            foreach (FieldInfo fieldInfo in lstFI)
            {
                if (fieldInfo.Value == ListViewItemTag)
                {
                    strFieldTag = fieldInfo.Text;
                    continue;
                }

                string strVal = dr.Table.Columns.Contains(fieldInfo.Value)
                    ? dr[fieldInfo.Value].ToString() : "";
                if (n == 0)
                {
                    ret.Text = strVal;
                }
                else
                {
                    ret.SubItems.Add(strVal);
                }

                n++;
            }

            if (strFieldTag.Length > 0)
            {
                // For the marker entry, Text holds the column name, so "LISTVIEWITEMTAG,ID" stores
                // the row's ID value in Tag.
                ret.Tag = dr[strFieldTag].ToString();
            }

            Items.Add(ret);
            return ret;
        }

        private void ColumnHeaderAutoResize()
        {
            // Headers are matched back to their field by caption, which InitListViewColumn copied
            // from FieldInfo.Text.
            foreach (ColumnHeader ch in this.Columns)
            {
                if (GetFieldInfoByText(ch.Text).AutoResize)
                {
                    ch.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }
        }

        /// <summary>
        /// Parses "value,text[,width]" entries joined by '&amp;', for example
        /// "LISTVIEWITEMTAG,ID&amp;NAME,Name,120". Both parts are upper-cased, so the marker and
        /// column names are matched in upper case.
        /// </summary>
        private void DoWithParam(string strParam)
        {
            // Entries with three parts whose width does not parse, and entries with one part or
            // more than three, are dropped. Empty pieces are removed first, so "A,,B" yields two
            // parts.
            lstFI = new List<FieldInfo>();
            string[] strAry = strParam.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
            int nWidth = 0;
            for (int i = 0; i < strAry.Length; i++)
            {
                string str = strAry[i];
                string[] strFD = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (strFD.Length == 3)
                {
                    if (int.TryParse(strFD[2].Trim(), out nWidth))
                    {
                        FieldInfo fi = new FieldInfo(strFD[0].Trim().ToUpper(), strFD[1].Trim().ToUpper(), nWidth);
                        lstFI.Add(fi);
                    }
                }
                else if (strFD.Length == 2)
                {
                    FieldInfo fi = new FieldInfo(strFD[0].Trim().ToUpper(), strFD[1].Trim().ToUpper());
                    lstFI.Add(fi);
                }
            }
        }

        private FieldInfo GetFieldInfoByText(string FieldText)
        {
            foreach (FieldInfo fieldInfo in lstFI)
            {
                if (fieldInfo.Text == FieldText)
                {
                    return fieldInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Reloads items only, keeping the headers and field list from an earlier call with a
        /// parameter. An empty return means success; otherwise it holds the exception message.
        /// </summary>
        public string InitCtrl(DataTable DtInfo)
        {
            string msg = "";
            try
            {
                this.dtInfo = DtInfo;
                this.InitListViewRow();
            }
            catch (Exception error)
            {
                msg = error.Message;
            }
            return msg;
        }

        public string InitCtrl(DataTable DtInfo, string FieldParam)
        {
            string msg = "";
            try
            {
                this.dtInfo = DtInfo;
                this.DoWithParam(FieldParam);
                // Clear removes both headers and items before the new field list is applied. Rows
                // are added before resizing so the widths measure the loaded content.
                this.Clear();
                this.InitListViewColumn();
                this.InitListViewRow();
                this.ColumnHeaderAutoResize();
            }
            catch (Exception error)
            {
                msg = error.Message;
            }
            return msg;
        }

        private void InitListViewColumn()
        {
            foreach (FieldInfo fieldInfo in lstFI)
            {
                if (fieldInfo.Value != ListViewItemTag)
                {
                    ColumnHeader ch = new ColumnHeader();
                    ch.Text = fieldInfo.Text;
                    // A positive width from the parameter is applied; otherwise the header keeps
                    // its default width.
                    if (!fieldInfo.AutoResize && fieldInfo.Width > 0)
                    {
                        ch.Width = fieldInfo.Width;
                    }
                    this.Columns.Add(ch);
                }
            }
        }

        private void InitListViewRow()
        {
            this.Items.Clear();
            foreach (DataRow dr in dtInfo.Rows)
            {
                this.AddDataRow(dr);
            }
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);

            ListViewColumnSorter sorter = new ListViewColumnSorter(e.Column);
            // Sorting serves only as a toggle between clicks and is shared by all columns. From
            // None, the first click sorts descending and sets Ascending; the next click sorts
            // ascending and sets Descending, and so on.
            sorter.bAscending = (this.Sorting == SortOrder.Ascending);
            if (sorter.bAscending)
            {
                this.Sorting = SortOrder.Descending;
            }
            else
            {
                this.Sorting = SortOrder.Ascending;
            }

            // Assigning the sorter sorts the items with it at once; clearing it keeps that order
            // without leaving the comparer attached.
            this.ListViewItemSorter = sorter;
            this.ListViewItemSorter = null;
        }

        /// <summary>
        /// Expects an item built by AddDataRow with the same field list, since subitem n is
        /// overwritten in place. Unlike AddDataRow, a column missing from the row is not replaced
        /// by empty text.
        /// </summary>
        public void UpdateDataRow(ListViewItem lvi, DataRow dr)
        {
            int n = 0;
            string strFieldTag = "";
            foreach (FieldInfo fieldInfo in lstFI)
            {
                if (fieldInfo.Value == ListViewItemTag)
                {
                    strFieldTag = fieldInfo.Text;
                    continue;
                }

                string strVal = dr[fieldInfo.Value].ToString();
                if (n == 0)
                {
                    lvi.Text = strVal;
                }
                else
                {
                    lvi.SubItems[n].Text = strVal;
                }

                n++;
            }
            if (strFieldTag.Length > 0)
            {
                lvi.Tag = dr[strFieldTag].ToString();
            }
        }

        /// <summary>
        /// Ordered field list that drives header order, cell order and the Tag source.
        /// </summary>
        private List<FieldInfo> lstFI;
        private string ListViewItemTag;
        /// <summary>
        /// Table kept from the last InitCtrl call so rows can be reloaded without a new parameter.
        /// </summary>
        private DataTable dtInfo;
    }

}
