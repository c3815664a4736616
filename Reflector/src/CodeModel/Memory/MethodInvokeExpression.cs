/*
 * Models a call as a target expression in Method plus an ordered argument list. Equality is by
 * value, comparing the target and then each argument in order, and ToString writes a call-shaped
 * text.
 */
using System;
using Reflector.Text;
using System.Runtime.CompilerServices;

namespace Reflector.CodeModel.Memory
{
	public class MethodInvokeExpression : Expression, IMethodInvokeExpression, IExpression
	{
		private IExpression method;
		private IExpressionCollection arguments;

		public IExpression Method
		{
			get
			{
				return this.method;
			}
			set
			{
				// The reference check only skips storing the same object again; an equal but
				// distinct object is still stored.
				if (!object.ReferenceEquals(this.method, value))
				{
					this.method = value;
				}
			}
		}
		public IExpressionCollection Arguments
		{
			get
			{
				// Created on first read, so callers can add arguments without supplying a
				// collection.
				if (this.arguments == null)
				{
					this.arguments = new ExpressionCollection();
				}
				return this.arguments;
			}
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj))
				return true;
			IMethodInvokeExpression that = obj as IMethodInvokeExpression;
			if (that != null)
			{
				// Method must be non-null here, and argument order matters: a call with arguments
				// a, b does not equal one with b, a.
				if (!this.Method.Equals(that.Method))
					return false;
				if (this.Arguments.Count != that.Arguments.Count)
					return false;
				for (int i = 0; i < this.Arguments.Count; i++)
					if (!this.Arguments[i].Equals(that.Arguments[i]))
						return false;
				return true;
			}
			return false;
		}
		public override int GetHashCode()
		{
			// Hashes by Method alone, so calls to one target with different arguments share a hash
			// and Equals tells them apart.
			return this.Method.GetHashCode();
		}
		public override string ToString()
		{
			using (System.IO.StringWriter writer = new System.IO.StringWriter())
			{
				writer.Write(this.Method.ToString());
				// The arguments are written between decoded opening and closing strings, with a
				// decoded separator before every argument after the first.
				writer.Write(EncodedStrings.Decode("ᒑ"));
				for (int i = 0; i < this.Arguments.Count; i++)
				{
					if (i != 0)
						writer.Write(EncodedStrings.Decode("ᒕᒉ"));
					writer.Write(this.Arguments[i].ToString());
				}
				writer.Write(EncodedStrings.Decode("ᒒ"));
				return writer.ToString();
			}
		}
	}
}
