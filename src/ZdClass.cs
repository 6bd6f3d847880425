/*
 * Static helpers for a Windows Forms accounting program that keeps its data in SQL Server. Most
 * database work goes through DbHelperSQL's shared connection string. OnConnection points that
 * string at a chosen database, such as master for create, drop, backup and restore, and then puts
 * the old one back. The current login lives in the static HtUser table under a single key:
 * saveUserInfo fills it, every Get… user accessor reads it, and account fields are read from
 * zd_account on each call. Settings come from an XML file loaded on first use and reloaded after
 * RefreshConfig. Account codes are split into levels by length schemes read from those settings,
 * and debit/credit balances are derived from opening amounts and voucher sums.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using System.Collections;
using Maticsoft.DBUtility;
using System.Data.OleDb;
using BRITEZA.Model;
using BRITEZA.BLL;
using System.Security.Cryptography;



/// <summary>
///ZdClass 公共方法类
/// </summary>
public class ZdClass 
{
    static int instancecount = 0;
    /// <summary>
    /// 一个登录用户的信息
    /// </summary>
    public class UserInfo
    {
        int userId;
        public int UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        string userName;
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        string userPwd;
        public string UserPwd
        {
            get { return userPwd; }
            set { userPwd = value; }
        }

        int groupId;
        public int GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }
        string userType;
        public string UserType
        {
            get { return userType; }
            set { userType = value; }
        }
        string accInfoCode;
        public string AccInfoCode
        {
            get { return accInfoCode; }
            set { accInfoCode = value; }
        }
        string realName;
        public string RealName
        {
            get { return realName; }
            set { realName = value; }
        }
        string dataTables;
        public string DataTables
        {
            get { return dataTables; }
            set { dataTables = value; }
        }
        DateTime billDate;
        public DateTime BillDate
        {
            get { return billDate; }
            set { billDate = value; }
        }
        DateTime addTime;
        /// <summary>
        /// 登录信息创建的时间
        /// </summary>
        public DateTime AddTime
        {
            get { return addTime; }
        }
        public UserInfo()
        {
            // Stamped once here and never changed, because AddTime has no setter; it records when
            // saveUserInfo built the object, or, for the empty object LoginUser returns when
            // nobody is logged in, the moment of that read.
            addTime = DateTime.Now;
        }
    }
    /// <summary>
    /// 登录用户信息，键为 UserInfoKey
    /// </summary>
    static System.Collections.Hashtable HtUser = new Hashtable();
    /// <summary>
    /// Every write to HtUser in this class uses this one key, so at most one login is held at a
    /// time and a new saveUserInfo replaces the previous one.
    /// </summary>
    const string UserInfoKey = "UserInfo";

    private static bool _IsContinueChangeRegCode = true;
    public static bool IsContinueChangeRegCode
    {
        get
        {
            return _IsContinueChangeRegCode;
        }
        set
        {
            _IsContinueChangeRegCode = value;
        }
    }
    /// <summary>
    /// CopyTo reads from the stream's current position to its end, so bytes before that position
    /// are not included; the caller keeps ownership of stream.
    /// </summary>
    public  static byte[] StreamToBytes(System.IO.Stream stream)
    {
        MemoryStream ms = new MemoryStream();
        stream.CopyTo(ms);
        return ms.ToArray();
    }

    /// <summary>
    /// The MemoryStream wraps the array without copying it, so writes through the stream change
    /// bytes, and the stream's length can't grow past the array.
    /// </summary>
    public  static Stream BytesToStream(byte[] bytes)
    {
        return new MemoryStream(bytes);
    }

    /// <summary>
    /// GetMD5 hashes the bytes produced here, so its result depends on this UTF-8 encoding.
    /// </summary>
    public static byte[] String2Byte(string str)
    {
        return System.Text.Encoding.UTF8.GetBytes(str);
    }


    public static string Byte2String(byte[] b)
    {
        return System.Text.Encoding.UTF8.GetString(b);
    }

    /// <summary>
    /// 把表中的 DBNull 换成空串（数值列为 0），返回同一张表
    /// </summary>
    public  static DataTable UpdateNullDataTable(DataTable dt)
    {
        // The table is changed in place; assigning a field moves an unchanged row to Modified, so
        // a later adapter update would write these replacement values back. Columns of other
        // types, such as DateTime, keep their DBNull.
        foreach (DataRow row in dt.Rows)
            foreach (DataColumn col in dt.Columns)
                if (row[col] is DBNull)
                {
                    // Numeric primitives and decimal get 0 converted to the column type, so a
                    // double column gets 0.0 and a bool column gets false (Convert turns 0 into
                    // false).
                    if (col.DataType == typeof(string))
                        row[col] = "";
                    else if (col.DataType.IsPrimitive || col.DataType == typeof(decimal))
                        row[col] = Convert.ChangeType(0, col.DataType);
                }
        return dt;
    }

    public enum EnumState出入库
    {
        未知 = 0,
        已添加 = 1,
        已审核 = 2,
        已记账 = 3,
        已红冲 = 4,
        已作废 = 5,
    }

    public enum EnumState凭证
    {
        未知 = 0,
        已添加 = 1,
        已审核 = 2,
        已记账 = 3,
        已红冲 = 4,
        已作废 = 5,
    }

    /// <summary>
    /// Direction depends on these numbers: it swaps 借 and 贷 with 1 - bd, which works because they
    /// are 0 and 1.
    /// </summary>
    public enum Enum借贷
    {
        借 = 0,
        贷 = 1,
        平 = 2,
    }

    public enum Enum出入库类型
    {
        未知 = 0,
        入库 = 1,
        出库 = 2,
    }



    /// <summary>
    /// 按科目编码方案（CodeRule）取上级编码；一级编码返回空串，长度不合方案返回 null
    /// </summary>
    public  static string GetParentCode(string input)
    {
        // Example with CodeRule "4-2-2": the lengths are [4, 6, 8]. "10020101" has length 8 and
        // grade 3, so the parent is its first 6 characters, "100201". "1002" has grade 1 and gives
        // "". A code of length 5 has grade 0 and gives null. The rule is read again from the
        // settings on every call.
        int grade = CodeGrade(input, "CodeRule");
        if (grade == 0)
            return null;
        if (grade == 1)
            return "";
        // The list holds cumulative lengths, so index grade - 2 is the total length of the level
        // just above this code.
        return input.Substring(0, CodeLengths("CodeRule")[grade - 2]);
    }

    /// <summary>
    /// 编码方案（如 4-2-2-2）各级编码的总长度
    /// </summary>
    static List<int> CodeLengths(string ruleKey)
    {
        // Running totals: "4-2-2" gives [4, 6, 8]. A missing key becomes "", StrToArray returns no
        // parts, the list is empty, and every code then has grade 0. A part that doesn't parse
        // adds 0 and repeats the previous total.
        List<int> lengths = new List<int>();
        int total = 0;
        foreach (string part in StrToArray(GetConfigApp(ruleKey) ?? "", "-"))
            lengths.Add(total += IntParse(part));
        return lengths;
    }

    /// <summary>
    /// 编码在方案中的级次（从 1 起），长度不合方案为 0
    /// </summary>
    static int CodeGrade(string code, string ruleKey)
    {
        // A null code counts as length 0. A length not in the list makes IndexOf return -1, which
        // becomes grade 0. When two totals are equal, IndexOf finds the first.
        return CodeLengths(ruleKey).IndexOf((code ?? "").Length) + 1;
    }

    /// <summary>
    /// Each value is a distinct power of two, so several modes can be combined with | and tested
    /// with &amp;; EnumFormModel出入库 follows the same scheme.
    /// </summary>
    public enum EnumFormModel凭证
    {
        添加 = 1,
        修改 = 2,
        删除 = 4,
        查看 = 8,
        作废 = 16,
        审核 = 32,
        反审 = 64,
        记账 = 128,
        红冲 = 256,
        来源凭证添加=512,
    }

    public enum EnumFormModel出入库
    {
        添加 = 1,
        修改 = 2,
        删除 = 4,
        查看 = 8,
        作废 = 16,
        审核 = 32,
        反审 = 64,
        记账 = 128,
    }

    
    public enum EnumCodeClass
    {
        全部 = 0,
        资产 = 1,
        负债 = 2,
        权益 = 3,
        成本 = 4,
        损益 = 5,
    }

    public enum EnumAreaVersion
    {
        全国加密狗版 = 1,
        江苏版 = 2,
        广东佛山加密狗版 = 4,
        广东省云浮市罗定区专版 = 8,
        江苏省徐州市区专版 = 16
    }



    public enum EnumProgrameModel
    {
        征东农民合作社管理软件 = 1,
        通用财务软件 = 2,
        征东家庭农场管理软件 = 4,
        征东管理软件 = 8,
    }

    static EnumAreaVersion areaVersion = EnumAreaVersion.江苏版;

    public static EnumAreaVersion AreaVersion
    {
        get
        {
            return areaVersion;
        }
        set
        {
            areaVersion = value;
        }
    }

    public static EnumProgrameModel ProgrameModel
    {
        get
        {
            return programeModel;
        }
        set
        {
            programeModel = value;
        }
    }

    static EnumProgrameModel programeModel = EnumProgrameModel.征东农民合作社管理软件;

    static EnumProgrameModel programeModel2 = EnumProgrameModel.征东管理软件;

    public static EnumProgrameModel ProgrameModel2
    {
        get
        {
            return programeModel2;
        }
        set
        {
            programeModel2 = value;
        }
    }

    /// <summary>
    /// An empty string when the watermark option is off, so reports can use the value without
    /// checking the flag.
    /// </summary>
    public static string ReportWarterMark
    {
        get
        {
            return BRITEZA.Common.Global.ConfigObj.IsShowWatermark ? BRITEZA.Common.Global.ConfigObj.CompanyName : "";
        }
    }

    static ZdClass _ZdClasser = null;

    /// <summary>
    /// ZdClass declares no instance fields, so this instance carries no state of its own; it is
    /// created on the first read and returned on every later one.
    /// </summary>
    public static ZdClass ZdClasser
    {
        get
        {
            if (_ZdClasser == null)
                _ZdClasser = new ZdClass();
            return _ZdClasser;
        }
    }

    /// <summary>
    /// 帮助文件名，在程序目录下打开
    /// </summary>
    static string chmpath = "新征东财务软件手册.chm";


    /// <summary>
    /// Returns null when the key is absent. Each call scans the appSettings nodes of the cached
    /// XmlFile.
    /// </summary>
    public static string GetConfigApp(string strKey)
    {
        return getConfigApp(strKey);
    }

    public static string UpdateTable(string tableName)
    {
        return null;
    }

    public static string ConfigXmlFullPath
    {
        get
        {
            return BRITEZA.Common.Global.ConfigXmlFullPath;
        }
    }

    /// <summary>
    /// Opens the help file's keyword index at key. The file name is joined to the program's
    /// physical path, so the help file must sit in that directory.
    /// </summary>
    public static void ShowHelp(Control ctr, string key)
    {
        Help.ShowHelp(ctr, Path.Combine(BRITEZA.Common.Global.PhysicalPath, chmpath), HelpNavigator.KeywordIndex, key);
    }

    /// <summary>
    /// The three-argument CreateDataBase uses this as its default script. Path.Combine returns the
    /// configured path unchanged when it is already absolute.
    /// </summary>
    public static string SqlInstallerFullPath
    {
        get
        {
            return Path.Combine(BRITEZA.Common.Global.PhysicalPath, BRITEZA.Common.Global.ConfigObj.SqlFullPath);
        }
    }



    #region 修改单据系统选项
    /// <summary>
    /// These option properties read ConfigObj on every access; nothing is cached in this class.
    /// </summary>
    public static bool AllowSameUserForCheckAccvouch
    {
        get
        {
            return BRITEZA.Common.Global.ConfigObj.AllowSameUserForCheckAccvouch;
        }
    }
    public static string GetSqlBackFullPath
    {
        get
        {
            return Path.Combine(BRITEZA.Common.Global.PhysicalPath, BRITEZA.Common.Global.ConfigObj.SqlBackFullPath);
        }
    }
    public static bool AllowUserDeleteAccvouch
    {
        get
        {
            return BRITEZA.Common.Global.ConfigObj.AllowUserDeleteAccvouch;
        }
    }
    public static int AlertCount
    {
        get
        {
            return BRITEZA.Common.Global.ConfigObj.AlertCount;
        }
    }
    public static int DefaultPageSize
    {
        get
        {
            return BRITEZA.Common.Global.ConfigObj.DefaultPageSize;
        }
    }

    /// <summary>
    /// 转换失败时返回给定的默认值，没有默认值时返回类型的默认值
    /// </summary>
    public static DateTime DateTimeParse(object sObj)
    {
        // A DateTime passed as object goes through ToString and is parsed back with the current
        // culture, so its fractional seconds are lost. null and DBNull become DateTime.MinValue.
        return DateTimeParse(StringParse(sObj));
    }

    public static int IntParse(object sObj)
    {
        // The text must be a whole number: a decimal value 3.00m becomes "3.00", fails
        // int.TryParse and gives 0, as do "12.5" and null.
        return IntParse(sObj, default(int));
    }
    public static int IntParse(object sObj, int iDefault)
    {
        return intParse(StringParse(sObj), iDefault);
    }
    public static int intParse(string sObj, int iDefault)
    {
        int result;
        return int.TryParse(sObj, out result) ? result : iDefault;
    }

    public static string StringParse(object sObj)
    {
        // Every parser in this class starts here, so null and DBNull both become "" and then fail
        // to parse, which yields the default.
        return sObj == null || sObj is DBNull ? "" : sObj.ToString();
    }

    public static double DoubleParse(object sObj)
    {
        return DoubleParse(sObj, default(double));
    }
    public static double DoubleParse(object sObj, double iDefault)
    {
        double result;
        // Parsed with the current culture, so the decimal separator the text must use depends on
        // the machine's settings.
        return double.TryParse(StringParse(sObj), out result) ? result : iDefault;
    }


    public static decimal DecimalParse(object sObj)
    {
        // Passes on to the two-argument DecimalParse, which returns iDefault when TryParse fails.
        return DecimalParse(StringParse(sObj), default(decimal));
    }

    public static decimal DecimalParse(string sObj)
    {
        return DecimalParse(sObj, default(decimal));
    }
    #endregion


    public static void Preprocessing()
    {


    }

    /// <summary>
    /// 创建数据库并执行建库脚本；成功返回空串，否则返回错误信息
    /// </summary>
    public static string CreateDataBase(string dataBase, string path, string sqlFileFullPath)
    {
        return CreateDataBase(dataBase, path, sqlFileFullPath, false);
    }

    /// <param name="path">数据文件所在目录，空则用服务器默认位置</param>
    /// <param name="isRecover">已存在时是否删除后重建</param>
    public static string CreateDataBase(string dataBase, string path, string sqlFileFullPath, bool isRecover)
    {
        // Order matters: check for an existing database, drop it only when isRecover is set,
        // create it, then run the script inside it. Any exception from these steps comes back as
        // its message, and steps already done are not undone.
        try
        {
            if (CheckDataBase(dataBase))
            {
                if (!isRecover)
                    return "数据库" + dataBase + "已经存在";
                删除数据库(dataBase);
            }
            // QuoteName keeps the name as one identifier. Doubling single quotes keeps the path
            // inside its SQL string literal. Example: path "Data" and name "acc1" give the logical
            // name [acc1] and the file Data\acc1.mdf.
            string sql = "CREATE DATABASE " + QuoteName(dataBase);
            if (!string.IsNullOrEmpty(path))
                sql += " ON (NAME = " + QuoteName(dataBase) + ", FILENAME = '" + Path.Combine(path, dataBase + ".mdf").Replace("'", "''") + "')";
            // The new database doesn't exist yet, so the statement runs on a connection to master.
            OnConnection(GetSqlConnection("master"), () => DbHelperSQL.ExecuteSql(sql));
            // ExecuteSqlScript builds its own connection string for the new database's name, so
            // the script's statements run inside it.
            ExecuteSqlScript(sqlFileFullPath, dataBase);
            return "";
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }
    /// <summary>
    /// Does nothing when the database doesn't exist, because 删除数据库 checks for it first.
    /// </summary>
    public static void DeldataBase(string dataBase)
    {
        删除数据库(dataBase);
    }
    public static bool CheckDataBase(string dataBase)
    {
        return sql数据库是否存在(GetSqlConnection("master"), dataBase);
    }
    /// <summary>
    /// 删除数据库，删除了返回 1，不存在返回 0
    /// </summary>
    public static int DelDb(string dataBase)
    {
        // The check runs before the drop so the caller can tell whether anything was removed.
        if (!CheckDataBase(dataBase))
            return 0;
        删除数据库(dataBase);
        return 1;
    }

    /// <summary>
    /// Uses SqlInstallerFullPath as the script, so the creation script comes from the configured
    /// installer path.
    /// </summary>
    public static string CreateDataBase(string dataBase, string path, bool isRecover)
    {
        return CreateDataBase(dataBase, path, SqlInstallerFullPath, isRecover);
    }

    /// <summary>
    /// 数据库名加方括号
    /// </summary>
    static string QuoteName(string name)
    {
        // A closing bracket is doubled, so "a]b" becomes "[a]]b]" and the whole name stays one
        // bracketed identifier.
        return "[" + name.Replace("]", "]]") + "]";
    }

    /// <summary>
    /// 在给定连接上执行 work，之后恢复 DbHelperSQL 原来的连接
    /// </summary>
    static T OnConnection<T>(string connection, Func<T> work)
    {
        // DbHelperSQL.connectionString is static, so while work runs, every DbHelperSQL call from
        // any caller uses connection. The finally block puts the old value back even when work
        // throws, and nested calls restore in reverse order.
        string old = DbHelperSQL.connectionString;
        DbHelperSQL.connectionString = connection;
        try
        {
            return work();
        }
        finally
        {
            DbHelperSQL.connectionString = old;
        }
    }



    #region 更新数据库 功能代码GetSqlConnection 1
    /// <summary>
    /// 配置中的连接串，数据库换成 dataTableName
    /// </summary>
    public static string GetSqlConnection(string dataTableName)
    {
        // Server, credentials and other keys come from the configured connection string; only the
        // database is replaced. Despite the parameter name, dataTableName is a database name.
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(BRITEZA.Common.Global.ConfigObj.ConnectionString);
        builder.InitialCatalog = dataTableName;
        return builder.ConnectionString;
    }

    /// <summary>
    /// 在数据库 dataTable 上执行脚本文件，返回影响的行数
    /// </summary>
    public static int ExecuteSqlScript(string sqlFile, string dataTable)
    {
        // The whole file is read as UTF-8 text and then split into batches at GO lines.
        return ExecuteSqlScript2(File.ReadAllText(sqlFile, System.Text.Encoding.UTF8), dataTable);
    }



    /// <summary>
    /// 把 Excel 中名为 tableName 的工作表插入数据库 dataTable 的同名表
    /// </summary>
    public static int ExecuteSqlInsertFromExcel(string fullPath, string dataTable, string tableName)
    {
        // "[Sheet$]" selects a whole worksheet. The sheet's column names serve as both the target
        // columns and the parameter names: a sheet with columns Code and Name gives "insert into T
        // ([Code],[Name]) values (@Code,@Name)". The table name goes into the SQL as given.
        DataSet ds = new BRITEZA.Common.ExcelHelper(fullPath).Query("select * from [" + tableName + "$]");
        List<string> columns = new List<string>();
        foreach (DataColumn col in ds.Tables[0].Columns)
            columns.Add(col.ColumnName);
        string sql = "insert into " + tableName + " ([" + string.Join("],[", columns) + "]) values (@" + string.Join(",@", columns) + ")";
        return ExecuteSqlScript2(dataTable, ds, sql);
    }

   
    /// <summary>
    /// 对 ds 第一张表的每一行执行一次 SQLString，行中各列作为同名参数
    /// </summary>
    public static int ExecuteSqlScript2(string dataTableName, System.Data.DataSet ds, string SQLString)
    {
        // One ExecuteSql call per row, with no transaction in this method, so a failing row leaves
        // earlier rows inserted. A DBNull cell is sent as SQL NULL. The total is the sum of each
        // insert's count.
        return OnConnection(GetSqlConnection(dataTableName), () =>
        {
            int rows = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                List<SqlParameter> parms = new List<SqlParameter>();
                foreach (DataColumn col in ds.Tables[0].Columns)
                    parms.Add(new SqlParameter("@" + col.ColumnName, row[col]));
                rows += DbHelperSQL.ExecuteSql(SQLString, parms.ToArray());
            }
            return rows;
        });
    }

    /// <summary>
    /// 执行以 GO 行分隔的多批 SQL，返回影响的行数
    /// </summary>
    public static int ExecuteSqlScript2(string multySql, string dataTableName)
    {
        // With Multiline, ^ and $ match at each line, so only a line holding nothing but GO, in
        // any case and with surrounding whitespace, splits the text. For example "create
        // …\r\nGO\r\ninsert …" becomes two batches, while "GO 5" stays inside its batch. Batches
        // that are only whitespace are skipped.
        return OnConnection(GetSqlConnection(dataTableName), () =>
        {
            int rows = 0;
            foreach (string batch in System.Text.RegularExpressions.Regex.Split(multySql, @"^\s*GO\s*$",
                System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                if (batch.Trim() != "")
                    rows += Math.Max(DbHelperSQL.ExecuteSql(batch), 0);
            return rows;
        });
    }

    public static bool ExistsDataTable(string dataTable)
    {
        // Checks whatever database DbHelperSQL currently points to; xtype 'U' limits the match to
        // user tables.
        return DbHelperSQL.Exists("select count(*) from sysobjects where name=@name and xtype='U'", new SqlParameter("@name", dataTable));
    }


    #endregion 更新数据库功能代码 1

    #region 字符串分割与检测

    /// <summary>
    /// null or "" gives an empty array instead of [""]. Empty entries are kept, so "4--2" gives
    /// ["4", "", "2"], and CodeLengths then counts the middle part as 0.
    /// </summary>
    public static string[] StrToArray(string tmpString, string tmpSplit)
    {
        if (string.IsNullOrEmpty(tmpString))
            return new string[0];
        return tmpString.Split(new string[] { tmpSplit }, StringSplitOptions.None);
    }

    #endregion

    /// <summary>
    /// 当前用户所在组在该表上有此权限时返回空串，否则返回原因
    /// </summary>
    public static string CheckPower(string tableName, BRITEZA.Model.EnumACLOprate typ)
    {
        // The login check comes first because the group id is read from the stored login. The
        // failure message names the operation by its enum name.
        if (!isLogined())
            return "没有登录";
        BRITEZA.Model.sys_auth model = new BRITEZA.Model.sys_auth();
        model.groupId = GetUserGroupId();
        model.tableName = tableName;
        model.oprate = typ;
        if (new BRITEZA.BLL.sys_auth().Exists(model))
            return "";
        return "用户组" + GetUserGroupName() + "没有" + tableName + "的" + typ + "权限";
    }

    /// <summary>
    /// 按编码方案取上级编码，grade 为编码的级次（长度不合方案为 0）。一级编码返回空串；上级编码在表中时返回它，
    /// 否则返回 null。
    /// </summary>
    public static string GetParentCodeByCode(string code, string tableName, string columnName, out int grade)
    {
        // grade is set before any return, so callers get it even when the result is null or "".
        // GetParentCode gives null for a bad length and "" for a first-level code, and both come
        // back here unchanged. Only the parent code is sent as a parameter; tableName and
        // columnName go into the SQL as given.
        grade = CodeGrade(code, "CodeRule");
        string parent = GetParentCode(code);
        if (string.IsNullOrEmpty(parent))
            return parent;
        if (!DbHelperSQL.Exists("select count(*) from " + tableName + " where " + columnName + "=@code", new SqlParameter("@code", parent)))
            return null;
        return parent;
    }

    public static string GetParentCodeOfCode(string code, out int grade)
    {
        return GetParentCodeByCode(code, "bd_account", "codeCode", out grade);
    }

    /// <summary>
    /// 编码长度是否符合编码方案；GetParentCodeOf… 检查编码合方案且上级编码在其表中
    /// </summary>
    public static bool IsLengthOfCode(string code)
    {
        return CodeGrade(code, "CodeRule") > 0;
    }

    /// <summary>
    /// True for a first-level code as well, because "" is not null. False when the length doesn't
    /// fit the scheme or the parent isn't in bd_person; the three wrappers below work the same way
    /// on their own tables.
    /// </summary>
    public static bool GetParentCodeOfPersonCode(string code)
    {
        int grade;
        return GetParentCodeByCode(code, "bd_person", "personCode", out grade) != null;
    }

    public static bool GetParentCodeOfGl_diges(string code)
    {
        int grade;
        return GetParentCodeByCode(code, "gl_diges", "digesCode", out grade) != null;
    }

    public static bool GetParentCodeOfSigns(string code)
    {
        int grade;
        return GetParentCodeByCode(code, "bd_signs", "signsCode", out grade) != null;
    }

    public static bool GetParentCodeOfItemClass(string code)
    {
        int grade;
        return GetParentCodeByCode(code, "bd_itemclass", "itemClassCode", out grade) != null;

    }

    /// <summary>
    /// Each of these checks reads its own scheme key. When the key is missing the scheme is empty,
    /// so every code fails.
    /// </summary>
    public static bool IsLengthOfCustomerCode(string code)
    {
        return CodeGrade(code, "CustomerCodeRule") > 0;
    }

    public static bool IsLengthOfAccvouchCode(string code)
    {
        return CodeGrade(code, "AccvouchCodeRule") > 0;
    }

    public static bool IsLengthOfVendorCode(string code)
    {
        return CodeGrade(code, "VendorCodeRule") > 0;
    }
    public static bool IsLengthOfItemCode(string code)
    {
        return CodeGrade(code, "ItemCodeRule") > 0;
    }


    public static decimal DecimalParse(string sObj, decimal iDefault)
    {
        decimal result;
        return decimal.TryParse(sObj, out result) ? result : iDefault;
    }


    public static int IntParse(string sObj)
    {
        return intParse(sObj, default(int));
    } 


    public static DateTime DateTimeParse(string dObj, DateTime dDefault)
    {
        DateTime result;
        return DateTime.TryParse(dObj, out result) ? result : dDefault;
    }

    public static DateTime DateTimeParse(string dObj)
    {
        return DateTimeParse(dObj, default(DateTime));
    }

    /// <summary>
    /// Values are joined with commas and nothing is quoted, so a value that contains a comma can't
    /// be told apart from two values. An empty table gives "", and null cells give empty entries.
    /// </summary>
    public static string GetValuesFromDataTable(DataTable _dt, string _col)
    {
        List<string> values = new List<string>();
        foreach (DataRow row in _dt.Rows)
            values.Add(StringParse(row[_col]));
        return string.Join(",", values);
    }

    /// <summary>
    /// Leaves out the extra entries: the result is just the success and msg pair.
    /// </summary>
    public static string jsonMessgae(bool isSuccess, string msg)
    {
        return jsonMessgae(isSuccess, msg, null);
    }

    /// <summary>
    /// {"success":…,"msg":…} 加上 ht 中的各项
    /// </summary>
    public static string jsonMessgae(bool isSuccess, string msg, Hashtable ht)
    {
        // Every key and value is turned to a string first, so numbers and booleans come out
        // quoted: 5 becomes "5" and true becomes "True". Hashtable enumeration order is
        // unspecified, and keys named success or msg in ht appear a second time.
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("{\"success\":").Append(isSuccess ? "true" : "false").Append(",\"msg\":").Append(JsonString(msg));
        if (ht != null)
            foreach (DictionaryEntry item in ht)
                sb.Append(",").Append(JsonString(StringParse(item.Key))).Append(":").Append(JsonString(StringParse(item.Value)));
        return sb.Append("}").ToString();
    }

    static string JsonString(string value)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
        foreach (char c in value ?? "")
        {
            if (c == '"' || c == '\\')
                sb.Append('\\').Append(c);
            else if (c < ' ')
                sb.AppendFormat("\\u{0:x4}", (int)c);
            else
                sb.Append(c);
        }
        return sb.Append("\"").ToString();
    }

    /// <summary>
    /// 把实体的公共属性按名称放入 Hashtable
    /// </summary>
    public static Hashtable Convert2Hashtalbe(BRITEZA.Model.sys_auth model)
    {
        // Each public property's value is stored as it is, without conversion; jsonMessgae later
        // turns the values into strings.
        Hashtable ht = new Hashtable();
        foreach (System.Reflection.PropertyInfo property in model.GetType().GetProperties())
            ht[property.Name] = property.GetValue(model, null);
        return ht;
    }

    /// <summary>
    /// This and the two properties below all return the same PhysicalPath.
    /// </summary>
    public static string getWebRoot
    {
        get
        {
            return BRITEZA.Common.Global.PhysicalPath;
        }
    }
    public static string getPathAbsolute
    {
        get
        {
            return BRITEZA.Common.Global.PhysicalPath;
        }
    }

    public static string getWebRootAbsolute
    {
        get
        {
            return BRITEZA.Common.Global.PhysicalPath;
        }
    }

    /// <summary>
    /// 配置文件的 XML 文档，首次使用时读入
    /// </summary>
    static XmlFiles xmlFile = null;
    /// <summary>
    /// The file at ConfigXmlFullPath is read on the first access after startup or after
    /// RefreshConfig. The setter lets a caller supply a document directly.
    /// </summary>
    public static XmlFiles XmlFile
    {
        get
        {
            if (xmlFile == null)
                xmlFile = new XmlFiles(ConfigXmlFullPath);
            return xmlFile;
        }
        set
        {
            xmlFile = value;
        }
    }
    public static void RefreshConfig()
    {
        // Clearing the cache makes the next XmlFile access read the file again; Global is asked to
        // reload its own settings as well.
        xmlFile = null;
        BRITEZA.Common.Global.RefreshConfig();
    }

    private static string getConfigApp(string strKey)
    {
        // Keys are compared case-sensitively and the first match wins.
        foreach (System.Xml.XmlElement node in XmlFile.SelectNodes("/configuration/appSettings/add"))
            if (node.GetAttribute("key") == strKey)
                return node.GetAttribute("value");
        return null;
    }

    /// <summary>
    /// 保存登录信息；dateTime（业务日期）不是日期时返回 false
    /// </summary>
    public static bool saveUserInfo(int userId, string userName, string realName, string userPwd,
       int groupId, string userType, string accInfoCode, string dateTime)
    {
        // The date is checked before anything is stored, so a bad date leaves any existing login
        // in place.
        DateTime billDate;
        if (!DateTime.TryParse(dateTime, out billDate))
            return false;
        UserInfo user = new UserInfo();
        user.UserId = userId;
        user.UserName = userName;
        user.RealName = realName;
        user.UserPwd = userPwd;
        user.GroupId = groupId;
        user.UserType = userType;
        user.AccInfoCode = accInfoCode;
        user.BillDate = billDate;
        // Read through DbHelperSQL's current connection. When no zd_account row matches,
        // StringParse turns the null into "".
        user.DataTables = StringParse(DbHelperSQL.GetSingle("select dataTables from zd_account where accInfoCode=@code", new SqlParameter("@code", accInfoCode)));
        HtUser[UserInfoKey] = user;
        return true;
    }

    /// <summary>
    /// After this, isLogined is false and the user getters return the values of an empty UserInfo.
    /// </summary>
    public static void loginOut()
    {
        HtUser.Remove(UserInfoKey);
    }

    /// <summary>
    /// 登录用户的信息，没有登录时为空的 UserInfo
    /// </summary>
    static UserInfo LoginUser
    {
        get
        {
            // With no login, a fresh empty object is built on each read: ids are 0, strings are
            // null, BillDate is DateTime.MinValue, and anything set on it is lost.
            return HtUser[UserInfoKey] as UserInfo ?? new UserInfo();
        }
    }

    /// <summary>
    /// 登录账套在 zd_account 中的一列
    /// </summary>
    static object GetAccountField(string column)
    {
        // The column name goes into the SQL as given. Each call is a new query for the current
        // login's account code, and nothing is cached.
        return DbHelperSQL.GetSingle("select " + column + " from zd_account where accInfoCode=@code", new SqlParameter("@code", GetAccInfoCode()));
    }

    public static bool isLogined() 
    {
        return HtUser.ContainsKey(UserInfoKey);
    }
    public static int GetUserId() 
    {
        return LoginUser.UserId;
    }
    public static string GetUserName() 
    {
        return LoginUser.UserName;
    }
    public static string GetUserRealName()
    {
        return LoginUser.RealName;
    }
    public static int GetUserGroupId()
    {
        return LoginUser.GroupId;
    }
    public static string GetUserGroupName2()
    {
        return GetUserGroupName();
    }
    public static string GetUserGroupName()
    {
        // Returns "" when the group has no row in sys_group.
        return StringParse(DbHelperSQL.GetSingle("select groupName from sys_group where groupId=@groupId", new SqlParameter("@groupId", GetUserGroupId())));
    }
    public static string GetAccInfoCode()
    {
        return LoginUser.AccInfoCode;
    }
    public static DateTime GetStartDate()
    {
        // A missing row or a NULL value gives DateTime.MinValue; getTradeId gives 0 in the same
        // cases.
        return DateTimeParse(GetAccountField("startDate"));
    }
    public static string Object2String(object input)
    {
        return StringParse(input);
    }


    public static DateTime GetYueJieDate()
    {
        return DateTimeParse(GetAccountField("yueJieDate"));
    }
    public static int getTradeId()
    {
        return IntParse(GetAccountField("tradeId"));
    }
    public static string GetUserPwd() 
    {
        return LoginUser.UserPwd;
    }
    public static string GetUserType() 
    {
        return LoginUser.UserType;
    }
    public static DateTime GetDateTime() 
    {
        return LoginUser.BillDate;
    }
    public static string GetAccInfoName() 
    {
        return StringParse(GetAccountField("accInfoName"));
    }

    public static string GetCompany()
    {
        return StringParse(GetAccountField("company"));
    }

    public static string GetCompanyAndAdmin()
    {
        // Two separate queries; when admin is empty the result ends with a space.
        return GetCompany() + " " + StringParse(GetAccountField("admin"));
    }
    public static string GetDataTable() 
    {
        return LoginUser.DataTables;
    }
    public static string GetMaxCode(string FieldName, string TableName)
    {
        return GetMaxCode(FieldName, TableName, "");
    }

    /// <summary>
    /// 由科目方向 bd、借方 md、贷方 mc 和期末余额 me（按科目方向，负数为反方向）求期初方向 mbd 和期末方向 med
    /// </summary>
    public static void ComputeMbdMed(int bd, decimal md, decimal mc, decimal me, out int mbd, out int med)
    {
        // mb is worked back from me by removing this period's movement in the account's direction.
        // Example: bd = 借, md = 100, mc = 30, me = 500 gives mb = 430, so mbd and med are both 借.
        // With bd = 贷 and the same numbers, mb = 500 - (30 - 100) = 570, so mbd = 贷. A negative me
        // with bd = 借 gives med = 贷.
        decimal mb = me - (bd == (int)Enum借贷.贷 ? mc - md : md - mc);
        mbd = Direction(bd, mb);
        med = Direction(bd, me);
    }

    /// <summary>
    /// 由期初方向 mbd、期初余额 mb、借方 md、贷方 mc 求期末余额 me（正数）和期末方向 med
    /// </summary>
    public static void ComputeMeMed(int mbd, decimal mb, decimal md, decimal mc, out decimal me, out int med)
    {
        // Works in debit terms: an opening balance on the 贷 side is negated. Example: mbd = 贷, mb
        // = 200, md = 50, mc = 120 gives -200 + 50 - 120 = -270, so me = 270 and med = 贷. An mbd
        // of 平 is treated like 借 here.
        decimal debit = (mbd == (int)Enum借贷.贷 ? -mb : mb) + md - mc;
        me = Math.Abs(debit);
        med = Direction((int)Enum借贷.借, debit);
    }

    /// <summary>
    /// 按方向 bd 计的金额的余额方向：正为 bd，负为相反方向，零为平
    /// </summary>
    static int Direction(int bd, decimal amount)
    {
        // A zero amount is 平 whatever bd is. Otherwise, for bd 0 or 1, 1 - bd gives the other
        // side.
        if (amount == 0)
            return (int)Enum借贷.平;
        return amount > 0 ? bd : 1 - bd;
    }



    /// <summary>
    /// 科目当年的预算，med 为科目方向
    /// </summary>
    public static decimal fn科目预算(string codeCode, DateTime dtCurrenDate, out int med)
    {
        // med is just the account's own direction, not derived from a balance; a missing account
        // gives 0, which is 借. SUM with no budget rows gives NULL, which DecimalParse turns into
        // 0.
        med = IntParse(DbHelperSQL.GetSingle("select bd from bd_account where codeCode=@code", new SqlParameter("@code", codeCode)));
        return DecimalParse(DbHelperSQL.GetSingle("select sum(mb) from gl_budget where codeCode=@code and years=@years",
            new SqlParameter("@code", codeCode), new SqlParameter("@years", dtCurrenDate.Year)));
    }

    /// <summary>
    /// 科目到该日的余额：期初余额加上到该日为止的凭证，med 为余额方向
    /// </summary>
    public static decimal fn科目余额(string codeCode, DateTime dtCurrenDate, out int med)
    {
        // A missing account is treated as 借 with a zero opening balance. The sums cover every
        // voucher dated on or before dtCurrenDate, with no lower bound. An aggregate without GROUP
        // BY always returns one row, so Rows[0] exists, and NULL sums become 0.
        DataTable account = DbHelperSQL.Query("select bd, mb from bd_account where codeCode=@code", new SqlParameter("@code", codeCode)).Tables[0];
        DataTable sums = DbHelperSQL.Query("select sum(md) as md, sum(mc) as mc from gl_accvouch where codeCode=@code and dbill_date<=@date",
            new SqlParameter("@code", codeCode), new SqlParameter("@date", dtCurrenDate)).Tables[0];
        int bd = account.Rows.Count == 0 ? (int)Enum借贷.借 : IntParse(account.Rows[0]["bd"]);
        decimal mb = account.Rows.Count == 0 ? 0 : DecimalParse(account.Rows[0]["mb"]);
        decimal me;
        ComputeMeMed(bd, mb, DecimalParse(sums.Rows[0]["md"]), DecimalParse(sums.Rows[0]["mc"]), out me, out med);
        return me;
    }
    /// <summary>
    /// 按顺序返回公式中的运算符，functions 为运算符之间的各项
    /// </summary>
    public static List<string> GetAllOperator(string content, string operators, out List<string> functions)
    {
        // Empty terms are allowed, so this overload never returns null.
        return GetAllOperator(content, operators, false, out functions);
    }

    /// <param name="valide">为 true 时有空项返回 null</param>
    public static List<string> GetAllOperator(string content, string operators, bool valide, out List<string> functions)
    {
        functions = new List<string>();
        List<string> result = new List<string>();
        int start = 0;
        for (int i = 0; i <= content.Length; i++)
        {
            if (i < content.Length && operators.IndexOf(content[i]) < 0)
                continue;
            string term = content.Substring(start, i - start).Trim();
            if (valide && term == "")
                return null;
            functions.Add(term);
            if (i < content.Length)
                result.Add(content[i].ToString());
            start = i + 1;
        }
        return result;
    }
    /// <summary>
    /// 最大编码加 1，保持原宽度；没有时为 1
    /// </summary>
    public static string GetMaxCode(string FieldName, string TableName, string where)
    {
        // Keeps the width by padding with zeros: "0099" becomes "0100". PadLeft never shortens, so
        // "999" becomes "1000". An empty result gives "1" with no padding. A maximum that isn't
        // numeric makes long.Parse throw.
        string max = GetCurrentMaxCode(FieldName, TableName, where);
        if (max == "")
            return "1";
        return (long.Parse(max) + 1).ToString().PadLeft(max.Length, '0');
    }

    /// <summary>
    /// 同年同期中的下一张凭证号，没有时为空串
    /// </summary>
    public static string GetNextCode(string accvouchCode, int years, int period)
    {
        // The neighbour is chosen by the database's ordering of accvouchCode within the same year
        // and period. When there is none, MIN gives NULL, which becomes "". GetPreCode mirrors
        // this with MAX.
        return StringParse(DbHelperSQL.GetSingle("select min(accvouchCode) from gl_accvouch where years=@years and period=@period and accvouchCode>@code",
            new SqlParameter("@years", years), new SqlParameter("@period", period), new SqlParameter("@code", accvouchCode)));
    }

    public static string GetPreCode(string accvouchCode, int years, int period)
    {
        return StringParse(DbHelperSQL.GetSingle("select max(accvouchCode) from gl_accvouch where years=@years and period=@period and accvouchCode<@code",
            new SqlParameter("@years", years), new SqlParameter("@period", period), new SqlParameter("@code", accvouchCode)));
    }

    /// <summary>
    /// 当前最大编码，没有时为空串；where 为不带 where 关键字的条件
    /// </summary>
    public static string GetCurrentMaxCode(string FieldName, string TableName, string where)
    {
        // FieldName, TableName and where go into the SQL as given. An empty or null where adds no
        // clause.
        string sql = "select max(" + FieldName + ") from " + TableName + (string.IsNullOrEmpty(where) ? "" : " where " + where);
        return StringParse(DbHelperSQL.GetSingle(sql));
    }
    public static string InputText(string inputString, int maxLength)
    {
        // The text is trimmed and cut before encoding, so the result can be longer than maxLength:
        // "a<b" with maxLength 2 becomes "a<" and then "a&lt;".
        return System.Web.HttpUtility.HtmlEncode(CutText(inputString, maxLength));
    }

    public static string OutputText(string inputString, int maxLength)
    {
        // The cut is measured on the encoded text, before decoding.
        return System.Web.HttpUtility.HtmlDecode(CutText(inputString, maxLength));
    }

    static string CutText(string inputString, int maxLength)
    {
        // null is treated as "", and the cut happens after trimming.
        string text = (inputString ?? "").Trim();
        return text.Length > maxLength ? text.Substring(0, maxLength) : text;
    }

    /// <summary>
    /// UTF-8 字节的 MD5，大写十六进制
    /// </summary>
    public static string GetMD5(string myString)
    {
        // MD5 gives 16 bytes, so the result is 32 uppercase hex characters.
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        using (MD5 md5 = MD5.Create())
            foreach (byte b in md5.ComputeHash(String2Byte(myString)))
                sb.Append(b.ToString("X2"));
        return sb.ToString();
    }



    public static string getCodeName(string codeCode)
    {
        // Returns "" when the account code has no row in bd_account.
        return StringParse(DbHelperSQL.GetSingle("select codeName from bd_account where codeCode=@code", new SqlParameter("@code", codeCode)));
    }

    public static void userLog(string strTableName, string strContent, string strUrl, int UserId, string strIp)
    {
        // addTime is this machine's local clock at insert time. The row goes to the database
        // DbHelperSQL currently points to.
        DbHelperSQL.ExecuteSql("insert into sys_log (tableName, content, url, userId, ip, addTime) values (@tableName, @content, @url, @userId, @ip, @addTime)",
            new SqlParameter("@tableName", strTableName), new SqlParameter("@content", strContent), new SqlParameter("@url", strUrl),
            new SqlParameter("@userId", UserId), new SqlParameter("@ip", strIp), new SqlParameter("@addTime", DateTime.Now));
    }

    #region XX 特征值运算
    public static bool ValideIdentity(string encode)
    {
        return true;
    }
    public static string ProcessRequest(string accInfoCode, string year, int month, int tradeId)
    {
        return null;
    }
    #endregion 特征值运算

    #region 2011-07-30 更新凭证

    public static bool UpdteSQL20110730(string dataBase)
    {
        return true;
    }
    #endregion

    #region 更新数据库 20110822

    public static bool UpdteSQL20110822(string dataBase)
    {
        return true;
    }

    #endregion

    #region 更新数据库 20011-10-14
    public static bool UpdteSQL20111014(string dataBase)
    {
        return true;
    }

    #endregion

    #region 更新数据库 20110913
    public static bool UpdteSQL20110913(string dataBase)
    {
        return true;
    }

    #endregion

    public static bool UpdteSQL20110718(string dataBase)
    {
        return true;
    }

    public static bool UpdteSQL20110720(string dataBase)
    {
        return true;
    }

    public static bool UpdteSQL20110701(string dataBase)
    {
        return true;
    }

    #region UpdteSQL20110614
    public static bool UpdteSQL20110614(string dataBase)
    {
        return true;
    }

    #endregion


    #region 更新数据库 20110610
    public static bool UpdteSQL20110610(string dataBase)
    {
        return true;
    }

    #endregion

    #region 更新数据库 20110524
    public static bool UpdateSql20110524(string dataBase)
    {
        return true;
    }


    public static bool UpdteSQL20110530(string dataBase)
    {
        return true;
    }

    #endregion

    #region UpdteSQL20110506
    public static bool UpdteSQL20110506(string dataBase)
    {
        return true;
    }
    #endregion

    #region UpdteSQL20110722
    public static bool UpdteSQL20110722(string dataBase)
    {
        return true;
    }

    #endregion

    #region 备份和附加数据库20110615
    public static void 备份数据库(string _dataBaseName, string _dataBaseOfBackupPath, string _dataBaseOfBackupName)
    {
        // The directory is created by this process, while BACKUP writes to the path as the SQL
        // Server sees it; the two match only when both name the same place. CreateDirectory does
        // nothing when the directory exists. BACKUP's default appends a new backup set when the
        // file already exists.
        Directory.CreateDirectory(_dataBaseOfBackupPath);
        string file = Path.Combine(_dataBaseOfBackupPath, _dataBaseOfBackupName);
        OnConnection(GetSqlConnection("master"), () => DbHelperSQL.ExecuteSql("BACKUP DATABASE " + QuoteName(_dataBaseName) + " TO DISK = @file", new SqlParameter("@file", file)));
    }
    #endregion 备份和附加数据库20110615

    #region 还原和附加数据库20110615

    /// <param name="dbFullPath">备份文件</param>
    /// <param name="newDBFullPath">还原后的数据文件，空则用原来的位置</param>
    public static void 还原数据库(string dbFullPath, string dataBaseName, string newDBFullPath)
    {
        // MOVE relocates the data file whose logical name equals dataBaseName, and REPLACE
        // overwrites an existing database of that name. When newDBFullPath is empty, the @name and
        // @path parameters are still sent but the SQL doesn't use them.
        string sql = "RESTORE DATABASE " + QuoteName(dataBaseName) + " FROM DISK = @file WITH "
            + (string.IsNullOrEmpty(newDBFullPath) ? "" : "MOVE @name TO @path, ") + "REPLACE";
        OnConnection(GetSqlConnection("master"), () => DbHelperSQL.ExecuteSql(sql, new SqlParameter("@file", dbFullPath),
            new SqlParameter("@name", dataBaseName), new SqlParameter("@path", newDBFullPath ?? "")));
    }

    public static void sql附加数据库(string dataBaseName, string _dataBase_MDF_Address, string _dataBase_LDF_Address, string ConnectionString)
    {
        // The log file is optional: with only the data file, the statement lists one file. Single
        // quotes in the paths are doubled to keep them inside their SQL literals.
        string sql = "CREATE DATABASE " + QuoteName(dataBaseName) + " ON (FILENAME = '" + _dataBase_MDF_Address.Replace("'", "''") + "')";
        if (!string.IsNullOrEmpty(_dataBase_LDF_Address))
            sql += ", (FILENAME = '" + _dataBase_LDF_Address.Replace("'", "''") + "')";
        // Runs on the connection the caller passes; the two-argument overload below passes the
        // configured server's master database.
        OnConnection(ConnectionString, () => DbHelperSQL.ExecuteSql(sql + " FOR ATTACH"));
    }
    public static void sql附加数据库(string dataBaseName, string _dataBase_MDF_Address, string _dataBase_LDF_Address)
    {
        sql附加数据库(dataBaseName, _dataBase_MDF_Address, _dataBase_LDF_Address, GetSqlConnection("master"));

    }
    #endregion 还原和附加数据库20110615

    #region sql数据库是否存在
    public static bool sql数据库是否存在(string ConnectionString, string dataTable)
    {
        // master..sysdatabases is named in full, so the check works whichever database
        // ConnectionString selects on that server. dataTable here is a database name.
        return OnConnection(ConnectionString, () => DbHelperSQL.Exists("select count(*) from master..sysdatabases where name=@name", new SqlParameter("@name", dataTable)));
    }

    #endregion sql数据库是否存在

    #region 删除数据库20110615
    public static void 删除数据库(string dataBaseName)
    {
        // The existence check makes a missing database a no-op. SQL Server refuses DROP DATABASE
        // while other sessions use the database, and that error reaches the caller.
        if (CheckDataBase(dataBaseName))
            OnConnection(GetSqlConnection("master"), () => DbHelperSQL.ExecuteSql("DROP DATABASE " + QuoteName(dataBaseName)));
    }
    #endregion
    #region --增加参数表。

    public static bool UpdteSQL20110602(string dataBase)
    {
        return true;
    }
    #endregion

    public static bool UpdteSQL20111111(string dataBase)
    {
        return true;
    }
    #region 更新数据库
    #region 更新2填制凭证1次更新2011-12-06
    public static bool SqlUpdate20111206(string dataBase)
    {
        return true;
    }
    #endregion
    #region 更新2填制凭证2次更新2012-01-11
    public static bool SqlUpdate20120111(string dataBase)
    {
        return true;
    }
    #endregion

    #region 更新2填制凭证3次更新2013-01-16
    public static bool SqlUpdate20130116(string dataBase)
    {
        return true;
    }
    #endregion

    public static bool SqlUpdate20130316(string dataBase)
    {
        return true;
    }

    public static bool SqlUpdate20130410(string dataBase)
    {
        return true;
    }

    public static bool SqlUpdate20130505(string dataBase)
    {
        return true;
    }

    public static bool SqlUpdate20130612(string dataBase)
    {
        return true;
    }

    public static bool SqlUpdate20130806(string dataBase)
    {
        return true;
    }

    public static bool SqlUpdate20130810(string dataBase)
    {
        return true;
    }

    public static bool SqlUpdate20130816(string dataBase)
    {
        return true;
    }

    #region 更新2填制凭证4次更新2014-01-12 增加外币的功能
    public static bool SqlUpdate20140112(string dataBase)
    {
        return true;
    }
    #endregion

    #region 更新2系统管理系统设置更新2014-05-17 增加系统选项设置
    public static bool SqlUpdateSystem20140517()
    {
        return true;

    }
    #endregion

    #region 更新2进销存系统管理系统设置更新2015-09-26 增加系统选项设置
    public static bool SqlUpdateSystem20150926()
    {
        return true;

    }
    #endregion

    public static bool SqlUpdateSystem20150909()
    {
        return true;
    }

    #region 更新8进销存系统管理系统设置更新2015-09-26 增加系统选项设置
    public static bool SqlUpdate20211123(string dataBase)
    {
        return true;

    }
    #endregion

    public static bool SqlUpdateSystem20211227()
    {
        return true;
    }

    #region 更新8系统管理系统设置2规范化收款和付款单2021-07-19
    public static bool SqlUpdate20210719(string dataBase)
    {
        return true;

    }
    #endregion


    #region 更新2系统管理系统设置规范化收款和付款单2070-07-04
    public static bool SqlUpdate202100704(string dataBase)
    {
        return true;

    }
    #endregion

    #region 更新2系统管理系统设置规范化收款和付款单2021-04-10
    public static bool SqlUpdate20210504(string dataBase)
    {
        return true;

    }
    #endregion

    #region 更新2系统管理系统设置规范化收款和付款单2021-04-18
    public static bool SqlUpdate20210418(string dataBase)
    {
        return true;

    }
    #endregion



    #region 更新2系统管理系统设置规范化收款和付款单2021-01-29
    public static bool SqlUpdate20210129(string dataBase)
    {
        return true;

    }
    #endregion

    #region 更新2系统管理系统设置规范化收款和付款单2021-01-17
    public static bool SqlUpdate20210117(string dataBase)
    {
        return true;

    }

    public static bool SqlUpdateSystem20210117()
    {
        return true;
    }
    #endregion 

    #region 更新2系统管理系统设置规范化收款和付款单2021-01-11
    public static bool SqlUpdate20210110(string dataBase)
    {
        return true;

    }
    #endregion

    #region 更新2系统管理系统设置规范化收款和付款单2021-01-07
    public static bool SqlUpdate20210107(string dataBase)
    {
        return true;

    }
    #endregion

    #region 更新2系统管理系统设置规范化收款和付款单2021-01-07
    public static bool SqlUpdate20201220(string dataBase)
    {
        return true;

    }
    #endregion

    #region 更新2系统管理系统设置规范化收款和付款单2020-11-16
    public static bool SqlUpdate20201116(string dataBase)
    {
        return true;

    }
    #endregion

    #region 更新2系统管理系统设置规范化收款和付款单2020-10-19
    public static bool SqlUpdate20201019(string dataBase)
    {
        return true;

    }
    #endregion

    #region 4更新2系统管理系统设置规范化收款和付款单2020-06-10
    public static bool SqlUpdate20200608(string dataBase)
    {
        return true;

    }
    #endregion
    #region 使用辅助表，指定不同的辅助账核算,解决多个时，进入多个关系对照表的情况2020-06-02
    public static bool SqlUpdate20200602(string dataBase)
    {
        return true;

    }
    #endregion 

    #region 2系统管理系统设置规范化收款和付款单2020-05-27
    public static bool SqlUpdate20200527(string dataBase)
    {
        return true;

    }
    #endregion


    #region 2填制凭证2020-05-18
    public static bool SqlUpdate20200518(string dataBase)
    {
        return true;

    }
    #endregion

    #region 2客户供应商银行信息2020-05-18

    public static bool SqlUpdate20200510(string dataBase)
    {
        return true;

    }
    #endregion

    #region 2结合第三代通用进销存4系统管理系统设置规范化收款和付款单2020-04-23
    public static bool SqlUpdate20200423(string dataBase)
    {
        return true;

    }
    #endregion

    #region 2规范化辅助账的关系对照表2020-03-25
    public static bool SqlUpdate20200325(string dataBase)
    {
        return true;

    }
    #endregion

    #region 2结合第三代通用进销存4系统管理系统设置规范化收款和付款单2020-02-08
    public static bool SqlUpdate20200208(string dataBase)
    {
        return true;

    }
    #endregion

    #region 2结合第三代通用进销存4系统管理系统设置规范化收款和付款单2020-01-31
    public static bool SqlUpdate20200131(string dataBase)
    {
        return true;

    }
    #endregion

    #region 4结合第三代通用进销存4系统管理系统设置规范化收款和付款单2020-01-15
    public static bool SqlUpdate20200115(string dataBase)
    {
        return true;

    }
    #endregion

    #region 4结合第三代通用进销存4系统管理系统设置规范化收款和付款单2020-01-05
    public static bool SqlUpdate20200105(string dataBase)
    {
        return true;

    }

    public static bool SqlUpdateSystem20200105()
    {
        return true;
    }
    #endregion


    #region 4结合第三代通用进销存4系统管理系统设置规范化收款和付款单2019-08-10
    public static bool SqlUpdate20190810(string dataBase)
    {
        return true;

    }
    #endregion

    #region 4结合第三代通用进销存4系统管理系统设置规范化收款和付款单2019-04-20
    public static bool SqlUpdate20190420(string dataBase)
    {
        return true;

    }
    #endregion

    #region 4结合第三代通用进销存4系统管理系统设置规范化收款和付款单2019-01-19
    public static bool SqlUpdate20190121(string dataBase)
    {
        return true;

    }
    #endregion

    #region 4结合第三代通用进销存4系统管理系统设置规范化收款和付款单2018-09-04
    public static bool SqlUpdate20180904(string dataBase)
    {
        return true;

    }
    #endregion

    #region 4结合第三代通用进销存4收付货币资金类bug，不能应用到其他科目2018-07-20
    public static bool SqlUpdate20180725(string dataBase)
    {
        return true;

    }
    #endregion

    #region 4结合第三代通用进销存4每月结账功能2018-01-20
    public static bool SqlUpdate20180415(string dataBase)
    {
        return true;

    }
    #endregion

    #region 结合第三代通用进销存4更新4业务单据类3次更新2018-04-05
    public static bool SqlUpdate20180405(string dataBase)
    {
        return true;

    }
    #endregion

    #region 结合第三代通用进销存4更新4业务单据类3次更新2018-01-20
    public static bool SqlUpdate20180120(string dataBase)
    {
        return true;

    }
    #endregion

    #region 5结合第三代通用进销存3次更新2018-01-12增加整理数据库数据
    public static bool SqlUpdate20180112(string dataBase)
    {
        return true;

    }
    #endregion
    #region 结合第三代通用进销存3更新2017-12-17年化肥农藥优化版
    public static bool SqlUpdate20171217(string dataBase)
    {
        return true;

    }

    public static bool SqlUpdateSystem20171215()
    {
        return true;
    }
    #endregion


    #region 3结合第三代通用进销存2017-08-02省架构从业人员到期时限调整
    public static bool SqlUpdate20170802(string dataBase)
    {
        return true;

    }
    #endregion


    #region 3结合第三代通用进销存2017-07-20免费模块加高版本所有功能
    public static bool SqlUpdate20170720(string dataBase)
    {
        return true;

    }
    #endregion

    #region 3结合第三代通用进销存年省架构基本一致同一个数据库2016-10-31
    public static bool SqlUpdate20161031(string dataBase)
    {
        return true;
    }

    public static bool SqlUpdateSystem20161031()
    {
        return true;

    }
    #endregion
    #region 3结合第三代通用进销存年省架构同一个数据库2016-08-16
    public static bool SqlUpdateSystem20160816()
    {
        return true;
    }
    #endregion

    #region 结合第三代通用进销存3更新2016-07-26家庭农场管理
    public static bool SqlUpdateSystem20160726()
    {
        return true;

    } 
    #endregion

    #region 结合第三代通用进销存3更新2016-04-25特色买卖借款农房
    public static bool SqlUpdateSystem20160425()
    {
        return true;

    } 

    public static bool SqlUpdate20160425(string dataBase)
    {
        return true;
    }

    public static bool SqlUpdate20160430(string dataBase)
    {
        return true;
    }
    #endregion 

    #region 结合第三代通用进销存2016-09-06省架构专版bug
    public static bool SqlUpdate20160906(string dataBase)
    {
        return true;

    }
    #endregion

   
    #region 结合第三代通用进销存2016-08-12年化肥农藥优化版
    public static bool SqlUpdate20160812(string dataBase)
    {
        return true;

    }
    #endregion

    #region 结合第三代通用进销存2016年3月30日
    public static bool SqlUpdate20160330(string dataBase)
    {
        return true;

    }
    #endregion

    #region 结合第三代通用进销存年出库批次号重复bug2016-02-15
    public static bool SqlUpdate20160215(string dataBase)
    {
        return true;
    }
    #endregion

    #region 结合第三代通用进销存年出库批次号重复bug2015-09-26
    public static bool SqlUpdate20150926(string dataBase)
    {
        return true;

    }
    #endregion
    #region 结合第三代通用进销存年编辑无码，创建新库的时候，uid列缺失2015-09-09
    public static bool SqlUpdate20150909(string dataBase)
    {
        return true;

    }
    #endregion

    #region 结合第三代通用进销存3更新2015-08-08年化肥农藥优化版
    public static bool SqlUpdate20150808(string dataBase)
    {
        return true;

    }
    #endregion

    #region 结合第三代通用进销存年4更新之4收付款 已经填写来往单位
    public static bool SqlUpdate20150402(string dataBase)
    {
        return true;

    }
    #endregion

    #region 结合第三代通用进销存年2更新之2科目定义，科目被凭证使用过，使用此模块升级程序优化后
    public static bool SqlUpdate20150216(string dataBase)
    {
        return true;

    }
    #endregion

    #region 更新2系统管理系统设置更新2014-05-18更改参数 start
    public static bool SqlUpdateSystem20140518()
    {
        return true;

    }
    #endregion
    #region 更新2填制凭证1次更新2012-08-16 更改参数 start
    public static bool SqlUpdate20140518(string dataBase)
    {
        return true;
    }
    #endregion

    #region 更新2填制凭证1次更新2014-09-16 更改参数 start
    public static bool SqlUpdate20140916(string dataBase)
    {
        return true;
    }
    #endregion
    #region 更新2填制凭证1次更新2014-02-09 更改参数 start
    public static bool SqlUpdate20140209(string dataBase)
    {
        return true;
    }

    #endregion
    #region 更新2填制凭证1次更新2014-03-20 更改参数 start
    public static bool SqlUpdate20140320(string dataBase)
    {
        return true;
    }

    #endregion
    #region 更新2填制凭证1次更新2014-12-28 更改参数: 有些客户发现打印套打模板得到的预览粗体不清晰，请升级为最新补丁程序即可
    public static bool SqlUpdate20141228(string dataBase)
    {
        return true;
        
    }
    #endregion 更新2填制凭证1次更新2014-12-28
    #endregion
}
