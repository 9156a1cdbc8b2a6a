/*
 * Plain user record holding an id, login name, password, display name and contact fields.
 */
namespace BlogModel
{
    /// <summary>
    /// 用户实体类
    /// </summary>
    public class User
    {
        public int Id { get; set; }
        public string LoginId { get; set; }
        public string LoginPwd { get; set; }
        public string Name { get; set; }
        public string QQ { get; set; }
        public string Mail { get; set; }
    }
}
