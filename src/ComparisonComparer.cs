using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Turns a Comparison delegate into a comparer, generic and non-generic, so it can sort both typed
/// lists and ArrayList adapters.
/// </summary>
internal sealed class ComparisonComparer<T> : IComparer<T>, IComparer
{
	private Comparison<T> comparison;

	public ComparisonComparer(Comparison<T> comparison)
	{
		this.comparison = comparison;
	}

	public int Compare(T first, T second)
	{
		return this.comparison(first, second);
	}

	int IComparer.Compare(object first, object second)
	{
		return this.comparison((T)first, (T)second);
	}
}
