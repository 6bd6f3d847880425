using System.Xml.Serialization;
using BRITEZA.Common;


namespace BRITEZA.Common
{
    public class Global
    {
        /// <summary>
        /// Never set or read by the members shown, so ConfigObj does not cache anything.
        /// </summary>
        private static configuration _config = null;
        /// <summary>
        /// 获取当前应用程序安装目录，依靠此目次找到配置文件。
        /// </summary>
        static public string PhysicalPath
        {
            get
            {
                return null;
            }
        }
        static public string Root
        {
            get
            {
                return null;
            }
        }
        static public string ConfigXmlFullPath
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Both configuration getters return null, so callers must null-check before reading
        /// settings.
        /// </summary>
        static public configuration ConfigObj
        {
            get
            {
                return null;
            }
        }
        static public configuration ConfigObjOld
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Both overloads and RefreshConfig do nothing, so changes to a configuration object are
        /// not saved to disk.
        /// </summary>
        static public void SaveConfig()
        {
        }
        static public void SaveConfig(configuration config)
        {
        }
        static public void RefreshConfig()
        {
        }
    }
}
