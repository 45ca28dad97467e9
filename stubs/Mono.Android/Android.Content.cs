// Stands in for Mono.Android's Android.Content: the context, intents and the app's assets
using System;
using System.IO;
using Android.App;
using Android.OS;
using Android.Views;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string LayoutInflaterService = "layout_inflater";

		internal Host Host;

		public Res.AssetManager Assets { get; } = new Res.AssetManager();

		public Java.Lang.Object GetSystemService(string name)
		{
			return name == LayoutInflaterService ? LayoutInflater.From(this) : null;
		}

		public void StartActivity(Intent intent)
		{
			Host.StartActivity(intent);
		}
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";

		internal readonly Type Type;
		internal readonly string Action;
		internal readonly Net.Uri Data;
		readonly Bundle extras = new Bundle();

		public Intent(Context packageContext, Type type)
		{
			Type = type;
		}

		public Intent(string action, Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent PutExtra(string name, int value)
		{
			extras.PutInt(name, value);
			return this;
		}

		public int GetIntExtra(string name, int defaultValue)
		{
			return extras.GetInt(name, defaultValue);
		}
	}
}

namespace Android.Content.Res
{
	public class AssetManager : Java.Lang.Object
	{
		public Stream Open(string fileName)
		{
			// Reads the asset from an Assets folder beside the app's assembly, not from an APK as
			// Android does.
			return File.OpenRead(Host.File("Assets", fileName));
		}
	}
}
