/*
 * Stores and looks up blog users in a SQL "users" table through DBHelper. AddUser inserts a row
 * with the password passed through PwdHelper.Hash, reads back the new identity in the same batch,
 * then reloads the full record through GetUserById. GetUser and GetUserById each run a
 * parameterized select, map the first matching row into a User, and return null when nothing
 * matches.
 */
using System;
using System.Linq;
using BlogIDAL;
using System.Data.SqlClient;
using BlogUtility;
using BlogModel;

namespace BlogDAL
{
    public class BlogService:IBlog
    {
        #region 用户注册
        public User AddUser(User user)
        {
            // The insert lists no columns, so the five values must match the table's column order
            // after the identity column.
            string SQL = "insert into users values(@loginid,@loginpwd,@name,@qq,@mail)";
            // Running the select in the same batch returns the new row's identity as the scalar
            // result.
            SQL += ";select @@identity";
            SqlParameter[] param =
            { 
              new SqlParameter("@loginid",user.LoginId),
              new SqlParameter("@loginpwd",PwdHelper.Hash(user.LoginPwd)),
              new SqlParameter("@name",user.Name),
              new SqlParameter("@qq",user.QQ),
              new SqlParameter("@mail",user.Mail)
            };
            // The returned User is re-read from the table, so its LoginPwd is the stored hash, not
            // the plain value the caller passed in.
            int id = DBHelper.GetScalar(SQL, param);
            return GetUserById(id);
        }

        #endregion

        #region 通过登录ID获取用户信息
        /// <summary>
        /// 根据登录名称获取信息（判断登录名称是否存在）
        /// </summary>
        public User GetUser(string loginName)
        {
            string SQL = "select * from users where loginid=@loginid";
            SqlParameter[] param = { new SqlParameter("@loginid", loginName) };
            using (SqlDataReader read = DBHelper.GetReader(SQL, param))
            {
                // Only the first row is mapped; if several rows share a login id, the rest are
                // ignored.
                if (read.Read())
                {
                    User user = new User();
                    user.Id = Convert.ToInt32(read["id"]);
                    user.LoginId = read["loginid"].ToString();
                    user.LoginPwd = read["loginpwd"].ToString();
                    user.Name = read["name"].ToString();
                    user.Mail = read["mail"].ToString();
                    user.QQ = read["qq"].ToString();
                    read.Close();
                    return user;
                }
                else
                {
                    read.Close();
                    return null;
                }
            }
        }
        #endregion

        #region 通过id查找用户
        public User GetUserById(int id)
        {
            string SQL = "select * from users where id=@id";
            SqlParameter[] param = { new SqlParameter("@id", id) };
            using (SqlDataReader read = DBHelper.GetReader(SQL, param))
            {
                if (read.Read())
                {
                    User user = new User();
                    user.Id = Convert.ToInt32(read["id"]);//序号
                    // These names differ in case from GetUser's, and the reader's name lookup
                    // still resolves them by falling back to a case-insensitive match.
                    user.LoginId = read["loginId"].ToString();//登录名
                    user.LoginPwd = read["Loginpwd"].ToString();//登录密码（加盐哈希）
                    user.Name = read["Name"].ToString();//笔名
                    user.Mail = read["Mail"].ToString();//电子邮箱
                    user.QQ = read["QQ"].ToString();//QQ
                    read.Close();
                    return user;
                }
                else
                {
                    read.Close();
                    return null;
                }
            }
        }
        #endregion
    }
}
