/*
 * Holds a delegate call as a target expression plus an argument list; equality compares the target
 * and each argument in order, and hashing uses only the target, so equal instances hash alike.
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class DelegateInvokeExpression : IDelegateInvokeExpression
	{
		private IExpression target;
		private IExpressionCollection arguments;

		public IExpression Target
		{
			get { return this.target; }
			set { this.target = value; }
		}

		public IExpressionCollection Arguments
		{
			get
			{
				// The list is created on first read, so Arguments never returns null and callers
				// can add to it directly.
				if (this.arguments == null)
				{
					this.arguments = new ExpressionCollection();
				}
				return this.arguments;
			}
		}

		public override bool Equals(object obj)
		{
			if (this == obj) return true;

			IDelegateInvokeExpression other = obj as IDelegateInvokeExpression;
			if (other != null)
			{
				// Target
				if (!this.Target.Equals(other.Target)) return false;

				// Arguments
				if (this.Arguments.Count != other.Arguments.Count) return false;
				for(int index = 0; index < this.Arguments.Count; index++)
				{
					if (!this.Arguments[index].Equals(other.Arguments[index])) return false;
				}

				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Target must be set first; a null target throws here and in Equals.
			return this.Target.GetHashCode();
		}
	}
}
