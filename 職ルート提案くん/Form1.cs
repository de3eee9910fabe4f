/*
 * Main window of a job-route planner. It keeps a list of mastered jobs (listBox1), a route of jobs
 * still needed for one or more chosen targets (listBox2), and a text box used as a log. On load it
 * runs an external updater and builds the job table, with each job's tier and prerequisite jobs,
 * through the Init_* methods. It then reads default.txt into the mastered list and fills in
 * prerequisites and tier headers. State is shared through the static 共通 class: job_list with
 * per-job master flags that mirror listBox1, job_route kept index-aligned with listBox2, and
 * mikakutei_list. Most handlers change a list and then rerun AddMaster, UpdateCombo, UpdateLabel
 * and MokuhyouSet so that the flags, both combo boxes, the counts and the route stay in step; on
 * close the mastered list is written back to default.txt.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 職ルート提案くん
{
	public partial class Form1 : Form
	{

		/// <summary>
		/// Read once, when the form's field initializers run, so every later use of pass
		/// (savewindow.InitialDirectory, default.txt on load and on close) points at the directory
		/// the process started in.
		/// </summary>
		string pass = Directory.GetCurrentDirectory();

		/* 各職業に関するデータ */

		職業 なし = new 職業();
		/// <summary>
		/// Sentinel job named "？". Putting it in a job's prerequisite array is what MokuhyouSet
		/// detects when it checks each zentei entry's name for "？" and prints the unconfirmed
		/// warning.
		/// </summary>
		職業 未確定 = new 職業();

		/* 1次職 */
		職業 薬剤師 = new 職業();
		職業 旅芸人 = new 職業();
		職業 鍛冶屋 = new 職業();
		職業 山賊 = new 職業();
		職業 砲術師 = new 職業();
		職業 光魔術士 = new 職業();
		職業 ブリーダー = new 職業();
		職業 カエル戦士 = new 職業();
		職業 スイートメイジ = new 職業();
		職業 猫拳法家 = new 職業();
		職業 シェリフ = new 職業();
		職業 温泉術士 = new 職業();
		職業 航海士 = new 職業();
		職業 人形使い = new 職業();
		職業 闇魔術師 = new 職業();
		職業 シェフ = new 職業();
		職業 ロボ使い = new 職業();
		職業 仙術師 = new 職業();
		職業 ナース = new 職業();
		職業 番長 = new 職業();
		職業 おばけ = new 職業();
		職業 バニーガール = new 職業();
		職業 夢幻術士 = new 職業();
		職業 殺人鬼 = new 職業();
		職業 ロックンローラー = new 職業();
		職業 旅人 = new 職業();
		職業 戦士 = new 職業();
		職業 僧侶 = new 職業();
		職業 魔法使い = new 職業();
		職業 武闘家 = new 職業();
		職業 盗賊 = new 職業();
		職業 弓使い = new 職業();
		職業 踊り子 = new 職業();
		職業 吟遊詩人 = new 職業();
		職業 羊飼い = new 職業();

		/* 2次職 */
		職業 騎士 = new 職業();
		職業 重戦士 = new 職業();
		職業 侍 = new 職業();
		職業 錬金術士 = new 職業();
		職業 法力僧 = new 職業();
		職業 エスパー = new 職業();
		職業 火魔術士 = new 職業();
		職業 水魔術士 = new 職業();
		職業 風魔術士 = new 職業();
		職業 土魔術士 = new 職業();
		職業 幻術師 = new 職業();
		職業 激闘家 = new 職業();
		職業 レスラー = new 職業();
		職業 ボクサー = new 職業();
		職業 ギャンブラー = new 職業();
		職業 ワナ師 = new 職業();
		職業 発破師 = new 職業();
		職業 槍使い = new 職業();
		職業 魔弓使い = new 職業();
		職業 ガンナー = new 職業();
		職業 風水士 = new 職業();
		職業 アイドル = new 職業();
		職業 彫刻家 = new 職業();
		職業 オペラ歌手 = new 職業();
		職業 ミュージシャン = new 職業();
		職業 魔物使い = new 職業();
		職業 きぐるみ士 = new 職業();
		職業 採掘家 = new 職業();


		/* 3次職 */
		職業 白騎士 = new 職業();
		職業 黒騎士 = new 職業();
		職業 炎戦士 = new 職業();
		職業 氷戦士 = new 職業();
		職業 雷戦士 = new 職業();
		職業 大地戦士 = new 職業();
		職業 忍者 = new 職業();
		職業 大僧侶 = new 職業();
		職業 大魔法使い = new 職業();
		職業 アスリート = new 職業();
		職業 海賊 = new 職業();
		職業 精霊使い = new 職業();
		職業 トップブリーダー = new 職業();
		職業 スーパースター = new 職業();
		職業 ハンター = new 職業();
		職業 スナイパー = new 職業();
		職業 デスメタル = new 職業();
		職業 狂科学者 = new 職業();
		職業 荒武者 = new 職業();
		職業 竜騎士 = new 職業();
		職業 炎の料理人 = new 職業();
		職業 ドクター = new 職業();
		職業 鬼討士 = new 職業();
		職業 炎魔導師 = new 職業();
		職業 氷魔導師 = new 職業();
		職業 嵐魔導師 = new 職業();
		職業 地魔導師 = new 職業();
		職業 作曲家 = new 職業();
		職業 トラップハンター = new 職業();

		/* 4次職 */
		職業 プロフェッサー = new 職業();
		職業 鬼武者 = new 職業();
		職業 武芸家 = new 職業();
		職業 狂戦士 = new 職業();
		職業 ガンスリンガー = new 職業();
		職業 強槍兵 = new 職業();
		職業 トップボーカリスト = new 職業();
		職業 妖精 = new 職業();
		職業 猛炎術士 = new 職業();
		職業 銀氷術士 = new 職業();
		職業 大地術士 = new 職業();
		職業 疾風術士 = new 職業();
		職業 烈光術士 = new 職業();
		職業 常闇術士 = new 職業();
		職業 法王 = new 職業();
		職業 聖騎士 = new 職業();
		職業 アサシン = new 職業();
		職業 烈拳士 = new 職業();
		職業 ストライカー = new 職業();
		職業 暗黒騎士 = new 職業();
		職業 ハントリーダー = new 職業();
		職業 剛弓使い = new 職業();
		職業 バトルランサー = new 職業();
		職業 戦場楽師 = new 職業();
		職業 きぐるみ達人 = new 職業();
		職業 デビルテイマー = new 職業();
		職業 スーパードクター = new 職業();
		職業 バトルダンサー = new 職業();
		職業 ロードモンク = new 職業();
		職業 大海賊 = new 職業();

		/* 5次職 */
		職業 将軍 = new 職業();
		職業 格闘王 = new 職業();
		職業 戦鬼 = new 職業();
		職業 決闘ガンマン = new 職業();
		職業 マイトランサー = new 職業();
		職業 妖精楽師 = new 職業();
		職業 フレイムマスター = new 職業();
		職業 アクアマスター = new 職業();
		職業 グランドマスター = new 職業();
		職業 ウインドマスター = new 職業();
		職業 ゴッドドクター = new 職業();
		職業 教祖 = new 職業();
		職業 ソードマスター = new 職業();
		職業 グラップラー = new 職業();
		職業 バトルアーチャー = new 職業();
		職業 黄金騎士 = new 職業();
		職業 レジェンドボーカル = new 職業();
		職業 ブライトマスター = new 職業();
		職業 シェイドマスター = new 職業();
		職業 聖人 = new 職業();
		職業 精霊の踊り子 = new 職業();
		職業 スーツアクター = new 職業();
		職業 魔法少女 = new 職業();
		職業 英霊使い = new 職業();
		職業 精霊の騎士 = new 職業();
		職業 属性騎士 = new 職業();

		/* 6次職 */
		職業 拳王 = new 職業();
		職業 フレアジーニアス = new 職業();
		職業 アクアジーニアス = new 職業();
		職業 グランドジーニアス = new 職業();
		職業 ゲイルジーニアス = new 職業();
		職業 レジェンドモンク = new 職業();
		職業 武王 = new 職業();
		職業 ブレイブランサー = new 職業();
		職業 ミラクルシンガー = new 職業();
		職業 天弓使い= new 職業();
		職業 デストロイヤー= new 職業();
		職業 教皇= new 職業();
		職業 放浪闘士 = new 職業();
		職業 ファクトリー = new 職業();

		/* 7次職 */
		職業 シャドウウォーカー = new 職業();
		職業 ベテラン槍兵 = new 職業();
		職業 チャンピオン = new 職業();
		職業 義賊 = new 職業();
		職業 参謀 = new 職業();
		職業 デュエリスト = new 職業();
		職業 コンポーザー = new 職業();
		職業 ファイアマギア = new 職業();
		職業 アースマギア = new 職業();
		職業 アイスマギア = new 職業();
		職業 ウィンドマギア = new 職業();
		職業 アークスレイヤー = new 職業();
		職業 ゴッドハンド = new 職業();
		職業 アルコホリック = new 職業();
		職業 アイアンフィスト = new 職業();
		職業 ファントム = new 職業();
		職業 魔法剣士= new 職業();

		/* 8次職 */
		職業 クルセイダー= new 職業();
		職業 軍師 = new 職業();
		職業 ソウルイーター= new 職業();
		職業 アウトレイジ= new 職業();
		職業 DJ = new 職業();
		職業 阿修羅 = new 職業();
		職業 カオスウィザード= new 職業();
		職業 アルテミス = new 職業();
		職業 ドラゴンコーラー= new 職業();
		職業 ロイヤルナイト= new 職業();

		/* 9次職 */
		職業 ガーディアン= new 職業();
		職業 メイガス = new 職業();

		/* 各職業に関するデータ */

		FileIO fileIO = new FileIO();
		/// <summary>
		/// Route search helper. Search_Zentei fills listBox2 for a target, Search_Syoku maps a list
		/// item's text to a job object, Search_Sub_Master works on listBox1, and CheckFilter
		/// applies the filter settings.
		/// </summary>
		SearchZentei search = new SearchZentei();



		/// <summary>
		/// Targets gathered while the multi-select checkbox is on; MokuhyouSet runs the route
		/// search once per entry, and single mode clears the list.
		/// </summary>
		private List<string> MokuhyouList = new List<string>();
		private SaveFileDialog savewindow = new SaveFileDialog();
		private OpenFileDialog openwindow = new OpenFileDialog();

		private string selecting_job;
		private int selecting_pos;
		/// <summary>
		/// Sum over the route of (master_Level - 1), rebuilt from 0 on every valid MokuhyouSet
		/// call.
		/// </summary>
		private int level_sum;
		private string combotmp_job;

		/// <summary>
		/// One flag per filter slot, all set to true in Form1_Load; public so other forms can read
		/// or change it.
		/// </summary>
		public bool[] filt_jis = new bool[11];
		public Form1()
		{
			InitializeComponent();

		}

		

		/// <summary>
		/// Startup sequence. The order matters: the job table must exist before comboBox2 is copied
		/// from comboBox1, item jobs are registered after that copy, and default.txt is loaded only
		/// after every job is registered, so names read from it can be matched in job_list.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			System.Reflection.AssemblyName aName = System.Reflection.Assembly.GetExecutingAssembly().GetName();
			string AppName = aName.Name;
			string AppVersion = aName.Version.ToString();
			// Process.Start(...).WaitForExit() below blocks the UI thread until AutoUpdate.exe
			// exits, so nothing else in Load runs until then; the updater receives the assembly
			// name, version and directory as three space-separated arguments.
			string NowDir = System.IO.Directory.GetCurrentDirectory();
			// 自動アップデートのプロセスを開始して、終了するまで待機する
			System.Diagnostics.Process.Start(NowDir + @"\AutoUpdate.exe", AppName + " " + AppVersion + " " + NowDir).WaitForExit();
			/* 自動アップデートはここまで */

			/* 最初にファイル読込・職業の辞書に登録とかやっておく */

			savewindow.FileName = combotmp_job+".txt";
			// The FileName assigned just above is combotmp_job + ".txt", and combotmp_job is still
			// null at this point, so the dialog's default name is ".txt"; it is not updated later
			// when a target is chosen.
			savewindow.InitialDirectory = pass;

			savewindow.Filter = "テキストファイル(*.txt;)|*.txt;";

			savewindow.Title = "保存先を選択してください";

			// Turns on every entry of both filter arrays; the loop is bounded by fb's length, so
			// fb2 must be at least as long.
			for (int i = 0; i < 共通.fb.Length; i++)
			{
				共通.fb[i] = true;
				共通.fb2[i] = true;
			}

			// Tiers are registered in ascending order, and each Init_* adds its header to
			// comboBox1 before its jobs. Prerequisite arrays hold references to the field objects,
			// so a job named before its own set call (for example an item job used in tier 3) is
			// the same instance that is configured later.
			Init_Itijisyoku();
			Init_Nijisyoku();
			Init_Sanjisyoku();
			Init_Yojisyoku();
			Init_Gojisyoku();
			Init_Rokujisyoku();
			Init_Nanajisyoku();
			Init_Hatijisyoku();
			Init_Kyujisyoku();

			/* ここまで */


			level_sum = 0;
			// Placeholder counts; UpdateLabel below replaces them once the default file has been
			// read.
			label3.Text = "マスター済み職業：0";
			total_syoku.Text = "未マスター職業：0";
			textBox1.Text = "";

			// Appends the running assembly's version to the title, e.g. " v.1.2.0.0".
			this.Text += " v." + AppVersion;

			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			listBox1.ScrollAlwaysVisible = true;

			/* ここからコンボボックスにデータ突っ込む */
			listBox2.ScrollAlwaysVisible = true;
			comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			// Copies comboBox1 into comboBox2, skipping index 0. This is a one-time snapshot: the
			// item-job header and anything added by Init_Itemsyoku come after it, and UpdateCombo
			// later rebuilds only comboBox1, so the target list keeps every tier-1 to tier-9 entry
			// whether or not it is mastered.
			for(int i = 1; i < comboBox1.Items.Count; i++)
			{
				comboBox2.Items.Add(comboBox1.Items[i]);
			}
			// All 11 filter slots start enabled.
			for(int i = 0; i < filt_jis.Length; i++)
			{
				filt_jis[i] = true;
			}

			// Runs after the comboBox2 copy, so the "--アイテム職--" header and whatever set adds for
			// item jobs never reach comboBox2.
			Init_Itemsyoku();


			/* ここで初期ファイルを読む */

			string file = pass + "\\default.txt";

			// Fills listBox1 from default.txt next to the executable; it is the same file
			// Form1_FormClosed writes.
			fileIO.LoadMaster(file, listBox1);

			/* ここまで */

			AddMaster();
			// AddMaster marks the loaded names as mastered and inserts headers; UpdateCombo then
			// removes mastered jobs from comboBox1, so it must run after the flags are set.
			UpdateCombo();
			UpdateLabel();



		}

		/// <summary>
		/// Registers the two sentinels (なし, 未確定) and the tier-0 starting job, then the tier-1 jobs,
		/// each of which has 旅人 as its only prerequisite.
		/// </summary>
		private void Init_Itijisyoku()
		{
			なし.set("none", 0, "", 0, 0, comboBox1, new 職業[] { なし });

			未確定.set("none", 0, "？", 0, 0, comboBox1, new 職業[] { なし });

			// 旅人 is added before the "---1次職---" header because it is tier 0; UpdateCombo gives
			// tier 0 no header of its own.
			旅人.set("j1", 0, "旅人", 0, 5, comboBox1, new 職業[] { なし });
			comboBox1.Items.Add("---1次職---");


			戦士.set("j2", 1, "戦士", 0, 25, comboBox1, new 職業[] { 旅人 });
			僧侶.set("j3", 1, "僧侶", 0, 22, comboBox1, new 職業[] { 旅人 });
			魔法使い.set("j4", 1, "魔法使い", 0, 22, comboBox1, new 職業[] { 旅人 });
			武闘家.set("j5", 1, "武闘家", 0, 25, comboBox1, new 職業[] { 旅人 });
			盗賊.set("j6", 1, "盗賊", 0, 20, comboBox1, new 職業[] { 旅人 });
			弓使い.set("j7", 1, "弓使い", 0, 26, comboBox1, new 職業[] { 旅人 });
			踊り子.set("j8", 1, "踊り子", 0, 26, comboBox1, new 職業[] { 旅人 });
			吟遊詩人.set("j9", 1, "吟遊詩人", 0, 26, comboBox1, new 職業[] { 旅人 });
			羊飼い.set("j10", 1, "羊飼い", 0, 22, comboBox1, new 職業[] { 旅人 });
		}

		private void Init_Nijisyoku()
		{

			comboBox1.Items.Add("---2次職---");

			// Tier-2 jobs each have exactly one tier-1 prerequisite; the fourth argument is 0
			// here, as in tier 1.
			騎士.set("j11", 2, "騎士", 0, 30, comboBox1, new 職業[] { 戦士 });
			重戦士.set("j12", 2, "重戦士", 0, 35, comboBox1, new 職業[] { 戦士 });
			侍.set("j13", 2, "侍", 0, 33, comboBox1, new 職業[] { 戦士 });
			錬金術士.set("j23", 2, "錬金術士", 0, 48, comboBox1, new 職業[] { 僧侶 });
			法力僧.set("j24", 2, "法力僧", 0, 33, comboBox1, new 職業[] { 僧侶 });
			エスパー.set("j68", 2, "エスパー", 0, 24, comboBox1, new 職業[] { 僧侶 });
			火魔術士.set("j19", 2, "火魔術士", 0, 43, comboBox1, new 職業[] { 魔法使い });
			水魔術士.set("j20", 2, "水魔術士", 0, 43, comboBox1, new 職業[] { 魔法使い });
			風魔術士.set("j21", 2, "風魔術士", 0, 43, comboBox1, new 職業[] { 魔法使い });
			土魔術士.set("j22", 2, "土魔術士", 0, 43, comboBox1, new 職業[] { 魔法使い });
			幻術師.set("j76", 2, "幻術師", 0, 25, comboBox1, new 職業[] { 魔法使い });
			激闘家.set("j16", 2, "激闘家", 0, 40, comboBox1, new 職業[] { 武闘家 });
			レスラー.set("j66", 2, "レスラー", 0, 21, comboBox1, new 職業[] { 武闘家 });
			ボクサー.set("j75", 2, "ボクサー", 0, 30, comboBox1, new 職業[] { 武闘家 });
			ギャンブラー.set("j17", 2, "ギャンブラー", 0, 30, comboBox1, new 職業[] { 盗賊 });
			ワナ師.set("j18", 2, "ワナ師", 0, 35, comboBox1, new 職業[] { 盗賊 });
			発破師.set("j77", 2, "発破師", 0, 30, comboBox1, new 職業[] { 盗賊 });
			槍使い.set("j67", 2, "槍使い", 0, 22, comboBox1, new 職業[] { 盗賊 });
			魔弓使い.set("j25", 2, "魔弓使い", 0, 49, comboBox1, new 職業[] { 弓使い });
			ガンナー.set("j26", 2, "ガンナー", 0, 29, comboBox1, new 職業[] { 弓使い });
			風水士.set("j78", 2, "風水士", 0, 30, comboBox1, new 職業[] { 踊り子 });
			アイドル.set("j27", 2, "アイドル", 0, 33, comboBox1, new 職業[] { 踊り子 });
			彫刻家.set("j28", 2, "彫刻家", 0, 25, comboBox1, new 職業[] { 吟遊詩人 });
			オペラ歌手.set("j29", 2, "オペラ歌手", 0, 30, comboBox1, new 職業[] { 吟遊詩人 });
			ミュージシャン.set("j30", 2, "ミュージシャン", 0, 45, comboBox1, new 職業[] { 吟遊詩人 });
			魔物使い.set("j14", 2, "魔物使い", 0, 28, comboBox1, new 職業[] { 羊飼い });
			きぐるみ士.set("j15", 2, "きぐるみ士", 0, 25, comboBox1, new 職業[] { 羊飼い });
			採掘家.set("j79", 2, "採掘家", 0, 25, comboBox1, new 職業[] { 羊飼い });
		}

		private void Init_Sanjisyoku()
		{
			comboBox1.Items.Add("---3次職---");
			// From tier 3 on, a prerequisite array can list several jobs, and the fourth argument
			// is 50 for every job in this tier.
			白騎士.set("j31", 3, "白騎士", 50, 45, comboBox1, new 職業[] { 僧侶, 騎士 });
			// 闇魔術師 is an item job configured only later in Init_Itemsyoku; the array already holds
			// that instance.
			黒騎士.set("j32", 3, "黒騎士", 50, 45, comboBox1, new 職業[] { 重戦士, 闇魔術師 });
			炎戦士.set("j33", 3, "炎戦士", 50, 40, comboBox1, new 職業[] { 戦士, 火魔術士 });
			氷戦士.set("j34", 3, "氷戦士", 50, 40, comboBox1, new 職業[] { 戦士, 水魔術士 });
			雷戦士.set("j35", 3, "雷戦士", 50, 40, comboBox1, new 職業[] { 戦士, 風魔術士 });
			大地戦士.set("j36", 3, "大地戦士", 50, 40, comboBox1, new 職業[] { 戦士, 土魔術士 });
			忍者.set("j37", 3, "忍者", 50, 50, comboBox1, new 職業[] { 盗賊, 侍 });
			大僧侶.set("j38", 3, "大僧侶", 50, 45, comboBox1, new 職業[] { 魔法使い, 法力僧 });
			大魔法使い.set("j39", 3, "大魔法使い", 50, 40, comboBox1, new 職業[] { 火魔術士, 水魔術士, 風魔術士, 土魔術士 });
			アスリート.set("j40", 3, "アスリート", 50, 50, comboBox1, new 職業[] { 踊り子, 激闘家 });
			海賊.set("j41", 3, "海賊", 50, 45, comboBox1, new 職業[] { 盗賊, 水魔術士 });
			精霊使い.set("j42", 3, "精霊使い", 50, 44, comboBox1, new 職業[] { 錬金術士, 法力僧 });
			トップブリーダー.set("j43", 3, "トップブリーダー", 50, 45, comboBox1, new 職業[] { 魔物使い, きぐるみ士 });
			スーパースター.set("j44", 3, "スーパースター", 50, 55, comboBox1, new 職業[] { アイドル, ミュージシャン });
			ハンター.set("j45", 3, "ハンター", 50, 45, comboBox1, new 職業[] { 弓使い, ワナ師 });
			スナイパー.set("j46", 3, "スナイパー", 50, 50, comboBox1, new 職業[] { 魔弓使い, ガンナー });
			デスメタル.set("j47", 3, "デスメタル", 50, 45, comboBox1, new 職業[] { ミュージシャン, 闇魔術師 });
			狂科学者.set("j48", 3, "狂科学者", 50, 50, comboBox1, new 職業[] { 錬金術士, 闇魔術師 });
			荒武者.set("j71", 3, "荒武者", 50, 30, comboBox1, new 職業[] { 侍,激闘家 });
			竜騎士.set("j72", 3, "竜騎士", 50, 35, comboBox1, new 職業[] { 槍使い,騎士});
			炎の料理人.set("j73", 3, "炎の料理人", 50, 32, comboBox1, new 職業[] { 火魔術士,シェフ});
			ドクター.set("j83", 3, "ドクター", 50, 40, comboBox1, new 職業[] { ナース });
			鬼討士.set("j146", 3, "鬼討士", 50, 45, comboBox1, new 職業[] { 激闘家,法力僧,侍});
			炎魔導師.set("j154", 3, "炎魔導師", 50, 40, comboBox1, new 職業[] { 火魔術士,鍛冶屋});
			氷魔導師.set("j155", 3, "氷魔導師", 50, 40, comboBox1, new 職業[] { 水魔術士,スイートメイジ});
			嵐魔導師.set("j156", 3, "嵐魔導師", 50, 40, comboBox1, new 職業[] { 風魔術士,風水士});
			地魔導師.set("j157", 3, "地魔導師", 50, 40, comboBox1, new 職業[] { 土魔術士,彫刻家});
			作曲家.set("j158", 3, "作曲家", 50, 50, comboBox1, new 職業[] { ミュージシャン, オペラ歌手, 僧侶 });
			トラップハンター.set("j219", 3, "トラップハンター", 50, 40, comboBox1, new 職業[] { ワナ師});
		}

		/// <summary>
		/// Tier 4. The fourth argument is 200 for every job here; arrays can mix jobs of any lower
		/// tier with item jobs.
		/// </summary>
		private void Init_Yojisyoku()
		{
			comboBox1.Items.Add("---4次職---");
			プロフェッサー.set("j74", 4, "プロフェッサー", 200, 55, comboBox1, new 職業[] { ロボ使い, 大魔法使い, 錬金術士 });
			鬼武者.set("j84", 4, "鬼武者", 200, 60, comboBox1, new 職業[] { 荒武者, 法力僧, 火魔術士 });
			武芸家.set("j85", 4, "武芸家", 200, 60, comboBox1, new 職業[] { ハンター, 猫拳法家, 水魔術士, 踊り子, 激闘家 });
			狂戦士.set("j86", 4, "狂戦士", 200, 60, comboBox1, new 職業[] { カエル戦士, きぐるみ士, 大地戦士, レスラー, 重戦士 });
			ガンスリンガー.set("j87", 4, "ガンスリンガー", 200, 60, comboBox1, new 職業[] { 発破師, 忍者, スナイパー });
			強槍兵.set("j88", 4, "強槍兵", 200, 40, comboBox1, new 職業[] { 炎戦士, 大地戦士, 槍使い, 重戦士 });
			トップボーカリスト.set("j89", 4, "トップボーカリスト", 200, 60, comboBox1, new 職業[] { オペラ歌手, アイドル, デスメタル, 幻術師 });
			妖精.set("j90", 4, "妖精", 200, 60, comboBox1, new 職業[] { アイドル, 精霊使い, 幻術師 });
			猛炎術士.set("j91", 4, "猛炎術士", 200, 60, comboBox1, new 職業[] { 炎戦士, 炎の料理人, 発破師, エスパー });
			銀氷術士.set("j92", 4, "銀氷術士", 200, 60, comboBox1, new 職業[] { 氷戦士, 風水士, 幻術師, エスパー, 錬金術士 });
			大地術士.set("j93", 4, "大地術士", 200, 60, comboBox1, new 職業[] { 大地戦士, 採掘家, エスパー, ワナ師 });
			疾風術士.set("j94", 4, "疾風術士", 200, 60, comboBox1, new 職業[] { 雷戦士, ハンター, エスパー });
			烈光術士.set("j95", 4, "烈光術士", 200, 60, comboBox1, new 職業[] { 光魔術士, 精霊使い, 白騎士 });
			常闇術士.set("j96", 4, "常闇術士", 200, 60, comboBox1, new 職業[] { 黒騎士, 精霊使い });
			法王.set("j97", 4, "法王", 200, 60, comboBox1, new 職業[] { 大僧侶, 精霊使い, 風水士 });
			聖騎士.set("j98", 4, "聖騎士", 200, 60, comboBox1, new 職業[] { シェリフ, 大僧侶, 水魔術士, 白騎士 });
			アサシン.set("j99", 4, "アサシン", 200, 60, comboBox1, new 職業[] { 忍者, スナイパー });
			烈拳士.set("j100", 4, "烈拳士", 200, 60, comboBox1, new 職業[] { 炎戦士, アスリート, ボクサー });
			ストライカー.set("j101", 4, "ストライカー", 200, 60, comboBox1, new 職業[] { 雷戦士, ボクサー, 竜騎士 });
			暗黒騎士.set("j102", 4, "暗黒騎士", 200, 60, comboBox1, new 職業[] { 錬金術士, 魔弓使い, 騎士, 侍 });
			// Including 未確定 makes MokuhyouSet report this job as unconfirmed.
			ハントリーダー.set("j103", 4, "ハントリーダー", 200, 60, comboBox1, new 職業[] { ハンター, トップブリーダー, 激闘家, 未確定 });
			剛弓使い.set("j104", 4, "剛弓使い", 200, 60, comboBox1, new 職業[] { スナイパー, 重戦士,レスラー, 槍使い});
			バトルランサー.set("j105", 4, "バトルランサー", 200, 60, comboBox1, new 職業[] { 番長,雷戦士,竜騎士});
			戦場楽師.set("j106", 4, "戦場楽師", 200, 60, comboBox1, new 職業[] { 砲術師, オペラ歌手, 忍者, 魔弓使い });
			きぐるみ達人.set("j107", 4, "きぐるみ達人", 200, 60, comboBox1, new 職業[] { きぐるみ士, アスリート, 重戦士 });
			デビルテイマー.set("j108", 4, "デビルテイマー", 200, 60, comboBox1, new 職業[] { ブリーダー, トップブリーダー, 精霊使い });
			スーパードクター.set("j109", 4, "スーパードクター", 200, 60, comboBox1, new 職業[] { 薬剤師, ギャンブラー, 法力僧, ドクター, 激闘家 });
			バトルダンサー.set("j110", 4, "バトルダンサー", 200, 60, comboBox1, new 職業[] { 侍, オペラ歌手, スーパースター });
			ロードモンク.set("j111", 4, "ロードモンク", 200, 60, comboBox1, new 職業[] { 大地戦士, 山賊, 重戦士, 僧侶 , 激闘家});
			大海賊.set("j159", 4, "大海賊", 200, 55, comboBox1, new 職業[] { 温泉術士,海賊, 殺人鬼,スーパースター});
		}

		/// <summary>
		/// Tier 5. The fourth argument is 400 and the fifth is 20 for every job here.
		/// </summary>
		private void Init_Gojisyoku()
		{
			comboBox1.Items.Add("---5次職---");
			将軍.set("j113", 5, "将軍", 400, 20, comboBox1, new 職業[] { 武芸家, 番長, シェリフ, 荒武者 });
			格闘王.set("j114", 5, "格闘王", 400, 20, comboBox1, new 職業[] { 烈拳士, 大地戦士, 山賊, レスラー });
			戦鬼.set("j115", 5, "戦鬼", 400, 20, comboBox1, new 職業[] { 荒武者, 狂戦士, 槍使い });
			決闘ガンマン.set("j116", 5, "決闘ガンマン", 400, 20, comboBox1, new 職業[] { ガンスリンガー, 竜騎士, 砲術師 });
			マイトランサー.set("j117", 5, "マイトランサー", 400, 20, comboBox1, new 職業[] { バトルランサー, アスリート,レスラー });
			妖精楽師.set("j118", 5, "妖精楽師", 400, 20, comboBox1, new 職業[] { 戦場楽師, 精霊使い });
			フレイムマスター.set("j119", 5, "フレイムマスター", 400, 20, comboBox1, new 職業[] { 大魔法使い, 猛炎術士 });
			アクアマスター.set("j120", 5, "アクアマスター", 400, 20, comboBox1, new 職業[] { 大魔法使い, 銀氷術士 });
			グランドマスター.set("j121", 5, "グランドマスター", 400, 20, comboBox1, new 職業[] { 大地術士, 発破師, 大魔法使い });
			ウインドマスター.set("j122", 5, "ウインドマスター", 400, 20, comboBox1, new 職業[] { 疾風術士, 大魔法使い });
			ゴッドドクター.set("j123", 5, "ゴッドドクター", 400, 20, comboBox1, new 職業[] { おばけ, スーパードクター,幻術師,エスパー,大僧侶  });
			教祖.set("j124", 5, "教祖", 400, 20, comboBox1, new 職業[] { ロードモンク, 航海士, 大僧侶,幻術師,エスパー });
			ソードマスター.set("j125", 5, "ソードマスター", 400, 20, comboBox1, new 職業[] { 盗賊, 聖騎士,荒武者  });
			グラップラー.set("j126", 5, "グラップラー", 400, 20, comboBox1, new 職業[] { 武芸家, 槍使い,レスラー,忍者 });
			バトルアーチャー.set("j127", 5, "バトルアーチャー", 400, 20, comboBox1, new 職業[] { 剛弓使い, 航海士,雷戦士});
			黄金騎士.set("j128", 5, "黄金騎士", 400, 20, comboBox1, new 職業[] { 強槍兵, 狂戦士});
			レジェンドボーカル.set("j129", 5, "レジェンドボーカル", 400, 20, comboBox1, new 職業[] { トップボーカリスト,エスパー,スーパースター,ギャンブラー });
			ブライトマスター.set("j130", 5, "ブライトマスター", 400, 20, comboBox1, new 職業[] { 烈光術士, 羊飼い, 吟遊詩人,幻術師,大僧侶});
			シェイドマスター.set("j131", 5, "シェイドマスター", 400, 20, comboBox1, new 職業[] { 常闇術士, 狂科学者,忍者});
			聖人.set("j132", 5, "聖人", 400, 20, comboBox1, new 職業[] { 法王, 光魔術士, 薬剤師,白騎士 });
			精霊の踊り子.set("j133", 5, "精霊の踊り子", 400, 20, comboBox1, new 職業[] { バトルダンサー, トップボーカリスト });
			スーツアクター.set("j134", 5, "スーツアクター", 400, 20, comboBox1, new 職業[] { 騎士,忍者,きぐるみ達人 , カエル戦士, ブリーダー});
			魔法少女.set("j135", 5, "魔法少女", 400, 20, comboBox1, new 職業[] { 妖精, スイートメイジ, 武闘家, 大僧侶, エスパー, バニーガール, ナース });
			英霊使い.set("j136", 5, "英霊使い", 400, 20, comboBox1, new 職業[] { デビルテイマー, 人形使い, おばけ, 彫刻家 });
			精霊の騎士.set("j160", 5, "精霊の騎士", 400, 20, comboBox1, new 職業[] { 大海賊, 鬼武者, 聖騎士, 妖精, 夢幻術士, 鬼討士 });
			属性騎士.set("j220", 5, "属性騎士", 400, 20, comboBox1, new 職業[] {炎戦士,氷戦士, 大地戦士, 雷戦士 });
		}

		/// <summary>
		/// Tier 6, with 700 and 100 for every job; ミラクルシンガー and ファクトリー carry the 未確定 sentinel.
		/// </summary>
		private void Init_Rokujisyoku()
		{
			comboBox1.Items.Add("---6次職---");
			拳王.set("j148", 6, "拳王", 700, 100, comboBox1, new 職業[] { 格闘王,武芸家,鬼武者,ロードモンク});
			フレアジーニアス.set("j149", 6, "フレアジーニアス", 700, 100, comboBox1, new 職業[] { 炎魔導師,フレイムマスター,銀氷術士,烈光術士});
			アクアジーニアス.set("j150", 6, "アクアジーニアス", 700, 100, comboBox1, new 職業[] { 氷魔導師,アクアマスター,猛炎術士,常闇術士});
			グランドジーニアス.set("j151", 6, "グランドジーニアス", 700, 100, comboBox1, new 職業[] { 嵐魔導師,グランドマスター,烈光術士,疾風術士});
			ゲイルジーニアス.set("j152", 6, "ゲイルジーニアス", 700, 100, comboBox1, new 職業[] { 地魔導師,ウインドマスター,常闇術士,大地術士});
			レジェンドモンク.set("j153", 6, "レジェンドモンク", 700, 100, comboBox1, new 職業[] { 聖人,ロードモンク,スーパードクター });
			武王.set("j161", 6, "武王", 700, 100, comboBox1, new 職業[] { 将軍,暗黒騎士,狂戦士,ストライカー,アサシン});
			ブレイブランサー.set("j162", 6, "ブレイブランサー", 700, 100, comboBox1, new 職業[] { マイトランサー, 聖騎士, ボクサー });
			ミラクルシンガー.set("j163", 6, "ミラクルシンガー", 700, 100, comboBox1, new 職業[] { 作曲家, 妖精楽師, レジェンドボーカル, 妖精, 未確定 });
			天弓使い.set("j167", 6, "天弓使い", 700, 100, comboBox1, new 職業[] { 烈光術士, バトルアーチャー, バトルダンサー });
			デストロイヤー.set("j166", 6, "デストロイヤー", 700, 100, comboBox1, new 職業[] { 戦鬼, アサシン, 鬼武者,暗黒騎士});
			教皇.set("j171", 6, "教皇", 700, 100, comboBox1, new 職業[] { 妖精楽師, 温泉術士, 教祖, 法王 });
			放浪闘士.set("j172", 6, "放浪闘士", 700, 100, comboBox1, new 職業[] { マイトランサー, ストライカー,黄金騎士,戦鬼});
			ファクトリー.set("j221", 6, "ファクトリー", 700, 100, comboBox1, new 職業[] { プロフェッサー, 英霊使い, 未確定 });

		}

		/// <summary>
		/// Tier 7, with 900 and 100 for every job; several entries end with 未確定.
		/// </summary>
		private void Init_Nanajisyoku()
		{
			comboBox1.Items.Add("---7次職---");
			シャドウウォーカー.set("j175", 7, "シャドウウォーカー", 900, 100, comboBox1, new 職業[] { 武王, ソードマスター, 鬼討士,強槍兵 });
			ベテラン槍兵.set("j176", 7, "ベテラン槍兵", 900, 100, comboBox1, new 職業[] { 放浪闘士, ソードマスター,バトルダンサー ,錬金術士});
			チャンピオン.set("j177", 7, "チャンピオン", 900, 100, comboBox1, new 職業[] { 拳王,戦場楽師,大海賊});
			義賊.set("j178", 7, "義賊", 900, 100, comboBox1, new 職業[] { デストロイヤー,将軍,山賊,烈拳士,大海賊 });
			参謀.set("j191", 7, "参謀", 900, 100, comboBox1, new 職業[] { グランドマスター ,ウインドマスター ,アクアマスター ,教皇});
			デュエリスト.set("j179", 7, "デュエリスト", 900, 100, comboBox1, new 職業[] { 天弓使い,決闘ガンマン,グラップラー });
			コンポーザー.set("j180", 7, "コンポーザー", 900, 100, comboBox1, new 職業[] { ミラクルシンガー,英霊使い,聖騎士,未確定});
			ファイアマギア.set("j181", 7, "ファイアマギア", 900, 100, comboBox1, new 職業[] { 英霊使い, フレアジーニアス, ロードモンク });
			アイスマギア.set("j183", 7, "アイスマギア", 900, 100, comboBox1, new 職業[] { 英霊使い, アクアジーニアス, ロードモンク });
			ウィンドマギア.set("j184", 7, "ウィンドマギア", 900, 100, comboBox1, new 職業[] { 英霊使い, ゲイルジーニアス, 嵐魔導師, ロードモンク });
			アースマギア.set("j185", 7, "アースマギア", 900, 100, comboBox1, new 職業[] { 英霊使い, グランドジーニアス, 地魔導師, ロードモンク });
			アークスレイヤー.set("j187", 7, "アークスレイヤー", 900, 100, comboBox1, new 職業[] { ブレイブランサー, 聖人, ブライトマスター, 鬼武者, 武芸家 });
			ゴッドハンド.set("j188", 7, "ゴッドハンド", 900, 100, comboBox1, new 職業[] { ゴッドドクター,グラップラー, レジェンドモンク, 英霊使い });
			アルコホリック.set("j190", 7, "アルコホリック", 900, 100, comboBox1, new 職業[] { デストロイヤー,魔法少女, 未確定 });
			アイアンフィスト.set("j192", 7, "アイアンフィスト", 900, 100, comboBox1, new 職業[] { 拳王,スーツアクター,戦鬼, 聖人 });
			ファントム.set("j222", 7, "ファントム", 900, 100, comboBox1, new 職業[] { トラップハンター,放浪闘士,シェイドマスター,バトルダンサー });
			魔法剣士.set("j223", 7, "魔法剣士", 900, 100, comboBox1, new 職業[] { 属性騎士,フレイムマスター,グランドマスター,アクアマスター, ウインドマスター,未確定 });

		}

		/// <summary>
		/// Tier 8 uses 1500 and 500, the same values as tier 9.
		/// </summary>
		private void Init_Hatijisyoku()
		{
			comboBox1.Items.Add("---8次職---");
			クルセイダー.set("j189", 8, "クルセイダー", 1500, 500, comboBox1, new 職業[] { アークスレイヤー, 教皇, レジェンドモンク, デストロイヤー });
			軍師.set("j193", 8, "軍師", 1500, 500, comboBox1, new 職業[] { グランドジーニアス, ゲイルジーニアス, アクアジーニアス, 参謀 });
			ソウルイーター.set("j205", 8, "ソウルイーター", 1500, 500, comboBox1, new 職業[] { シャドウウォーカー, 放浪闘士, おばけ,殺人鬼  });
			アウトレイジ.set("j204", 8, "アウトレイジ", 1500, 500, comboBox1, new 職業[] { 拳王,義賊,武王, ブレイブランサー });
			DJ.set("j209", 8, "DJ", 1500, 500, comboBox1, new 職業[] { コンポーザー, 精霊の踊り子, 未確定 });
			阿修羅.set("j206", 8, "阿修羅", 1500, 500, comboBox1, new 職業[] { チャンピオン,仙術師,レジェンドモンク,武王});
			カオスウィザード.set("j207", 8, "カオスウィザード", 1500, 500, comboBox1, new 職業[] { シェイドマスター, ファイアマギア, アースマギア, ウィンドマギア, アイスマギア, ブライトマスター});
			アルテミス.set("j208", 8, "アルテミス", 1500, 500, comboBox1, new 職業[] { 精霊の騎士,デュエリスト, 未確定 });
			ドラゴンコーラー.set("j233", 8, "ドラゴンコーラー", 1500, 500, comboBox1, new 職業[] { ファイアマギア,ベテラン槍兵,未確定 });
			ロイヤルナイト.set("j234", 8, "ロイヤルナイト", 1500, 500, comboBox1, new 職業[] { 魔法剣士,精霊の騎士,未確定 });

		}

		/// <summary>
		/// Tier 9 is the top tier; both jobs list 未確定 among their prerequisites.
		/// </summary>
		private void Init_Kyujisyoku()
		{
			comboBox1.Items.Add("---9次職---");
			ガーディアン.set("j210", 9, "ガーディアン", 1500, 500, comboBox1, new 職業[] { アウトレイジ, クルセイダー, ゴッドハンド ,未確定});
			メイガス.set("j211", 9, "メイガス", 1500, 500, comboBox1, new 職業[] { ソウルイーター, カオスウィザード ,未確定});

		}

		/// <summary>
		/// Item jobs use a different set overload: tier -1, the なし sentinel in place of the numeric
		/// fourth argument, and no prerequisite array. Tier -1 is what mMaster(-1) and the
		/// "--アイテム職--" header logic look for.
		/// </summary>
		private void Init_Itemsyoku()
		{
			comboBox1.Items.Add("--アイテム職--");
			薬剤師.set("j50", -1, "薬剤師", なし, 30, comboBox1);
			旅芸人.set("j51", -1, "旅芸人", なし, 30, comboBox1);
			鍛冶屋.set("j52", -1, "鍛冶屋", なし, 30, comboBox1);
			山賊.set("j54", -1, "山賊", なし, 30, comboBox1);
			砲術師.set("j53", -1, "砲術師", なし, 30, comboBox1);
			光魔術士.set("j80", -1, "光魔術士", なし, 50, comboBox1);
			ブリーダー.set("j55", -1, "ブリーダー", なし, 30, comboBox1);
			カエル戦士.set("j56", -1, "カエル戦士", なし, 30, comboBox1);
			スイートメイジ.set("j57", -1, "スイートメイジ", なし, 30, comboBox1);
			猫拳法家.set("j58", -1, "猫拳法家", なし, 30, comboBox1);
			シェリフ.set("j59", -1, "シェリフ", なし, 30, comboBox1);
			温泉術士.set("j60", -1, "温泉術士", なし, 30, comboBox1);
			航海士.set("j61", -1, "航海士", なし, 30, comboBox1);
			人形使い.set("j62", -1, "人形使い", なし, 30, comboBox1);
			闇魔術師.set("j49", -1, "闇魔術師", なし, 30, comboBox1);
			シェフ.set("j64", -1, "シェフ", なし, 25, comboBox1);
			ロボ使い.set("j65", -1, "ロボ使い", なし, 30, comboBox1);
			仙術師.set("j63", -1, "仙術師", なし, 30, comboBox1);
			ナース.set("j69", -1, "ナース", なし, 35, comboBox1);
			番長.set("j70", -1, "番長", なし, 30, comboBox1);
			おばけ.set("j81", -1, "おばけ", なし, 40, comboBox1);
			バニーガール.set("j82", -1, "バニーガール", なし, 40, comboBox1);
			夢幻術士.set("j137", -1, "夢幻術士", なし, 30, comboBox1);
			殺人鬼.set("j147", -1, "殺人鬼", なし, 40, comboBox1);
			ロックンローラー.set("j168", -1, "ロックンローラー", なし, 40, comboBox1);

		}

		/// <summary>
		/// Rebuilds a list box in tier order with header lines. It strips old headers, sorts items
		/// by their job_list tier, then inserts a header before the first item of each tier. Items
		/// must be plain job names: a name not found in job_list keeps tier 0 and gets no header.
		/// </summary>
		private void Sort_Jisyoku(ListBox listbox)
		{
			int[] tmp;
			int work, j;
			// Walks backwards so RemoveAt does not shift items that are still to be checked.
			for(int i = listbox.Items.Count - 1; i >= 0; i--)
			{
				if (listbox.Items[i].ToString().Contains("--"))
					listbox.Items.RemoveAt(i);// 「--」の文字はふるいにかける
				
			}
			// tmp[i] holds the tier of listbox item i, so the two can be swapped together.
			tmp = new int[listbox.Items.Count];
			j = -2;
			for (int i = 0; i < listbox.Items.Count; i++)
			{
				for (int k = 0; k < 共通.job_list.Count; k++)
				if (共通.job_list[k].name == listbox.Items[i].ToString())
				{
					tmp[i] = 共通.job_list[k].jisyoku;
					break;
				}
			}

			// Exchange sort, ascending by tier, swapping tier and item text at the same time. It
			// is not stable, so jobs within a tier can change their relative order.
			for (int i = 0; i < tmp.Length; i++)
			{
				for (int k = i+1; k < tmp.Length; k++)
				{
					if(tmp[i] > tmp[k])
					{
						work = tmp[i];
						string ws = listbox.Items[i].ToString();
						tmp[i] = tmp[k];
						listbox.Items[i] = listbox.Items[k];
						tmp[k] = work;
						listbox.Items[k] = ws;

					}
				}
			}

			// j starts at -2, below every tier, so the first group always gets a header. Trace for
			// [騎士(2), 戦士(1), 薬剤師(-1)]: after sorting, 薬剤師 has -1 > -2, so "--アイテム職--" is inserted
			// at 0. The next i lands on 薬剤師 again, whose tier now equals j, so no second header is
			// added. 戦士 gets "---1次職---" and 騎士 gets "---2次職---". A tier-0 job such as 旅人 would
			// get "---0次職---".
			for(int i =0; i < listbox.Items.Count; i++)
			{
				for(int k =0; k < 共通.job_list.Count; k++)
				if (共通.job_list[k].name == listbox.Items[i].ToString())
				{
					if (共通.job_list[k].jisyoku > j)
					{
						if (共通.job_list[k].jisyoku < 0)
							listbox.Items.Insert(i, "--アイテム職--");
						else
							listbox.Items.Insert(i, "---" + 共通.job_list[k].jisyoku.ToString() + "次職---");
					}
					j = 共通.job_list[k].jisyoku;
					break;
				}
			}

		}

		/* 以下テキストボックス進捗表現 */


		public void UpdateLabel()
		{
			label3.Text = "マスター済み職業：" + BoxCount(listBox1);
			total_syoku.Text = "未マスター職業:" + BoxCount(listBox2);
		}

		/// <summary>
		/// Counts entries whose text has no '-'. Headers all contain '-', so only job lines are
		/// counted.
		/// </summary>
		private string BoxCount(ListBox li)
		{
			int cnt = 0;
			for (int i = 0; i < li.Items.Count; i++)
			{
				if (li.Items[i].ToString().Contains("-") == false)
				{
					cnt++;
				}
			}
			return cnt.ToString();
		}

		/* 以下プルダウン範囲変更 */
		private void UpdateCombo()
		{
	
			// Rebuilds comboBox1 from job_list with unmastered jobs only, adding a tier header the
			// first time a tier appears. Tier 0 gets no header, and item jobs get the item header
			// once. The header order therefore follows the first unmastered job of each tier in
			// job_list order.
			int j = 0;
			comboBox1.Items.Clear();
			for (int i = 0; i < 共通.job_list.Count; i++)
			{
				if (!共通.job_list[i].master)
				{
					
					j = 共通.job_list[i].jisyoku;
					if (!comboBox1.Items.Contains("---" + j.ToString() + "次職---") && j > 0)
						comboBox1.Items.Add("---" + j.ToString() + "次職---");
					else if (!comboBox1.Items.Contains("--アイテム職--") && 共通.job_list[i].jisyoku == -1)
						comboBox1.Items.Add("--アイテム職--");
					comboBox1.Items.Add(共通.job_list[i].name);
				}
			}
				
		}

		/// <summary>
		/// Marks a whole tier as mastered from the digits of a header. Trace: "---3次職---" becomes
		/// "3", giving mMaster(3). "--アイテム職--" has no digits, so Convert.ToInt32("") throws, and
		/// the catch uses -1 for item jobs.
		/// </summary>
		private void MarugotoMaster(string numstr)
		{
			int num;
			try
			{
				num = Convert.ToInt32(numstr);
			}catch(Exception)
			{
				num = -1;
				mMaster(num);
				textBox1.Text = "アイテム職を全て追加しました";
				return;
			}
			mMaster(num);
			textBox1.Text = num.ToString() + "次職を全て追加しました";

		}

		/// <summary>
		/// Adds every job of tier num that listBox1 does not already show and sets its master flag;
		/// jobs already listed are left as they are.
		/// </summary>
		private void mMaster(int num)
		{
			for (int i = 0; i < 共通.job_list.Count; i++)
			{
				if (共通.job_list[i].jisyoku == num && !listBox1.Items.Contains(共通.job_list[i].name))
				{
					共通.job_list[i].master = true;
					listBox1.Items.Add(共通.job_list[i].name);
				}
			}
		}

		/// <summary>
		/// Makes listBox1 consistent: each job line is passed to Search_Sub_Master with the list,
		/// its master flag is set, and finally the list is sorted with headers.
		/// </summary>
		private void AddMaster()
		{
			/* マスターリストからひとつずつ前提職を取り出して、マスター済みのリストがなかったら追加 */
			for (int i = 0; i < listBox1.Items.Count; i++)
			{
				// The loop re-reads listBox1.Items.Count on each pass, so lines appended to
				// listBox1 while it runs are processed in the same call.
				if (!listBox1.Items[i].ToString().Contains("--"))
				{
					search.Search_Sub_Master(listBox1.Items[i].ToString(), listBox1);
					for(int j =0; j < 共通.job_list.Count; j++)
					{
						if(共通.job_list[j].name == listBox1.Items[i].ToString())
						{
							共通.job_list[j].master = true;
							break;
						}
					}
				}
			}
			Sort_Jisyoku(listBox1);
		
		}


		/// <summary>
		/// Recomputes the route for the target in comboBox2, or for every collected target in multi
		/// mode. It fills listBox2, rebuilds job_route, appends levels and writes the summary log.
		/// With disable true, an invalid selection is ignored silently, so a refresh triggered by
		/// another handler does not overwrite that handler's message.
		/// </summary>
		public void MokuhyouSet(bool disable)
		{
			string str = "-";
			bool mikakutei = false;

			/* リストボックスに追加しとく  */
			if (comboBox2.Text != "" && !comboBox2.Text.Contains(str))
			{
				textBox1.Text = "未マスター職業を表示します\r\n";
				// Only recorded here; savewindow.FileName was already set during Load.
				combotmp_job = comboBox2.Text;//wordの記録を残す

				// All route state is cleared first, so each call rebuilds from scratch rather than
				// adding to the previous result.
				level_sum = 0;
				共通.mikakutei_list.Clear();
				listBox2.Items.Clear();
				共通.job_route.Clear();

				// Single mode discards earlier targets. Multi mode adds the current pick if it is
				// new, then searches once per collected target into the same, uncleared listBox2.
				if (checkBox1.Checked == false)
				{
					MokuhyouList.Clear();
					selecting_job = comboBox2.Text;
					search.Search_Zentei(search.Search_Syoku(selecting_job), listBox1, listBox2, comboBox2);
				}
				else
				{
					textBox1.Text += "\r\n複数職業モード[";
					if (!MokuhyouList.Contains(comboBox2.Text))
						MokuhyouList.Add(comboBox2.Text);
					for (int i = 0; i < MokuhyouList.Count; i++)
					{
						if(i > 0)
						textBox1.Text += ",";
						selecting_job = MokuhyouList[i];
						textBox1.Text += MokuhyouList[i];
						search.Search_Zentei(search.Search_Syoku(selecting_job), listBox1, listBox2, comboBox2);
					}
					textBox1.Text += "]\r\n";
				}
				// Sorting happens before the "(level)" suffixes are added, because Sort_Jisyoku
				// matches items by exact job name.
				Sort_Jisyoku(listBox2);

				/* 未確定職業を保持しているかチェックする */
				for(int i = 0; i < 共通.job_list.Count; i++)
				{
					// Contains is a substring test, so selecting 騎士 also inspects 白騎士, 黒騎士 and
					// 聖騎士. Only the current comboBox2 text is checked, even in multi mode.
					if(共通.job_list[i].name.Contains(comboBox2.Text))
					{
						for (int j = 0; j < 共通.job_list[i].zentei.Count; j++)
						{
							if(共通.job_list[i].zentei[j].name == "？")
							{
								textBox1.Text += "\r\n※この職業は未確定です\r\n";
								mikakutei = true;
							}
						}
					}
				}


				/* ここから出力ボタン押したときに経路が出せるように出力 */
				共通.job_route.Clear();
				// One job_route entry is added per listBox2 line, headers included, so an index
				// into listBox2 gives the matching job_route entry; mDelete_Click and
				// listBox2_MouseDoubleClick rely on this.
				for (int i = 0; i < listBox2.Items.Count;i++)
				{
					共通.job_route.Add(search.Search_Syoku(listBox2.Items[i].ToString()));
				}

				/* LV計算 */
				for (int i = 0; i < listBox2.Items.Count; i++)
				{
					for (int j =0; j < 共通.job_list.Count; j++)
					{
						if (listBox2.Items[i].ToString() == 共通.job_list[j].name)
						{
							// After this the line text no longer equals the job name: a job with
							// master_Level 30 is shown as "name(30)" and adds 29 to level_sum. For
							// that reason later lookups go through job_route rather than the item
							// text.
							listBox2.Items[i] += "(" + 共通.job_list[j].master_Level.ToString() + ")";
							level_sum += 共通.job_list[j].master_Level - 1;//LV2スタートの分–1
						}
					}
				}

				textBox1.Text += "\r\n合計必要レベルは" + level_sum.ToString() + "です\r\n\r\n";

				/* 決まってない職業を表示する */

				if(共通.mikakutei_list.Count > 0)
				{
					// mikakutei_list is cleared at the start of each valid call, so it lists only
					// what the route search added for this target set.
					textBox1.Text += "----前提職が未確定なもの----\r\n";
					for (int i = 0; i < 共通.mikakutei_list.Count; i++)
					{
						textBox1.Text += 共通.mikakutei_list[i].name + "\r\n";
					}
					textBox1.Text += "--------------------------\r\n";
				}

				if (mikakutei == true)
				{
					textBox1.Text += "※未確定の職業は合計必要レベルに含まれません！\r\n";
				}

				UpdateLabel();
			}
			else if (!disable)
			{
				// Reached for an empty selection or a header line, and only when the call comes
				// from the user's own selection (disable false).
				textBox1.Text = "その項目は選択できません";
			}
		}

		/// <summary>
		/// Rebuilds listBox1 from the master flags, keeping only jobs that pass CheckFilter with
		/// filter 0. That is the slot the filter button opens FilterSetting(0) for.
		/// </summary>
		public void UpdateMaster()
		{
			listBox1.Items.Clear();
			for (int i = 0; i < 共通.job_list.Count; i++)
			{
				if (共通.job_list[i].master && search.CheckFilter(共通.job_list[i],0))
				{
					listBox1.Items.Add(共通.job_list[i].name);
				}
			}
			Sort_Jisyoku(listBox1);
		}

		/// <summary>
		/// Removes one mastered job. Header lines are refused and return before any refresh. With
		/// no selection the refreshes below still run.
		/// </summary>
		private void Delete_list_Click(object sender, EventArgs e)
		{
			if (listBox1.SelectedIndex > -1)
			{
				if (!listBox1.Items[listBox1.SelectedIndex].ToString().Contains("-"))
				{
					for (int j = 0; j < 共通.job_list.Count; j++)
					{
						if (共通.job_list[j].name == listBox1.Items[listBox1.SelectedIndex].ToString()) {

							共通.job_list[j].master = false;
							break;
						}
					}
					// Only this job's flag is cleared. Other jobs that were added as its
					// prerequisites stay mastered.
					listBox1.Items.Remove(listBox1.Items[listBox1.SelectedIndex]);
				textBox1.Text = "削除しました";
				} else
				{
					textBox1.Text = "その項目は削除できません";
					return;
				}
			}
			else
			{
				textBox1.Text = "削除の対象が選択されていません";
			}
			// UpdateMaster rebuilds listBox1 from the flags and the filter, then MokuhyouSet(true)
			// recomputes the route against the reduced list.
			UpdateCombo();
			UpdateMaster();
			UpdateLabel();
			MokuhyouSet(true);
		}

		/// <summary>
		/// The message is written first, but MokuhyouSet replaces textBox1's text whenever
		/// comboBox2 holds a valid target.
		/// </summary>
		private void DeleteAll_Click(object sender, EventArgs e)
		{
			textBox1.Text = "全て削除しました";
			DeleteAllMaster();
			MokuhyouSet(true);
		}

		/// <summary>
		/// Clears every master flag and the list together, then restores the unmastered combo list
		/// and the counts; it does not touch the route.
		/// </summary>
		public void DeleteAllMaster()
		{

			for (int j = 0; j < 共通.job_list.Count; j++)
			{
				共通.job_list[j].master = false;
			}
			listBox1.Items.Clear();
			UpdateCombo();
			UpdateLabel();

		}

		/// <summary>
		/// Opens the help page by passing its address to Process.Start, which hands it to the
		/// default handler.
		/// </summary>
		private void help_btn_Click(object sender, EventArgs e)
		{
			Process.Start("https://tools.example/tool/職ルート提案くん/Help.php");
		}

		/// <summary>
		/// Saves only when a route exists. The dialog's last chosen path is kept in the shared
		/// savewindow, so it is reused by button4_Click.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			/* 目標セットの保存 */
			if (listBox2.Items.Count > 0)
			{
				DialogResult result = savewindow.ShowDialog();
				/* 保存後にメッセージ */
				if (result == DialogResult.OK)
				{
					// Mode 0 writes the target route list. The master list in button4_Click and
					// Form1_FormClosed uses mode 1.
					textBox1.Text = fileIO.Output_File(savewindow.FileName, listBox2, 0) +"に保存しました。";
				}
			}
			else
			{
				textBox1.Text = "目標職業の名前が不正、または未マスター職業リストが空です";
			}
		}

		/* 終了時にデフォルトで出力 */
		private void Form1_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Written to the same path that startup reads, whatever directory a file dialog has
			// moved to since.
			fileIO.Output_File(pass + "\\default.txt", listBox1, 1);
		}


		/// <summary>
		/// The selection dialog gets listBox1 directly. OK loads the chosen file after a full
		/// reset, so the result replaces the list instead of merging with it. Yes only writes a
		/// message here. Cancel or any other result still runs the refresh below.
		/// </summary>
		private void Reader_Click(object sender, EventArgs e)
		{
			/* 参照先の選択 */
			LoadMasterSourceSelect select = new LoadMasterSourceSelect(listBox1);
			DialogResult result = select.ShowDialog();

			if (result == DialogResult.OK)
			{
				DeleteAllMaster();
				textBox1.Text = fileIO.LoadMaster(select.openwindow.FileName, listBox1);
			}
			else if (result == DialogResult.Yes)
			{
				textBox1.Text = "チビクエストから職業データを読み込みました。";
				textBox1.Text += "\r\n※参謀などの職業は正しくマスター済みに追加されませんが、バグではありません。一応マスター済みに追加されていない職業がないかチェックすることをおすすめします。";

			}
			// Runs for every dialog result, so prerequisites, flags and headers are reapplied to
			// whatever listBox1 now holds.
			AddMaster();
			UpdateCombo();
			UpdateLabel();
		}

		/// <summary>
		/// Wired to the SaveM button; writes the mastered list in mode 1, the same format the
		/// closing handler uses for default.txt.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			/* 職業を保存 */
			if (listBox1.Items.Count > 0)
			{
				DialogResult result = savewindow.ShowDialog();
				/* 保存後にメッセージ */
				if (result == DialogResult.OK)
				{
					textBox1.Text = fileIO.Output_File(savewindow.FileName, listBox1, 1) + "に保存しました。";
				}

			}
			else
			{
				textBox1.Text = "マスター済み職業リストが空です";
			}
		}

		/// <summary>
		/// Adds the picked job to the mastered list; picking a tier header adds the whole tier. The
		/// route is then refreshed silently, and the drop-down is reopened so several jobs can be
		/// picked in a row.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			string str = "-";
			/* まとめて表示機能 */
			if (comboBox1.Text != "" && !comboBox1.Text.Contains(str))
			{
				// A fresh job is appended raw; AddMaster then sets its flag and re-sorts, and
				// UpdateCombo removes it from comboBox1.
				if (!listBox1.Items.Contains(comboBox1.Text))
				{
					textBox1.Text = "";
					listBox1.Items.Add(comboBox1.Text);

					AddMaster();
					UpdateCombo();
					textBox1.Text = "マスター済み職業を追加しました\r\n";
					textBox1.Text += "\r\n※前提職が不明なものは追加されません";
				}
				else
				{
					textBox1.Text = "すでに登録されています";
				}

			}
			else if (listBox1.Items.Contains(comboBox1.Text))
			{
				// Also catches headers: listBox1 holds headers for tiers that already have
				// mastered jobs, so picking such a header gives this message and the whole-tier
				// branch below does not run.
				textBox1.Text = "すでに登録されています";
			}
			else if (comboBox1.Text.Contains(str))
			{
				// Only header lines reach this branch; their digits select the tier, as traced in
				// MarugotoMaster.
				string num = comboBox1.Text;
				num = Regex.Replace(num, @"[^0-9]", "");
				MarugotoMaster(num);

				AddMaster();
				UpdateCombo();
			}
			else
			{
				textBox1.Text = "その項目は選択できません";
			}
			UpdateLabel();
			MokuhyouSet(true);
			// Reopens the drop-down after comboBox1's items have been rebuilt by UpdateCombo.
			comboBox1.DroppedDown = true;
		}

		/// <summary>
		/// A user pick on the target list, so invalid items do show a message.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			MokuhyouSet(false);
		}

		/// <summary>
		/// Opens a comparison window without a modal dialog and with no link back to this form's
		/// state.
		/// </summary>
		private void syokuhikaku_Click(object sender, EventArgs e)
		{
			Form2 form2 = new Form2();
			form2.Show();
		}

		/// <summary>
		/// Marks a route entry as mastered by double-click and recomputes the route.
		/// </summary>
		private void listBox2_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			/* リストにない職業をマスターした際の動作 */
			textBox1.Text = "";
			Console.WriteLine(listBox2.SelectedIndex);
			if (listBox2.SelectedIndex > -1)
			{

				if (!listBox1.Items.Contains(listBox2.Items[listBox2.SelectedIndex]) && !listBox2.Items[listBox2.SelectedIndex].ToString().Contains("--"))
				{
					// The name comes from job_route at the same index because the listBox2 text
					// carries a "(level)" suffix that would not match a job name.
					listBox1.Items.Add(共通.job_route[listBox2.SelectedIndex].name);
					AddMaster();
					UpdateCombo();
				}
				UpdateLabel();
				// Rebuilds the route, so the job just mastered drops out of listBox2.
				MokuhyouSet(false);
			}
		}

		/// <summary>
		/// Removes a single route line without recomputing the route; header lines are refused.
		/// </summary>
		private void mDelete_Click(object sender, EventArgs e)
		{
			if (listBox2.SelectedIndex > -1)
			{
				if (!listBox2.Items[listBox2.SelectedIndex].ToString().Contains("-"))
				{
					// job_route is kept aligned with listBox2, so the same index is removed from both.
					共通.job_route.RemoveAt(listBox2.SelectedIndex);
					listBox2.Items.Remove(listBox2.Items[listBox2.SelectedIndex]);
					textBox1.Text = "削除しました";
				}
				else
				{
					textBox1.Text = "その項目は削除できません";
					return;
				}
			}
			else
			{
				textBox1.Text = "削除の対象が選択されていません";
			}
			UpdateLabel();
		}

		/// <summary>
		/// Clears only the visible route and the counts; job_route, level_sum and MokuhyouList keep
		/// their values until the next MokuhyouSet.
		/// </summary>
		private void mAllDelete_Click(object sender, EventArgs e)
		{
			listBox2.Items.Clear();
			UpdateLabel();
		}

		/// <summary>
		/// Opens the filter dialog for slot 0, the mastered list that UpdateMaster filters with
		/// CheckFilter(...,0).
		/// </summary>
		private void filter_Click(object sender, EventArgs e)
		{

			FilterSetting filterSetting = new FilterSetting(0);
			if (filterSetting != null)//おまじない
				filterSetting.ShowDialog();

		}

		private void filter2_Click(object sender, EventArgs e)
		{

			// Slot 1 is for the target list; the dialog is modal, and no list is refreshed when it
			// closes.
			FilterSetting filterSetting = new FilterSetting(1);
			filterSetting.ShowDialog();

		}

		/// <summary>
		/// Switching modes recomputes at once. Turning multi mode off clears MokuhyouList and keeps
		/// only the current target.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			MokuhyouSet(false);
		}
	}
}
