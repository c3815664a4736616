namespace Reflector.CodeModel.Memory
{
	using System.Globalization;
	using System.IO;

	public class ArrayCreateExpression : Expression, IArrayCreateExpression, IExpression
	{
		private IType type;
		private IExpression initializer;
		private IExpressionCollection dimensions;

		public IType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		public IExpression Initializer
		{
			get { return this.initializer; }
			set { this.initializer = value; }
		}

		public IExpressionCollection Dimensions
		{
			get
			{
				// Created on first read, so Equals and ToString see an empty list rather than null
				// when no dimension was added.
				if (this.dimensions == null)
				{
					this.dimensions = new ExpressionCollection();
				}
				return this.dimensions;
			}
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			IArrayCreateExpression expression = obj as IArrayCreateExpression;
			if (expression != null)
			{
				if (!this.Type.Equals(expression.Type))
				{
					return false;
				}
				// Two null initializers count as equal, but a null against a non-null one does
				// not.
				if (this.Initializer != null)
				{
					if (!this.Initializer.Equals(expression.Initializer))
					{
						return false;
					}
				}
				else if (expression.Initializer != null)
				{
					return false;
				}
				// Dimensions must match in count and in order; the count check comes first so the
				// indexed loop stays in range on the other collection.
				if (this.Dimensions.Count != expression.Dimensions.Count)
				{
					return false;
				}
				for (int i = 0; i < this.Dimensions.Count; ++i)
				{
					if (!this.Dimensions[i].Equals(expression.Dimensions[i]))
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Only the type is hashed, which stays consistent with Equals because equal nodes
			// always have equal types.
			return this.Type.GetHashCode();
		}

		public override string ToString()
		{
			using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
			{
				writer.Write("new ");
				writer.Write(this.Type.ToString());
				writer.Write("[");
				// With type text int and dimension texts 2 and 3 this writes new int[2, 3]; an
				// empty list gives new int[].
				for (int i = 0; i < this.Dimensions.Count; ++i)
				{
					if (i != 0)
					{
						writer.Write(", ");
					}
					writer.Write(this.Dimensions[i].ToString());
				}
				writer.Write("]");
				if (this.Initializer != null)
				{
					writer.Write(" ");
					writer.Write(this.Initializer.ToString());
				}
				return writer.ToString();
			}
		}
	}
}
