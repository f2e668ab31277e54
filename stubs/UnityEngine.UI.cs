// Stand-in for Unity's UI components (UnityEngine.UI): Image, Text, RawImage and Slider hold
// what they would show; nothing is drawn.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		[SerializeField] Sprite m_Sprite;
		[SerializeField] Color m_Color = Color.white;

		public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
		public Color color { get { return m_Color; } set { m_Color = value; } }
	}

	public class Text : Behaviour
	{
		[SerializeField] string m_Text = "";
		public string text { get { return m_Text; } set { m_Text = value; } }
	}

	public class RawImage : Behaviour
	{
		[SerializeField] Texture2D m_Texture;
		public Texture2D texture { get { return m_Texture; } set { m_Texture = value; } }
	}

	/// The host moves the handle: it sets the value and fires the handler wired to it.
	public class Slider : Behaviour
	{
		[SerializeField] float m_Value;
		public float value { get { return m_Value; } set { m_Value = Mathf.Clamp01(value); } }
	}
}
