/*
 * An in-memory statement pairing a target expression with a type, both plain settable properties
 * that start null and have no checks.
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class ObjectInitializeStatement : Statement, IObjectInitializeStatement
	{
		private IExpression target;
		private IType type;

		public ObjectInitializeStatement()
		{
		}

		public IExpression Target
		{
			get { return this.target; }
			set { this.target = value; }
		}

		public IType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}
	}
}
