/*
 * Keeps name=value settings in memory and loads them from, or saves them to, a text file of such
 * lines. FileLoad replaces every token, and a missing file leaves none. FormSave stores a form's
 * bounds as tokens; FormLoad restores them and keeps the current value for any absent key.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Library
{
	public class InitFile
	{
		Dictionary<string,string> tokens=new Dictionary<string,string>();

		public void FileLoad(string name)
		{
			tokens.Clear();
			if(!File.Exists(name))
				return;
			foreach(string line in File.ReadAllLines(name))
			{
				int i=line.IndexOf('=');
				// A line without '=', or one starting with it, is skipped. A later duplicate key
				// overwrites an earlier one.
				if(i>0)
					tokens[line.Substring(0,i)]=line.Substring(i+1);
			}
		}

		public void FileSave(string name)
		{
			List<string> lines=new List<string>();
			foreach(KeyValuePair<string,string> t in tokens)
				lines.Add(t.Key+"="+t.Value);
			File.WriteAllLines(name,lines);
		}

		public void TokenSet(string name,int value)
		{
			tokens[name]=value.ToString();
		}

		public int GetInt32(string name)
		{
			return GetInt32(name,0);
		}

		int GetInt32(string name,int missing)
		{
			string value;
			return tokens.TryGetValue(name,out value)?int.Parse(value):missing;
		}

		public void FormLoad(Form f)
		{
			f.SetBounds(GetInt32("Left",f.Left),GetInt32("Top",f.Top),GetInt32("Width",f.Width),GetInt32("Height",f.Height));
		}

		public void FormSave(Form f)
		{
			TokenSet("Left",f.Left);
			TokenSet("Top",f.Top);
			TokenSet("Width",f.Width);
			TokenSet("Height",f.Height);
		}
	}
}
