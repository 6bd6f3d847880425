/*
 * Holds an account set's code, name, company and start date, the same four columns the
 * demonstration inserts.
 */
using System;

namespace BRITEZA.Model
{
    /// <summary>
    /// 账套：zd_account 表的一行
    /// </summary>
    public class zd_account
    {
        public string accInfoCode { get; set; }
        public string accInfoName { get; set; }
        public string company { get; set; }
        public DateTime startDate { get; set; }
    }
}
