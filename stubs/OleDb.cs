// Stand-in for System.Data.OleDb and Jet, which need Windows.
global using OleDbCommand = Microsoft.Data.Sqlite.SqliteCommand;
global using OleDbDataReader = Microsoft.Data.Sqlite.SqliteDataReader;
using System.IO;
using System.Linq;
using System.Text;
using ExcelDataReader;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection : SqliteConnection
	{
		private string jet;
		private bool closing;

		public OleDbConnection(string connectionString) : base("Data Source=:memory:")
		{
			jet = connectionString;
		}

		/// <summary>
		/// Unlike Jet, this stub copies every sheet's rows into an in-memory SQLite database when
		/// opened, quoting each cell as text.
		/// </summary>
		public override void Open()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
			using IExcelDataReader excel = ExcelReaderFactory.CreateReader(File.OpenRead(jet.Split('=', ';')[3].Replace('\\', '/')));
			base.Open();
			do
			{
				for (string sql = "create table [" + excel.Name + "$]"; excel.Read(); sql = "insert into [" + excel.Name + "$] values")
					new OleDbCommand(sql + "('" + string.Join("','", Enumerable.Range(0, excel.FieldCount).Select(excel.GetValue)) + "')", this).ExecuteNonQuery();
			}
			while (excel.NextResult());
		}

		public override void Close()
		{
			if (closing)
				return;
			closing = true;
			base.Close();
			closing = false;
		}
	}
}
