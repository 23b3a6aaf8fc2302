// Stand-in for Unity's UI (UnityEngine.UI): a text and a slider hold what they show; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public Color color;
	}

	public class Slider : Component
	{
		public float value;
		public float maxValue;
	}
}
