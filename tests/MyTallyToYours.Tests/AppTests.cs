/*
 * Drives the app through the Host with scripted taps and compares the text it draws against
 * expected screens. Each test starts a fresh Host on the app's assembly, which launches the main
 * launcher activity. The tests then call Tab, Group, Child, Item, Tap, Rotate and Back and read
 * Screen. The expected strings depend on the app's resource files and assets, such as its string
 * values and picture sizes.
 */
using Android.App;
using Xunit;

namespace MyTallyToYours.Tests
{
	public class AppTests
	{
		static Host Start()
		{
			return new Host(typeof(MainActivity).Assembly);
		}

		[Fact]
		public void StartShowsTheAboutTabAndTheDevelopedAtLine()
		{
			string screen = Start().Screen();
			Assert.StartsWith("== MyTallyToYours ==\n[About]  Courses  Tutorial  Videos\nMyTallyToYours teaches Tally", screen);
			Assert.EndsWith("\nDeveloped at www.developer.example\n", screen);
		}

		[Fact]
		public void DevelopedAtSendsTheSiteOutsideTheApp()
		{
			Host host = Start();
			// Tap finds the view by its id name and clicks it; an intent with no activity type is
			// only recorded and drawn as the last line.
			host.Tap("txtDevelopedAt");
			Assert.EndsWith("(sent outside the app: android.intent.action.VIEW http://www.developer.example)\n", host.Screen());
		}

		[Fact]
		public void CoursesListDurationsAndNumberedItems()
		{
			Host host = Start();
			host.Tab(1);
			host.Group(0);
			string screen = host.Screen();
			Assert.Contains("\n(EW_Close)  Tally Basics (2 weeks)\n    1. Introduction to Tally\n    2. Creating a company\n", screen);
			host.Child(0, 0);
			// Tapping a course item leaves the screen unchanged.
			Assert.Equal(screen, host.Screen());
		}

		[Fact]
		public void TutorialNumbersSubTopicsByModule()
		{
			Host host = Start();
			host.Tab(2);
			host.Group(1);
			Assert.Contains("\n(EW_Open)  Getting Started\n(EW_Close)  Accounts\n    2.1 Groups\n    2.2 Ledgers\n", host.Screen());
		}

		[Fact]
		public void OpeningAGroupClosesTheOneOpenBefore()
		{
			Host host = Start();
			host.Tab(1);
			host.Group(0);
			host.Group(1);
			// In these screens an expanded group's row shows EW_Close and a collapsed one EW_Open,
			// so opening group 1 has closed group 0.
			Assert.Contains("\n(EW_Open)  Tally Basics (2 weeks)\n(EW_Close)  Accounting with Tally (4 weeks)\n    1. Vouchers\n", host.Screen());
			host.Group(1);
			// Tapping the open group again collapses it, leaving no EW_Close row.
			Assert.DoesNotContain("EW_Close", host.Screen());
		}

		[Fact]
		public void RotationKeepsTheSelectedTab()
		{
			Host host = Start();
			host.Tab(2);
			host.Rotate();
			Assert.Contains("\nAbout  Courses  [Tutorial]  Videos\n(EW_Open)  Getting Started\n", host.Screen());
		}

		[Fact]
		public void SubTopicOpensItsSectionsAndScreenshots()
		{
			Host host = Start();
			host.Tab(2);
			host.Group(0);
			host.Child(0, 1);
			Assert.Equal("== Getting Started ==\nA new company  In Company Info choose Create Company, then give its name, address and financial year.\n"
				+ "Screenshot Company Creation : the form of a new company  (picture from the assets, 68 bytes)\n", host.Screen());
			host.Back();
			Assert.StartsWith("== MyTallyToYours ==\nAbout  Courses  [Tutorial]  Videos\n", host.Screen());
		}

		[Fact]
		public void SubTopicWithoutContentsOpensAnEmptyList()
		{
			Host host = Start();
			host.Tab(2);
			host.Group(1);
			host.Child(1, 2);
			// Only the title line is drawn, with no tab line and no rows.
			Assert.Equal("== Accounts ==\n", host.Screen());
		}

		[Fact]
		public void VideosListTheirTitlesWithThePlayPicture()
		{
			Host host = Start();
			host.Tab(3);
			Assert.Contains("\n(picture from the assets, 68 bytes)  Introduction to Tally\n(picture from the assets, 68 bytes)  Creating a company\n", host.Screen());
		}

		[Fact]
		public void VideoPlaysItsStreamOnceLoaded()
		{
			Host host = Start();
			host.Tab(3);
			host.Item(1);
			Assert.Equal("== Creating a company ==\nvideo http://media.example/mytallytoyours/app/company.mp4, playing\n", host.Screen());
		}
	}
}
