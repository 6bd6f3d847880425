/*
 * Checks one group permission: Exists counts sys_auth rows matching the model's group, table and
 * operation, passing the enum as its integer bit (删除 becomes 8), and a non-zero count gives true.
 */
using Maticsoft.DBUtility;
using System.Data.SqlClient;

namespace BRITEZA.BLL
{
    /// <summary>
    /// 权限表 sys_auth 的业务类
    /// </summary>
    public class sys_auth
    {
        /// <summary>
        /// 用户组在该表上是否拥有该操作
        /// </summary>
        public bool Exists(BRITEZA.Model.sys_auth model)
        {
            return DbHelperSQL.Exists("select count(*) from sys_auth where groupId=@groupId and tableName=@tableName and oprate=@oprate",
                new SqlParameter("@groupId", model.groupId), new SqlParameter("@tableName", model.tableName),
                new SqlParameter("@oprate", (int)model.oprate));
        }
    }
}
