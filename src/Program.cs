/*
 * Builds an SMO server, database and two-column customers table entirely in memory, with SQL
 * capture on and the connection context forced offline, then prints the table's generated script,
 * a separator line and the database's script.
 */
using System;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Sdk.Sfc;
using System.Collections.Specialized;

namespace ScriptTable
{
    class Program
    {
        static void Main(string[] args)
        {
           var conn = new SqlConnectionInfo();

            ServerConnection connection = new ServerConnection("Test");
            // CaptureSql makes SMO collect generated statements instead of sending them; with
            // offline mode below, nothing here runs against the server.
            connection.SqlExecutionModes = SqlExecutionModes.CaptureSql;
            // The version and true name are set by hand because an offline connection never asks a
            // live server for them.
            connection.ServerVersion = new ServerVersion(16, 0);
            connection.TrueName = "Test";

            Server svr = new Server(connection);
            (svr as ISfcHasConnection).ConnectionContext.Mode = SfcConnectionContextMode.Offline;
            Database db = new Database(svr, "Test");
            Table tbl = new Table(db, "customers");

            // ID leaves Nullable at the Column default, while Name below sets it to false
            // explicitly.
            Column col = new Column(tbl, "ID");
            col.DataType = DataType.Int;
            tbl.Columns.Add(col);

            col = new Column(tbl, "Name");
            col.DataType = DataType.NVarChar(35);
            col.Nullable = false;
            tbl.Columns.Add(col);

            // Script returns the statements as a StringCollection, one string per statement, for
            // printing.
            StringCollection sc = tbl.Script();

            foreach (string st in sc)
            {
                Console.WriteLine(st);
            }

            sc = db.Script();

            Console.WriteLine("+++++++++++");

            foreach (string st in sc)
            {
                Console.WriteLine(st);
            }


        }
    }
}
