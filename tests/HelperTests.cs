/*
 * Checks helpers that need no database: parse fallbacks, birth dates and ages from identity
 * numbers, null-cell filling, JSON escaping, text utilities, and message boxes answered through
 * Answer.With so the test never waits for a click.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BRITEZA.Common;
using Xunit;

public class HelperTests
{
    [Fact]
    public void ParseFamily()
    {
        // Bad text or DBNull gives the supplied default, or 0 when none is given.
        Assert.Equal(5, ZdClass.IntParse("5", 7));
        Assert.Equal(7, ZdClass.IntParse("x", 7));
        Assert.Equal(0, ZdClass.IntParse("x"));
        Assert.Equal(3, ZdClass.IntParse(DBNull.Value, 3));
        Assert.Equal(1.5m, ZdClass.DecimalParse("1.5"));
        Assert.Equal(2.5, ZdClass.DoubleParse("bad", 2.5));
        DateTime fallback = new DateTime(2020, 1, 2);
        Assert.Equal(fallback, ZdClass.DateTimeParse("bad", fallback));
        Assert.Equal("", ZdClass.StringParse(DBNull.Value));
        Assert.Equal("", ZdClass.Object2String(null));
    }

    [Fact]
    public void AgesAndBirthdaysFromIdentityNumbers()
    {
        Function function = new Function();
        Assert.Equal("1990-03-07", function.GetShengRi("11010119900307123X"));
        // The 15-digit form expands its two-digit year to the same birth date as the 18-digit
        // form; a 13-character number gives an empty birth date and age.
        Assert.Equal("1990-03-07", function.GetShengRi("110101900307123"));
        Assert.Equal("", function.GetShengRi("1101019003071"));
        Assert.Equal("", function.GetNianLing("1101019003071"));
        // The expected age is one less while this year's birthday has not yet come.
        int age = DateTime.Today.Year - 1990 - (DateTime.Today < new DateTime(DateTime.Today.Year, 3, 7) ? 1 : 0);
        Assert.Equal(age.ToString(), function.GetNianLing("11010119900307123X"));
    }

    [Fact]
    public void NullCellsBecomeEmptyOrZero()
    {
        DataTable table = new DataTable();
        table.Columns.Add("name", typeof(string));
        table.Columns.Add("amount", typeof(decimal));
        table.Rows.Add(DBNull.Value, DBNull.Value);
        Assert.Same(table, ZdClass.UpdateNullDataTable(table));
        Assert.Equal("", table.Rows[0]["name"]);
        Assert.Equal(0m, table.Rows[0]["amount"]);
    }

    [Fact]
    public void JsonMessageEscapesTheMessage()
    {
        Hashtable ht = new Hashtable();
        ht["id"] = 1;
        // The quote and backslash in the message are escaped, and the hashtable entry is appended
        // with its value written as a string.
        Assert.Equal("{\"success\":false,\"msg\":\"a\\\"b\\\\c\",\"id\":\"1\"}", ZdClass.jsonMessgae(false, "a\"b\\c", ht));
    }

    [Fact]
    public void TextHelpers()
    {
        Assert.Equal(new string[0], ZdClass.StrToArray("", ","));
        // The separator is matched as a whole string, so "b,c" stays one item.
        Assert.Equal(new[] { "a", "b,c" }, ZdClass.StrToArray("a, b,c", ", "));
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", ZdClass.GetMD5("abc"));
        // The text is trimmed to "<b>x", cut to 3 characters as "<b>", then HTML-encoded.
        Assert.Equal("&lt;b&gt;", ZdClass.InputText("  <b>x  ", 3));
        Assert.Equal("粗体", new Function().GetText("<b>粗体</b>"));
    }

    [Fact]
    public void MessageBoxReturnsTheUsersChoice()
    {
        Msg.ProductName = "测试";
        Assert.Equal(DialogResult.No, Answer.With(DialogResult.No, () => Msg.Question(null, "继续吗？")));
        Assert.Equal(DialogResult.OK, Answer.With(DialogResult.OK, () => Msg.Confirm(null, "确定吗？")));
    }
}
