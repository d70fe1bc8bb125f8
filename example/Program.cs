/*
 * Builds the graph form from command-line arguments. It fills a FloatGraph with the description
 * and values parsed in the invariant culture, then either shows the form modally and prints its
 * result, or runs it as the main window.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Library;

namespace Example
{
	static class Program
	{
		// Arguments: an optional "dialog", then a description, then the values.
		[STAThread]
		static void Main(string[] args)
		{
			bool dialog=args.Length>0&&args[0]=="dialog";
			int first=dialog?1:0;
			FormFloatGraph form=new FormFloatGraph(dialog?FormFloatGraphMode.ShowAsDialog:FormFloatGraphMode.ShowAsWindow);
			// A graph is set only when at least one value follows the description, so "dialog"
			// alone or a lone description leaves the view empty.
			if(args.Length>first+1)
			{
				FloatGraph graph=new FloatGraph();
				graph.Description=args[first];
				graph.Values=new float[args.Length-first-1];
				for(int i=0;i<graph.Values.Length;i++)
					graph.Values[i]=float.Parse(args[first+1+i],CultureInfo.InvariantCulture);
				form.GraphView.TheGraph=graph;
				form.GraphView.CanRender=true;
			}
			if(dialog)
				Console.WriteLine(form.ShowDialog());
			else
				Application.Run(form);
		}
	}
}
