using System;

/// <summary>
/// Represents the constructor of a dynamically generated method that
/// returns a relatively complicated value.
/// </summary>
internal sealed class ConstructorCall
{
	#region Member Variables

	private string name;
	private ArgumentList args;

	#endregion

	#region Initialization

	/// <summary>
	/// Initializes a relatively complicated function to be invoked which
	/// can construct and optionally populate its own return type.
	/// </summary>
	/// <param name="name">The fully-qualified function name to invoke.</param>
	/// <param name="args">Optional.  Arguments to pass to the function.</param>
	public ConstructorCall(string name, ArgumentList args)
	{
		#region Preconditions

		// The name is required because ToString emits it right after "new ".
		if (name == null)
			throw new ArgumentNullException("name");
		// An empty name would print "new ()", which names no type.
		if (name.Length == 0)
			throw new ArgumentException("Constructor name cannot be empty.", "name");

		#endregion

		this.name = name;
		// A null argument list is replaced with the shared empty list, so GetArguments never
		// returns null.
		this.args = args ?? ArgumentList.Empty;
	}

	#endregion

	#region Public Methods

	/// <summary>
	/// Returns the list of arguments to pass to the constructor.
	/// </summary>
	/// <returns>
	/// The list of arguments.
	/// </returns>
	public ArgumentList GetArguments()
	{
		return args;
	}

	/// <summary>
	/// Returns a string indicating the name of the constructor that will be invoked.
	/// </summary>
	/// <returns>
	/// A string indicating the name of the constructor.
	/// </returns>
	public string GetName()
	{
		return name;
	}

	/// <summary>
	/// Returns a string indicating the constructor name and arguments that will be invoked.
	/// </summary>
	/// <returns>
	/// A string indicating the name of the constructor.
	/// </returns>
	public override string ToString()
	{
		System.Text.StringBuilder cb = new System.Text.StringBuilder("new ");
		cb.Append(name);
		cb.Append('(');
		// After construction args is never null, so this check only guards against later changes.
		if (args != null)
		{
			for (int i = 0; i < args.Count; i++)
			{
				// Arguments are appended in order using their string form, exactly as ArgumentList
				// provides them.
				if (i > 0)
					cb.Append(", ");
				cb.Append(args[i]);
			}
		}
		cb.Append(')');
		return cb.ToString();
	}

	#endregion
}
