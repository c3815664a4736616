/*
 * Represents reading a property on a target expression in the in-memory code model. Two such
 * expressions are equal when both the property reference and the target are equal, and the text
 * form is "target.Name".
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class PropertyReferenceExpression :
		Expression,
		IPropertyReferenceExpression
	{
		private IExpression target;
		public IExpression Target
		{
			get { return this.target; }
			set
			{
				if (this.target != value)
				{
					this.target = value;
				}
			}
		}

        private IPropertyReference property;
        public IPropertyReference Property
		{
			get { return this.property; }
			set
			{
				if (this.property != value)
				{
					this.property = value;
				}
			}
		}

		/// <summary>
		/// Any IPropertyReferenceExpression implementation can match, not only this class. Property
		/// and Target must both be non-null on this instance, because Equals is called on each of
		/// them.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj)) return true;

			IPropertyReferenceExpression expression = obj as IPropertyReferenceExpression;
			if (expression != null)
			{
				if (!this.Property.Equals(expression.Property)) return false;
				if (!this.Target.Equals(expression.Target)) return false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only Property feeds the hash, which still agrees with Equals. Two reads of the same
		/// property on different targets share a hash but compare unequal.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Property.GetHashCode();
        }

		public override string ToString()
		{
			return this.Target.ToString() + "." + this.Property.Name;
		}
	}
}
