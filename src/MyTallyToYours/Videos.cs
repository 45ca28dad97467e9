/*
 * Holds a video's name and image URL as settable strings.
 */
namespace MyTallyToYours
{
	public class Videos
	{
		public string Name { get; set; }
		public string ImageUrl { get; set; }
	}
}
