using System;
using System.Data;
using System.Windows.Forms;
using DataToolsForFirebird;
using UserControls;

namespace Example
{
    /// <summary>
    /// Example.exe server "database file" user password port "sql" "fields":
    /// prints the query through DbHandler, then shows its rows in a ListViewEx above an RtfEditor.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            DbHandler db = new DbHandler();
            db.InitDb(args[0], args[1], args[2], args[3], int.Parse(args[4]));
            db.ExeSql(args[5]);
            db.ExecSqlToTempFile(args[5], "result.dat");
            db.SqlFileReaderTest("result.dat");
            DataTable table = db.ExecSqlToDataTable(args[5]);
            db.TermDb();

            Form form = new Form();
            form.Text = "Example";
            form.Size = new System.Drawing.Size(660, 520);
            ListViewEx list = new ListViewEx();
            list.View = View.Details;
            list.Dock = DockStyle.Fill;
            RtfEditor editor = new RtfEditor();
            editor.Dock = DockStyle.Bottom;
            form.Controls.Add(list);
            form.Controls.Add(editor);
            editor.StatusBarMsg = list.InitCtrl(table, args[6]);
            Application.Run(form);
        }
    }
}
