/*
 * Compares two jobs side by side. Each combo box lists every job in 共通.job_list. Choosing one
 * fills the list below it with the SearchZentei route, each row with its master level appended,
 * and sets that side's label to the total.
 */
using System;
using System.Windows.Forms;

namespace 職ルート提案くん
{
	/* 2つの職業の未マスター職業を並べて比較する */
	public partial class Form2 : Form
	{
		SearchZentei search = new SearchZentei();

		public Form2()
		{
			InitializeComponent();
			foreach (職業 job in 共通.job_list)
			{
				comboBox1.Items.Add(job.name);
				comboBox2.Items.Add(job.name);
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			Hikaku(comboBox1, listBox1, label1);
		}

		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			Hikaku(comboBox2, listBox2, label2);
		}

		private void Hikaku(ComboBox comboBox, ListBox listBox, Label label)
		{
			int level_sum = 0;
			listBox.Items.Clear();
			search.Search_Zentei(search.Search_Syoku(comboBox.Text), null, listBox, comboBox);
			for (int i = 0; i < listBox.Items.Count; i++)
			{
				// The job is looked up by the bare name before the level suffix is appended.
				職業 job = search.Search_Syoku(listBox.Items[i].ToString());
				listBox.Items[i] += "(" + job.master_Level.ToString() + ")";
				// For example, 僧侶(22) and 騎士(30) give 21 + 29 = 50.
				level_sum += job.master_Level - 1;//LV2スタートの分–1
			}
			label.Text = "合計必要レベル：" + level_sum.ToString();
		}
	}
}
