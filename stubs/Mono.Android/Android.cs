// Stands in for the small parts of Mono.Android: the resource designer attribute, bundle, log, URI, media player, drawable and screen orientation
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; set; }
		public bool IsApplication { get; set; }
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public void PutInt(string key, int value)
		{
			ints[key] = value;
		}

		public int GetInt(string key, int defaultValue)
		{
			return ints.GetValueOrDefault(key, defaultValue);
		}
	}
}

namespace Android.Util
{
	public static class Log
	{
		/// <summary>
		/// Writes to standard error and returns 0 in this stub; Android writes to logcat and
		/// returns the number of bytes written.
		/// </summary>
		public static int Debug(string tag, string msg)
		{
			Console.Error.WriteLine(tag + ": " + msg);
			return 0;
		}

		public static int Debug(string tag, string format, params object[] args)
		{
			return Debug(tag, string.Format(format, args));
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		string text;

		public static Uri Parse(string uriString)
		{
			return new Uri { text = uriString };
		}

		public override string ToString()
		{
			return text;
		}
	}
}

namespace Android.Media
{
	public class MediaPlayer : Java.Lang.Object
	{
		public interface IOnPreparedListener
		{
			void OnPrepared(MediaPlayer mp);
		}
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		internal byte[] Bytes;

		/// <summary>
		/// Keeps the raw bytes without decoding them, unlike Android, which decodes them as an
		/// image.
		/// </summary>
		public static Drawable CreateFromStream(Stream @is, string srcName)
		{
			var bytes = new MemoryStream();
			@is.CopyTo(bytes);
			return new Drawable { Bytes = bytes.ToArray() };
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		UserLandscape = 11
	}
}

namespace Android.Webkit
{
	internal class Declared
	{
	}
}

namespace Android.Views.Animations
{
	internal class Declared
	{
	}
}

namespace Android.Support.V4.Widget
{
	internal class Declared
	{
	}
}

namespace Square.Picasso
{
	internal class Declared
	{
	}
}
