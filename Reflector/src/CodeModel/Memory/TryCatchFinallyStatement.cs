/*
 * Models a try statement in memory as a Try block, an ordered list of catch clauses, and optional
 * Finally and Fault blocks, each held in a plain field. Equals compares all four parts
 * structurally and GetHashCode uses only the Try block. ToString writes the statement as text in
 * the keyword order try, catch, fault, finally.
 */
using System;
using System.IO;
using System.Globalization;

namespace Reflector.CodeModel.Memory
{
	public class TryCatchFinallyStatement : Statement, ITryCatchFinallyStatement
	{
		public IBlockStatement Try
		{
			get { return this.try_; }
			// Setting the same reference again leaves the field as it is; any other value,
			// including null, replaces it.
			set
			{
				if (this.try_ != value)
				{
					this.try_ = value;
				}
			}
		}
		public ICatchClauseCollection CatchClauses
		{
			// The collection is created on first read, so callers can add clauses without setting
			// a collection first, and the getter never returns null.
			get
			{
				if (this.catchClauseCollection == null)
				{
					this.catchClauseCollection = new CatchClauseCollection();
				}
				return this.catchClauseCollection;
			}
		}
		public IBlockStatement Finally
		{
			get { return this.finally_; }
			set
			{
				if (this.finally_ != value)
				{
					this.finally_ = value;
				}
			}
		}
		public IBlockStatement Fault
		{
			get { return this.fault_; }
			set
			{
				if (this.fault_ != value)
				{
					this.fault_ = value;
				}
			}
		}
		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;

			ITryCatchFinallyStatement cfstatement = obj as ITryCatchFinallyStatement;
			if (cfstatement != null)
			{
				// Try is compared with its own Equals, while Finally and Fault go through
				// object.Equals, so two statements that both lack a Finally or a Fault still match
				// on that part.
				if (!this.Try.Equals(cfstatement.Try)) return false;
				if (!object.Equals(this.Finally, cfstatement.Finally)) return false;
				if (!object.Equals(this.Fault, cfstatement.Fault)) return false;
				// Clauses must match in count and in position, so the same two clauses in a
				// different order make the statements unequal.
				if (this.CatchClauses.Count != cfstatement.CatchClauses.Count) return false;
				for (int i = 0; i < this.CatchClauses.Count; i++)
				{
					if (!this.CatchClauses[i].Equals(cfstatement.CatchClauses[i])) return false;
				}

				return true;
			}
			return false;
		}
		public override int GetHashCode()
		{
			// Equal statements have equal Try blocks, so hashing on Try alone stays consistent
			// with Equals.
			return this.Try.GetHashCode();
		}
		public override string ToString()
		{
			using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
			{
				writer.Write("try");
				writer.WriteLine();
				writer.Write(this.Try.ToString());
				foreach (ICatchClause catchClause in this.CatchClauses)
				{
					writer.Write("catch (");
					writer.Write(catchClause.Variable.ToString());
					writer.Write(")");
					writer.WriteLine();
					writer.Write(catchClause.Body.ToString());
				}
				// An empty Fault block is treated like no Fault at all and is left out of the
				// text.
				if ((this.Fault != null) && (this.Fault.Statements.Count > 0))
				{
					writer.Write("fault");
					writer.WriteLine();
					writer.Write(this.Fault.ToString());
				}
				// Finally is written when it has statements, or when there are no catch clauses
				// and no fault, so a bare try always gets a closing handler in the text; a missing
				// Finally block then writes nothing after the keyword.
				if (((this.Finally != null) && (this.Finally.Statements.Count > 0)) || (((this.Fault == null) || (this.Fault.Statements.Count == 0)) && (this.CatchClauses.Count == 0)))
				{
					writer.Write("finally");
					writer.WriteLine();
					writer.Write(this.Finally);
				}

				return writer.ToString();
			}
		}

		private IBlockStatement try_;
		private IBlockStatement finally_;
		private IBlockStatement fault_;
		private ICatchClauseCollection catchClauseCollection;
	}
}
