using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;

/// <summary>
/// This class represents a collection of helper methods that assist in general C#
/// programming when going with a more Java-like approach.
/// </summary>
static class ListExtensions
{
	/// <summary>
	/// Converts a strongly types array to a generic list.
	/// </summary>
	/// <typeparam name="T">
	/// The type that will be stored in the list.
	/// </typeparam>
	/// <param name="array">
	/// The array of objects to convert to a list.
	/// </param>
	/// <returns>
	/// The generic list containing all the items of the given array.
	/// </returns>
	public static List<T> ToListFromArray<T> (T[] array)
	{
		// The result is a new list holding the same items. Changing it does not change the array.
		return new List<T> (array);
	} // ToListFromArray(T[])
	
	/// <summary>
	/// Determines if a collection has zero length or is <b>null</b>.
	/// </summary>
	/// <param name="collection">
	/// The collection to check the <see cref="ICollection.Count"/> and
	/// <b>null</b> status of.
	/// </param>
	/// <returns>
	/// <b>True</b> if the count is zero or the given collection is <b>null</b>,
	/// otherwise <b>false</b>.
	/// </returns>
	public static bool IsNullOrEmptyUntyped (ICollection collection)
	{
		return collection == null || collection.Count == 0;
	} // IsNullOrEmptyUntyped(ICollection)
	
	/// <summary>
	/// Determines if a collection has zero length or is <b>null</b>.
	/// </summary>
	/// <typeparam name="T">
	/// The type of the collection.
	/// </typeparam>
	/// <param name="collection">
	/// The collection to check the <see cref="ICollection{T}.Count"/> and
	/// <b>null</b> status of.
	/// </param>
	/// <returns>
	/// <b>True</b> if the count is zero or the given collection is <b>null</b>,
	/// otherwise <b>false</b>.
	/// </returns>
	public static bool IsNullOrEmptyCollection<T> (ICollection<T> collection)
	{
		return collection == null || collection.Count == 0;
	} // IsNullOrEmptyCollection(ICollection<T>)
	
	/// <summary>
	/// Determines if a list has zero length, is <b>null</b> or is otherwise
	/// considered empty.
	/// </summary>
	/// <typeparam name="T">
	/// The type of the list contained.
	/// </typeparam>
	/// <param name="list">
	/// The list to check the <see cref="ICollection{T}.Count"/> and <b>null</b>
	/// status of.
	/// </param>
	/// <returns>
	/// <b>True</b> if the count is zero, the given collection is <b>null</b> or the
	/// list is considered empty, otherwise <b>false</b>.
	/// </returns>
	public static bool IsNullOrEmptyList<T> (IList<T> list)
	{
		// A list with items can still count as empty if ReflectionHelpers.IsEffectivelyEmpty says
		// so.
		if (ListExtensions.IsNullOrEmptyCollection<T> (list))
			return true;
		else
			return ReflectionHelpers.IsEffectivelyEmpty<T> (list);
	} // IsNullOrEmptyList(IList<T>)
	
	/// <summary>
	/// Takes a given portion of the list that is defined by a start and end index.
	/// </summary>
	/// <typeparam name="T">
	/// The types of each item contained in the list.
	/// </typeparam>
	/// <param name="list">
	/// The list to extract a portion of.
	/// </param>
	/// <param name="start">
	/// The zero-based index within the list to start extraction at.
	/// </param>
	/// <param name="end">
	/// The zero-based index within the list to end extraction at.
	/// </param>
	/// <returns>
	/// The new list containing the extracted portion of the list.
	/// </returns>
	public static IList<T> Slice<T> (IList<T> list, int? start, int? end)
	{
		// Same as SliceWithStep with step 1. end is exclusive.
		return ListExtensions.SliceWithStep<T> (list, start, end, null);
	} // Slice(IList<T>, int?, int?)
	
	/// <summary>
	/// Takes a given portion of the list that is defined by a start and end index. If
	/// a step value is specified, each successive item that is returned will be
	/// incremented (to higher indices) by that amount. If not specified or set to 1,
	/// each successive item that is returned will be selected from contigious
	/// indices.
	/// </summary>
	/// <typeparam name="T">
	/// The types of each item contained in the list.
	/// </typeparam>
	/// <param name="list">
	/// The list to extract a portion of.
	/// </param>
	/// <param name="start">
	/// The zero-based index within the list to start extraction at.
	/// </param>
	/// <param name="end">
	/// The zero-based index within the list to end extraction at.
	/// </param>
	/// <param name="step">
	/// The amount of space between indices of successive items to return.
	/// </param>
	/// <returns>
	/// The new list containing the extracted portion of the list.
	/// </returns>
	public static IList<T> SliceWithStep<T> (
		IList<T> list,
		int? start,
		int? end,
		int? step
	) {
		// ensure that the list is valid
		if (list == null)
		{
			throw new ArgumentNullException ("#=q95QPbSBWgNCf5F8vdX2Myg==");
		}
		
		// ensure that the step is non-zero
		if (step == 0)
		{
			throw new ArgumentException ("Step cannot be zero.", "#=qJOrXyQ6VYdhYlXglPmAg6Q==");
		}
		
		List<T> returnList = new List<T>();
		
		// immediately return if the list is empty
		if (list.Count == 0)
		{
			return returnList;
		}
		
		// resolve the step and range properly
		step = step.HasValue == true ? step.Value : 1;
		int startResolved = start.HasValue == true ? start.Value : 0; // forward:0
		int endResolved =   end.HasValue   == true ? end.Value   : list.Count; // forward:end
		
		// handle index resolution from the end of the array when index is negative
		startResolved = (startResolved < 0) ? list.Count + startResolved : startResolved;
		endResolved = (endResolved < 0) ? list.Count + endResolved : endResolved;
		
		// clamp the given indexes to the valid bounds of the list
		if (step.Value < 0)
		{
			startResolved = start.HasValue == true ? Math.Min (startResolved, list.Count - 1) : list.Count - 1;
			endResolved = end.HasValue == true ? Math.Max (endResolved, -1) : -1;
		}
		else
		{
			startResolved = Math.Max (startResolved, 0);
			endResolved = Math.Min (endResolved, list.Count);
		}
		
		// add all items to the list subject to the range and step conditions
		for (int index = startResolved; step.Value > 0 ? index < endResolved : index > endResolved; index = index + step.Value)
		{
			returnList.Add (list[index]);
		}
		
		return returnList;
	} // SliceWithStep(IList<T>, int?, int?, int?)
	
	/// <summary>
	/// Within each group, items keep their order in source. A null key makes the dictionary throw.
	/// </summary>
	public static Dictionary<T, List<U>> GroupByKey <T, U> (
		ICollection<U> source,
		KeySelector<U, T> keySelector
	) {
		if (keySelector == null)
		{
			throw new ArgumentNullException ("keySelector");
		}

		Dictionary<T, List<U>> returnValue = new Dictionary<T,List<U>>();
		foreach (U item in source)
		{
			T key = keySelector (item);
			List<U> list;
			if (!returnValue.TryGetValue (key, out list))
			{
				list = new List<U>();
				returnValue.Add (key, list);
			}
			list.Add (item);
		}
		return returnValue;
	} // GroupByKey<T, U>(ICollection<U>, KeySelector<U, T>)

	public static void AddAll<T> (IList<T> list, IEnumerable<T> items)
	{
		if (list == null)
		{
			throw new ArgumentNullException ("#=qM4k081AsWUhqOFf$q5h6KA==");
		}			
		// A null items is a no-op rather than an error.
		if (items == null)
		{
			return;
		}
		foreach (T item in items)
		{
			list.Add (item);
		}
	} // AddAll<T>(IList<T>, IEnumerable<T>)
	
	/// <summary>
	/// Keeps the first occurrence of each item in original order, using default equality. Each item
	/// is checked against the result with Contains, so the cost grows with the square of the count.
	/// </summary>
	public static List<T> Distinct<T> (List<T> list)
	{
		List<T> returnList = new List<T>();
		foreach (T item in list)
		{
			if (!returnList.Contains (item))
			{
				returnList.Add (item);
			}
		}
		return returnList;
	} // Distinct(List<T>)
	
	/// <summary>
	/// Needs at least one list, otherwise indexing lists[0] throws. Any empty inner list gives no
	/// results. Example: [1, 2] and [a, b] give [1, a], [1, b], [2, a], [2, b].
	/// </summary>
	public static List<List<T>> CartesianProduct<T> (IList<T>[] lists)
	{
		List<List<T>> returnList = new List<List<T>>();
		Dictionary<int, T> buildHash = new Dictionary<int, T>();
		FillCartesianProduct<T> (
			new List<IList<T>> (lists),
			0,
			buildHash,
			returnList
		);
		return returnList;
	} // CartesianProduct(IList<T>[])
	
	private static void FillCartesianProduct<T> (
		IList<IList<T>> lists,
		int level,
		Dictionary<int, T> buildHash,
		List<List<T>> results
	) {
		IList<T> source = lists[level];
		for (int index = 0; index < source.Count; index++)
		{
			// Each level overwrites only its own key. At the last level the dictionary holds
			// exactly one pick per level, keyed 0 to Count - 1.
			buildHash[level] = source[index];
			if (level == lists.Count - 1)
			{
				List<T> item = new List<T>();
				for (int index2 = 0; index2 < buildHash.Count; index2++)
				{
					item.Add (buildHash[index2]);
				}
				results.Add (item);
			}
			else
			{
				FillCartesianProduct<T> (lists, level + 1, buildHash, results);
			}
		}
	} // FillCartesianProduct(IList<IList<T>>, int, Dictionary<int, T>, List<List<T>>)
	
	public static List<T> ToGenericList<T> (ICollection collection)
	{
		if (collection == null)
		{
			throw new ArgumentNullException ("#=qrSaNy_b5enhZDsBFxBAlgw==");
		}
		
		// Throws if an element cannot be stored in a T array.
		T[] items = new T[collection.Count];
		collection.CopyTo (items, 0);
		return new List<T>(items);
	} // ToGenericList<T>(ICollection)
	
	public static bool SequenceEquals<T> (IList<T> first, IList<T> second)
	{
		// Two nulls are equal and one null is not. Order matters, and items are compared with
		// EqualityComparer<T>.Default.
		if (first == null || second == null)
			return first == null && second == null;
		if (first.Count != second.Count)
			return false;

		EqualityComparer<T> comparer = EqualityComparer<T>.Default;
		for (int i = 0; i < first.Count; i++)
		{
			if (!comparer.Equals (first[i], second[i]))
				return false;
		}
		return true;
	} // SequenceEquals(IList<T>, IList<T>)
	
	/// <summary>
	/// Returns the only item in the given sequence or false if the sequence is empty.
	/// </summary>
	/// <typeparam name="T">
	/// The type of each item in the list.
	/// </typeparam>
	/// <param name="list">
	/// The list to check.
	/// </param>
	/// <param name="value">
	/// The single item stored in the given list. If this method returns <b>false</b>,
	/// the default value for the type of items in the list is set to this.
	/// </param>
	/// <returns>
	/// <b>False</b> if there were no items in the given list.
	/// </returns>
	public static bool TrySingle<T> (IList<T> list, out T value)
	{
		return TrySingleOrDefault<T> (list, false, out value);
	} // TrySingle<T>(IList<T>, out T)
	
	/// <summary>
	/// Returns the only item in the given sequence or false if it cannot be picked.
	/// </summary>
	/// <typeparam name="T">
	/// The type of each item in the list.
	/// </typeparam>
	/// <param name="list">
	/// The list to check.
	/// </param>
	/// <param name="allowDefault">
	/// If the given list is empty, indicates whether the default value is picked
	/// instead of failing.
	/// </param>
	/// <param name="value">
	/// The single item stored in the given list. If this method returns <b>false</b>,
	/// the default value for the type of items in the list is set to this.
	/// </param>
	/// <returns>
	/// <b>False</b> if no single item could be picked from the given list.
	/// </returns>
	public static bool TrySingleOrDefault<T> (
		IList<T> list,
		bool allowDefault,
		out T value
	) {
		return TryGetter.TryGet<T> (delegate {return ListExtensions.GetSingleOrDefault<T> (list, allowDefault);}, out value);
	} // TrySingleOrDefault<T>(IList<T>, bool, out T)
	
	/// <summary>
	/// Returns the only item in the given sequence. An exception is thrown if the
	/// sequence is empty or if it contains more than one element.
	/// </summary>
	/// <typeparam name="T">
	/// The type of each item in the list.
	/// </typeparam>
	/// <param name="list">
	/// The list to check.
	/// </param>
	/// <returns>
	/// The item stored in the given sequence.
	/// </returns>
	/// <exception cref="Exception">
	/// Thrown if 0 items or more than 1 item is found in the given list.
	/// </exception>
	public static T GetSingle<T> (IList<T> list)
	{
		return GetSingleOrDefault<T> (list, false);
	} // GetSingle<T>(IList<T>)
	
	/// <summary>
	/// Returns the only item in the given sequence. An exception is thrown if the
	/// sequence contains more than one element, or if it is empty and no default
	/// is allowed.
	/// </summary>
	/// <typeparam name="T">
	/// The type of each item in the list.
	/// </typeparam>
	/// <param name="list">
	/// The list to check.
	/// </param>
	/// <param name="allowDefault">Returns the default value instead of
	/// throwing an exception if the list is empty.</param>
	/// <returns>
	/// The item stored in the given list or throws an exception.
	/// </returns>
	/// <exception cref="Exception">
	/// Thrown if no items (unless allowed) or more than 1 items are found.
	/// </exception>
	public static T GetSingleOrDefault<T> (IList<T> list, bool allowDefault)
	{
		// list must not be null. Two or more items always throw, even when allowDefault is set.
		if (list.Count == 1)
			return list[0];
		if (allowDefault && list.Count == 0)
			return default (T);

		throw new Exception (string.Format (
			"Expected single {0} in list but got {1}.",
			typeof (T),
			list.Count
		));
	} // GetSingleOrDefault<T>(IList<T>, bool)

	/// <summary>
	/// Returns a filtered <see cref="IList{T}"/> excluding any values found in the
	/// <paramref name="excluded"/> list.
	/// </summary>
	/// <typeparam name="T">
	/// The type of items in the list.
	/// </typeparam>
	/// <param name="list">
	/// The source list, not modified by this method.
	/// </param>
	/// <param name="excluded">
	/// The set of values that will be filtered out from <paramref name="list"/>. If
	/// <b>null</b>, the method simply returns a copy of the original list.
	/// </param>
	/// <returns>
	/// A filtered clone of the original.
	/// </returns>
	/// <exception cref="ArgumentNullException">
	/// Thrown if <paramref name="list"/> is <b>null</b>.
	/// </exception>
	public static IList<T> Except<T> (IList<T> list, IList<T> excluded)
	{
		// validate given parameters
		ArgumentValidator.ThrowIfNull (list, "list");

		// initialize list with the capacity of the source
		List<T> returnValue =
			new List<T> (list.Count);

		// Order and duplicates of list are kept. Each item costs one Contains call on excluded.
		foreach (T item in list)
		{
			// skip any matching items
			if (excluded == null || excluded.Contains (item) == false)
			{
				// otherwise add to the final result
				returnValue.Add (item);
			}
		}
		return returnValue;
	} // Except<T>(IList<T>, IList<T>)
	
	/// <summary>
	/// Converts the given enumerable into an array.
	/// </summary>
	/// <typeparam name="T">
	/// The type of the items contained within.
	/// </typeparam>
	/// <param name="enumerable">
	/// The source for the array.
	/// </param>
	/// <returns>
	/// An array containing the items in the source.
	/// </returns>
	public static T[] ToArrayCopy<T> (IEnumerable<T> enumerable)
	{
		ArgumentValidator.ThrowIfNull (enumerable, "enumerable");

		// return the original array if an array is already given
		if (enumerable is T[])
		{
			// The same array instance is returned, so changing the result changes the caller's
			// array.
			return (T[])enumerable;
		}

		// save the values temporarily in a list and then return the array by converting
		// the list
		List<T> tempList =
			new List<T> (enumerable);
		return tempList.ToArray();
	} // ToArrayCopy(IEnumerable<T>)

	/// <summary>
	/// listType is the element type. Example: typeof(int) gives a new List&lt;int&gt;.
	/// </summary>
	public static object CreateListOfType (Type listType)
	{
		ArgumentValidator.ThrowIfNull (listType, "listType");
		
		return ReflectionHelpers.CreateGenericInstance (
			typeof (List<>),
			listType,
			new object[0]
		);
	} // CreateListOfType(Type)

	public static bool IsListType (Type listType)
	{
		ArgumentValidator.ThrowIfNull (listType, "listType");

		// True for arrays, non-generic IList types and any type implementing IList<T>.
		if (listType.IsArray)
			return true;
		else if (typeof (IList).IsAssignableFrom (listType))
			return true;
		else if (ReflectionHelpers.ImplementsGenericDefinition (listType, typeof (IList<>)))
			return true;
		else
			return false;
	} // IsListType(Type)
	
	/// <summary>
	/// Arrays and ReadOnlyCollection types cannot be filled in place. For them a temporary list is
	/// filled first and then converted into listType after populateList has run.
	/// </summary>
	public static IList CreateAndPopulateList (Type listType, Action<IList> populateList)
	{
		ArgumentValidator.ThrowIfNull (listType, "listType");
		ArgumentValidator.ThrowIfNull (populateList, "populateList");

		IList list;
		bool isReadOnly = false;
		Type readOnlyCollectionType;

		if (listType.IsArray)
		{
			list = new ArrayList();
			isReadOnly = true;
		}			
		else if (ReflectionHelpers.TryGetGenericImplementation (
			listType,
			typeof (ReadOnlyCollection<>),
			out readOnlyCollectionType
		)) {
			Type readOnlyCollectionContentType = readOnlyCollectionType.GetGenericArguments()[0];
			Type enumerableType = ReflectionHelpers.MakeGenericType (
				typeof (IEnumerable<>),
				new Type[]
				{
					readOnlyCollectionContentType
				}
			);
			bool hasEnumerableConstructor = false;
			
			// Checked before filling, so a type that cannot be built fails before populateList
			// runs.
			foreach (ConstructorInfo info in listType.GetConstructors())
			{
				IList<ParameterInfo> parameters = info.GetParameters();
				if ((parameters.Count == 1) && enumerableType.IsAssignableFrom (parameters[0].ParameterType))
				{
					hasEnumerableConstructor = true;
				}
			}
			if (!hasEnumerableConstructor)
			{
				throw new Exception (string.Format (
					"Readonly type {0} does not have a public constructor that takes a type that implements {1}.",
					listType,
					enumerableType
				));
			}
			// The temporary list is passed to listType's IEnumerable constructor once filled.
			list = (IList)CreateListOfType (readOnlyCollectionContentType);
			isReadOnly = true;
		}
		else if (typeof (IList).IsAssignableFrom (listType) && ReflectionHelpers.HasDefaultConstructor (listType))
		{
			// Other list types need a parameterless constructor and are filled directly.
			list = (IList)Activator.CreateInstance (listType);
		}
		else
		{
			throw new Exception (string.Format ("Cannot create and populate list type {0}.", listType));
		}
		
		populateList.Invoke (list);

		// convert to the array as necessary
		if (isReadOnly)
		{
			if (listType.IsArray)
			{
				// The ArrayList is turned into an array of listType's element type.
				list = ((ArrayList)list).ToArray (ReflectionHelpers.GetCollectionItemType (listType));
			}
			else if (ReflectionHelpers.ImplementsGenericDefinition (listType, typeof (ReadOnlyCollection<>)))
			{
				list = (IList)Activator.CreateInstance (listType, list);
			}
		}
		return list;
	} // CreateAndPopulateList(Type, Action<IList>)
} // ListExtensions
