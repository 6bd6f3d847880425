/*
 * Runs a console walk-through in order: it prints configuration and helper results, seeds the zd
 * database only when CheckDataBase reports it absent, saves a login, then reads one page of
 * accounts and passes that same DataTable to the template as rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BRITEZA.Common;
using Maticsoft.DBUtility;

/// <summary>
/// 示例：读配置，用几个帮助方法，没有数据库时按 zd.sql 建库，登录，分页列出科目并用模板输出。
/// </summary>
class Program
{
    static void Main()
    {
        Console.WriteLine("单位: " + Global.ConfigObj.CompanyName + ", 每页行数: " + ZdClass.DefaultPageSize + ", 科目编码方案: " + ZdClass.GetConfigApp("CodeRule"));
        Console.WriteLine("合计: " + new Function().SumDecimal("12.5", "7.25") + ", 上级科目编码(100201): " + ZdClass.GetParentCode("100201"));

        if (!ZdClass.CheckDataBase("zd"))
        {
            Console.WriteLine("建库: " + (ZdClass.CreateDataBase("zd", "", false) == "" ? "成功" : "失败"));
            DbHelperSQL.ExecuteSql("insert into zd_account (accInfoCode, accInfoName, company, startDate) values ('001', '示例账套', @company, @start)",
                new SqlParameter("@company", Global.ConfigObj.CompanyName), new SqlParameter("@start", new DateTime(DateTime.Today.Year, 1, 1)));
            // Codes and names alternate, so the loop steps by two and reads accounts[i] as a code
            // and accounts[i + 1] as its name; at i = 4 that is 100201 and 工商银行.
            string[] accounts = { "1001", "库存现金", "1002", "银行存款", "100201", "工商银行", "2202", "应付账款" };
            for (int i = 0; i < accounts.Length; i += 2)
                DbHelperSQL.ExecuteSql("insert into bd_account (codeCode, codeName, bd, mb) values (@code, @name, 0, 0)",
                    new SqlParameter("@code", accounts[i]), new SqlParameter("@name", accounts[i + 1]));
        }

        // The account-set code 001 matches the zd_account row inserted above when the database was
        // new.
        ZdClass.saveUserInfo(1, "admin", "管理员", "", 1, "admin", "001", DateTime.Today.ToString("yyyy-MM-dd"));
        Console.WriteLine("登录: " + ZdClass.GetUserRealName() + ", 账套: " + ZdClass.GetAccInfoName() + ", 启用日期: " + new Function().ConvertDateToString(ZdClass.GetStartDate())
            + ", 业务日期: " + new Function().BillDate + ", 已注册: " + ZDContext.Current.IsRegester);

        int record;
        // Page size 3, page 1, sorted by codeCode as text: on freshly seeded data record is 4 and
        // the page holds 1001, 1002 and 100201, leaving 2202 for page 2.
        DataTable page = GetPage.GetPageByStrWhere("bd_account", "codeCode", "codeCode, codeName", "", 3, 1, "codeCode", out record);
        Console.WriteLine("科目共 " + record + " 个，第 1 页: " + ZdClass.GetValuesFromDataTable(page, "codeName"));

        TemplateHelper template = new TemplateHelper(Global.PhysicalPath);
        template.Put("company", ZdClass.GetCompany());
        template.Put("rows", page);
        Console.Write(template.BuildString("accounts.vm"));
    }
}
