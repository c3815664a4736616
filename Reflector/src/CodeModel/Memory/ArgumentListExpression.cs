/*
 * Represents an argument-list expression. Every instance equals every other argument list, so the
 * hash code is a constant. The display text comes from a resource lookup.
 */
namespace Reflector.CodeModel.Memory
{
        using System;

        public class ArgumentListExpression : Expression, IArgumentListExpression
        {
                public override bool Equals(object obj)
                {
                        if (this == obj)
                                return true;

                        // Any object implementing IArgumentListExpression counts as equal,
                        // whatever its content.
                        IArgumentListExpression exp = obj as IArgumentListExpression;
                        if (exp != null)
                                return true;

                        return false;
                }

                public override int GetHashCode()
                {
                        // A constant keeps all equal instances hashing alike.
                        return 0;
                }

                public override string ToString()
                {
                        return Resources.GetString("ArgumentList");
                }
        }
}
