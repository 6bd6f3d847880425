/*
 * Locates Config.xml in the application's base directory, deserializes it into a configuration
 * object and caches that object. Whenever the cached object is loaded or saved,
 * DbHelperSQL.connectionString is updated to match it. RefreshConfig only clears the cache, so the
 * file is read again on the next ConfigObj access.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using BRITEZA.Common;
using Maticsoft.DBUtility;


namespace BRITEZA.Common
{
    public class Global
    {
        private static configuration _config = null;
        /// <summary>
        /// 获取当前应用程序安装目录，依靠此目次找到配置文件。
        /// </summary>
        static public string PhysicalPath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }
        static public string Root
        {
            get
            {
                return PhysicalPath;
            }
        }
        static public string ConfigXmlFullPath
        {
            get
            {
                return Path.Combine(PhysicalPath, "Config.xml");
            }
        }
        /// <summary>
        /// 读一次配置文件后缓存，并把其中的连接串交给 DbHelperSQL
        /// </summary>
        static public configuration ConfigObj
        {
            get
            {
                // The first read, or the first after RefreshConfig, loads the file and passes its
                // connection string to DbHelperSQL. Later reads return the same object, so changes
                // to it are seen everywhere until it is saved or refreshed.
                if (_config == null)
                {
                    _config = ConfigObjOld;
                    DbHelperSQL.connectionString = _config.ConnectionString;
                }
                return _config;
            }
        }
        /// <summary>
        /// 重新读取配置文件，不用缓存
        /// </summary>
        static public configuration ConfigObjOld
        {
            get
            {
                // Reads the file on every access without touching the cache or the connection
                // string; a missing file throws from File.OpenRead.
                using (FileStream stream = File.OpenRead(ConfigXmlFullPath))
                    return (configuration)new XmlSerializer(typeof(configuration)).Deserialize(stream);
            }
        }
        static public void SaveConfig()
        {
            SaveConfig(ConfigObj);
        }
        static public void SaveConfig(configuration config)
        {
            // File.Create truncates any existing file, so the whole object is written. The cache
            // and connection string are updated only after the write completes without throwing.
            using (FileStream stream = File.Create(ConfigXmlFullPath))
                new XmlSerializer(typeof(configuration)).Serialize(stream, config);
            _config = config;
            DbHelperSQL.connectionString = config.ConnectionString;
        }
        static public void RefreshConfig()
        {
            _config = null;
        }
    }
}
