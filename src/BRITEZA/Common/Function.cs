using System;
using System.Data;
using System.Web;
using BRITEZA.BLL;
using BRITEZA.Model;
using System.Runtime.CompilerServices;

namespace BRITEZA.Common
{
    /// <summary>
    /// This class has no fields, so an instance carries no state and one instance can serve any
    /// number of calls.
    /// </summary>
    public class Function
    {
        public string CompanyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Takes a DateTime, which cannot be null; the overload below takes the date as text
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConvertDateToString(DateTime oo)
        {
            return null;
        }

        /// <summary>
        /// 小数相加求和
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SumDecimal(decimal d1, decimal d2)
        {
            return null;
        }
        /// <summary>
        /// 相加求和
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SumDecimal(string s1, string s2)
        {
            return null;
        }

        /// <summary>
        /// Takes the date as a string, so null or empty text can reach this overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConvertDateToString(string date)
        {
            return null;
        }

        /// <summary>
        /// Takes object, so boxed values, DBNull and null can all be passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConvertToString(object oo)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConvertDecimalToString(decimal d)
        {
            return null;
        }

        /// <summary>
        /// The column is picked by name from the given table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetContent(DataTable dt, string columnName)
        {
            return null;
        }

        #region 读取身份证号码相关信息 以年龄

        /// <summary>
        /// Takes the birth date directly; the overload below takes an identity-card number instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetNianLing(DateTime dtBirthday)
        {
            return null;
        }

        /// <summary>
        /// 根据身份证号 返回年龄
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetNianLing(string identityCard)
        {
            return null;
        }

        /// <summary>
        /// 读取身份证生日
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetShengRi(string identityCard)
        {
            return null;
        }

        #endregion

        public string BillDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public string CurrentDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Takes and returns a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string test1(string s)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Replace(string ss, string olds, string news)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string UrlPathEncode(string input)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string UrlEncode(string s)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText(string s)
        {
            return null;
        }

        /// <summary>
        /// len is an int, so a zero or negative length can be passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CutString(string str, int len)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetName(string str)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetName2(string str)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Function()
        {
        }
    }
}
