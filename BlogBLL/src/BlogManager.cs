/*
 * Handles blog user login and registration by delegating storage to one IBlog, created from the
 * factory picked by AbstractFactory.Choose() and shared by every instance.
 */
using System;
using BlogModel;
using BlogFactory;
using BlogIDAL; 
using BlogUtility;

namespace BlogBLL
{
    public class BlogManager
    {
        /// <summary>
        /// Must stay declared above UserBlog, because static initializers run in textual order and
        /// UserBlog reads this field.
        /// </summary>
        public static AbstractFactory factory = AbstractFactory.Choose();
        private bool flat = false;
        /// <summary>
        /// 登录操作方法
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <param name="loginPwd">登录密码</param>
        /// <returns>bool</returns>
        public bool UserLogin(string loginName, string loginPwd)
        {
            // Reset first so a true from an earlier call on this instance is not returned; an
            // unknown login name leaves it false.
            flat = false;
            User user = UserBlog.GetUser(loginName);
           
            if (user != null)
            {
                if (PwdHelper.Verify(loginPwd, user.LoginPwd))
                {
                    flat = true;
                }
            }
            return flat;
        }

        /// <summary>
        /// 注册操作方法
        /// </summary>
        /// <param name="user">实体对象User对象</param>
        /// <returns>bool</returns>
        public bool AddUser(User user)
        {
            flat = false;
            User u = UserBlog.AddUser(user);
            if (u != null)
            {
                flat = true;
            }
            return flat;
        }

        public static IBlog UserBlog = factory.UserBlog();
        /// <summary>
        /// 注册操作方法
        /// </summary>
        /// <param name="user">实体对象User对象</param>
        /// <returns>User</returns>
        public static User Register(User user)
        {
            // Only looks up the stored user by LoginId; nothing is saved here.
            return UserBlog.GetUser(user.LoginId);
        }

        
    }
}
