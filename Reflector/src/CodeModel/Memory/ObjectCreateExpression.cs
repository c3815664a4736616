/*
 * Models an object creation as the constructor being called plus an ordered list of argument
 * expressions. Equality needs an equal constructor and pairwise-equal arguments in the same order,
 * and the hash comes from the constructor alone. ToString renders the call in source-like form
 * using the constructor's declaring type as the class name.
 */
using System;
using System.Globalization;
using System.IO;

namespace Reflector.CodeModel.Memory
{
    public class ObjectCreateExpression : Expression, IObjectCreateExpression
    {
        #region Constructor
        private IMethodReference constructor;
        public IMethodReference Constructor
        {
            get { return this.constructor; }
            set
            {
                // The guard only skips storing the same reference again; no other work depends on
                // it.
                if (this.constructor != value)
                {
                    this.constructor = value;
                }
            }
        }
        #endregion

        #region Arguments
        private IExpressionCollection arguments;
        public IExpressionCollection Arguments
        {
            get
            {
                // Created on first read so callers can add arguments without a null check, and so
                // Equals and ToString can count them even when none were added.
                if (this.arguments == null)
                    this.arguments = new ExpressionCollection();
                return this.arguments;
            }
        }
        #endregion

        #region Equals
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj)) return true;
            IObjectCreateExpression other = obj as IObjectCreateExpression;
            if (other != null)
            {
                if (!this.Constructor.Equals(other.Constructor))
                    return false;
                // A count mismatch ends the comparison before the pairwise loop, so arguments are
                // only compared by index when both lists have the same length.
                if (this.Arguments.Count != other.Arguments.Count)
                    return false;
                for (int index = 0; index < this.Arguments.Count; index++)
                {
                    if (!this.Arguments[index].Equals(other.Arguments[index]))
                        return false;
                }
                return true;
            }
            return false;
        }
        #endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            // Only the constructor feeds the hash, so creations differing just in their arguments
            // fall into the same bucket.
            return this.Constructor.GetHashCode();
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            // The invariant culture keeps the written text independent of the current thread's
            // culture settings.
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                writer.Write("new ");
                // The type name comes from the constructor's declaring type, not the constructor's
                // own name.
                writer.Write(this.Constructor.DeclaringType.ToString());
                writer.Write("(");
                // Example: arguments whose text is x and 1 give "new Foo(x, 1)"; with no arguments
                // the loop never runs and the result is "new Foo()".
                for (int index = 0; index < this.Arguments.Count; index++)
                {
                    if (index != 0)
                    {
                        writer.Write(", ");
                    }
                    writer.Write(this.Arguments[index].ToString());
                }
                writer.Write(")");
                return writer.ToString();
            }
        }
        #endregion
    }
}
