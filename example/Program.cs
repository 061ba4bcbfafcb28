using System;
using System.Collections;
using System.IO;

namespace PrjShiyousyoMaker
{
	public class Program
	{
		/// <summary>
		/// Copies each skeleton folder beside the program into the folder named by the first
		/// argument, skipping the file names given after it, and prints a CSV line per folder.
		/// </summary>
		public static void Main(String[] clArgs)
		{
			String strDestRoot = ClsTool.GetPath(clArgs[0]);
			Hashtable tblIgnore = new Hashtable();
			for (int i = 1; i < clArgs.Length; i++)
			{
				tblIgnore[clArgs[i]] = true;
			}

			foreach (String strSource in ClsTool.GetListSkeDirectory())
			{
				String strDest = Path.Combine(strDestRoot, Path.GetFileName(strSource));
				ClsTool.CopyDirectory(strSource, strDest, tblIgnore);
				Console.WriteLine("\"" + ClsTool.GetEscapeCsv(strSource) + "\",\"" + ClsTool.GetEscapeCsv(strDest) + "\"");
			}
		}
	}
}
