/*
 * Holds process-wide session and licence state behind a lazily created singleton, Current: the
 * open forms, account, user and business date, plus the registration details. A registration is
 * valid when an MD5 key recomputed from the saved dates, count and company name equals
 * RegCodeString, and the effective date lies inside the window. The effective date,
 * GetMaxDateTime, is the later of the clock and LastLoginTime; it also drives HaveUsedDates and
 * the expiry warning. The UpdateRegkey overloads store new registration values and can write them
 * to the configuration and the account table.
 */
using System;
using System.Windows.Forms;
using BRITEZA.BLL;
using BRITEZA.Model;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using Maticsoft.DBUtility;


namespace BRITEZA.Common
{
    public class ZDContext
    {
        private static int instancecount;
        /// <summary>
        /// Created on first read of Current; objects built with the public constructor have their
        /// own separate fields.
        /// </summary>
        private static ZDContext _Current;
        private Form _Workspace;
        private Form _LoginForm;
        private zd_account _Account;
        private zd_user _User;
        private DateTime _BusinessTime;
        private int _IsRegester;
        private bool _UserType;
        private DateTime validStartTime;
        private string _RegCodeCompanyName;
        private string _UserName;
        private DateTime validEndTime;
        private string _RegCodeString;
        private Help _ChmHelp;
        private DateTime _InstallTime;
        private DateTime _LastLoginTime;
        private int _countNumber;
        private int _HaveUsedDates;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZDContext()
        {
        }

        public static ZDContext Current
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_Current == null)
                    _Current = new ZDContext();
                return _Current;
            }
        }

        public Form Workspace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Workspace;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Workspace = value;
            }
        }

        public Form LoginForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _LoginForm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _LoginForm = value;
            }
        }

        public zd_account Account
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Account;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Account = value;
            }
        }

        public zd_user CurrentUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _User;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _User = value;
            }
        }

        public int CurrentUserID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // 0 stands for "no user set".
                if (_User == null)
                    return 0;
                return _User.userId;
            }
        }

        public DateTime StartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // DateTime's default value when no account is set.
                if (_Account == null)
                    return default(DateTime);
                return _Account.startDate;
            }
        }

        public DateTime BusinessTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _BusinessTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _BusinessTime = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetString(string str)
        {
            return null;
        }

        /// <summary>
        /// 注册码 RegCodeString 是否有效
        /// </summary>
        public bool IsRegester
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Recomputed on every read, so new dates, count, company name or key take effect
                // at once; the field only keeps the last result.
                _IsRegester = checkRegCode() ? 1 : 0;
                return _IsRegester == 1;
            }
        }

        public bool UserType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _UserType;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkRegCode()
        {
            return checkRegCode(RegCodeString);
        }

        /// <summary>
        /// 注册码与保存的起止日期、数量和单位算出的相符，且当前日期在有效期内
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkRegCode(string regCode)
        {
            // A null or empty code fails at once. The key covers all four stored values, so
            // changing any one of them without a matching key makes the check fail.
            if (string.IsNullOrEmpty(regCode) || regCode != getRegkey(validStartTime, validEndTime, _countNumber, _RegCodeCompanyName))
                return false;
            // Compared by date only, both ends inclusive: a window ending on day D is valid for
            // all of day D.
            return GetMaxDateTime.Date >= validStartTime.Date && GetMaxDateTime.Date <= validEndTime.Date;
        }

        public DateTime ValidStartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return validStartTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                validStartTime = value;
            }
        }

        public string RegCodeCompanyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _RegCodeCompanyName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _RegCodeCompanyName = value;
            }
        }

        public string UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _UserName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _UserName = value;
            }
        }

        public DateTime ValidEndTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return validEndTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                validEndTime = value;
            }
        }

        /// <summary>
        /// 当前时间和上次登录时间中较晚的一个，防止把系统时间往回调
        /// </summary>
        private DateTime GetMaxDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // If the clock is set back below the last login, the last login time is used, so
                // expiry and day counts never move backwards.
                return DateTime.Now > _LastLoginTime ? DateTime.Now : _LastLoginTime;
            }
        }

        /// <summary>
        /// 未注册，或离到期不超过 ZdClass.AlertCount 天时提示
        /// </summary>
        public bool IsShowWarningMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // When unregistered this is true without looking at days. TotalDays keeps
                // fractions: with AlertCount 3, 3.4 days left gives false and 2.9 gives true.
                return !IsRegester || (validEndTime - GetMaxDateTime).TotalDays <= ZdClass.AlertCount;
            }
        }

        public string RegCodeString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _RegCodeString;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _RegCodeString = value;
            }
        }

        public Help ChmHelp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ChmHelp;
            }
        }

        /// <summary>
        /// 有效期的天数
        /// </summary>
        public int MaxAllowedDays
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The end day is not counted: a window from one day to the next gives 1, and the
                // same start and end gives 0, although checkRegCode accepts both days.
                return (validEndTime.Date - validStartTime.Date).Days;
            }
        }

        public DateTime InstallTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _InstallTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _InstallTime = value;
            }
        }

        public DateTime LastLoginTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _LastLoginTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _LastLoginTime = value;
            }
        }

        public int CountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _countNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _countNumber = value;
            }
        }

        /// <summary>
        /// 从有效期开始已用的天数
        /// </summary>
        public int HaveUsedDates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Recalculated from the effective date on each read, so a value given to the
                // setter is replaced on the next read; a start date in the future gives a negative
                // count.
                _HaveUsedDates = (GetMaxDateTime.Date - validStartTime.Date).Days;
                return _HaveUsedDates;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _HaveUsedDates = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRegkey(string regkey, bool isChanged)
        {
            // The in-memory key always changes; only when isChanged is true are the key and
            // registration fields written to the configuration.
            RegCodeString = regkey;
            if (isChanged)
            {
                // Saves the current field values, which is why the longer overload assigns dates,
                // count and company before calling here. Dates are saved in the same "yyyy-MM-dd"
                // form that getRegkey hashes, so values read back still reproduce the key.
                configuration config = Global.ConfigObj;
                // The indexer replaces an entry with the same key or appends a new one.
                config["RegCode"] = new appSettings("RegCode", regkey);
                config["RegStartTime"] = new appSettings("RegStartTime", validStartTime.ToString("yyyy-MM-dd"));
                config["RegEndTime"] = new appSettings("RegEndTime", validEndTime.ToString("yyyy-MM-dd"));
                config["RegCount"] = new appSettings("RegCount", _countNumber.ToString());
                config["RegCompanyName"] = new appSettings("RegCompanyName", _RegCodeCompanyName);
                Global.SaveConfig(config);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRegkey(string regkey)
        {
            UpdateRegkey(regkey, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRegkey(string regkey, DateTime dtStart, DateTime dtEnd, int recorderNum, string companyName,
            bool isChanged, bool isUpdateAllSn)
        {
            // These must be assigned before UpdateRegkey so that both the saved configuration and
            // later checks use the new values.
            ValidStartTime = dtStart;
            ValidEndTime = dtEnd;
            CountNumber = recorderNum;
            RegCodeCompanyName = companyName;
            UpdateRegkey(regkey, isChanged);
            // Runs only when also persisting, and writes the key into sn on every row of
            // zd_account.
            if (isChanged && isUpdateAllSn)
                DbHelperSQL.ExecuteSql("update zd_account set sn=@sn", new SqlParameter("@sn", regkey));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getRegkey(DateTime dtStart, DateTime dtEnd, int recorderNum, string companyName)
        {
            // The hashed text is both dates as ten-character "yyyy-MM-dd" strings, then the count,
            // then the company name, joined with no separators.
            return ZdClass.GetMD5(dtStart.ToString("yyyy-MM-dd") + dtEnd.ToString("yyyy-MM-dd") + recorderNum + companyName);
        }
    }
}
