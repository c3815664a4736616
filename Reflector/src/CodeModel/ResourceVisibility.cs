/*
 * Lists the two visibilities a resource can have: Public or Private.
 */
namespace Reflector.CodeModel
{
	public enum ResourceVisibility
	{
		Public,
		Private,
	}
}
