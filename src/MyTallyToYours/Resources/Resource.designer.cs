// The app's R class: the ids of the resources under Resources/
[assembly: global::Android.Runtime.ResourceDesignerAttribute("MyTallyToYours.Resource", IsApplication = true)]

namespace MyTallyToYours
{
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int course = 0x7f020000;
			public const int EW_Close = 0x7f020001;
			public const int EW_Open = 0x7f020002;
			public const int logo = 0x7f020003;
			public const int stopwatch = 0x7f020004;
			public const int text = 0x7f020005;
			public const int video = 0x7f020006;
		}

		public partial class Layout
		{
			public const int about = 0x7f030000;
			public const int ActMain = 0x7f030001;
			public const int contents = 0x7f030002;
			public const int ContentsRow = 0x7f030003;
			public const int courses = 0x7f030004;
			public const int list_group = 0x7f030005;
			public const int list_item = 0x7f030006;
			public const int tutorial = 0x7f030007;
			public const int videos = 0x7f030008;
			public const int VideosRow = 0x7f030009;
			public const int videoview = 0x7f03000a;
		}

		public partial class String
		{
			public const int abTab1 = 0x7f040000;
			public const int abTab2 = 0x7f040001;
			public const int abTab3 = 0x7f040002;
			public const int abTab4 = 0x7f040003;
			public const int ApplicationName = 0x7f040004;
		}

		public partial class Id
		{
			public const int fragment_container = 0x7f050000;
			public const int imgOpenClose = 0x7f050001;
			public const int lblListHeader = 0x7f050002;
			public const int lblListItem = 0x7f050003;
			public const int lstViewContent = 0x7f050004;
			public const int lstViewVideos = 0x7f050005;
			public const int lvExp = 0x7f050006;
			public const int txtContent = 0x7f050007;
			public const int txtDevelopedAt = 0x7f050008;
			public const int txtHeading = 0x7f050009;
			public const int txtPhoto = 0x7f05000a;
			public const int txtVideoName = 0x7f05000b;
			public const int videoview1 = 0x7f05000c;
		}
	}
}
