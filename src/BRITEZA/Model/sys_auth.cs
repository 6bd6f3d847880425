/*
 * Carries one permission's group id, table name and operation, the three values the BLL Exists
 * query matches.
 */
namespace BRITEZA.Model
{
    /// <summary>
    /// 权限：用户组在某表上拥有的一种操作，sys_auth 表的一行
    /// </summary>
    public class sys_auth
    {
        public int groupId { get; set; }
        public string tableName { get; set; }
        public EnumACLOprate oprate { get; set; }
    }
}
