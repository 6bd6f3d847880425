using System;
using System.Windows.Forms;
using BRITEZA.BLL;
using BRITEZA.Model;
using System.Runtime.CompilerServices;


namespace BRITEZA.Common
{
    /// <summary>
    /// Holds the session's forms, account, user and registration details; one shared instance is
    /// reached through the static Current property.
    /// </summary>
    public class ZDContext
    {
        /// <summary>
        /// Static, so one counter is shared across all ZDContext instances.
        /// </summary>
        private static int instancecount;
        /// <summary>
        /// Static, so every form in the process sees the same context.
        /// </summary>
        private static ZDContext _Current;
        /// <summary>
        /// Form fields; WinForms requires forms to be used only on the thread that created them.
        /// </summary>
        private Form _Workspace;
        private Form _LoginForm;
        private zd_account _Account;
        private zd_user _User;
        /// <summary>
        /// Unset DateTime fields read as DateTime.MinValue, which sorts before any real date.
        /// </summary>
        private DateTime _BusinessTime;
        /// <summary>
        /// Stored as an int, while the public IsRegester property is a bool.
        /// </summary>
        private int _IsRegester;
        private bool _UserType;
        /// <summary>
        /// validStartTime and validEndTime use lower-case names, unlike the other backing fields.
        /// </summary>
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
                return null;
            }
        }

        public Form Workspace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Form LoginForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public zd_account Account
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public zd_user CurrentUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// An int, so an unset user ID reads as zero.
        /// </summary>
        public int CurrentUserID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// No setter, so StartTime cannot be assigned from outside.
        /// </summary>
        public DateTime StartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(DateTime);
            }
        }

        public DateTime BusinessTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(DateTime);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetString(string str)
        {
            return null;
        }

        public bool IsRegester
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        public bool UserType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Private overload that takes no code; the one below takes the code as a parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkRegCode()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkRegCode(string regCode)
        {
            return true;
        }

        public DateTime ValidStartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(DateTime);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string RegCodeCompanyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public DateTime ValidEndTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(DateTime);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Private and get-only, so only this class can read it.
        /// </summary>
        private DateTime GetMaxDateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(DateTime);
            }
        }

        public bool IsShowWarningMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        public string RegCodeString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Get-only; the Help object cannot be replaced from outside.
        /// </summary>
        public Help ChmHelp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Get-only int.
        /// </summary>
        public int MaxAllowedDays
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        public DateTime InstallTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(DateTime);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public DateTime LastLoginTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(DateTime);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public int CountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public int HaveUsedDates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// The shortest overload takes only the key, this one adds the isChanged flag, and the long
        /// overload below takes the full set of registration details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRegkey(string regkey, bool isChanged)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRegkey(string regkey)
        {
        }

        /// <summary>
        /// Takes start, end, record count and company name together with two flags: isChanged and
        /// isUpdateAllSn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRegkey(string regkey, DateTime dtStart, DateTime dtEnd, int recorderNum, string companyName,
            bool isChanged, bool isUpdateAllSn)
        {
        }

        /// <summary>
        /// Private; takes the same start, end, record count and company name as the long
        /// UpdateRegkey overload, without its two flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getRegkey(DateTime dtStart, DateTime dtEnd, int recorderNum, string companyName)
        {
            return null;
        }
    }
}
