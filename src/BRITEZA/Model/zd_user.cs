/*
 * Holds an operator's numeric id and user name as settable properties.
 */
namespace BRITEZA.Model
{
    /// <summary>
    /// 操作员
    /// </summary>
    public class zd_user
    {
        public int userId { get; set; }
        public string userName { get; set; }
    }
}
