/*
 * Checks three outside-facing helpers against real files, a database and processes. A template is
 * rendered to a string and to a saved file. The auto-updater is pointed at a local folder that
 * serves a version list, a zip and a SQL script. Two shell commands are run. The constructor makes
 * sure the shared "outside" folder exists, so each test can write its fixtures there. TestData
 * restores Config.xml after each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using BRITEZA.Common;
using Xunit;

public class OutsideTests : TestData
{
    readonly string folder = Path.Combine(Global.PhysicalPath, "outside");

    public OutsideTests()
    {
        Directory.CreateDirectory(folder);
    }

    [Fact]
    public void TemplateWithVariablePropertyAndForeach()
    {
        // The template mixes plain and braced variables, a foreach loop over objects with
        // properties, and a variable that is never Put.
        File.WriteAllText(Path.Combine(folder, "t.vm"), "$title ${title}:#foreach ($row in $rows)[$row.Name=$row.Amount]#end $missing");
        TemplateHelper helper = new TemplateHelper(folder);
        helper.Put("title", "科目");
        helper.Put("rows", new[] { new { Name = "现金", Amount = 1.5m }, new { Name = "银行", Amount = 2m } });
        // Both variable forms give the same value; decimals print as 1.5 and 2; the unknown
        // $missing is kept as literal text.
        Assert.Equal("科目 科目:[现金=1.5][银行=2] $missing", helper.BuildString("t.vm"));

        string saved = Path.Combine(folder, "out.xls");
        // A second helper exports the first helper's data; the call returns the path it saved to.
        Assert.Equal(saved, new TemplateHelper(folder).ExplortExcel("t.vm", helper, saved));
        Assert.Equal(helper.BuildString("t.vm"), File.ReadAllText(saved));
    }

    [Fact]
    public void UpdateWhenNewerOnly()
    {
        FreshDatabase();
        string marker = Path.Combine(Global.PhysicalPath, "update_marker.txt");
        File.Delete(marker);
        WriteZip("app.zip", "update_marker.txt", "9.9");
        // GO splits the script into two batches, a create and an insert.
        File.WriteAllText(Path.Combine(folder, "up.sql"), "create table upd_t (a int)\nGO\ninsert into upd_t values (1)");
        File.WriteAllText(Path.Combine(folder, "version.xml"),
            "<NewDataSet><Update><Version>9.9.0.0</Version><ProgramUrl>app.zip</ProgramUrl><SqlUrl>up.sql</SqlUrl></Update></NewDataSet>");
        // A file URI lets the updater read version.xml, app.zip and up.sql straight from the test
        // folder.
        Global.ConfigObj.UpdateUrl = new Uri(folder).AbsoluteUri;
        Global.SaveConfig();

        // The update is not finished when this call returns, so the test polls for up to 30
        // seconds until the script's table exists.
        AutoUpdate.DownLoadField();
        Stopwatch watch = Stopwatch.StartNew();
        while (!ZdClass.ExistsDataTable("upd_t") && watch.Elapsed.TotalSeconds < 30)
            Thread.Sleep(100);
        // Short extra wait so the later update steps can finish after the table appears.
        Thread.Sleep(500);
        Assert.Equal("9.9", File.ReadAllText(marker));
        Assert.Equal("9.9.0.0", Global.ConfigObjOld.AssemblyVersion);
        // Exactly one row deleted shows the insert batch ran once.
        Assert.Equal(1, ZdClass.ExecuteSqlScript2("delete from upd_t", "zd"));

        // Same version with new zip content: the marker must still read 9.9, so the update is not
        // applied again.
        WriteZip("app.zip", "update_marker.txt", "again");
        AutoUpdate.DownLoadField();
        Thread.Sleep(3000);
        Assert.Equal("9.9", File.ReadAllText(marker));
        File.Delete(marker);
    }

    void WriteZip(string zipName, string entryName, string text)
    {
        string zip = Path.Combine(folder, zipName);
        // ZipFile.Open in Create mode fails on an existing file, so the old zip is removed first.
        File.Delete(zip);
        using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
        using (StreamWriter writer = new StreamWriter(archive.CreateEntry(entryName).Open()))
            writer.Write(text);
    }

    [Fact]
    public void CommandsRunAndReturnOutput()
    {
        // RunCmd is true only for exit code 0; a nonzero code and a program that cannot start both
        // give false.
        Assert.True(Cmd.RunCmd("cmd.exe", "/c exit 0"));
        Assert.False(Cmd.RunCmd("cmd.exe", "/c exit 3"));
        Assert.False(Cmd.RunCmd("no-such-program", ""));
        Assert.Equal("hello", Cmd.RunCmd3("echo hello").Trim());
    }
}
