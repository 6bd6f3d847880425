/*
 * Runs the database helpers end to end. xUnit builds a new instance for each test, so the
 * constructor's FreshDatabase call comes before every test, and each test seeds rows through the
 * inherited Sql helper before asserting. The expected values are worked out from those seeds, so
 * changing a seed means recomputing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using BRITEZA.Common;
using BRITEZA.Model;
using Maticsoft.DBUtility;
using Xunit;

public class DatabaseTests : TestData
{
    public DatabaseTests()
    {
        FreshDatabase();
    }

    [Fact]
    public void DatabaseIsCreatedBackedUpDroppedRestoredAndAttached()
    {
        string backup = Path.Combine(Global.PhysicalPath, "Backup");
        // Creating from the installer script must give an empty result, and a second create of the
        // now existing name must not.
        Assert.Equal("", ZdClass.CreateDataBase("zdlife", "", ZdClass.SqlInstallerFullPath, true));
        Assert.NotEqual("", ZdClass.CreateDataBase("zdlife", "", false));
        Assert.True(ZdClass.CheckDataBase("zdlife"));
        ZdClass.ExecuteSqlScript2("insert into sys_group (groupId, groupName) values (1, 'kept')", "zdlife");

        ZdClass.备份数据库("zdlife", backup, "zdlife.bak");
        // DelDb gives 1 while the database exists and 0 once it is gone, so the repeated call
        // checks the missing case.
        Assert.Equal(1, ZdClass.DelDb("zdlife"));
        Assert.False(ZdClass.CheckDataBase("zdlife"));
        Assert.Equal(0, ZdClass.DelDb("zdlife"));

        ZdClass.还原数据库(Path.Combine(backup, "zdlife.bak"), "zdlife", "");
        // Exactly one updated row proves that 'kept' came back through backup, drop and restore.
        Assert.Equal(1, ZdClass.ExecuteSqlScript2("update sys_group set groupName = 'restored' where groupName = 'kept'", "zdlife"));

        // The backup was taken before that update, so the attached copy still holds 'kept' and
        // deleting it there affects one row.
        ZdClass.sql附加数据库("zdcopy", Path.Combine(backup, "zdlife.bak"), "");
        Assert.True(ZdClass.CheckDataBase("zdcopy"));
        Assert.Equal(1, ZdClass.ExecuteSqlScript2("delete from sys_group where groupName = 'kept'", "zdcopy"));
        ZdClass.DeldataBase("zdcopy");
        ZdClass.DeldataBase("zdlife");
    }

    [Fact]
    public void ScriptWithGoBatches()
    {
        // Three batches split on GO lines, including a lower-case go with spaces and bare \n
        // endings; 2 matches the rows affected, summed: 0 for the create and 1 for each insert.
        Assert.Equal(2, ZdClass.ExecuteSqlScript2("create table t1 (a int)\r\nGO\r\ninsert into t1 values (1)\n go \ninsert into t1 values (2)", "zd"));
        Assert.True(ZdClass.ExistsDataTable("t1"));
        Assert.False(ZdClass.ExistsDataTable("t2"));
    }

    [Fact]
    public void TwoPagesWithRecord()
    {
        for (int i = 1; i <= 5; i++)
            Sql("insert into bd_account (codeCode, codeName, bd, mb) values (@p0, @p1, 0, 0)", "100" + i, "科目" + i);
        int record;
        // Five codes, 1001 to 1005, at two per page: page 2 is 1003,1004, and record counts all 5.
        DataTable page = GetPage.GetPageByStrWhere("bd_account", "codeCode", "codeCode, codeName", "", 2, 2, "codeCode", out record);
        Assert.Equal(5, record);
        Assert.Equal("1003,1004", ZdClass.GetValuesFromDataTable(page, "codeCode"));
        // The filter leaves 1002 to 1005, so record is 4; at three per page, page 2 holds only
        // 1005, and an empty order string is accepted.
        page = GetPage.GetPageByStrWhere("bd_account", "codeCode", "*", "codeCode > '1001'", 3, 2, "", out record);
        Assert.Equal(4, record);
        Assert.Equal("1005", ZdClass.GetValuesFromDataTable(page, "codeCode"));
    }

    [Fact]
    public void CodeRulesParentsAndGrades()
    {
        Sql("insert into bd_account (codeCode, codeName, bd, mb) values ('1001', '现金', 0, 0)");
        // Grades follow code length. 1001 is grade 1 with no parent, and 100101 finds 1001 at
        // grade 2. The eight-character code is grade 3 but gets null because only 1001 was seeded.
        // 10010 fits no grade and gives 0.
        int grade;
        Assert.True(ZdClass.IsLengthOfCode("100101"));
        Assert.False(ZdClass.IsLengthOfCode("10010"));
        Assert.Equal("", ZdClass.GetParentCode("1001"));
        Assert.Equal("1001", ZdClass.GetParentCodeOfCode("100101", out grade));
        Assert.Equal(2, grade);
        Assert.Null(ZdClass.GetParentCodeOfCode("10019901", out grade));
        Assert.Equal(3, grade);
        Assert.Null(ZdClass.GetParentCodeOfCode("10010", out grade));
        Assert.Equal(0, grade);
        Assert.True(ZdClass.GetParentCodeOfPersonCode("0101"));
        Assert.False(ZdClass.GetParentCodeOfPersonCode("010101"));
        Assert.True(ZdClass.IsLengthOfCustomerCode("01001"));
        Assert.False(ZdClass.IsLengthOfCustomerCode("010"));
    }

    [Fact]
    public void VoucherCodesAndMaxCode()
    {
        foreach (string code in new[] { "0001", "0002", "0005" })
            Sql("insert into gl_accvouch (accvouchCode, years, period) values (@p0, 2024, 5)", code);
        Sql("insert into gl_accvouch (accvouchCode, years, period) values ('0003', 2024, 6)");
        // Codes 0001, 0002 and 0005 sit in period 5, and 0003 sits in period 6. Next and previous
        // skip the gap between 0002 and 0005, and nothing follows 0005.
        Assert.Equal("0005", ZdClass.GetNextCode("0002", 2024, 5));
        Assert.Equal("0002", ZdClass.GetPreCode("0005", 2024, 5));
        Assert.Equal("", ZdClass.GetNextCode("0005", 2024, 5));
        // GetMaxCode gives the highest code plus one, keeping four digits (0003 gives 0004);
        // GetCurrentMaxCode gives the highest unchanged; an empty table gives 1.
        Assert.Equal("0004", ZdClass.GetMaxCode("accvouchCode", "gl_accvouch", "period = 6"));
        Assert.Equal("0005", ZdClass.GetCurrentMaxCode("accvouchCode", "gl_accvouch", ""));
        Assert.Equal("1", ZdClass.GetMaxCode("personCode", "bd_person"));
    }

    [Fact]
    public void BalanceThroughVouchersOnBothSides()
    {
        Sql("insert into bd_account (codeCode, codeName, bd, mb) values ('1001', '现金', 0, 100)");
        Sql("insert into gl_accvouch (accvouchCode, years, period, dbill_date, codeCode, md, mc) values ('0001', 2024, 1, @p0, '1001', 50, 0)", new DateTime(2024, 1, 10));
        Sql("insert into gl_accvouch (accvouchCode, years, period, dbill_date, codeCode, md, mc) values ('0002', 2024, 1, @p0, '1001', 0, 150)", new DateTime(2024, 1, 20));
        Sql("insert into gl_accvouch (accvouchCode, years, period, dbill_date, codeCode, md, mc) values ('0001', 2024, 2, @p0, '1001', 0, 30)", new DateTime(2024, 2, 1));
        Sql("insert into gl_budget (codeCode, years, mb) values ('1001', 2024, 500)");
        int med;
        // The opening 100 plus the 50 debit is 150 on the debit side at the first date; the 150
        // credit brings it to 0, level, by the second; the later 30 credit leaves 30 on the credit
        // side.
        Assert.Equal(150m, ZdClass.fn科目余额("1001", new DateTime(2024, 1, 15), out med));
        Assert.Equal((int)ZdClass.Enum借贷.借, med);
        Assert.Equal(0m, ZdClass.fn科目余额("1001", new DateTime(2024, 1, 31), out med));
        Assert.Equal((int)ZdClass.Enum借贷.平, med);
        Assert.Equal(30m, ZdClass.fn科目余额("1001", new DateTime(2024, 2, 28), out med));
        Assert.Equal((int)ZdClass.Enum借贷.贷, med);
        Assert.Equal(500m, ZdClass.fn科目预算("1001", new DateTime(2024, 6, 1), out med));

        int mbd;
        ZdClass.ComputeMbdMed((int)ZdClass.Enum借贷.贷, 50, 20, -10, out mbd, out med);
        Assert.Equal((int)ZdClass.Enum借贷.贷, mbd);
        Assert.Equal((int)ZdClass.Enum借贷.借, med);
    }

    [Fact]
    public void PowerGrantedAndRefused()
    {
        // With no sys_auth row CheckPower refuses with a message; after the grant and a saved
        // login it passes for 查看 but still refuses 删除, a different bit.
        Assert.NotEqual("", ZdClass.CheckPower("bd_account", EnumACLOprate.查看));
        Sql("insert into sys_auth (groupId, tableName, oprate) values (1, 'bd_account', @p0)", (int)EnumACLOprate.查看);
        ZdClass.saveUserInfo(7, "user", "真名", "pwd", 1, "admin", "001", "2024-05-06");
        Assert.Equal("", ZdClass.CheckPower("bd_account", EnumACLOprate.查看));
        Assert.NotEqual("", ZdClass.CheckPower("bd_account", EnumACLOprate.删除));
    }

    [Fact]
    public void UserLogWritesARow()
    {
        ZdClass.userLog("bd_account", "删除科目", "/account", 7, "127.0.0.1");
        DataTable log = DbHelperSQL.Query("select tableName, content, userId from sys_log").Tables[0];
        Assert.Equal(1, log.Rows.Count);
        Assert.Equal("删除科目", log.Rows[0]["content"]);
    }

    [Fact]
    public void FormulaOperatorsAndAnEmptyTerm()
    {
        List<string> functions;
        // Spaces are dropped from terms; for a trailing operator the true flag gives null, while
        // false keeps the operator and an empty last term.
        Assert.Equal(new[] { "+", "*" }, ZdClass.GetAllOperator("a + b*c", "+-*/", out functions));
        Assert.Equal(new[] { "a", "b", "c" }, functions);
        Assert.Null(ZdClass.GetAllOperator("a+", "+-*/", true, out functions));
        Assert.Equal(new[] { "+" }, ZdClass.GetAllOperator("a+", "+-*/", false, out functions));
        Assert.Equal(new[] { "a", "" }, functions);
    }
}
