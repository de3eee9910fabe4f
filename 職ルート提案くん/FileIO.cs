/*
 * Writes a list box's rows to a UTF-8 text file, and reads such a file back into a list box,
 * keeping only lines that name a known job.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace 職ルート提案くん
{
	/* リストのファイル入出力 */
	public class FileIO
	{
		SearchZentei search = new SearchZentei();

		/* mode 0:表示のまま全部　mode 1:職業名だけ(見出しの行は書かない) */
		public string Output_File(string path, ListBox list, int mode)
		{
			List<string> lines = new List<string>();
			foreach (object item in list.Items)
			{
				// Mode 1 skips rows containing "--", which are the tier headers.
				if (mode == 1 && item.ToString().Contains("--"))
					continue;
				lines.Add(item.ToString());
			}
			File.WriteAllLines(path, lines, Encoding.UTF8);
			return path;
		}

		public string LoadMaster(string path, ListBox list)
		{
			if (!File.Exists(path))
				return path + "が見つからないので読み込みませんでした。";
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				// Headers and unknown names fail Search_Syoku. Rows already in the list stay, and
				// they are not added twice.
				if (search.Search_Syoku(line) != null && !list.Items.Contains(line))
					list.Items.Add(line);
			}
			return path + "を読み込みました。";
		}
	}
}
