/*
 * Tests Form1 on its own, starting it from a given default.txt or from none, and acts through the
 * Window reflection helpers. Picking in comboBox1 masters a job into listBox1. Picking in
 * comboBox2 lists the unmastered route with levels in listBox2 and puts a total in the log.
 * Buttons delete, save and filter the lists. Assertions read the list rows, the log text box and
 * the labels.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 職ルート提案くん;

public class WindowTests
{
	[Fact]
	public void Start_ListsTheJobsTierByTierInBothDropDowns()
	{
		Form1 form = Window.Open();
		string[] combo1 = Window.Rows(form, "comboBox1");
		string[] combo2 = Window.Rows(form, "comboBox2");
		// In comboBox1, every row after the item-job header is an item job.
		int items = System.Array.IndexOf(combo1, "--アイテム職--");

		Assert.EndsWith(" v.1.0.0.0", form.Text);
		Assert.Equal(new[] { "旅人", "---1次職---", "戦士", "僧侶" }, combo1.Take(4));
		Assert.Equal(new[] { "ガーディアン", "メイガス", "--アイテム職--", "薬剤師" }, combo1.Skip(items - 2).Take(4));
		// 25 item jobs follow the header. PickTierHeader_MastersTheWholeTier relies on this count.
		Assert.Equal(25, combo1.Length - items - 1);
		// comboBox2 is comboBox1 without its first row (旅人) and without the item-job section, so
		// its only headers are tiers 1 to 9.
		Assert.Equal(combo1.Skip(1).Take(items - 1), combo2);
		Assert.Equal(Enumerable.Range(1, 9).Select(i => "---" + i + "次職---"), combo2.Where(row => row.Contains("--")));
		form.Close();
	}

	[Fact]
	public void Start_ReadsDefaultTxtWithPrerequisites_AndAFirstStartIsEmpty()
	{
		// Mastering 騎士 also masters 旅人 and 戦士. The unknown line xyz and the header line are
		// skipped, and mastered jobs leave comboBox1.
		Form1 form = Window.Open("騎士\r\nxyz\r\n---1次職---\r\n");
		Assert.Equal(new[] { "旅人", "戦士", "騎士" }, Window.Jobs(form, "listBox1"));
		Assert.DoesNotContain("戦士", Window.Rows(form, "comboBox1"));
		form.Close();

		form = Window.Open();
		// With no default.txt the list starts empty and the count is 0.
		Assert.Empty(Window.Rows(form, "listBox1"));
		Assert.Equal("マスター済み職業：0", Window.Get<Label>(form, "label3").Text);
		form.Close();
	}

	[Fact]
	public void Close_SavesTheMasteredListWhereTheNextStartReadsIt()
	{
		Form1 form = Window.Open();
		Window.Pick(form, "comboBox1", "騎士");
		string start = Directory.GetCurrentDirectory();
		// A file dialog may have moved the current directory before the window closes.
		Directory.SetCurrentDirectory(Path.GetTempPath());
		try
		{
			form.Close();
		}
		finally
		{
			Directory.SetCurrentDirectory(start);
		}
		// default.txt must be in the start directory, even though the current directory was the
		// temp folder when the form closed.
		Assert.Equal(new[] { "旅人", "戦士", "騎士" }, File.ReadAllLines("default.txt"));

		// Loading the saved file back as default.txt restores the same list.
		form = Window.Open(File.ReadAllText("default.txt"));
		Assert.Equal(new[] { "旅人", "戦士", "騎士" }, Window.Jobs(form, "listBox1"));
		form.Close();
	}

	[Fact]
	public void PickJob_MastersItWithItsPrerequisitesUnderTierHeaders()
	{
		Form1 form = Window.Open();
		Window.Pick(form, "comboBox1", "白騎士");

		Assert.Equal(new[] { "旅人", "僧侶", "戦士", "騎士", "白騎士" }, Window.Jobs(form, "listBox1"));
		Assert.Equal(new[] { "---1次職---", "---2次職---", "---3次職---" }, Window.Rows(form, "listBox1").Where(row => row.StartsWith("---") && !row.Contains("0")));
		Assert.DoesNotContain("白騎士", Window.Rows(form, "comboBox1"));
		Assert.Contains("マスター済み職業を追加しました", Window.Log(form));
		Assert.Equal("マスター済み職業：5", Window.Get<Label>(form, "label3").Text);

		// 魔法使い is added to listBox1 without being mastered, so it is still pickable. Picking it
		// then hits the duplicate check.
		Window.Get<ListBox>(form, "listBox1").Items.Add("魔法使い");
		Window.Pick(form, "comboBox1", "魔法使い");
		Assert.Equal("すでに登録されています", Window.Log(form));
		form.Close();
	}

	[Fact]
	public void PickTierHeader_MastersTheWholeTier()
	{
		Form1 form = Window.Open();
		Window.Pick(form, "comboBox1", "---2次職---");
		Assert.Equal("2次職を全て追加しました", Window.Log(form));
		Assert.Equal(1 + 9 + 28, Window.Jobs(form, "listBox1").Length);
		Assert.DoesNotContain("---2次職---", Window.Rows(form, "comboBox1"));

		Window.Pick(form, "comboBox1", "--アイテム職--");
		Assert.Equal("アイテム職を全て追加しました", Window.Log(form));
		// The count grows by 25, the item jobs. The item header is the first row of listBox1.
		Assert.Equal(1 + 9 + 28 + 25, Window.Jobs(form, "listBox1").Length);
		Assert.Equal("--アイテム職--", Window.Rows(form, "listBox1")[0]);
		form.Close();
	}

	[Fact]
	public void DeleteMastered_OneOrAll()
	{
		Form1 form = Window.Open();
		// After DeleteAll, comboBox1 must again have as many rows as at this first start.
		int all = Window.Rows(form, "comboBox1").Length;
		Window.Pick(form, "comboBox1", "騎士");

		// Deleting 騎士 keeps its prerequisites mastered and returns 騎士 to comboBox1.
		Window.Select(form, "listBox1", "騎士");
		Window.Click(form, "Delete_list");
		Assert.Equal("削除しました", Window.Log(form));
		Assert.Equal(new[] { "旅人", "戦士" }, Window.Jobs(form, "listBox1"));
		Assert.Contains("騎士", Window.Rows(form, "comboBox1"));

		// A header row, and a delete with nothing selected, are each refused with their own
		// message.
		Window.Select(form, "listBox1", "---1次職---");
		Window.Click(form, "Delete_list");
		Assert.Equal("その項目は削除できません", Window.Log(form));

		Window.Get<ListBox>(form, "listBox1").SelectedIndex = -1;
		Window.Click(form, "Delete_list");
		Assert.Equal("削除の対象が選択されていません", Window.Log(form));

		Window.Click(form, "DeleteAll");
		Assert.Equal("全て削除しました", Window.Log(form));
		Assert.Empty(Window.Rows(form, "listBox1"));
		Assert.Equal(all, Window.Rows(form, "comboBox1").Length);
		form.Close();
	}

	[Fact]
	public void PickTarget_ListsTheJobsStillToMasterAndTheirLevels()
	{
		Form1 form = Window.Open();
		Window.Pick(form, "comboBox2", "騎士");
		// Level 2 is the starting level, so the total is (5 − 1) + (25 − 1) = 28.
		Assert.Equal(new[] { "旅人(5)", "戦士(25)" }, Window.Jobs(form, "listBox2"));
		Assert.Contains("合計必要レベルは28です", Window.Log(form));
		Assert.Equal("未マスター職業:2", Window.Get<Label>(form, "total_syoku").Text);
		Assert.DoesNotContain("未確定", Window.Log(form));

		// Mastering 戦士 recomputes the route for 騎士, and the route becomes empty.
		Window.Pick(form, "comboBox1", "戦士");
		Assert.Empty(Window.Jobs(form, "listBox2"));

		// ハントリーダー has unsettled prerequisites. The log flags it and lists it under the matching
		// heading, and the already mastered 戦士 is not part of the route.
		Window.Pick(form, "comboBox2", "ハントリーダー");
		Assert.Contains("※この職業は未確定です", Window.Log(form));
		Assert.Contains("----前提職が未確定なもの----\r\nハントリーダー\r\n", Window.Log(form));
		Assert.DoesNotContain("戦士(25)", Window.Rows(form, "listBox2"));

		Window.Pick(form, "comboBox2", "---3次職---");
		Assert.Equal("その項目は選択できません", Window.Log(form));
		form.Close();
	}

	[Fact]
	public void MultiTarget_ListsTheUnionOfTheRoutes()
	{
		Form1 form = Window.Open();
		// With checkBox1 checked, each pick adds a target. The route is the union, with shared 旅人
		// and 戦士 listed once: 4 + 24 + 21 = 49.
		Window.Get<CheckBox>(form, "checkBox1").Checked = true;
		Window.Pick(form, "comboBox2", "騎士");
		Window.Pick(form, "comboBox2", "錬金術士");

		Assert.Equal(new[] { "旅人(5)", "戦士(25)", "僧侶(22)" }, Window.Jobs(form, "listBox2"));
		Assert.Contains("複数職業モード[騎士,錬金術士]", Window.Log(form));
		Assert.Contains("合計必要レベルは49です", Window.Log(form));
		form.Close();
	}

	[Fact]
	public void DoubleClickRouteJob_MastersItAndRecomputesTheRoute()
	{
		Form1 form = Window.Open();
		Window.Pick(form, "comboBox2", "白騎士");
		Assert.Equal(new[] { "旅人(5)", "僧侶(22)", "戦士(25)", "騎士(30)" }, Window.Jobs(form, "listBox2"));

		// The handler is invoked with a null sender and null arguments, so it must work from
		// listBox2's selection alone. Mastering 騎士 also masters 旅人 and 戦士, which leaves only 僧侶.
		Window.DoubleClickRoute(form, "騎士(30)");
		Assert.Equal(new[] { "旅人", "戦士", "騎士" }, Window.Jobs(form, "listBox1"));
		Assert.Equal(new[] { "僧侶(22)" }, Window.Jobs(form, "listBox2"));
		form.Close();
	}

	[Fact]
	public void RemoveRouteRows_KeepsDoubleClickOnTheRowsJob()
	{
		Form1 form = Window.Open();
		Window.Pick(form, "comboBox2", "白騎士");

		// mDelete removes only the route row. Double-clicking 戦士(25) afterwards must master 戦士,
		// the job named on the selected row, together with 旅人.
		Window.Select(form, "listBox2", "僧侶(22)");
		Window.Click(form, "mDelete");
		Assert.Equal("削除しました", Window.Log(form));
		Assert.Equal(new[] { "旅人(5)", "戦士(25)", "騎士(30)" }, Window.Jobs(form, "listBox2"));
		Window.DoubleClickRoute(form, "戦士(25)");
		Assert.Equal(new[] { "旅人", "戦士" }, Window.Jobs(form, "listBox1"));

		Window.Select(form, "listBox2", "---1次職---");
		Window.Click(form, "mDelete");
		Assert.Equal("その項目は削除できません", Window.Log(form));
		Window.Get<ListBox>(form, "listBox2").SelectedIndex = -1;
		Window.Click(form, "mDelete");
		Assert.Equal("削除の対象が選択されていません", Window.Log(form));

		// mAllDelete empties the route and sets the unmastered count to 0.
		Window.Click(form, "mAllDelete");
		Assert.Empty(Window.Rows(form, "listBox2"));
		Assert.Equal("未マスター職業:0", Window.Get<Label>(form, "total_syoku").Text);
		form.Close();
	}

	[Fact]
	public void Save_WritesTheRouteAsShownAndTheMasteredJobsByName()
	{
		Form1 form = Window.Open();
		// The route save needs a valid target and a non-empty route. The mastered-list save needs
		// a non-empty mastered list.
		Window.Click(form, "button3");
		Assert.Equal("目標職業の名前が不正、または未マスター職業リストが空です", Window.Log(form));
		Window.Click(form, "SaveM");
		Assert.Equal("マスター済み職業リストが空です", Window.Log(form));

		Window.Pick(form, "comboBox1", "戦士");
		Window.Pick(form, "comboBox2", "白騎士");
		string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		// FileName is set on the form's own SaveFileDialog, and OnFileDialog presses its Open/Save
		// button, so the save uses that path.
		SaveFileDialog savewindow = Window.Get<SaveFileDialog>(form, "savewindow");

		savewindow.FileName = Path.Combine(folder, "route.txt");
		Window.OnFileDialog();
		Window.Click(form, "button3");
		Assert.Equal(Path.Combine(folder, "route.txt") + "に保存しました。", Window.Log(form));
		// The route file keeps the rows as shown, tier headers included, while the mastered file
		// holds job names only.
		Assert.Equal(Window.Rows(form, "listBox2"), File.ReadAllLines(Path.Combine(folder, "route.txt")));
		Assert.Contains("---2次職---", Window.Rows(form, "listBox2"));

		savewindow.FileName = Path.Combine(folder, "master.txt");
		Window.OnFileDialog();
		Window.Click(form, "SaveM");
		Assert.Equal(new[] { "旅人", "戦士" }, File.ReadAllLines(Path.Combine(folder, "master.txt")));
		form.Close();
	}
}
