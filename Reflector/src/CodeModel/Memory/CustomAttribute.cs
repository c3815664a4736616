/*
 * Holds an attribute's constructor reference and its argument expressions. The argument list has
 * no setter: it is created empty on first read, and callers fill it in place. Without an Equals
 * override, two attributes are equal only when they are the same object.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class CustomAttribute : ICustomAttribute
    {
        private IMethodReference m_constructor;
        public IMethodReference Constructor
        {
            get { return m_constructor; }
            set
            {
                if (!object.ReferenceEquals(m_constructor, value))
                {
                    m_constructor = value;
                }
            }
        }

        private IExpressionCollection m_arguments;
        public IExpressionCollection Arguments
        {
            get 
            {
                if (m_arguments == null)
                {
                    m_arguments = new ExpressionCollection();
                }
                return m_arguments;
            }
        }
    }
}
