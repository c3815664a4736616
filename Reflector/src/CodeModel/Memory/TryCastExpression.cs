/*
 * Models an 'as' cast of an expression to a target type, compared by value on both parts and
 * printed as "(expression as Type)".
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class TryCastExpression :
		Expression,
		ITryCastExpression
	{
		private IType targetType;
		public IType TargetType
		{
			get { return this.targetType; }
			set
			{
				if (this.targetType != value)
				{
					this.targetType = value;
				}
			}
		}

		private IExpression expression;
		public IExpression Expression
		{
			get { return this.expression; }
			set
			{
				if (this.expression != value)
				{
					this.expression = value;
				}
			}
		}

		/// <summary>
		/// Both TargetType and Expression must be set on this instance, because Equals is called on
		/// each of them.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj)) return true;

			ITryCastExpression expression = obj as ITryCastExpression;
			if (expression != null)
			{
				if (!this.TargetType.Equals(expression.TargetType)) return false;
				if (!this.Expression.Equals(expression.Expression)) return false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hashes only Expression, so casts of the same expression to different types share a hash
		/// but stay unequal.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Expression.GetHashCode();
		}

		public override string ToString()
		{
			// Both parts must be non-null here, since each one's ToString is called.
			return "(" + this.Expression.ToString() + " as " + this.TargetType.ToString() + ")";
		}
	}
}
