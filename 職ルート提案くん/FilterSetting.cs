/*
 * Edits one of the shared filter arrays, 共通.fb or 共通.fb2 chosen by mode, through the check list.
 * On OK it writes the boxes back and refreshes every open Form1.
 */
using System.Linq;
using System.Windows.Forms;

namespace 職ルート提案くん
{
	public partial class FilterSetting : Form
	{
		/* 0:マスター済み職業のフィルタ(共通.fb)　1:未マスター職業のフィルタ(共通.fb2) */
		private int mode;

		public FilterSetting(int mode)
		{
			InitializeComponent();
			this.mode = mode;
			// If fb has 11 entries, box 0 (1次職) maps to fb[1], and box 10 (その他) wraps around to
			// fb[0].
			bool[] fb = mode == 0 ? 共通.fb : 共通.fb2;
			// 上から1次職～9次職、アイテム職、その他なので i番目が fb[(i + 1) % fb.Length]
			for (int i = 0; i < checkedListBox1.Items.Count; i++)
				checkedListBox1.SetItemChecked(i, fb[(i + 1) % fb.Length]);
		}

		private void ok_btn_Click(object sender, System.EventArgs e)
		{
			bool[] fb = mode == 0 ? 共通.fb : 共通.fb2;
			// Writes into the shared array itself, so every form sees the change.
			for (int i = 0; i < checkedListBox1.Items.Count; i++)
				fb[(i + 1) % fb.Length] = checkedListBox1.GetItemChecked(i);

			/* 開いているメイン画面に反映 */
			foreach (Form1 form1 in Application.OpenForms.OfType<Form1>())
			{
				// Mode 0 redraws the mastered list and its count, and mode 1 recomputes the route.
				if (mode == 0)
				{
					form1.UpdateMaster();
					form1.UpdateLabel();
				}
				else
				{
					form1.MokuhyouSet(true);
				}
			}
			DialogResult = DialogResult.OK;
		}
	}
}
