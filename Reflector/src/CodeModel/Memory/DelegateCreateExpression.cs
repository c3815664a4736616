/*
 * Describes creating a delegate from a delegate type, a target expression and a method reference.
 * Equals compares all three, in that order, against any IDelegateCreateExpression, and the hash
 * uses only the delegate type, which equal expressions share. No text form is defined here, so
 * ToString comes from the Expression base class.
 */
using System;

namespace Reflector.CodeModel.Memory
{
    public class DelegateCreateExpression : Expression, IDelegateCreateExpression
    {
        private ITypeReference delegateType;
        public ITypeReference DelegateType
        {
            get { return this.delegateType; }
            set { this.delegateType = value; }
        }

        private IExpression target;
        public IExpression Target
        {
            get { return this.target; }
            set { this.target = value; }
        }

        private IMethodReference method;
        public IMethodReference Method
        {
            get { return this.method; }
            set { this.method = value; }
        }

        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            IDelegateCreateExpression delegateCreateExpressionObj = obj as IDelegateCreateExpression;
            if (delegateCreateExpressionObj != null)
            {
                if (!this.DelegateType.Equals(delegateCreateExpressionObj.DelegateType)) return false;
                // Target is compared through its own Equals, so this side's target must be set for
                // the comparison to run.
                if (!this.Target.Equals(delegateCreateExpressionObj.Target)) return false;
                if (!this.Method.Equals(delegateCreateExpressionObj.Method)) return false;
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            return this.DelegateType.GetHashCode();
        }
    }
}
