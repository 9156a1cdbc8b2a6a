/*
 * Concrete factory whose UserBlog builds a new BlogDAL.BlogService on each call.
 */
using System.Web;

namespace BlogFactory
{
    public class UserFactory : AbstractFactory
    {
        public override BlogIDAL.IBlog UserBlog()
        {
            return new BlogDAL.BlogService();
        }
    }

}
