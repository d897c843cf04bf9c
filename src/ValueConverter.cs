/*
 * Base for converters that report through CanConvert which types they handle; writing defaults to
 * a new JsonSerializer, and reading throws unless a subclass overrides ReadJson.
 */
using System;

	internal abstract class ValueConverter {

		public abstract bool CanConvert (Type objectType);

		protected ValueConverter ()
		{
		}

		public virtual void WriteJson (JsonWriter writer, object value)
		{
			JsonSerializer json = new JsonSerializer ();
			json.Serialize (writer, value);
		}

		public virtual object ReadJson (JsonReader reader, Type objectType)
		{
			throw new NotImplementedException (
					String.Format ("{0} has not overriden FromJson " +
					               "method.", this.GetType ().Name)
			);
		}
	}
