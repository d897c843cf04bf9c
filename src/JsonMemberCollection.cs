using System.Collections.ObjectModel;


	internal sealed class JsonMemberCollection : KeyedCollection<string, MemberEntry>
	{
		public JsonMemberCollection()
		{
		}

		// This will get called when adding an item to the collection 
		// and allow us to define the key
		protected override string GetKeyForItem(MemberEntry item)
		{
			return item.GetName();
		}

		/// <summary>
		/// An optional entry never replaces an existing name. A required entry replaces an optional
		/// one, and two required entries with the same name throw.
		/// </summary>
		public void AddMember(MemberEntry entry)
		{
			if (Contains(entry.GetName()))
			{
				MemberEntry member;
				if (entry.GetIsOptional())
				{
					return;
				}

				member = this[entry.GetName()];
				if (!member.GetIsOptional())
				{
                    throw new JsonSerializationException(string.Format("A member with the name '{0}' already exists on {1}. Use the JsonPropertyAttribute to specify another name.", entry.GetName(), entry.GetMember().DeclaringType));
				}
				Remove(member);
			}

			Add(entry);
		}
	}
