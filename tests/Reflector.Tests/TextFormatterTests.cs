/*
 * Checks TextFormatter's plain output: every Write kind lands as bare text, each indent level adds
 * four spaces at the start of a line, and WriteProperty is ignored or throws depending on
 * AllowProperties.
 */
using System;
using Xunit;

namespace Reflector.Tests
{
	public class TextFormatterTests
	{
		[Fact]
		public void WritesPlainTextWithFourSpacesPerLevel()
		{
			TextFormatter formatter = new TextFormatter();
			formatter.WriteKeyword("class");
			formatter.Write(" ");
			formatter.WriteDeclaration("C");
			formatter.WriteLine();
			formatter.Write("{");
			formatter.WriteIndent();
			formatter.WriteLine();
			formatter.WriteReference("int", "System.Int32", null);
			formatter.WriteLiteral(" x = 1");
			formatter.WriteComment(";");
			formatter.WriteOutdent();
			formatter.WriteLine();
			formatter.Write("}");

			string n = Environment.NewLine;
			Assert.Equal("class C" + n + "{" + n + "    int x = 1;" + n + "}", formatter.ToString());
		}

		[Fact]
		public void IndentIsWrittenOnlyAtTheFirstWriteAfterWriteLine()
		{
			TextFormatter formatter = new TextFormatter();
			// The indents made before and after "a" count from then on: "a" and "b" get no spaces,
			// the empty line gets none, and "c" gets two levels, which is eight spaces.
			formatter.WriteIndent();
			formatter.Write("a");
			formatter.WriteIndent();
			formatter.Write("b");
			formatter.WriteLine();
			formatter.WriteLine();
			formatter.Write("c");

			string n = Environment.NewLine;
			Assert.Equal("ab" + n + n + "        c", formatter.ToString());
		}

		[Fact]
		public void WritePropertyIsIgnoredUnlessAllowPropertiesIsSetThenThrows()
		{
			TextFormatter formatter = new TextFormatter();
			// With AllowProperties off, the call writes nothing.
			formatter.WriteProperty("Name", "Value");
			Assert.Equal("", formatter.ToString());

			formatter.AllowProperties = true;
			Assert.Throws<NotSupportedException>(() => formatter.WriteProperty("Name", "Value"));
		}
	}
}
