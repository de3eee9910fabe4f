/*
 * Drives the dialogs that Form1 opens through the Window helpers: the load-source chooser, the
 * filter settings and the comparison window. A modal dialog blocks the click that opens it, so
 * each test first registers its answer with Window.OnDialog and then clicks. The answer runs on
 * the next idle event once the dialog is up.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 職ルート提案くん;

public class DialogTests
{
	[Fact]
	public void ReadFromFile_ReplacesTheMasteredList()
	{
		// 魔法使い starts mastered. After the read, the list holds only the file's job and its
		// prerequisites.
		Form1 form = Window.Open("魔法使い\r\n");
		string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
		File.WriteAllLines(file, new[] { "白騎士" });

		// The file-dialog answer is queued inside this answer, before file_btn is clicked, because
		// ShowDialog in file_btn_Click blocks until it is answered.
		Window.OnDialog("LoadMasterSourceSelect", dialog =>
		{
			((LoadMasterSourceSelect)dialog).openwindow.FileName = file;
			Window.OnFileDialog();
			Window.Click(dialog, "file_btn");
		});
		Window.Click(form, "Reader");

		Assert.Equal(file + "を読み込みました。", Window.Log(form));
		Assert.Equal(new[] { "旅人", "僧侶", "戦士", "騎士", "白騎士" }, Window.Jobs(form, "listBox1"));
		form.Close();
	}

	[Fact]
	public void ReadFromGameData_AddsTheJobsWhoseIdsItHolds()
	{
		Form1 form = Window.Open();
		string message = null;

		Window.OnDialog("LoadMasterSourceSelect", dialog =>
		{
			TextBox paste = Window.Get<TextBox>(dialog, "textBox1");
			// j999 matches no job, and aj146 has no word boundary before the j. So nothing is
			// found, the dialog stays open and it shows its message.
			paste.Text = "{\"jobs\":[\"j999\"], \"x\":\"aj146\"}";
			Window.Click(dialog, "game_btn");
			message = Window.Get<Label>(dialog, "message").Text;
			// The duplicate j146 adds one row, and 3 is not a j id.
			paste.Text = "{\"jobs\":[\"j146\",\"j146\"], \"lv\":3}";
			Window.Click(dialog, "game_btn");
		});
		Window.Click(form, "Reader");

		Assert.Equal("職業データが見つかりませんでした", message);
		Assert.StartsWith("チビクエストから職業データを読み込みました。", Window.Log(form));
		// j146 is 鬼討士; j14 (魔物使い) inside it is not a match.
		Assert.Equal(new[] { "旅人", "僧侶", "戦士", "武闘家", "法力僧", "侍", "激闘家", "鬼討士" }, Window.Jobs(form, "listBox1"));
		form.Close();
	}

	/// <summary>
	/// Row 0 of the check list is 1次職. The button picks the filter: "filter" is for the mastered
	/// list and "filter2" is for the route.
	/// </summary>
	static void SetFilter(Form1 form, string button, int row, bool shown)
	{
		Window.OnDialog("FilterSetting", dialog =>
		{
			Window.Get<CheckedListBox>(dialog, "checkedListBox1").SetItemChecked(row, shown);
			Window.Click(dialog, "ok_btn");
		});
		Window.Click(form, button);
	}

	[Fact]
	public void MasteredFilter_HidesATierAndShowsItAgain()
	{
		Form1 form = Window.Open("騎士\r\n");
		// Hiding 1次職 removes 戦士 from the view, but 戦士 stays mastered in 共通.job_list. The count
		// label shows 2, the jobs still shown.
		SetFilter(form, "filter", 0, false);
		Assert.Equal(new[] { "旅人", "騎士" }, Window.Jobs(form, "listBox1"));
		Assert.True(共通.job_list.Find(job => job.name == "戦士").master);
		Assert.Equal("マスター済み職業：2", Window.Get<Label>(form, "label3").Text);

		SetFilter(form, "filter", 0, true);
		Assert.Equal(new[] { "旅人", "戦士", "騎士" }, Window.Jobs(form, "listBox1"));
		form.Close();
	}

	[Fact]
	public void RouteFilter_HidesATierFromTheRouteAndItsTotal()
	{
		Form1 form = Window.Open();
		Window.Pick(form, "comboBox2", "白騎士");
		SetFilter(form, "filter2", 0, false);

		// 僧侶(22) and 戦士(25) are hidden. The total counts only the shown jobs: (5 − 1) + (30 − 1) =
		// 33.
		Assert.Equal(new[] { "旅人(5)", "騎士(30)" }, Window.Jobs(form, "listBox2"));
		Assert.Contains("合計必要レベルは33です", Window.Log(form));
		form.Close();
	}

	[Fact]
	public void Compare_ShowsTwoRoutesSideBySide()
	{
		Form1 form = Window.Open("戦士\r\n");
		Window.Click(form, "syokuhikaku");
		// Form2 opens modelessly, so after the click it can be found among the open forms.
		Form2 form2 = Application.OpenForms.OfType<Form2>().Single();

		Window.Pick(form2, "comboBox1", "白騎士");
		Window.Pick(form2, "comboBox2", "錬金術士");
		// 戦士 and 旅人 are mastered, so 白騎士 needs 僧侶 and 騎士: (22 − 1) + (30 − 1) = 50. 錬金術士 needs
		// only 僧侶: 22 − 1 = 21.
		Assert.Equal(new[] { "僧侶(22)", "騎士(30)" }, Window.Rows(form2, "listBox1"));
		Assert.Equal("合計必要レベル：50", Window.Get<Label>(form2, "label1").Text);
		Assert.Equal(new[] { "僧侶(22)" }, Window.Rows(form2, "listBox2"));
		Assert.Equal("合計必要レベル：21", Window.Get<Label>(form2, "label2").Text);
		form2.Close();
		form.Close();
	}
}
