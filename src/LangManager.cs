/*
 * Collects control names and texts into child elements of an XML element. It recurses into child
 * controls, tool-strip items and their drop-downs.
 */
using System.Windows.Forms;
using System.Xml;

namespace Library
{
	public class LangManager
	{
		public static void PushControl(XmlElement e,Control c)
		{
			Push(e,c.Name,c.Text);
			foreach(Control child in c.Controls)
				PushControl(e,child);
			ToolStrip strip=c as ToolStrip;
			if(strip!=null)
				PushItems(e,strip.Items);
		}

		static void PushItems(XmlElement e,ToolStripItemCollection items)
		{
			foreach(ToolStripItem item in items)
			{
				Push(e,item.Name,item.Text);
				ToolStripDropDownItem drop=item as ToolStripDropDownItem;
				if(drop!=null)
					PushItems(e,drop.DropDownItems);
			}
		}

		static void Push(XmlElement e,string name,string text)
		{
			// Anything with no name or no text is left out.
			if(!string.IsNullOrEmpty(name)&&!string.IsNullOrEmpty(text))
				e.AppendChild(e.OwnerDocument.CreateElement(name)).InnerText=text;
		}
	}
}
