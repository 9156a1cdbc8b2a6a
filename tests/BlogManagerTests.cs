/*
 * xUnit builds a new instance per test, so the constructor reruns Users.sql and each test starts
 * from what that script leaves.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using BlogBLL;
using BlogModel;
using BlogUtility;
using Xunit;

public class BlogManagerTests
{
    private readonly BlogManager manager = new BlogManager();
    private readonly User user = new User { LoginId = "tom", LoginPwd = "pwd", Name = "Tom", QQ = "10001", Mail = "tom@example.com" };

    public BlogManagerTests()
    {
        DBHelper.GetScalar(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Users.sql")), new SqlParameter[0]);
    }

    [Fact]
    public void AddUserStoresTheUser()
    {
        Assert.True(manager.AddUser(user));
        // The stored password must differ from the plain text supplied.
        Assert.NotEqual("pwd", BlogManager.Register(user).LoginPwd);
    }

    [Fact]
    public void UserLoginNeedsAStoredNameWithItsOwnPassword()
    {
        manager.AddUser(user);
        Assert.True(manager.UserLogin("tom", "pwd"));
        Assert.False(manager.UserLogin("tom", "wrong"));
        // An unknown login name fails just like a wrong password.
        Assert.False(manager.UserLogin("nobody", "pwd"));
    }

    [Fact]
    public void RegisterFindsTheStoredUserByLoginName()
    {
        manager.AddUser(user);
        User found = BlogManager.Register(user);
        Assert.Equal(new[] { "Tom", "10001", "tom@example.com" }, new[] { found.Name, found.QQ, found.Mail });
        // An unknown login name gives null, not an empty user.
        Assert.Null(BlogManager.Register(new User { LoginId = "nobody" }));
        manager.AddUser(new User { LoginId = "ann", LoginPwd = "pwd", Name = "Ann", QQ = "", Mail = "" });
        // 50000 parallel lookups alternating between two names check that concurrent Register
        // calls each get their own user back: even i must yield Tom, odd i Ann.
        Parallel.For(0, 50000, i => Assert.Equal(i % 2 == 0 ? "Tom" : "Ann", BlogManager.Register(new User { LoginId = i % 2 == 0 ? "tom" : "ann" }).Name));
    }
}
