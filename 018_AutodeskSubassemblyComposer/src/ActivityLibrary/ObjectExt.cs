/*
 * Turns a member-access lambda into the member's name, for example p => p.Geometry into
 * "Geometry", so property-store keys follow renames.
 */
using System.Linq.Expressions;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    static class ObjectExt
    {
        public static string PropertyName<T, TProperty>(this T argument, Expression<System.Func<T, TProperty>> expression)
        {
            MemberExpression body = expression.Body as MemberExpression;
            if (body != null)
            {
                return body.Member.Name;
            }

            // Any body that is not a plain member access, such as a method call, throws instead of
            // returning a name.
            throw new System.NotImplementedException();
        }
    }
}
