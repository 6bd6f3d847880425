/*
 * Builds a SQL Server paging query from table, field, condition and order text, and returns one
 * page of rows plus the total row count.
 */
using System.Data;
using System.Data.SqlClient;
using Maticsoft.DBUtility;

public class GetPage
{
    public GetPage()
    {
    }
    /// <summary>
    /// 分页查询：Record 为符合条件的总行数，返回第 _currentPage 页（从 1 起）的行。_strWhere 为不带 where
    /// 的条件，_order 为空时按主键排序。
    /// </summary>
    public static DataTable GetPageByStrWhere(string _tableName, string _primarykey, string _fields, string _strWhere, int _pageSize, int _currentPage, string _order, out int Record)
    {
        string where = string.IsNullOrEmpty(_strWhere) ? "" : " where " + _strWhere;
        string order = string.IsNullOrEmpty(_order) ? _primarykey : _order;
        // The count uses the same condition as the page query, so Record covers all pages
        // together.
        Record = ZdClass.IntParse(DbHelperSQL.GetSingle("select count(*) from " + _tableName + where));
        string sql = "select * from (select ROW_NUMBER() OVER (ORDER BY " + order + ") as rowNumber, " + _fields + " from " + _tableName + where
            + ") t where rowNumber between @start and @end order by rowNumber";
        // Row bounds are 1-based and inclusive: a page size of 20 with page 3 gives rows 41 to 60.
        return DbHelperSQL.Query(sql, new SqlParameter("@start", (_currentPage - 1) * _pageSize + 1),
            new SqlParameter("@end", _currentPage * _pageSize)).Tables[0];
    }
}
