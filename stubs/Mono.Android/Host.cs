// Stands in for the device's side of Android: the activity stack, taps, rotation and the screen drawn as text, over the app's resources
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public class Host
	{
		static string folder;
		static Type resource;
		static XElement strings;
		readonly List<Activity> stack = new List<Activity>();
		Intent outside;

		public Host(Assembly app)
		{
			folder = Path.GetDirectoryName(app.Location);
			resource = app.GetType(app.GetCustomAttribute<ResourceDesignerAttribute>().FullName);
			strings = XElement.Load(File("Resources", "values", "Strings.xml"));
			StartActivity(new Intent(null, app.GetTypes().Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)));
		}

		public Activity Top
		{
			get { return stack.LastOrDefault(); }
		}

		internal static string File(params string[] path)
		{
			return Path.Combine(path.Prepend(folder).ToArray());
		}

		internal static string Name(string kind, int id)
		{
			return resource.GetNestedType(kind).GetFields().First(field => (int)field.GetValue(null) == id).Name;
		}

		internal static int Id(string kind, string name)
		{
			return (int)resource.GetNestedType(kind).GetField(name).GetValue(null);
		}

		internal static string Text(string value)
		{
			if (value == null || !value.StartsWith("@string/"))
			{
				return value;
			}
			return strings.Elements("string").First(name => (string)name.Attribute("name") == value.Substring(8)).Value;
		}

		internal void StartActivity(Intent intent)
		{
			if (intent.Type == null)
			{
				outside = intent;
			}
			else
			{
				Launch(intent, null);
			}
		}

		void Launch(Intent intent, Bundle savedInstanceState)
		{
			var activity = (Activity)Activator.CreateInstance(intent.Type);
			activity.Host = this;
			activity.Intent = intent;
			activity.Title = Text(intent.Type.GetCustomAttribute<ActivityAttribute>().Label);
			stack.Add(activity);
			activity.OnCreate(savedInstanceState);
		}

		public void Tab(int position)
		{
			Top.ActionBar.SetSelectedNavigationItem(position);
		}

		public void Group(int position)
		{
			var list = Shown<ExpandableListView>();
			if (list != null && position < list.Adapter.GroupCount)
			{
				list.TapGroup(position);
			}
		}

		public void Child(int group, int child)
		{
			var list = Shown<ExpandableListView>();
			if (list != null && list.Expanded.Contains(group) && child < list.Adapter.GetChildrenCount(group))
			{
				list.TapChild(group, child);
			}
		}

		public void Item(int position)
		{
			var list = Shown<ListView>();
			if (list != null && position < list.Adapter.Count)
			{
				list.Tap(position);
			}
		}

		public void Tap(string name)
		{
			Top.FindViewById<View>(Id("Id", name)).PerformClick();
		}

		public void Rotate()
		{
			// Android also recreates the activity from its intent and saved state on rotation, but
			// first calls its pause, stop and destroy methods; this stub calls only
			// OnSaveInstanceState and then OnCreate.
			var state = new Bundle();
			Top.OnSaveInstanceState(state);
			Intent intent = Top.Intent;
			Back();
			Launch(intent, state);
		}

		public void Back()
		{
			// Pops the top activity without calling any of its methods, unlike Android, which lets
			// the activity handle back first.
			stack.RemoveAt(stack.Count - 1);
		}

		T Shown<T>() where T : View
		{
			return Top.Content.All().OfType<T>().FirstOrDefault();
		}

		public string Screen()
		{
			if (Top == null)
			{
				return "The app is closed.\n";
			}
			var lines = new List<string> { "== " + Top.Title + " ==" };
			ActionBar bar = Top.ActionBar;
			if (bar.NavigationMode == ActionBarNavigationMode.Tabs)
			{
				lines.Add(string.Join("  ", bar.Tabs.Select(tab => tab.Position == bar.SelectedNavigationIndex ? "[" + tab.Text + "]" : tab.Text)));
			}
			Draw(Top.Content, lines);
			if (Top.Dialog != null)
			{
				lines.Add("(dialog: " + Top.Dialog.Message + ")");
			}
			if (outside != null)
			{
				lines.Add("(sent outside the app: " + outside.Action + " " + outside.Data + ")");
			}
			return string.Join("\n", lines) + "\n";
		}

		static void Draw(View view, List<string> lines)
		{
			if (view.Visibility == ViewStates.Gone)
			{
				return;
			}
			switch (view)
			{
				case TextView text:
					lines.Add(text.Text);
					break;
				case ImageView image:
					lines.Add("(" + image.Picture + ")");
					break;
				case VideoView video:
					lines.Add("video " + video.Uri + (video.Playing ? ", playing" : ", not playing"));
					break;
				case ListView list:
					for (int i = 0; i < list.Adapter.Count; i++)
					{
						lines.Add(Row(list.Adapter.GetView(i, null, list)));
					}
					break;
				case ExpandableListView list:
					for (int group = 0; group < list.Adapter.GroupCount; group++)
					{
						bool open = list.Expanded.Contains(group);
						lines.Add(Row(list.Adapter.GetGroupView(group, open, null, list)));
						int count = open ? list.Adapter.GetChildrenCount(group) : 0;
						for (int child = 0; child < count; child++)
						{
							lines.Add("    " + Row(list.Adapter.GetChildView(group, child, child == count - 1, null, list)));
						}
					}
					break;
				case ViewGroup group:
					foreach (View child in group.Children)
					{
						Draw(child, lines);
					}
					break;
			}
		}

		static string Row(View row)
		{
			var parts = new List<string>();
			Draw(row, parts);
			return string.Join("  ", parts);
		}
	}
}
