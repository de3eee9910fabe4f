/*
 * Offers two sources for the mastered list. One is a saved text file chosen with openwindow, after
 * which the dialog closes with OK and leaves the reading to its caller. The other is pasted game
 * data: jobs found by id are added straight to the given list box, and the dialog closes with Yes.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 職ルート提案くん
{
	public partial class LoadMasterSourceSelect : Form
	{
		public OpenFileDialog openwindow = new OpenFileDialog();
		private ListBox master_list;

		public LoadMasterSourceSelect(ListBox listBox1)
		{
			InitializeComponent();
			master_list = listBox1;
			openwindow.Filter = "テキストファイル(*.txt;)|*.txt;";
			openwindow.Title = "読み込むファイルを選択してください";
		}

		/* 保存したファイルから読込 */
		private void file_btn_Click(object sender, System.EventArgs e)
		{
			if (openwindow.ShowDialog() == DialogResult.OK)
				DialogResult = DialogResult.OK;
		}

		/* ゲームのデータから読込　"j191"の中の"j19"は拾わないように丸ごと一致で探す */
		private void game_btn_Click(object sender, System.EventArgs e)
		{
			int cnt = 0;
			foreach (Match m in Regex.Matches(textBox1.Text, @"\bj[0-9]+\b"))
			{
				職業 job = 共通.job_list.Find(j => j.id == m.Value);
				if (job == null)
					continue;
				// cnt also counts ids already in the list and repeated ids.
				cnt++;
				if (!master_list.Items.Contains(job.name))
					master_list.Items.Add(job.name);
			}
			// The dialog stays open only when no id matched any job.
			if (cnt == 0)
			{
				message.Text = "職業データが見つかりませんでした";
				return;
			}
			DialogResult = DialogResult.Yes;
		}
	}
}
