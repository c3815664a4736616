/*
 * Models a switch statement as a governing expression plus an ordered collection of cases,
 * compared by value and rendered as indented multi-line text.
 */
namespace Reflector.CodeModel.Memory
{
	using System;
	using System.Globalization;
	using System.IO;

	public class SwitchStatement :
		Statement,
		ISwitchStatement
	{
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
		/// Created on first read of Cases and never replaced, since there is no setter; callers
		/// change the cases through the collection itself.
		/// </summary>
		private ISwitchCaseCollection cases;
		public ISwitchCaseCollection Cases
		{
			get
			{
                if (this.cases == null)
				{
					this.cases = new SwitchCaseCollection();
				}
				return this.cases;
			}
		}

		/// <summary>
		/// Matches when the expressions are equal and the case lists have the same length with
		/// pairwise equal cases in order, so reordered cases compare unequal. Reading Cases here
		/// creates an empty collection on either side if none existed yet.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj)) return true;

            ISwitchStatement switchStatement = obj as ISwitchStatement;
            if (switchStatement != null)
			{
				if (!this.Expression.Equals(switchStatement.Expression)) return false;

				if (this.Cases.Count != switchStatement.Cases.Count) return false;

				for (int index = 0; index < this.Cases.Count; index++)
				{
					if (!this.Cases[index].Equals(switchStatement.Cases[index])) return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hashes only Expression, which agrees with Equals because equal statements always have
		/// equal expressions.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Expression.GetHashCode();
		}

		public override string ToString()
		{
			// Uses the invariant culture so the text does not change with the current culture.
			using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
			{
                writer.Write("switch (");
				writer.Write(this.Expression);
				writer.Write(")");
				writer.WriteLine();

				writer.Write("{");
				writer.WriteLine();

				for (int index = 0; index < this.Cases.Count; index++)
				{
					// Each line of a case's text is written again with two leading spaces, so
					// "case 1:\nbreak;" becomes "  case 1:" and "  break;", followed by a blank
					// line that separates the cases.
					using (StringReader reader = new StringReader(this.Cases[index].ToString()))
					{
						while (reader.Peek() != -1)
						{
							writer.WriteLine("  " + reader.ReadLine());
						}
					}
					writer.WriteLine();
				}

				writer.Write("}");
				writer.WriteLine();

				return writer.ToString();
			}
		}
	}
}
