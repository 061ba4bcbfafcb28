using System;
using System.Collections;
using System.IO;
using Xunit;

namespace PrjShiyousyoMaker.Tests
{
	public class ClsToolTests
	{
		private static readonly String strBaseDir = Path.GetDirectoryName(typeof(ClsTool).Assembly.Location);

		[Fact]
		public void GetPathResolvesBesideAssembly()
		{
			Assert.Equal(Path.Combine(strBaseDir, "a.csv"), ClsTool.GetPath("  a.csv "));
			Assert.Equal(strBaseDir, ClsTool.GetPath(""));
		}

		[Fact]
		public void GetEscapeCsvDoublesQuotes()
		{
			Assert.Equal("a\"\"b", ClsTool.GetEscapeCsv("a\"b"));
		}

		[Fact]
		public void CopyDirectoryCopiesTreeAndSkipsIgnoredNames()
		{
			String strRoot = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			String strSource = Path.Combine(strRoot, "src");
			String strDest = Path.Combine(strRoot, "dest");
			Directory.CreateDirectory(Path.Combine(strSource, "sub"));
			Directory.CreateDirectory(strDest);
			File.WriteAllText(Path.Combine(strSource, "a.txt"), "new");
			File.WriteAllText(Path.Combine(strSource, "skip.txt"), "new");
			File.WriteAllText(Path.Combine(strSource, "sub", "b.txt"), "b");
			File.WriteAllText(Path.Combine(strSource, "sub", "skip.txt"), "new");
			File.WriteAllText(Path.Combine(strDest, "a.txt"), "old");
			File.WriteAllText(Path.Combine(strDest, "skip.txt"), "old");
			Hashtable tblIgnore = new Hashtable();
			tblIgnore["skip.txt"] = true;
			try
			{
				ClsTool.CopyDirectory(strSource, strDest + Path.DirectorySeparatorChar, tblIgnore);

				Assert.Equal("new", File.ReadAllText(Path.Combine(strDest, "a.txt")));
				Assert.Equal("old", File.ReadAllText(Path.Combine(strDest, "skip.txt")));
				Assert.Equal("b", File.ReadAllText(Path.Combine(strDest, "sub", "b.txt")));
				Assert.False(File.Exists(Path.Combine(strDest, "sub", "skip.txt")));
			}
			finally
			{
				Directory.Delete(strRoot, true);
			}
		}

		[Fact]
		public void GetListSkeDirectoryKeepsSkeletonPrefixOnly()
		{
			String[] lstName = { "skeletonT1", "SkeletonT2", "my-skeletonT3" };
			foreach (String strName in lstName)
			{
				Directory.CreateDirectory(Path.Combine(strBaseDir, strName));
			}
			try
			{
				Object[] lstSke = ClsTool.GetListSkeDirectory().ToArray();

				Assert.Contains(Path.Combine(strBaseDir, lstName[0]), lstSke);
				Assert.DoesNotContain(Path.Combine(strBaseDir, lstName[1]), lstSke);
				Assert.DoesNotContain(Path.Combine(strBaseDir, lstName[2]), lstSke);
			}
			finally
			{
				foreach (String strName in lstName)
				{
					Directory.Delete(Path.Combine(strBaseDir, strName));
				}
			}
		}
	}
}
