// Stands in for the device: starts the app's MainLauncher activity, takes the taps typed on standard input and prints the screen after each
using System;
using System.Linq;
using System.Reflection;
using Android.App;

namespace Launcher
{
	public static class Program
	{
		public static void Main()
		{
			var host = new Host(Assembly.Load("MyTallyToYours"));
			Console.Write(host.Screen());
			string line;
			while (host.Top != null && (line = Console.ReadLine()) != null)
			{
				string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				int[] numbers = words.Skip(1).Select(word => int.TryParse(word, out int number) ? number : 0).ToArray();
				Console.WriteLine();
				Console.WriteLine("> " + line);
				switch (words.FirstOrDefault())
				{
					case "tab":
						host.Tab(numbers[0]);
						break;
					case "group":
						host.Group(numbers[0]);
						break;
					case "child":
						host.Child(numbers[0], numbers[1]);
						break;
					case "item":
						host.Item(numbers[0]);
						break;
					case "tap":
						host.Tap(words[1]);
						break;
					case "rotate":
						host.Rotate();
						break;
					case "back":
						host.Back();
						break;
					default:
						Console.WriteLine("Taps: tab N, group N, child G C, item N, tap NAME, rotate, back");
						break;
				}
				Console.Write(host.Screen());
			}
		}
	}
}
