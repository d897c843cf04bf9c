using System.Collections.Generic;
using System.Collections.ObjectModel;

/// <summary>
/// The arguments handed to a ConstructorCall, in order.
/// </summary>
internal sealed class ArgumentList : ReadOnlyCollection<object>
{
	/// <summary>
	/// The shared list without arguments.
	/// </summary>
	public static readonly ArgumentList Empty = new ArgumentList(new object[0]);

	public ArgumentList(IList<object> arguments) : base(arguments)
	{
	}
}
