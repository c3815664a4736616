/*
 * Collects formatted output as plain text in an in-memory invariant-culture writer and returns it
 * from ToString. Every write path goes through ApplyIndent, which emits four spaces per indent
 * level only at the start of a line that follows WriteLine. Colors, tool tips and references are
 * accepted but never written.
 */
namespace Reflector
{
	using System;

	public class TextFormatter : IFormatter
	{
		private System.IO.StringWriter writer = new System.IO.StringWriter(System.Globalization.CultureInfo.InvariantCulture);
		private bool allowProperties = false;
		private bool newLine = false;
		private int indent = 0;

		public override string ToString()
		{
			return this.writer.ToString();
		}

		public void Write(string text)
		{
			this.ApplyIndent();
			this.writer.Write(text);
		}

		public void WriteDeclaration(string text)
		{
			this.WriteText(text);
		}

		public void WriteComment(string text)
		{
			this.WriteText(text, 0x808080);
		}

		public void WriteLiteral(string text)
		{
			this.WriteText(text, 0x800000);
		}

		public void WriteKeyword(string text)
		{
			this.WriteText(text, 0x000080);
		}

		public void WriteIndent()
		{
			this.indent++;
		}

		public void WriteLine()
		{
			this.writer.WriteLine();
			this.newLine = true;
		}

		public void WriteOutdent()
		{
			this.indent--;
		}

		public void WriteReference(string text, string toolTip, object reference)
		{
			this.ApplyIndent();
			this.writer.Write(text);
		}

		/// <summary>
		/// Ignored while AllowProperties is false; once it is true, any call throws
		/// NotSupportedException.
		/// </summary>
		public void WriteProperty(string propertyName, string propertyValue)
		{
			if (this.allowProperties)
			{
				throw new NotSupportedException();
			}
		}

		public bool AllowProperties
		{
			get { return this.allowProperties; }
			set { this.allowProperties = value; }
		}

		private void WriteText(string text)
		{
			this.ApplyIndent();
			this.writer.Write(text);
		}

		private void WriteText(string text, int color)
		{
			this.ApplyIndent();
			this.writer.Write(text);
		}

		/// <summary>
		/// Indentation is applied lazily. At level 2, the first write after a line break gets eight
		/// spaces and later writes on that line get none. The very first write gets none either,
		/// because newLine starts false.
		/// </summary>
		private void ApplyIndent()
		{
			if (this.newLine)
			{
				for (int i = 0; i < this.indent; i++)
				{
					this.writer.Write("    ");
				}
				this.newLine = false;
			}
		}
	}
}
