/*
 * Holds a heading, its text and an image URL as strings.
 */
namespace MyTallyToYours
{
	public class Contents
	{
		public string Heading { get; set; }
		public string Content { get; set; }
		public string ImageUrl { get; set; }
	}
}
