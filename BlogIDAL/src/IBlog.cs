/*
 * Data-access contract: find a user by login name, or add one.
 */
using BlogModel;

namespace BlogIDAL
{
    /// <summary>
    /// 用户数据访问接口
    /// </summary>
    public interface IBlog
    {
        User GetUser(string loginName);
        User AddUser(User user);
    }
}
