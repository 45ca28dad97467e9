/*
 * Holds a heading, body text and photo view; the Java.Lang.Object base lets Android APIs hold
 * instances.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Square.Picasso;
namespace MyTallyToYours
{
	public class ContentsViewHolder : Java.Lang.Object
	{ 
		public TextView Heading { get; set; }
		public TextView Contents { get; set; }
		public ImageView Photo { get; set; }
	}
}
