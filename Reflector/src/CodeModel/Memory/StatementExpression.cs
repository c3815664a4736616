/*
 * An expression that wraps a single statement, held in a settable property that starts null.
 */
namespace Reflector.CodeModel.Memory
{
	using System;

	public class StatementExpression : Expression, IStatementExpression
	{
		private IStatement statement;

		public IStatement Statement
		{
			get { return this.statement; }
			set
			{
				if (this.statement != value)
				{
					this.statement = value;
				}
			}
		}
	}
}
