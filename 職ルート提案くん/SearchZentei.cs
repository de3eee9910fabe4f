/*
 * Finds jobs by name in the shared job list and walks their prerequisite jobs recursively, filling
 * list boxes with names. Search_Zentei also records jobs whose prerequisite is unknown in the
 * shared undecided list. CheckFilter decides from tier flags whether a job may be added.
 */
using System.Windows.Forms;

namespace 職ルート提案くん
{
	/* 職業の検索・前提職の探索 */
	public class SearchZentei
	{
		public 職業 Search_Syoku(string name)
		{
			return 共通.job_list.Find(job => job.name == name);
		}

		/* 前提職をマスター済みリストに足す */
		public void Search_Sub_Master(string name, ListBox listBox)
		{
			職業 job = Search_Syoku(name);
			if (job == null)
				return;
			foreach (職業 zentei in job.zentei)
			{
				// なし・未確定はidが"none"
				if (zentei.id != "none" && !listBox.Items.Contains(zentei.name))
					listBox.Items.Add(zentei.name);
			}
		}

		/* 目標職業までの未マスター職業をlistBox2に足していく(目標職業自体は入れない) */
		public void Search_Zentei(職業 target, ListBox listBox1, ListBox listBox2, ComboBox comboBox2)
		{
			foreach (職業 zentei in target.zentei)
			{
				// A prerequisite named "？" marks an unknown prerequisite, so the target job is
				// recorded once and this prerequisite is not followed.
				if (zentei.name == "？")
				{
					if (!共通.mikakutei_list.Contains(target))
						共通.mikakutei_list.Add(target);
					continue;
				}
				if (zentei.id == "none")
					continue;
				// listBox1は絞り込まれていることがあるのでマスターフラグで見る
				if (!zentei.master && CheckFilter(zentei, 1) && !listBox2.Items.Contains(zentei.name))
					listBox2.Items.Add(zentei.name);
				// This recursion runs even when the prerequisite is already mastered or filtered
				// out, so prerequisites further down the chain are still reached.
				Search_Zentei(zentei, listBox1, listBox2, comboBox2);
			}
		}

		/* mode 0:マスター済み職業(共通.fb)　mode 1:未マスター職業(共通.fb2) */
		public bool CheckFilter(職業 job, int mode)
		{
			bool[] fb = mode == 0 ? 共通.fb : 共通.fb2;
			// For example, jisyoku 3 reads fb[3], jisyoku -1 (an item job) reads fb[10], and 0 or
			// any other value falls back to fb[0].
			if (job.jisyoku >= 1 && job.jisyoku <= 9)
				return fb[job.jisyoku];
			if (job.jisyoku == -1)
				return fb[10];
			return fb[0];
		}
	}
}
