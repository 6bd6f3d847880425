/*
 * Runs OLE DB SQL against an Excel workbook. Setting ExcelFullPath picks the connection string
 * from the file extension. Each method opens its own connection with that string, so the path must
 * be set first, which the constructor does.
 */
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.CompilerServices;
namespace BRITEZA.Common
{
	public class ExcelHelper
	{
		private string excelFullPath;
		private string _ConnectionString;
		/// <summary>
		/// Excel 文件；设置时按扩展名选用 Jet（.xls）或 ACE（.xlsx）的连接串
		/// </summary>
		public string ExcelFullPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return excelFullPath;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				excelFullPath = value;
				// Only ".xls" in any letter case selects Jet; every other extension selects ACE.
				// HDR=Yes reads the first sheet row as column names, and IMEX=1 reads mixed-type
				// columns as text.
				if (Path.GetExtension(value).ToLower() == ".xls")
					_ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + value + ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1'";
				else
					_ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + value + ";Extended Properties='Excel 12.0 Xml;HDR=Yes;IMEX=1'";
			}
		}
		private string ConnectionString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ConnectionString;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExcelHelper(string excelFullPaths)
		{
			ExcelFullPath = excelFullPaths;
		}
		/// <summary>
		/// 对 ds 第一张表的每一行在工作簿上执行一次 SQLString，各列按顺序作为参数
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CommitToDataBase(DataSet ds, string SQLString)
		{
			using (OleDbConnection conn = new OleDbConnection(ConnectionString))
			{
				conn.Open();
				// One command per row on the same open connection; a failing row throws and leaves
				// the earlier rows already written.
				foreach (DataRow row in ds.Tables[0].Rows)
					using (OleDbCommand cmd = new OleDbCommand(SQLString, conn))
					{
						foreach (DataColumn col in ds.Tables[0].Columns)
							cmd.Parameters.AddWithValue("@" + col.ColumnName, row[col]);
						cmd.ExecuteNonQuery();
					}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExecuteSQL(string sql)
		{
			using (OleDbConnection conn = new OleDbConnection(ConnectionString))
			using (OleDbCommand cmd = new OleDbCommand(sql, conn))
			{
				conn.Open();
				cmd.ExecuteNonQuery();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataSet Query(string SQLString)
		{
			DataSet ds = new DataSet();
			using (OleDbConnection conn = new OleDbConnection(ConnectionString))
				new OleDbDataAdapter(SQLString, conn).Fill(ds);
			return ds;
		}
	}
}
