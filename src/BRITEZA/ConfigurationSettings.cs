/*
 * XML-serialisable model of the application configuration. Fields map to elements under a root
 * named configuration. The appSettings list holds add elements with key and value attributes. The
 * string indexer and GetValueByKey find entries by exact key, and appSettings.GetValue reads
 * through the instance held by Global.ConfigObj.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace BRITEZA
{
    [XmlRoot("configuration", Namespace = "", IsNullable = false)]
    public class configuration
    {
        /// <summary>
        /// The "date" data type keeps only the date part in the attribute, so any time of day is
        /// lost on a save and reload.
        /// </summary>
        [XmlAttribute(DataType = "date")]
        public DateTime DateTimeValue;
        public string ConnectionString;
        public bool AllowUserDeleteAccvouch;
        public int DefaultPageSize;
        public int DeleteBeforeDays;
        public bool AllowSameUserForCheckAccvouch;
        public bool AllowDog;
        public string WebServiceURL;
        public DateTime InstallTime;
        public DateTime LastLoginTime;
        public string SqlBackFullPath;
        public string AreaVersion;
        public string AssemblyVersion;
        public string PrintConfig;
        public string CompanyName;
        public bool IsAutoUpdate;
        public bool IsAutoShowUpdateAlert;
        public int AlertCount;
        public int IsAlert;
        public int IsAllowEditBasicInfo;
        public bool IsEnableSync;

        public bool IsShowWatermark;
        public bool IsSuccessful;
        public bool IsDebug;
        public bool IsAutoSync;
        public bool ReportModule1_Changed;
        public bool ReportModule2_Changed;
        public bool ReportModule3_Changed;
        public bool IsShowShortcutKey;
        public string UpdateUrl;
        public string SqlFullPath;

        /// <summary>
        /// Each entry is written as an add element inside appSettings; the item type lets
        /// XmlSerializer handle the untyped ArrayList.
        /// </summary>
        [XmlArrayItem("add", typeof(appSettings)), XmlArray("appSettings")]
        public ArrayList appSettings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public configuration()
        {
            // Starts empty so lookups and the indexer work on a new object; deserialisation adds
            // the entries found in the XML.
            appSettings = new ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetValueByKey(string key)
        {
            // null both when the key is absent and when the entry has no value attribute.
            appSettings item = this[key];
            if (item == null)
                return null;
            return item.value;
        }

        public appSettings this[string _name]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Linear, case-sensitive search; if keys repeat, the first match wins.
                foreach (appSettings item in appSettings)
                    if (item.key == _name)
                        return item;
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // An existing entry is replaced at the same position, keeping the list order;
                // otherwise value is appended to the end.
                appSettings item = this[_name];
                if (item == null)
                    appSettings.Add(value);
                else
                    appSettings[appSettings.IndexOf(item)] = value;
            }
        }
    }

    /// <summary>
    /// XmlSerializer creates items through the parameterless constructor and fills key and value
    /// from the attributes.
    /// </summary>
    [Serializable]
    public class appSettings
    {
        [XmlAttribute]
        public string key;
        [XmlAttribute]
        public string value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public appSettings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public appSettings(string key, string value)
        {
            this.key = key;
            this.value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetValue(string key)
        {
            // Reads whatever configuration is currently loaded in Global.ConfigObj, so it returns
            // null for keys that are not present.
            return BRITEZA.Common.Global.ConfigObj.GetValueByKey(key);
        }
    }
}
