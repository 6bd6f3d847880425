/*
 * Formatting helpers that turn dates, decimals, table cells, HTML and ID-card numbers into display
 * strings. Dates become "yyyy-MM-dd" and amounts "0.00". Where string input is checked, unusable
 * text yields "" instead of an exception. Age from an ID card runs GetShengRi, which extracts and
 * validates the birth date, and then GetNianLing, which counts whole years up to today.
 */
using System;
using System.Data;
using System.Web;
using System.Text.RegularExpressions;
using BRITEZA.BLL;
using BRITEZA.Model;
using System.Runtime.CompilerServices;

namespace BRITEZA.Common
{
    public class Function
    {
        public string CompanyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Global.ConfigObj.CompanyName;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConvertDateToString(DateTime oo)
        {
            return oo.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 小数相加求和
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SumDecimal(decimal d1, decimal d2)
        {
            // Always two decimals with no group separator; for example 1.5 and 2.25 give "3.75".
            return (d1 + d2).ToString("0.00");
        }
        /// <summary>
        /// 相加求和
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SumDecimal(string s1, string s2)
        {
            return SumDecimal(ZdClass.DecimalParse(s1), ZdClass.DecimalParse(s2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConvertDateToString(string date)
        {
            DateTime value;
            // Unparseable text gives "" rather than throwing; TryParse follows the current
            // culture.
            return DateTime.TryParse(date, out value) ? ConvertDateToString(value) : "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConvertToString(object oo)
        {
            return ZdClass.Object2String(oo);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConvertDecimalToString(decimal d)
        {
            return d.ToString("0.00");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetContent(DataTable dt, string columnName)
        {
            // Only the first row is read; an empty table gives "", and a column name not in the
            // table throws.
            return dt.Rows.Count == 0 ? "" : ConvertToString(dt.Rows[0][columnName]);
        }

        #region 读取身份证号码相关信息 以年龄

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetNianLing(DateTime dtBirthday)
        {
            // The year difference is reduced by one when this year's birthday is still ahead:
            // checked the day before a 24th birthday, 24 becomes 23. A Feb 29 birthday counts from
            // Feb 28 in common years.
            int age = DateTime.Today.Year - dtBirthday.Year;
            if (DateTime.Today < dtBirthday.AddYears(age))
                age--;
            return age.ToString();
        }

        /// <summary>
        /// 根据身份证号 返回年龄
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetNianLing(string identityCard)
        {
            string birthday = GetShengRi(identityCard);
            // An empty result from GetShengRi short-circuits, so Parse only ever sees a date that
            // GetShengRi has already validated and formatted.
            return birthday == "" ? "" : GetNianLing(DateTime.Parse(birthday));
        }

        /// <summary>
        /// 读取身份证生日
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetShengRi(string identityCard)
        {
            string date;
            // Both 18- and 15-character numbers hold the birth date from offset 6. The long form
            // has eight digits, "yyyyMMdd". The short form has six, "yyMMdd", and is read as
            // 19yyMMdd. Any other length or null gives "".
            if (identityCard != null && identityCard.Length == 18)
                date = identityCard.Substring(6, 8);
            else if (identityCard != null && identityCard.Length == 15)
                date = "19" + identityCard.Substring(6, 6);
            else
                return "";
            DateTime birthday;
            // Impossible dates, such as month 13 or non-digit characters, fail the exact parse and
            // give "".
            return DateTime.TryParseExact(date, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out birthday) ? ConvertDateToString(birthday) : "";
        }

        #endregion

        public string BillDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses ZdClass.GetDateTime, whereas CurrentDate below uses the local clock.
                return ConvertDateToString(ZdClass.GetDateTime());
            }
        }

        public string CurrentDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ConvertDateToString(DateTime.Now);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string test1(string s)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Replace(string ss, string olds, string news)
        {
            return ss.Replace(olds, news);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string UrlPathEncode(string input)
        {
            // Encodes for the path part of a URL, so spaces become %20; UrlEncode below turns them
            // into "+".
            return HttpUtility.UrlPathEncode(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string UrlEncode(string s)
        {
            return HttpUtility.UrlEncode(s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetText(string s)
        {
            // Null becomes ""; each "<...>" run is removed, so "<b>x</b>" gives "x", while a lone
            // "<" with no closing ">" is kept.
            return Regex.Replace(s ?? "", "<[^>]*>", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CutString(string str, int len)
        {
            // "abcdef" with 3 gives "abc"; a negative len falls through to Substring(0, 0) and
            // gives "".
            return str.Length <= len ? str : str.Substring(0, Math.Max(len, 0));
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
