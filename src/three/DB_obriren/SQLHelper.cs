/*
 * Runs query text against an Excel workbook over one shared OLE DB connection, which is created
 * and opened lazily on each query and handed back as a data reader; Close and Dispose release it.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace SQLHelper
{
	public class SqlOpe
	{
		private OleDbConnection myConnection = null;

		private void Open()
		{
			// The connection is built once and reused, and Dispose sets it to null so the next
			// Open builds a fresh one.
			if(myConnection==null)
				myConnection=new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=..\\three\\DB_obriren\\users.xls;Extended Properties=Excel 8.0;");

			if (myConnection.State == ConnectionState.Closed)
			{
                try
                {
                    myConnection.Open();
                }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
			}
		}

		public void Close()	
		{
		    if(myConnection!=null)
		    {
			    if (myConnection.State == ConnectionState.Open)
			    {
				    myConnection.Close();
			    }
            }
		}

		public void Dispose()
		{
			if(myConnection != null)
			{
				myConnection.Dispose();
				myConnection = null;
			}
		}

		public void RunSQL(string cmdText,out OleDbDataReader dataReader)
		{
			Open();
			OleDbCommand command=new OleDbCommand(cmdText,myConnection);
            try
            {
                // CloseConnection makes closing the reader also close the shared connection, and
                // the next RunSQL reopens it.
                dataReader = command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                // Any failure, including a failed Open, gives the caller a null reader, so callers
                // must check for null before reading.
                dataReader = null;
            }
		}
	}
}
