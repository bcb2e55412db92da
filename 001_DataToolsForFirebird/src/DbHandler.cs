/*
 * Runs SQL against a Firebird database over one shared connection, then either prints column
 * metadata, returns rows as a DataTable, or writes up to 100 rows of values into a compact binary
 * file. InitDb must run first to create and open the connection held in _con, which every query
 * method uses and TermDb closes. The binary file begins with the total row count and the field
 * count. Next come each column's type name and column name, then for each stored row a
 * flag-and-value pair per column and a newline string terminator. SqlFileReaderTest walks that
 * same layout in the same order, so writer and reader must change together.
 */
using System;

using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace DataToolsForFirebird
{
    public class DbHandler
    {
        /// <summary>
        /// Shared by every query method; it is null until InitDb runs, so calling a query method or
        /// TermDb before that fails.
        /// </summary>
        protected FbConnection _con;
        /// <summary>
        /// Always returns true; a bad address, credential or port surfaces as an exception from
        /// Open rather than as a false result.
        /// </summary>
        public bool InitDb(string serverIp, string dbName, string userName, string passwd, int Port)
        {
            _con = new FbConnection();
            // Pooling is enabled, so Open may reuse a pooled physical connection. Dialect=3 and
            // Charset=NONE apply to every query run through this connection.
            _con.ConnectionString = string.Format("User={0};Password={1};Database={2};DataSource={3};Port={4};Dialect=3; Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0;", userName, passwd, dbName, serverIp, Port);
            _con.Open();

            return true;
        }

        /// <summary>
        /// With pooling enabled, Close hands the connection back to the pool rather than ending the
        /// physical session.
        /// </summary>
        public void TermDb()
        {
            _con.Close();
        }

        /// <summary>
        /// Prints each result column's name and CLR type to the console, one per line, and reads
        /// the rest of the rows only to count them in i. A query that returns no rows prints
        /// nothing. Returns true or throws.
        /// </summary>
        public bool ExeSql(string strSql)
        {
            FbCommand fc = new FbCommand();
            fc.Connection = _con;
            fc.CommandType = System.Data.CommandType.Text;
            fc.CommandText = strSql;

            // The reader, file and writer are closed only on normal completion; an exception while
            // reading leaves them open, and one creating the file closes the reader first.
            FbDataReader fcDatareader = fc.ExecuteReader();
            FileStream fs;
            try
            {
                // FileMode.Create truncates an existing file, so its earlier contents are lost.
                fs = new FileStream("c:/test2.txt", FileMode.Create);
            }
            catch
            {
                fcDatareader.Close();
                throw;
            }
            StreamWriter w = new StreamWriter(fs);
            int i = 0;
            while (fcDatareader.Read())
            {
                int fieldNum = fcDatareader.FieldCount;
                // Column metadata is the same for every row, so it is printed once, when the first
                // row is read.
                if (i == 0)
                {
                    for (int x = 0; x < fieldNum; x++)
                    {
                        Type t = fcDatareader.GetFieldType(x);
                        Console.Write(fcDatareader.GetName(x) + ": " + t.ToString() + "; ");
                        Console.WriteLine();
                    }
                }
                i++;
            }
            w.Close();
            fs.Close();
            fcDatareader.Close();
            return true;
        }

        /// <summary>
        /// Writes the result of strSql into strFile in the layout SqlFileReaderTest reads. The
        /// header keeps the full row count, but values are stored only for the first 100 rows.
        /// Returns true or throws.
        /// </summary>
        public bool ExecSqlToTempFile(string strSql, string strFile)
        {

            FbCommand fc = new FbCommand();
            fc.Connection = _con;
            fc.CommandType = System.Data.CommandType.Text;
            fc.CommandText = strSql;

            FileStream fs = new FileStream(strFile, FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);
            int i = 0;
            // Placeholder for the row count, which is known only after the reader is drained; it
            // is overwritten at offset 0 at the end.
            w.Write(i);

            FbDataReader fcDatareader;
            try
            {
                fcDatareader = fc.ExecuteReader();
            }
            catch
            {
                // A query that fails leaves the file with only the placeholder, closed so that it
                // is not left locked.
                w.Close();
                throw;
            }
            int fieldNum = fcDatareader.FieldCount;
            w.Write(fieldNum);

            // The header of type names and column names is written once, before the row loop, so
            // it precedes all row data in the file, also when the query returns no rows.
            for (int x = 0; x < fieldNum; x++)
            {
                Type t = fcDatareader.GetFieldType(x);
                Console.Write(fcDatareader.GetName(x) + ": " + t.ToString() + "; ");

                Console.WriteLine();
                w.Write(t.ToString());
                w.Write(fcDatareader.GetName(x));
            }

            while (fcDatareader.Read())
            {
                // Example: a query returning 250 rows stores values for 100 rows, while i reaches
                // 250 and that total goes into the header. The reader stops at min(250, 100) =
                // 100, so the two stay in step.
                if (i < 100)
                {
                    for (int x = 0; x < fieldNum; x++)
                    {
                        Type t = fcDatareader.GetFieldType(x);
                        // Each supported type writes a boolean flag, followed by the value when it
                        // is not DBNull; a DBNull writes only false. The reader must consume
                        // exactly the same bytes per column, or every later field is misread.
                        if (t == Type.GetType("System.String"))
                        {
                            if (fcDatareader[x].GetType() != Type.GetType("System.DBNull"))
                            {
                                w.Write(true);
                                string str = Convert.ToString(fcDatareader[x]);
                                w.Write(str);
                            }
                            else
                            {
                                w.Write(false);
                            }
                        }
                        else if (t == Type.GetType("System.Int32"))
                        {
                            if (fcDatareader[x].GetType() != Type.GetType("System.DBNull"))
                            {
                                int n = Convert.ToInt32(fcDatareader[x]);
                                w.Write(true);
                                w.Write(n);
                            }
                            else
                            {
                                w.Write(false);
                            }
                        }
                        else if (t == Type.GetType("System.Int64"))
                        {
                            if (fcDatareader[x].GetType() != Type.GetType("System.DBNull"))
                            {
                                long n = Convert.ToInt64(fcDatareader[x]);
                                w.Write(true);
                                w.Write(n);
                            }
                            else
                            {
                                w.Write(false);
                            }
                        }
                        else if (t == Type.GetType("System.Single"))
                        {
                            if (fcDatareader[x].GetType() != Type.GetType("System.DBNull"))
                            {
                                Single f = Convert.ToSingle(fcDatareader[x]);
                                w.Write(true);
                                w.Write(f);
                            }
                            else
                            {
                                w.Write(false);
                            }
                        }
                        else if (t == Type.GetType("System.Double"))
                        {
                            if (fcDatareader[x].GetType() != Type.GetType("System.DBNull"))
                            {
                                double f = Convert.ToDouble(fcDatareader[x]);
                                w.Write(true);
                                w.Write(f);
                            }
                            else
                            {
                                w.Write(false);
                            }
                        }
                        else if (t == Type.GetType("System.DateTime"))
                        {
                            if (fcDatareader[x].GetType() != Type.GetType("System.DBNull"))
                            {
                                DateTime dt = Convert.ToDateTime(fcDatareader[x]);
                                w.Write(true);
                                // The date is stored as text formatted with the current culture,
                                // and the reader only prints that text back.
                                w.Write(dt.ToString());
                            }
                            else
                            {
                                w.Write(false);
                            }
                        }
                        else if (t == Type.GetType("System.Boolean"))
                        {
                            if (fcDatareader[x].GetType() != Type.GetType("System.DBNull"))
                            {
                                Boolean b = Convert.ToBoolean(fcDatareader[x]);
                                w.Write(true);
                                w.Write(b);
                            }
                            else
                            {
                                w.Write(false);
                            }
                        }
                        else
                        {
                            // Columns of any other type, such as decimal or byte arrays, get only
                            // a false flag, so their values are not stored and the reader skips
                            // one boolean for them.
                            w.Write(false);
                        }


                    }
                    // Row terminator, written as a length-prefixed string; the reader consumes it
                    // with ReadString after each row's fields.
                    w.Write("\n");
                }
                i++;

            }
            // Replaces the placeholder with the total row count; an Int32 always takes four bytes,
            // so nothing after it shifts.
            w.Seek(0, SeekOrigin.Begin);
            w.Write(i);
            w.Close();
            fs.Close();
            fcDatareader.Close();
            return true;
        }

        /// <summary>
        /// Reads a file written by ExecSqlToTempFile and prints its header and stored values to the
        /// console. Returns false only when the file does not exist; a truncated or mismatched file
        /// makes one of the reads throw.
        /// </summary>
        public bool SqlFileReaderTest(string strFile)
        {
            if (!System.IO.File.Exists(strFile))
            {
                Console.WriteLine("file not exist!");
                return false;
            }

            // The file is read into memory at once, so a truncated or malformed file that makes a
            // read below throw does not leave it open.
            MemoryStream fs = new MemoryStream(File.ReadAllBytes(strFile));
            BinaryReader br = new BinaryReader(fs);
            int nRowCnt = br.ReadInt32();
            int nFldCnt = br.ReadInt32();
            // Holds each column's type name by position, so the row loop can choose how many bytes
            // to read per field.
            System.Collections.ArrayList types = new System.Collections.ArrayList();
            for (int i = 0; i < nFldCnt; i++)
            {
                string strType = br.ReadString();
                string strName = br.ReadString();
                types.Add(strType);
                Console.WriteLine("type: {0}, name: {1}", strType, strName);
            }
            // The 100 bound mirrors the writer, which stores values for at most 100 rows even when
            // the header count is larger.
            for (int i = 0; i < nRowCnt && i < 100; i++)
            {
                for (int j = 0; j < nFldCnt; j++)
                {
                    string type = types[j] as string;
                    // A null string prints " False ", while nulls of other types print nothing.
                    // Values are printed with no separator between columns.
                    if (type == "System.String")
                    {
                        bool flg = br.ReadBoolean();
                        if (flg)
                            Console.Write(br.ReadString());
                        else
                            Console.Write(" False ");
                    }
                    else if (type == "System.Int32")
                    {
                        bool flg = br.ReadBoolean();
                        if(flg)
                            Console.Write(br.ReadInt32());
                    }
                    else if (type == "System.Int64")
                    {
                        bool flg = br.ReadBoolean();
                        if(flg)
                            Console.Write(br.ReadInt64());
                    }
                    else if (type == "System.Single")
                    {
                        bool flg = br.ReadBoolean();
                        if(flg)
                            Console.Write(br.ReadSingle());
                    }
                    else if (type == "System.Double")
                    {
                        bool flg = br.ReadBoolean();
                        if(flg)
                            Console.Write(br.ReadDouble());
                    }
                    else if (type == "System.DateTime")
                    {
                        bool flg = br.ReadBoolean();
                        if (flg)
                        {
                            Console.Write(br.ReadString());
                        }
                    }
                    else if (type == "System.Boolean")
                    {
                        bool flg = br.ReadBoolean();
                        if (flg)
                        {
                            Console.Write(br.ReadBoolean());
                        }
                    }
                    else
                        br.ReadBoolean();
                }
                // Consumes the newline terminator string written after each row, so the next row
                // starts at the right byte.
                br.ReadString();
            }
            br.Close();
            fs.Close();
            return true;
        }

        



        /// <summary>
        /// Loads every row of the result into memory at once, with no 100-row cap. Fill builds the
        /// table's columns from the result schema.
        /// </summary>
        public System.Data.DataTable ExecSqlToDataTable(string strSql)
        {
            FbDataAdapter fda = new FbDataAdapter(strSql, _con);

            System.Data.DataTable dt = new System.Data.DataTable();
            fda.Fill(dt);

            return dt;
        }
    }
}
