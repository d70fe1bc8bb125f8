using System.IO;

namespace Library
{
	public class AssemblyInfo
	{
		public string RPath
		{
			get{return Path.GetDirectoryName(typeof(AssemblyInfo).Assembly.Location)+Path.DirectorySeparatorChar;}
		}
	}
}
