using UnityEngine;

namespace Planetbase
{
	public class GuiStyles : Singleton<GuiStyles>
	{
		/// <summary>
		/// A label style of the font size (its value in pixels), style and anchor; there is one
		/// font type.
		/// </summary>
		public GUIStyle getLabelStyle(FontSize fontSize, FontStyle fontStyle, TextAnchor anchor, FontType fontType)
		{
			GUIStyle style = new GUIStyle();
			style.fontSize = (int)fontSize;
			style.fontStyle = fontStyle;
			style.alignment = anchor;
			return style;
		}
	}
}
