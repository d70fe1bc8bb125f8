/*
 * Holds a caption and the values plotted in order.
 */
namespace Library
{
	public class FloatGraph
	{
		public string Description;
		public float[] Values;
	}
}
