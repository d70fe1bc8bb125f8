/*
 * Tests the graph form by opening it with a FloatGraph, finding controls by name and rendering the
 * view to a bitmap. AssertScale repeats OnPaint's margin and mapping to check that each point's
 * pixel is ForeColor. It then counts the non-background pixels in the rightmost column as grid
 * lines. Other tests cover closing from the menu, dialog results, keeping bounds and split
 * position through an init file, the CanRender switch, and the XML text export.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Library;
using Xunit;

// Forms under Mono must not be opened from several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization=true)]

namespace Tests
{
	public class FormFloatGraphTests
	{
		static FormFloatGraph Open(FormFloatGraphMode mode,params float[] values)
		{
			FormFloatGraph form=new FormFloatGraph(mode);
			FloatGraph graph=new FloatGraph();
			graph.Description="Weekly sales";
			graph.Values=values;
			form.GraphView.TheGraph=graph;
			form.GraphView.CanRender=true;
			form.Show();
			return form;
		}

		static T Find<T>(Form form,string name) where T : class
		{
			Control[] found=form.Controls.Find(name,true);
			// Returns null when no control has the name or the first match is not a T.
			return found.Length==0?null:found[0] as T;
		}

		static Bitmap Render(CtrlFloatGraph view)
		{
			Bitmap bmp=new Bitmap(view.Width,view.Height);
			view.DrawToBitmap(bmp,new Rectangle(0,0,view.Width,view.Height));
			return bmp;
		}

		static void AssertScale(FormFloatGraph form,float lo,float hi,int lines,params float[] values)
		{
			CtrlFloatGraph view=form.GraphView;
			Bitmap bmp=Render(view);
			int margin=view.Font.Height;
			float height=view.ClientSize.Height-2*margin;
			for(int i=0;i<values.Length;i++)
			{
				float x=(i+0.5f)*view.ClientSize.Width/values.Length;
				float y=margin+height-(values[i]-lo)/(hi-lo)*height;
				Assert.Equal(view.ForeColor.ToArgb(),bmp.GetPixel((int)x,(int)y).ToArgb());
			}
			// The right edge holds no point, only the grid.
			int found=0;
			for(int y=0;y<bmp.Height;y++)
				if(bmp.GetPixel(bmp.Width-1,y).ToArgb()!=view.ColorOfBackground.ToArgb())
					found++;
			Assert.Equal(lines,found);
		}

		[Fact]
		public void WindowShowsDescriptionAndClosesFromFileMenu()
		{
			FormFloatGraph form=Open(FormFloatGraphMode.ShowAsWindow,3,7,42,87);
			Assert.Equal("Weekly sales",Find<TextBox>(form,"TextGraph").Text);
			Assert.Null(Find<Panel>(form,"PanelPush"));
			ToolStripMenuItem file=(ToolStripMenuItem)form.MainMenuStrip.Items[0];
			file.DropDownItems["MainFileClose"].PerformClick();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void DialogEndsThroughOkOrCancel()
		{
			foreach(DialogResult expected in new DialogResult[]{DialogResult.OK,DialogResult.Cancel})
			{
				FormFloatGraph form=new FormFloatGraph(FormFloatGraphMode.ShowAsDialog);
				Assert.False(form.ControlBox);
				ToolStripMenuItem file=(ToolStripMenuItem)form.MainMenuStrip.Items[0];
				Assert.Equal("Print",Assert.Single(file.DropDownItems).ToString());
				Timer timer=new Timer();
				timer.Interval=100;
				// The tick runs inside ShowDialog's message loop, so the click ends the modal loop
				// whose result the assert below checks.
				timer.Tick+=delegate
				{
					timer.Stop();
					(expected==DialogResult.OK?form.AcceptButton:form.CancelButton).PerformClick();
				};
				timer.Start();
				Assert.Equal(expected,form.ShowDialog());
				form.Dispose();
			}
		}

		[Fact]
		public void PlaceSizeAndSplitAreKept()
		{
			// Deleting the init file beside the assembly makes the first open use defaults, such
			// as a split position of 160.
			File.Delete(new AssemblyInfo().RPath+"LibFormFloatGraph.Init");
			FormFloatGraph form=Open(FormFloatGraphMode.ShowAsWindow,1,2);
			Assert.Equal(160,Find<Splitter>(form,"SplitMain").SplitPosition);
			form.SetBounds(30,40,700,500);
			Find<Splitter>(form,"SplitMain").SplitPosition=200;
			form.Close();
			form=Open(FormFloatGraphMode.ShowAsWindow,1,2);
			Assert.Equal(new Rectangle(30,40,700,500),form.Bounds);
			Assert.Equal(200,Find<Splitter>(form,"SplitMain").SplitPosition);
			form.Close();
		}

		[Fact]
		public void GraphIsDrawnOnlyWhenItCanRender()
		{
			FormFloatGraph form=Open(FormFloatGraphMode.ShowAsWindow,3,7,42,87);
			// Values 3..87 span 84, so the unit is 10 and the scale runs from 0 to 90 with ten
			// grid lines.
			AssertScale(form,0,90,10,3,7,42,87);
			form.GraphView.CanRender=false;
			Bitmap bmp=Render(form.GraphView);
			// With CanRender off, only the background is painted, and it is expected to be
			// DarkGray.
			for(int x=0;x<bmp.Width;x++)
				for(int y=0;y<bmp.Height;y++)
					Assert.Equal(Color.DarkGray.ToArgb(),bmp.GetPixel(x,y).ToArgb());
			form.Close();
		}

		[Fact]
		public void By10ScaleRoundsToPowersOfTen()
		{
			float[][] cases={new float[]{120,180},new float[]{5},new float[]{-15,25}};
			// Each row holds lo, hi and the line count. 120..180 spans 60 with a unit of 10,
			// giving seven lines. A lone 5 widens to 5..6, giving two. -15..25 spans 40 and rounds
			// out to -20..30, giving six.
			float[][] scales={new float[]{120,180,7},new float[]{5,6,2},new float[]{-20,30,6}};
			for(int i=0;i<cases.Length;i++)
			{
				FormFloatGraph form=Open(FormFloatGraphMode.ShowAsWindow,cases[i]);
				AssertScale(form,scales[i][0],scales[i][1],(int)scales[i][2],cases[i]);
				form.Close();
			}
		}

		[Fact]
		public void PushControlListsTheFormsTexts()
		{
			XmlDocument doc=new XmlDocument();
			XmlElement e=doc.CreateElement("Lang");
			// Constructing the form with an element is expected to fill that element with the
			// texts of its named controls and menu items.
			new FormFloatGraph(e);
			string texts="";
			foreach(XmlElement child in e.ChildNodes)
				texts+=child.Name+"="+child.InnerText+";";
			Assert.Contains("FormFloatGraph=Graph;",texts);
			foreach(string pair in new string[]{"MainFile=File;","MainFilePrint=Print;","MainFileClose=Close;","PushOK=OK;","PushCancel=Cancel;"})
				Assert.Contains(pair,texts);
			// These must be absent, which Push gives for anything whose text is empty.
			foreach(string name in new string[]{"PanelGraph","GraphView","SplitMain","TextGraph","PanelPush","MainFileLine0"})
				Assert.Null(e[name]);
		}
	}
}
