/*
 * Gives each operation a separate bit: 1, 2, 4, 8.
 */
namespace BRITEZA.Model
{
    /// <summary>
    /// 权限操作
    /// </summary>
    public enum EnumACLOprate
    {
        查看 = 1,
        添加 = 2,
        修改 = 4,
        删除 = 8,
    }
}
