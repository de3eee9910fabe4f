/*
 * Holds one job's id, tier, name, mastery state and prerequisite jobs. set fills these fields and
 * registers real jobs in the shared list and a combo box, while "none" entries are kept only as
 * prerequisite markers.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace 職ルート提案くん
{
	/* 職業ひとつ分のデータ */
	public class 職業
	{
		public string id;
		public int jisyoku;
		public string name;
		public bool master;
		public int master_Level;
		public List<職業> zentei = new List<職業>();

		public void set(string id, int jisyoku, string name, int n, int master_Level, ComboBox comboBox, 職業[] zentei)
		{
			this.id = id;
			this.jisyoku = jisyoku;
			this.name = name;
			this.master_Level = master_Level;
			/* 前提職は後から set される職業もあるので、名前ではなく職業そのものを持っておく */
			this.zentei.AddRange(zentei);

			/* なし・未確定は目印なので職業リストにもプルダウンにも入れない */
			if (id == "none")
				return;
			// Jobs are added in registration order, so when two jobs share a name, Search_Syoku's
			// Find returns the one added first.
			共通.job_list.Add(this);
			comboBox.Items.Add(name);
		}

		/* アイテム職用 */
		public void set(string id, int jisyoku, string name, 職業 zentei, int master_Level, ComboBox comboBox)
		{
			set(id, jisyoku, name, 0, master_Level, comboBox, new 職業[] { zentei });
		}
	}
}
