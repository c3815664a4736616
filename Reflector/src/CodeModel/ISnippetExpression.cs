namespace Reflector.CodeModel
{
	/// <summary>
	/// Source text taken as it is.
	/// </summary>
	public interface ISnippetExpression : IExpression
	{
		string Value { get; }
	}
}
