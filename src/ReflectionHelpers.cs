using System;
using System.Collections.Generic;

/// <summary>
/// Helpers over types and generic type definitions.
/// </summary>
static class ReflectionHelpers
{
	/// <summary>
	/// A list is effectively empty when it holds only default values (<b>null</b> for references).
	/// </summary>
	public static bool IsEffectivelyEmpty<T> (IList<T> list)
	{
		EqualityComparer<T> comparer = EqualityComparer<T>.Default;
		foreach (T item in list)
		{
			if (!comparer.Equals (item, default (T)))
				return false;
		}
		return true;
	} // IsEffectivelyEmpty<T>(IList<T>)

	/// <summary>
	/// Creates an instance of the generic definition closed over the given type argument.
	/// </summary>
	public static object CreateGenericInstance (Type genericTypeDefinition, Type typeArgument, object[] arguments)
	{
		return Activator.CreateInstance (MakeGenericType (genericTypeDefinition, new Type[] { typeArgument }), arguments);
	} // CreateGenericInstance(Type, Type, object[])

	public static bool ImplementsGenericDefinition (Type type, Type genericTypeDefinition)
	{
		Type implementation;
		return TryGetGenericImplementation (type, genericTypeDefinition, out implementation);
	} // ImplementsGenericDefinition(Type, Type)

	/// <summary>
	/// Finds the closed type of the generic definition that the type is, derives from or implements.
	/// </summary>
	public static bool TryGetGenericImplementation (Type type, Type genericTypeDefinition, out Type implementation)
	{
		List<Type> candidates = new List<Type> ();
		for (Type current = type; current != null; current = current.BaseType)
			candidates.Add (current);
		if (genericTypeDefinition.IsInterface)
			candidates.AddRange (type.GetInterfaces ());

		foreach (Type candidate in candidates)
		{
			if (candidate.IsGenericType && candidate.GetGenericTypeDefinition () == genericTypeDefinition)
			{
				implementation = candidate;
				return true;
			}
		}
		implementation = null;
		return false;
	} // TryGetGenericImplementation(Type, Type, out Type)

	public static Type MakeGenericType (Type genericTypeDefinition, Type[] typeArguments)
	{
		return genericTypeDefinition.MakeGenericType (typeArguments);
	} // MakeGenericType(Type, Type[])

	/// <summary>
	/// True for value types and for types with a public parameterless constructor.
	/// </summary>
	public static bool HasDefaultConstructor (Type type)
	{
		return type.IsValueType || type.GetConstructor (Type.EmptyTypes) != null;
	} // HasDefaultConstructor(Type)

	/// <summary>
	/// The element type of an array, or the item type of an <see cref="IEnumerable{T}"/>; otherwise <b>null</b>.
	/// </summary>
	public static Type GetCollectionItemType (Type type)
	{
		if (type.IsArray)
			return type.GetElementType ();
		Type enumerableType;
		if (TryGetGenericImplementation (type, typeof (IEnumerable<>), out enumerableType))
			return enumerableType.GetGenericArguments ()[0];
		return null;
	} // GetCollectionItemType(Type)
} // ReflectionHelpers
