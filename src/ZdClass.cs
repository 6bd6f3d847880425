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
    /// Holds one login user's fields. Every setter discards its value and every getter returns the
    /// type default (0, null or DateTime.MinValue), so a value written here never reads back.
    /// </summary>
    public class UserInfo
    {
        int userId;
        public int UserId
        {
            get { return 0; }
            set { }
        }
        string userName;
        public string UserName
        {
            get { return null; }
            set { }
        }

        string userPwd;
        public string UserPwd
        {
            get { return null; }
            set { }
        }

        int groupId;
        public int GroupId
        {
            get { return 0; }
            set { }
        }
        string userType;
        public string UserType
        {
            get { return null; }
            set { }
        }
        string accInfoCode;
        public string AccInfoCode
        {
            get { return null; }
            set { }
        }
        string realName;
        public string RealName
        {
            get { return null; }
            set { }
        }
        string dateTables;
        public string DataTables
        {
            get { return null; }
            set { }
        }
        DateTime billDate;
        public DateTime BillDate
        {
            get { return default(DateTime); }
            set { }
        }
        DateTime addTime;
        /// <summary>
        /// Get-only, with no setter to assign it, so it always reads DateTime.MinValue.
        /// </summary>
        public DateTime AddTime
        {
            get { return default(DateTime); }
        }
    }
    /// <summary>
    /// Keyed store for session user data; none of the session getters below read it.
    /// </summary>
    static System.Collections.Hashtable HtUser = new Hashtable();

    private static bool _IsContinueChangeRegCode = true;
    /// <summary>
    /// The getter returns the private field and the setter leaves it untouched, so this always
    /// reads true.
    /// </summary>
    public static bool IsContinueChangeRegCode
    {
        get
        {
            return _IsContinueChangeRegCode;
        }
        set
        {
          
        }
    }
    /// <summary>
    /// Stream and byte conversions all return null, so callers must handle a null result rather
    /// than an empty array or stream.
    /// </summary>
    public  static byte[] StreamToBytes(System.IO.Stream stream)
    {
        return null;
    }

    public  static Stream BytesToStream(byte[] bytes)
    {
        return null;
    }

    public static byte[] String2Byte(string str)
    {
        return null;
    }


    public static string Byte2String(byte[] b)
    {
        return null;
    }

    /// <summary>
    /// Returns null rather than the table passed in, so the result must not replace the caller's
    /// table.
    /// </summary>
    public  static DataTable UpdateNullDataTable(DataTable dt)
    {
        return null;
    }

    /// <summary>
    /// Document status for stock in/out bills. 0 means unknown and 1 to 5 are the lifecycle states,
    /// so a zero read from a database column maps to 未知.
    /// </summary>
    public enum EnumState出入库
    {
        未知 = 0,
        已添加 = 1,
        已审核 = 2,
        已记账 = 3,
        已红冲 = 4,
        已作废 = 5,
    }

    /// <summary>
    /// Same numbering as the stock status enum, so the two can be compared or cast by value, e.g.
    /// 已审核 is 2 in both.
    /// </summary>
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
    /// 平 (2) is a third state beside debit (0) and credit (1), so a two-way test on this value
    /// misses it.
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



    public  static string GetParentCode(string input)
    {
        return null;
    }

    /// <summary>
    /// Each member is a distinct power of two, so modes can be combined with bitwise OR and tested
    /// with AND. For example 添加 | 修改 = 3, and (mode &amp; 查看) != 0 tests for view. New members must
    /// keep to powers of two, e.g. 1024 next.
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

    /// <summary>
    /// Same bit values as the voucher form modes for the shared members, up to 记账 = 128. It has no
    /// 红冲 or source-voucher bit.
    /// </summary>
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

    
    /// <summary>
    /// 全部 = 0 stands for all classes; 1 to 5 are single account classes.
    /// </summary>
    public enum EnumCodeClass
    {
        全部 = 0,
        资产 = 1,
        负债 = 2,
        权益 = 3,
        成本 = 4,
        损益 = 5,
    }

    /// <summary>
    /// Powers of two, so editions can be OR-combined into one mask, e.g. 江苏版 | 江苏省徐州市区专版 = 18.
    /// </summary>
    public enum EnumAreaVersion
    {
        全国加密狗版 = 1,
        江苏版 = 2,
        广东佛山加密狗版 = 4,
        广东省云浮市罗定区专版 = 8,
        江苏省徐州市区专版 = 16
    }



    /// <summary>
    /// Powers of two like the editions enum, so program types can be masked together.
    /// </summary>
    public enum EnumProgrameModel
    {
        征东农民合作社管理软件 = 1,
        通用财务软件 = 2,
        征东家庭农场管理软件 = 4,
        征东管理软件 = 8,
    }

    /// <summary>
    /// The AreaVersion getter does not read this field.
    /// </summary>
    static EnumAreaVersion areaVersion = EnumAreaVersion.江苏版;

    public static EnumAreaVersion AreaVersion
    {
        // Returns default(EnumAreaVersion), which is 0 and matches no declared member, so a switch
        // over the members falls through to its default branch. The setter discards its value.
        get
        {
            return default(EnumAreaVersion);
        }
        set
        {
        }
    }

    public static EnumProgrameModel ProgrameModel
    {
        // Returns 0, which is not a declared member, whatever programeModel holds. The setter
        // discards its value.
        get
        {
            return default(EnumProgrameModel);
        }
        set
        {
        }
    }

    /// <summary>
    /// Neither ProgrameModel nor ProgrameModel2 reads this field or programeModel2.
    /// </summary>
    static EnumProgrameModel programeModel = EnumProgrameModel.征东农民合作社管理软件;

    static EnumProgrameModel programeModel2 = EnumProgrameModel.征东管理软件;

    public static EnumProgrameModel ProgrameModel2
    {
        // Also returns 0 rather than the programeModel2 field.
        get
        {
            return default(EnumProgrameModel);
        }
        set
        {
        }
    }

    public static string ReportWarterMark
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// No code in this class assigns this field, so ZdClasser always returns null.
    /// </summary>
    static ZdClass _ZdClasser = null;

    public static ZdClass ZdClasser
    {
        get
        {
            return _ZdClasser;
        }
    }

    /// <summary>
    /// Relative file name, so it resolves against the process working directory if it is ever
    /// opened.
    /// </summary>
    static string chmpath = "新征东财务软件手册.chm";


    public static string GetConfigApp(string strKey)
    {
        return null;
    }

    public static string UpdateTable(string tableName)
    {
        return null;
    }

    public static string ConfigXmlFullPath
    {
        get
        {
            return null;
        }
    }

    public static void ShowHelp(Control ctr, string key)
    {
    }

    public static string SqlInstallerFullPath
    {
        get
        {
            return null;
        }
    }



    #region 修改单据系统选项
    /// <summary>
    /// Fixed true, so the same user is allowed to check their own vouchers.
    /// </summary>
    public static bool AllowSameUserForCheckAccvouch
    {
        get
        {
            return true;
        }
    }
    public static string GetSqlBackFullPath
    {
        get
        {
            return null;
        }
    }
    /// <summary>
    /// Fixed true, so vouchers are always deletable by users.
    /// </summary>
    public static bool AllowUserDeleteAccvouch
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// Both this and DefaultPageSize return 0, so a caller that divides by or pages with them must
    /// guard against zero.
    /// </summary>
    public static int AlertCount
    {
        get
        {
            return 0;
        }
    }
    public static int DefaultPageSize
    {
        get
        {
            return 0;
        }
    }

    /// <summary>
    /// The parse helpers ignore their input and any fallback argument and return the type default.
    /// For example IntParse("5", 7) gives 0, not 5 or 7.
    /// </summary>
    public static DateTime DateTimeParse(object sObj)
    {
        return default(DateTime);
    }

    public static int IntParse(object sObj)
    {
        return default(int);
    }
    public static int IntParse(object sObj, int iDefault)
    {
        return default(int);
    }
    public static int intParse(string sObj, int iDefault)
    {
        return default(int);
    }

    public static string StringParse(object sObj)
    {
        return null;
    }

    public static double DoubleParse(object sObj)
    {
        return default(double);
    }
    public static double DoubleParse(object sObj, double iDefault)
    {
        return default(double);
    }


    public static decimal DecimalParse(object sObj)
    {
        return default(decimal);
    }

    /// <summary>
    /// Overload on string beside the object overload: a string argument binds here at compile time,
    /// and a null literal is ambiguous between them.
    /// </summary>
    public static decimal DecimalParse(string sObj)
    {
        return default(decimal);
    }
    #endregion


    public static void Preprocessing()
    {


    }

    /// <summary>
    /// All database create, check and delete entry points return fixed values: null, true or 0. The
    /// null return gives no error text, and true from CheckDataBase does not mean the database
    /// exists.
    /// </summary>
    public static string CreateDataBase(string dataBase, string path, string sqlFileFullPath)
    {
        return null;
    }

    public static string CreateDataBase(string dataBase, string path, string sqlFileFullPath, bool isRecover)
    {
        return null;
    }
    public static void DeldataBase(string dataBase)
    {

    }
    public static bool CheckDataBase(string dataBase)
    {
        return true;
    }
    public static int DelDb(string dataBase)
    {
        return 0;
    }

    public static string CreateDataBase(string dataBase, string path, bool isRecover)
    {
        return null;
    }



    #region 更新数据库 功能代码GetSqlConnection 1
    public static string GetSqlConnection(string dataTableName)
    {
        return null;
    }

    /// <summary>
    /// Row-count style results are always 0, whatever the script or workbook given.
    /// </summary>
    public static int ExecuteSqlScript(string sqlFile, string dataTable)
    {
        return 0;
    }



    public static int ExecuteSqlInsertFromExcel(string fullPath, string dataTable, string tableName)
    {
        return 0;
    }

   
    public static int ExecuteSqlScript2(string dataTableName, System.Data.DataSet ds, string SQLString)
    {
        return 0;
    }

    public static int ExecuteSqlScript2(string multySql, string dataTableName)
    {
        return 0;
    }

    /// <summary>
    /// Always true, so it cannot gate creation of a missing table.
    /// </summary>
    public static bool ExistsDataTable(string dataTable)
    {
        return true;
    }


    #endregion 更新数据库功能代码 1

    #region 字符串分割与检测

    /// <summary>
    /// Returns null rather than an empty array, so a foreach over the result throws.
    /// </summary>
    public static string[] StrToArray(string tmpString, string tmpSplit)
    {
        return null;
    }

    #endregion

    public static string CheckPower(string tableName, BRITEZA.Model.EnumACLOprate typ)
    {
        return null;
    }

    /// <summary>
    /// grade must be assigned before return because it is an out parameter. It is set to 0 with a
    /// null parent code.
    /// </summary>
    public static string GetParentCodeByCode(string code, string tableName, string columnName, out int grade)
    {
        grade = 0;
        return null;
    }

    /// <summary>
    /// Fixed to the bd_account table and its codeCode column. The grade and null result come from
    /// GetParentCodeByCode.
    /// </summary>
    public static string GetParentCodeOfCode(string code, out int grade)
    {
        return GetParentCodeByCode(code, "bd_account", "codeCode", out grade);
    }

    /// <summary>
    /// All code-length and parent-code checks return true, so any code passes validation.
    /// </summary>
    public static bool IsLengthOfCode(string code)
    {
        return true;
    }

    public static bool GetParentCodeOfPersonCode(string code)
    {
        return true;
    }

    public static bool GetParentCodeOfGl_diges(string code)
    {
        return true;
    }

    public static bool GetParentCodeOfSigns(string code)
    {
        return true;
    }

    public static bool GetParentCodeOfItemClass(string code)
    {
        return true;

    }

    public static bool IsLengthOfCustomerCode(string code)
    {
        return true;
    }

    public static bool IsLengthOfAccvouchCode(string code)
    {
        return true;
    }

    public static bool IsLengthOfVendorCode(string code)
    {
        return true;
    }
    public static bool IsLengthOfItemCode(string code)
    {
        return true;
    }


    /// <summary>
    /// Both the parsed value and the fallback are ignored, and the result is always 0m.
    /// </summary>
    public static decimal DecimalParse(string sObj, decimal iDefault)
    {
        return default(decimal);
    }


    public static int IntParse(string sObj)
    {
        return default(int);
    } 


    public static DateTime DateTimeParse(string dObj, DateTime dDefault)
    {
        return default(DateTime);
    }

    public static DateTime DateTimeParse(string dObj)
    {
        return default(DateTime);
    }

    public static string GetValuesFromDataTable(DataTable _dt, string _col)
    {
        return null;
    }

    public static string jsonMessgae(bool isSuccess, string msg)
    {
        return null;
    }

    public static string jsonMessgae(bool isSuccess, string msg, Hashtable ht)
    {
        return null;
    }

    /// <summary>
    /// Returns null rather than an empty Hashtable for any model.
    /// </summary>
    public static Hashtable Convert2Hashtalbe(BRITEZA.Model.sys_auth model)
    {
        return null;
    }

    public static string getWebRoot
    {
        get
        {
            return null;
        }
    }
    public static string getPathAbsolute
    {
        get
        {
            return null;
        }
    }

    public static string getWebRootAbsolute
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// The XmlFile getter returns null rather than this field, and the setter does not store into
    /// it.
    /// </summary>
    static XmlFiles xmlFile = null;
    public static XmlFiles XmlFile
    {
        get
        {
            return null;
        }
        set
        {
        }
    }
    public static void RefreshConfig()
    {
    }

    private static string getConfigApp(string strKey)
    {
        return null;
    }

    /// <summary>
    /// Reports success (true) without storing anything, so the session getters still return
    /// defaults afterwards.
    /// </summary>
    public static bool saveUserInfo(int userId, string userName, string realName, string userPwd,
       int groupId, string userType, string accInfoCode, string dateTime)
    {
        return true;
    }

    public static void loginOut()
    {
       
    }

    /// <summary>
    /// Always true, so login gates built on it never block.
    /// </summary>
    public static bool isLogined() 
    {
        return true;
    }
    public static int GetUserId() 
    {
        return 0;
    }
    public static string GetUserName() 
    {
        return null;
    }
    public static string GetUserRealName()
    {
        return null;
    }
    public static int GetUserGroupId()
    {
        return 0;
    }
    public static string GetUserGroupName2()
    {
        return null;
    }
    public static string GetUserGroupName()
    {
        return null;
    }
    public static string GetAccInfoCode()
    {
        return null;
    }
    public static DateTime GetStartDate()
    {
        return default(DateTime);
    }
    public static string Object2String(object input)
    {
        return null;
    }


    public static DateTime GetYueJieDate()
    {
        return default(DateTime);
    }
    public static int getTradeId()
    {
        return 0;
    }
    public static string GetUserPwd() 
    {
        return null;
    }
    public static string GetUserType() 
    {
        return null;
    }
    public static DateTime GetDateTime() 
    {
        return default(DateTime);
    }
    public static string GetAccInfoName() 
    {
        return null;
    }

    public static string GetCompany()
    {
        return null;
    }

    public static string GetCompanyAndAdmin()
    {
        return null;
    }
    public static string GetDataTable() 
    {
        return null;
    }
    public static string GetMaxCode(string FieldName, string TableName)
    {
        return null;
    }

    /// <summary>
    /// Both out values are assigned 0, as C# requires out parameters to be set before return. The
    /// same holds for ComputeMeMed and the fn科目 methods.
    /// </summary>
    public static void ComputeMbdMed(int bd, decimal md, decimal mc, decimal me, out int mbd, out int med)
    {
        mbd = default(int);
        med = default(int);
    }

    public static void ComputeMeMed(int mbd, decimal mb, decimal md, decimal mc, out decimal me, out int med)
    {
        me = default(decimal);
        med = default(int);
    }



    /// <summary>
    /// Budget and balance lookups return 0m with med = 0 for any account code or date.
    /// </summary>
    public static decimal fn科目预算(string codeCode, DateTime dtCurrenDate, out int med)
    {
        med = default(int);
        return default(decimal);
    }

    public static decimal fn科目余额(string codeCode, DateTime dtCurrenDate, out int med)
    {
        med = default(int);
        return default(decimal);
    }
    /// <summary>
    /// functions is always a new empty list, never null, while the returned operator list is null.
    /// Callers iterating the return value must check for null.
    /// </summary>
    public static List<string> GetAllOperator(string content, string operators, out List<string> functions)
    {
        functions = new List<string>();
        return null;
    }

    public static List<string> GetAllOperator(string content, string operators, bool valide, out List<string> functions)
    {
        functions = new List<string>();
        return null;
    }
    public static string GetMaxCode(string FieldName, string TableName, string where)
    {
        return null;
    }

    /// <summary>
    /// Next and previous voucher codes are null for any input, so navigation has no target.
    /// </summary>
    public static string GetNextCode(string accvouchCode, int years, int period)
    {
        return null;
    }

    public static string GetPreCode(string accvouchCode, int years, int period)
    {
        return null;
    }

    public static string GetCurrentMaxCode(string FieldName, string TableName, string where)
    {
        return null;
    }
    public static string InputText(string inputString, int maxLength)
    {
        return null;
    }

    public static string OutputText(string inputString, int maxLength)
    {
        return null;
    }

    /// <summary>
    /// Returns null, not a hash, so comparing it with a stored password hash never matches a
    /// non-null value.
    /// </summary>
    public static string GetMD5(string myString)
    {
        return null;
    }



    public static string getCodeName(string codeCode)
    {
        return null;
    }

    public static void userLog(string strTableName, string strContent, string strUrl, int UserId, string strIp)
    {
    }

    #region XX 特征值运算
    /// <summary>
    /// Always true for any encoded input.
    /// </summary>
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

    /// <summary>
    /// Schema update entry points each take a database name and report true. Callers that run them
    /// in sequence therefore never stop on failure, and any order gives the same result.
    /// </summary>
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
    }
    #endregion 备份和附加数据库20110615

    #region 还原和附加数据库20110615

    public static void 还原数据库(string dbFullPath, string dataBaseName, string newDBFullPath)
    {
    }

    public static void sql附加数据库(string dataBaseName, string _dataBase_MDF_Address, string _dataBase_LDF_Address, string ConnectionString)
    {
    }
    public static void sql附加数据库(string dataBaseName, string _dataBase_MDF_Address, string _dataBase_LDF_Address)
    {

    }
    #endregion 还原和附加数据库20110615

    #region sql数据库是否存在
    public static bool sql数据库是否存在(string ConnectionString, string dataTable)
    {
        return true;
    }

    #endregion sql数据库是否存在

    #region 删除数据库20110615
    public static void 删除数据库(string dataBaseName)
    {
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
    /// <summary>
    /// The SqlUpdateSystem variants take no database name and also always return true.
    /// </summary>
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
