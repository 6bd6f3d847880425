/*
 * Checks login session state, bill date validation, registration limits and the dongle check. The
 * login test seeds an account row and a group row, then checks that each session getter returns
 * values taken from those rows or from saveUserInfo's arguments. loginOut clears the session.
 */
using System;
using System.Windows.Forms;
using BRITEZA.Common;
using Xunit;

public class SessionTests : TestData
{
    [Fact]
    public void LoginIsSavedReadAndLoggedOut()
    {
        FreshDatabase();
        // Account "001" and group 1 match the arguments of saveUserInfo below.
        Sql("insert into zd_account (accInfoCode, accInfoName, company, admin, startDate, yueJieDate, tradeId, dataTables) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
            "001", "测试账套", "测试公司", "张三", new DateTime(2024, 1, 1), new DateTime(2024, 3, 31), 2, "zd001");
        Sql("insert into sys_group (groupId, groupName) values (@p0, @p1)", 1, "财务");

        Assert.True(ZdClass.saveUserInfo(7, "user", "真名", "pwd", 1, "admin", "001", "2024-05-06"));

        Assert.True(ZdClass.isLogined());
        Assert.Equal(7, ZdClass.GetUserId());
        Assert.Equal("真名", ZdClass.GetUserRealName());
        Assert.Equal("zd001", ZdClass.GetDataTable());
        Assert.Equal("2024-05-06", new Function().BillDate);
        Assert.Equal("财务", ZdClass.GetUserGroupName());
        Assert.Equal("测试账套", ZdClass.GetAccInfoName());
        // Company and admin are joined with one space.
        Assert.Equal("测试公司 张三", ZdClass.GetCompanyAndAdmin());
        Assert.Equal(new DateTime(2024, 1, 1), ZdClass.GetStartDate());
        Assert.Equal(new DateTime(2024, 3, 31), ZdClass.GetYueJieDate());
        Assert.Equal(2, ZdClass.getTradeId());

        ZdClass.loginOut();
        Assert.False(ZdClass.isLogined());
        Assert.Equal(0, ZdClass.GetUserId());
    }

    [Fact]
    public void BillDateThatIsNoDate()
    {
        // A bill date that does not parse makes saveUserInfo return false and leaves no one logged
        // in.
        Assert.False(ZdClass.saveUserInfo(7, "user", "真名", "pwd", 1, "admin", "001", "不是日期"));
        Assert.False(ZdClass.isLogined());
    }

    [Fact]
    public void NotRegisteredWithoutCodeOrWithWrongCode()
    {
        ZDContext context = new ZDContext();
        Assert.False(context.IsRegester);
        Assert.True(context.IsShowWarningMessage);

        context.UpdateRegkey("0123456789ABCDEF0123456789ABCDEF", DateTime.Today.AddDays(-10), DateTime.Today.AddDays(100), 5, "测试公司", false, false);
        Assert.False(context.IsRegester);
        Assert.True(context.IsShowWarningMessage);
        // MaxAllowedDays spans start to end: from today minus 10 to today plus 100 is 110 days;
        // HaveUsedDates counts from start to today, 10.
        Assert.Equal(110, context.MaxAllowedDays);
        Assert.Equal(10, context.HaveUsedDates);
    }

    [Fact]
    public void DongleCheckRefuses()
    {
        // Dialogs shown during the check are answered with OK; the check fails both with and
        // without the true argument.
        Assert.False(Answer.With(DialogResult.OK, () => DongleGuard.Check()));
        Assert.False(Answer.With(DialogResult.OK, () => DongleGuard.Check(true)));
    }
}
