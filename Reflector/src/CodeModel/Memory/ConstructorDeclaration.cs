/*
 * Extends a method declaration with an initializer call expression; equality, hashing, text and
 * every other member come from MethodDeclaration unchanged.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class ConstructorDeclaration : MethodDeclaration, IConstructorDeclaration
    {
        private IMethodInvokeExpression m_initializer;
        public IMethodInvokeExpression Initializer
        {
            get { return m_initializer; }
            set
            {
                if (!object.ReferenceEquals(value, m_initializer))
                {
                    m_initializer = value;
                }
            }
        }
    }
}
