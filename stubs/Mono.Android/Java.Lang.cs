// Stands in for Mono.Android's Java.Lang.Object: the base of the Android types, and a string handed out as one
namespace Java.Lang
{
	public class Object
	{
		string text;

		public static implicit operator Object(string value)
		{
			return new Object { text = value };
		}

		public static explicit operator string(Object value)
		{
			return value.ToString();
		}

		public override string ToString()
		{
			return text ?? base.ToString();
		}
	}
}
