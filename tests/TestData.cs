using System;
using System.Data.SqlClient;
using System.IO;
using BRITEZA.Common;
using Maticsoft.DBUtility;

/// <summary>
/// Keeps Config.xml as it was before a test, and gives each database test a fresh database made from zd.sql.
/// </summary>
public class TestData : IDisposable
{
    readonly string config = File.ReadAllText(Global.ConfigXmlFullPath);

    public TestData()
    {
        ZdClass.loginOut();
        ZdClass.RefreshConfig();
    }

    /// <summary>
    /// Creates the configured database afresh from zd.sql.
    /// </summary>
    public static void FreshDatabase()
    {
        string error = ZdClass.CreateDataBase("zd", "", true);
        if (error != "")
            throw new Exception(error);
    }

    public static void Sql(string sql, params object[] values)
    {
        SqlParameter[] parms = new SqlParameter[values.Length];
        for (int i = 0; i < values.Length; i++)
            parms[i] = new SqlParameter("@p" + i, values[i]);
        DbHelperSQL.ExecuteSql(sql, parms);
    }

    public void Dispose()
    {
        ZdClass.loginOut();
        File.WriteAllText(Global.ConfigXmlFullPath, config);
        ZdClass.RefreshConfig();
    }
}
