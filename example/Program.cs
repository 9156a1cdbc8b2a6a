/*
 * Runs Users.sql from the output folder to set up storage, then registers one user, logs in with
 * the right and a wrong password, and looks the user up again.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using BlogBLL;
using BlogModel;
using BlogUtility;

DBHelper.GetScalar(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Users.sql")), new SqlParameter[0]);
BlogManager manager = new BlogManager();
User user = new User { LoginId = "tom", LoginPwd = "pwd", Name = "Tom", QQ = "10001", Mail = "tom@example.com" };
Console.WriteLine("registered: " + manager.AddUser(user));
Console.WriteLine("logged in: " + manager.UserLogin("tom", "pwd"));
Console.WriteLine("wrong password: " + manager.UserLogin("tom", "wrong"));
Console.WriteLine("found: " + BlogManager.Register(user).Name);
