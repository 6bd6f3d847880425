using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
namespace BRITEZA.Common
{
	public class ExcelHelper
	{
		/// <summary>
		/// Backing field for ExcelFullPath.
		/// </summary>
		private string excelFullPath;
		private string _ConnectionString;
		public string ExcelFullPath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}
		/// <summary>
		/// Private and get-only, so the connection string cannot be read or replaced from outside
		/// this class.
		/// </summary>
		private string ConnectionString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExcelHelper(string excelFullPaths)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CommitToDataBase(DataSet ds, string SQLString)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExecuteSQL(string sql)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataSet Query(string SQLString)
		{
			return null;
		}
	}
}
