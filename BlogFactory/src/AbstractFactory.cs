/*
 * Abstract factory for getting an IBlog data-access object; Choose always returns a new
 * UserFactory.
 */
using System.Web;


namespace BlogFactory
{
    public abstract class AbstractFactory
    {
        public abstract BlogIDAL.IBlog UserBlog();
        public static AbstractFactory Choose()
        {
            return new UserFactory();
        }
    }
}
