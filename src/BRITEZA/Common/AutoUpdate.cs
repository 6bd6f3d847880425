/*
 * Checks an update directory for newer releases and installs them. DownLoadField fetches
 * version.xml asynchronously, and its completion handler reads the Update table. For each row
 * whose Version is above the configured AssemblyVersion, it calls UpdateProgram, which unpacks the
 * zip over the program directory and records that version. It then calls UpdateSqlData when the
 * row has a non-empty SqlUrl. Every address is resolved by GetUrl against UpdateUrl, and
 * GetLastVersion reads the same list synchronously into a DataSet.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Data;
using System.Data.SqlClient;
using BRITEZA.Model;
using System.Runtime.CompilerServices;

namespace BRITEZA.Common
{
    /// <summary>
    /// 自动升级相关类
    /// 升级目录（UpdateUrl）下的版本列表 version.xml 是 DataSet 的 XML，表 Update 的每行有
    /// Version、ProgramUrl（程序 zip）和 SqlUrl（升级脚本，可空），地址相对于升级目录。
    /// </summary>
    public class AutoUpdate
    {
        /// <summary>
        /// 更新URL
        /// </summary>
        public static string GetUpdateUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read on every access, so a changed UpdateUrl in the configuration takes effect
                // on the next call.
                return Global.ConfigObj.UpdateUrl;
            }
        }

        /// <summary>
        /// 异步下载版本列表，下载完成后在 client_DownloadStringCompleted 中升级
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownLoadField()
        {
            // Not disposed here because the download outlives this method; the completion handler
            // disposes it.
            WebClient client = new WebClient();
            client.Encoding = System.Text.Encoding.UTF8;
            client.DownloadStringCompleted += client_DownloadStringCompleted;
            // Returns at once; the list is parsed and any update is installed later on the
            // completion callback, so the caller never sees the outcome.
            client.DownloadStringAsync(new Uri(GetRealUrl()));
        }

        /// <summary>
        /// 版本列表的地址
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRealUrl()
        {
            return GetUrl("version.xml");
        }

        /// <summary>
        /// 升级目录下的地址
        /// </summary>
        static string GetUrl(string relativeUrl)
        {
            // The trailing slash makes the base act as a directory: a base ending in "/upd" would
            // otherwise resolve "version.xml" against its parent and drop "upd". An absolute
            // relativeUrl replaces the base entirely.
            return new Uri(new Uri(GetUpdateUrl.TrimEnd('/') + "/"), relativeUrl).AbsoluteUri;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataSet GetLastVersion()
        {
            DataSet ds = new DataSet();
            // Blocking read straight from the URL; network and XML errors reach the caller.
            ds.ReadXml(GetRealUrl());
            return ds;
        }

        /// <summary>
        /// The version is passed as a string, not as a Version.
        /// 下载程序 zip 解压到程序目录，并保存新版本号
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateProgram(string ProgramUrl, string ProgramVersion)
        {
            // A GUID file name keeps repeated or concurrent downloads from colliding in the temp
            // folder.
            string zipFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            using (WebClient client = new WebClient())
                client.DownloadFile(GetUrl(ProgramUrl), zipFile);
            // If extraction throws, the temp zip stays behind and the new version is not saved.
            UnZIP(zipFile, Global.PhysicalPath);
            File.Delete(zipFile);
            // Saved only after extraction succeeds, so a failed install is offered again on the
            // next check.
            Global.ConfigObj.AssemblyVersion = ProgramVersion;
            Global.SaveConfig();
        }

        /// <summary>
        /// 下载升级脚本，在当前数据库上执行
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateSqlData(string SqlUrl, string SqlVersion)
        {
            string sql;
            using (WebClient client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                sql = client.DownloadString(GetUrl(SqlUrl));
            }
            // The script runs against the database named by InitialCatalog in the configured
            // connection string.
            ZdClass.ExecuteSqlScript2(sql, new SqlConnectionStringBuilder(Global.ConfigObj.ConnectionString).InitialCatalog);
        }

        /// <summary>
        /// 解压文件
        /// 覆盖已有的文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UnZIP(string filePath, string outPath)
        {
            using (ZipArchive zip = ZipFile.OpenRead(filePath))
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    // FullName keeps the archive's folder layout beneath outPath.
                    string target = Path.Combine(outPath, entry.FullName);
                    // Parents are created before extraction, which also materialises entries that
                    // are only folders.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    // Folder entries have an empty Name, so only file entries are extracted; true
                    // overwrites files already there.
                    if (entry.Name != "")
                        entry.ExtractToFile(target, true);
                }
        }

        /// <summary>
        /// Has the DownloadStringCompleted handler signature; being private, it can only be
        /// attached from inside this class.
        /// 版本列表中有比当前程序（AssemblyVersion）新的版本时升级程序和数据库
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            // On error or cancellation the check is dropped silently and nothing is installed.
            if (e.Error != null || e.Cancelled)
                return;
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(e.Result));
            // Rows are applied in document order, and each install raises AssemblyVersion before
            // the next comparison. With current 1.0 and rows 1.1 then 1.2, both rows are applied.
            // With rows 1.2 then 1.1, only 1.2 is applied.
            foreach (DataRow row in ds.Tables["Update"].Rows)
            {
                string version = row["Version"].ToString();
                // Version needs at least major.minor, such as "1.2"; text like "1" or "" throws
                // out of this handler.
                if (new Version(version) <= new Version(Global.ConfigObj.AssemblyVersion))
                    continue;
                UpdateProgram(row["ProgramUrl"].ToString(), version);
                // The script step runs only after the program step, and only when the column
                // exists and its value converts to a non-empty string.
                if (ds.Tables["Update"].Columns.Contains("SqlUrl") && ZdClass.Object2String(row["SqlUrl"]) != "")
                    UpdateSqlData(row["SqlUrl"].ToString(), version);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoUpdate()
        {
        }
    }
}
