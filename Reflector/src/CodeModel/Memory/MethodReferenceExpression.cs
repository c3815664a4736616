/*
 * Models access to a method through a target expression, holding the method reference and the
 * expression it is reached from. Equality compares both parts, the hash uses the method alone, and
 * the text form joins the target and the method name.
 */
using System;
using Reflector.Text;
using System.Runtime.CompilerServices;

namespace Reflector.CodeModel.Memory
{
	public class MethodReferenceExpression : Expression, IMethodReferenceExpression, IExpression
	{
		private IMethodReference method;
		private IExpression target;

		public IMethodReference Method
		{
			get
			{
				return this.method;
			}
			set
			{
				if (!object.ReferenceEquals(this.method, value))
				{
					this.method = value;
				}
			}
		}
		public IExpression Target
		{
			get
			{
				return this.target;
			}
			set
			{
				if (!object.ReferenceEquals(this.target, value))
				{
					this.target = value;
				}
			}
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj))
				return true;
			IMethodReferenceExpression that = obj as IMethodReferenceExpression;
			// Method and Target must both be non-null here; each is compared through its own
			// Equals.
			return (that != null)
				&& this.Method.Equals(that.Method)
				&& this.Target.Equals(that.Target);
		}
		public override int GetHashCode()
		{
			// Expressions naming one method on different targets share a hash, and Equals
			// separates them.
			return this.Method.GetHashCode();
		}
		public override string ToString()
		{
			// Writes the target text, a decoded separator and the bare method name, without any
			// signature.
			return this.Target.ToString() + EncodedStrings.Decode("ᒗ") + this.Method.Name;
		}
	}
}
