using System.Net;
using System.Data;
using BRITEZA.Model;
using System.Runtime.CompilerServices;

namespace BRITEZA.Common
{
    /// <summary>
    /// 自动升级相关类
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
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownLoadField()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRealUrl()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataSet GetLastVersion()
        {
            return null;
        }

        /// <summary>
        /// The version is passed as a string, not as a Version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateProgram(string ProgramUrl, string ProgramVersion)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateSqlData(string SqlUrl, string SqlVersion)
        {
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UnZIP(string filePath, string outPath)
        {
        }

        /// <summary>
        /// Has the DownloadStringCompleted handler signature; being private, it can only be
        /// attached from inside this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Every other member is static and the class has no fields, so an instance carries no
        /// state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoUpdate()
        {
        }
    }
}
