namespace Reflector.CodeModel
{
	/// <summary>
	/// How arguments are passed to a method; VariableArguments takes an argument list after the
	/// fixed parameters.
	/// </summary>
	public enum MethodCallingConvention
	{
		Default,
		VariableArguments
	}
}
