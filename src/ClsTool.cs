/*
 * Static helpers that resolve paths beside the running assembly, escape quotes for CSV fields,
 * recursively copy a directory tree while skipping listed file names, and find top-level
 * "skeleton" folders. GetListSkeDirectory builds on GetPath("") to search the assembly's own
 * directory.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace PrjShiyousyoMaker
{
	public class ClsTool
	{
		/// <summary>
		/// Trims clPath and combines it with the executing assembly's directory, so an empty string
		/// yields that directory itself.
		/// </summary>
		public static String GetPath(String clPath)
		{
			clPath = clPath.Trim();

			return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), clPath);
		}

		/// <summary>
		/// Doubles each quote, e.g. a"b becomes a""b, but does not add the surrounding quotes.
		/// </summary>
		public static String GetEscapeCsv(String clStr)
		{
			clStr = clStr.Replace("\"", "\"\"");

			return clStr;
		}

		/// <summary>
		/// 指定したディレクトリの内容を別のディレクトリにコピーする
		/// ディレクトリが無い場合は作成する
		/// 同名のファイルがある場合は、常に上書きする
		/// すべてのサブフォルダ内のファイル、サブフォルダも再帰的にコピーする
		/// </summary>
		/// <param name="clSourceDirName">コピー元のディレクトリの完全パス</param>
		/// <param name="clDestDirName">コピー先のディレクトリの完全パス</param>
		/// <param name="clTblIgnoreFileName">無視するファイル名</param>
		public static void CopyDirectory(string clSourceDirName, string clDestDirName, Hashtable clTblIgnoreFileName)
		{
			//コピー先のディレクトリがなければ作る
			if (Directory.Exists(clDestDirName) == false)
			{
				// Attributes are copied only when the directory is newly created here.
				Directory.CreateDirectory(clDestDirName);
				//属性もコピー
				File.SetAttributes(clDestDirName, File.GetAttributes(clSourceDirName));
			}

			//コピー先のディレクトリ名の末尾に"\"をつける
			if (clDestDirName[clDestDirName.Length - 1] != Path.DirectorySeparatorChar)
				clDestDirName = clDestDirName + Path.DirectorySeparatorChar;

			//コピー元のディレクトリにあるファイルをコピー
			String[] fileList = Directory.GetFiles(clSourceDirName);
			foreach (string str in fileList)
			{
				String strFileName = Path.GetFileName(str);

				// Ignored names are matched by bare file name at every depth, and only files are
				// skipped, never directories.
				if (clTblIgnoreFileName.ContainsKey(strFileName) == true)
				{
					continue;
				}

				//同名のファイルがあった時は、常に上書きする
				File.Copy(str, clDestDirName + strFileName, true);
			}

			//コピー元のディレクトリにあるディレクトリについて、再帰的に呼び出す
			string[] directories = Directory.GetDirectories(clSourceDirName);
			foreach (string directory in directories)
			{
				CopyDirectory(directory, clDestDirName + Path.GetFileName(directory), clTblIgnoreFileName);
			}
		}

		public static ArrayList GetListSkeDirectory()
		{
			ArrayList lstSkeDirectory = new ArrayList();

			string[] SubDirectories = Directory.GetDirectories(GetPath(""), "*", SearchOption.TopDirectoryOnly);
			for(int i = 0; i < SubDirectories.Length; i++)
			{
				// IndexOf equal to zero means the name starts with "skeleton", so "skeleton2"
				// matches but "myskeleton" does not.
				if (Path.GetFileName(SubDirectories[i]).IndexOf("skeleton") == 0)
				{
					lstSkeDirectory.Add(SubDirectories[i]);
				}
			}

			return lstSkeDirectory;
		}
	}
}
