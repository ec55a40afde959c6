// Stand-in for the Unity engine: the immediate-mode GUI, which lists what it draws and hands a click
// to the first control that holds it.
using System.Globalization;
using System.Text;

namespace UnityEngine
{
	public static class GUI
	{
		internal static Vector2? click;
		internal static string typed;
		static Rect? focus;
		static StringBuilder listing;

		internal static void Begin()
		{
			listing = new StringBuilder("--- screen\n");
		}

		internal static string End()
		{
			click = null;
			typed = null;
			return listing.ToString();
		}

		static void Add(string kind, Rect position, string what)
		{
			if (listing != null)
				listing.AppendLine(kind.PadRight(10) + position + " " + what.Replace("\n", "\\n"));
		}

		/// <summary>
		/// True once for the first control whose rect holds this pass's click.
		/// </summary>
		static bool Take(Rect position)
		{
			if (click == null || !position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Add("Label", position, "\"" + text + "\"");
		}

		public static void Label(Rect position, GUIContent content, GUIStyle style)
		{
			Label(position, content.text, style);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, new GUIContent(text), null);
		}

		public static bool Button(Rect position, GUIContent content)
		{
			return Button(position, content, null);
		}

		public static bool Button(Rect position, GUIContent content, GUIStyle style)
		{
			Add("Button", position, string.IsNullOrEmpty(content.text) ? "[" + (content.image == null ? "" : content.image.name) + "]" : "\"" + content.text + "\"");
			return Take(position);
		}

		public static string TextField(Rect position, string text)
		{
			if (Take(position))
				focus = position;
			if (focus.Equals(position) && typed != null)
			{
				text = typed;
				typed = null;
			}
			Add("TextField", position, "\"" + text + "\"");
			return text;
		}

		/// <summary>
		/// A click takes its x across the rect as the new value.
		/// </summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			Vector2? at = click;
			if (Take(position))
				value = leftValue + (at.Value.x - position.x) / position.width * (rightValue - leftValue);
			Add("Slider", position, value.ToString("0.##", CultureInfo.InvariantCulture));
			return value;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Add("Texture", position, "[" + image.name + "]");
		}
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			normal.background = other.normal.background;
		}

		/// <summary>
		/// A rough size: half the font size a character, on one line.
		/// </summary>
		public Vector2 CalcSize(GUIContent content)
		{
			// Unity measures the style's font, but this stub falls back to 12 when fontSize is 0.
			// For example, "Hello" at fontSize 0 gives 5 * 12 / 2 = 30 wide and 15 high.
			int size = fontSize > 0 ? fontSize : 12;
			return new Vector2(content.text.Length * size / 2f, size * 1.25f);
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIContent
	{
		public string text;
		public Texture image;

		/// <summary>
		/// The tooltip argument is dropped here, while Unity keeps it in GUIContent.tooltip.
		/// </summary>
		public GUIContent(string text, Texture image, string tooltip)
		{
			this.text = text;
			this.image = image;
		}

		public GUIContent(string text) : this(text, null, "")
		{
		}

		public GUIContent(Texture image) : this("", image, "")
		{
		}

		public GUIContent(string text, Texture image) : this(text, image, "")
		{
		}

		public GUIContent(string text, string tooltip) : this(text, null, tooltip)
		{
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// This is fixed at 1280 in the stub, while Unity reports the real screen width.
		/// </summary>
		public static int width = 1280;
	}
}
