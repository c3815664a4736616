/*
 * Abstract base implementing IExpression for the in-memory expression classes.
 */
namespace Reflector.CodeModel.Memory
{
        using System;

        public abstract class Expression : IExpression
        {
                protected Expression()
                {
                }
        }
}
