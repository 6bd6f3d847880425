using System.Data;
using System.Data.SqlClient;

public class GetPage
{
    public GetPage()
    {
    }
    /// <summary>
    /// Always returns null and sets Record to 0, whatever the table, filter, page size or page
    /// number; callers must handle a null table.
    /// </summary>
    public static DataTable GetPageByStrWhere(string _tableName, string _primarykey, string _fields, string _strWhere, int _pageSize, int _currentPage, string _order, out int Record)
    {
        Record = 0;
        return null;
    }
}
