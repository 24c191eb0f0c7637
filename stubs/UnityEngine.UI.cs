// Stand-in for Unity's UI package (UnityEngine.UI): the Text and Image components src/ reads
// and writes, holding their state. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		public float fillAmount = 1f;
	}
}
