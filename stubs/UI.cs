/*
 * Stand-in for Unity's UI controls, not Unity itself: they only hold the values that the scripts
 * read and write. The host uses a control by setting its value or calling its handler.
 */
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
	}
}
