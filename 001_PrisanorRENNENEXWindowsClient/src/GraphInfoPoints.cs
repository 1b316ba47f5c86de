using System.Collections.Generic;
using System.Drawing;

namespace Prisanor.RENNENEX.WindowsClient
{
	/// <summary>A spot on a drawn graph (a value point or a changes-log mark) with the texts shown on hover.</summary>
	public class GraphInfoPoint
	{
		public float X, Y, Width, Height;
		public string Text, Note;

		public GraphInfoPoint(float x, float y, float width, float height, string text, string note)
		{
			X = x; Y = y; Width = width; Height = height; Text = text; Note = note;
		}

		public bool Contains(int x, int y)
		{
			return new RectangleF(X, Y, Width, Height).Contains(x, y);
		}
	}

	public class GraphInfoPoints : List<GraphInfoPoint>
	{
	}
}
