namespace 職ルート提案くん
{
	partial class Form1
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.total_syoku = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.Delete_list = new System.Windows.Forms.Button();
			this.DeleteAll = new System.Windows.Forms.Button();
			this.help_btn = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.SaveM = new System.Windows.Forms.Button();
			this.Reader = new System.Windows.Forms.Button();
			this.syokuhikaku = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.mDelete = new System.Windows.Forms.Button();
			this.mAllDelete = new System.Windows.Forms.Button();
			this.filter = new System.Windows.Forms.Button();
			this.filter2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(12, 57);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(158, 26);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// listBox1
			// 
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 18;
			this.listBox1.Location = new System.Drawing.Point(15, 147);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(238, 202);
			this.listBox1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.label1.Location = new System.Drawing.Point(8, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(202, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "マスター済み職業を選択";
			// 
			// comboBox2
			// 
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Location = new System.Drawing.Point(314, 57);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(158, 26);
			this.comboBox2.TabIndex = 5;
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.label2.Location = new System.Drawing.Point(310, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(161, 20);
			this.label2.TabIndex = 7;
			this.label2.Text = "目指す職業を選択";
			// 
			// listBox2
			// 
			this.listBox2.FormattingEnabled = true;
			this.listBox2.ItemHeight = 18;
			this.listBox2.Location = new System.Drawing.Point(314, 147);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(241, 202);
			this.listBox2.TabIndex = 8;
			this.listBox2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox2_MouseDoubleClick);
			// 
			// total_syoku
			// 
			this.total_syoku.AutoSize = true;
			this.total_syoku.Location = new System.Drawing.Point(311, 126);
			this.total_syoku.Name = "total_syoku";
			this.total_syoku.Size = new System.Drawing.Size(117, 18);
			this.total_syoku.TabIndex = 10;
			this.total_syoku.Text = "未マスター職業";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 126);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(133, 18);
			this.label3.TabIndex = 11;
			this.label3.Text = "マスター済み職業";
			// 
			// Delete_list
			// 
			this.Delete_list.Location = new System.Drawing.Point(12, 354);
			this.Delete_list.Name = "Delete_list";
			this.Delete_list.Size = new System.Drawing.Size(61, 34);
			this.Delete_list.TabIndex = 12;
			this.Delete_list.Text = "削除";
			this.Delete_list.UseVisualStyleBackColor = true;
			this.Delete_list.Click += new System.EventHandler(this.Delete_list_Click);
			// 
			// DeleteAll
			// 
			this.DeleteAll.Location = new System.Drawing.Point(79, 354);
			this.DeleteAll.Name = "DeleteAll";
			this.DeleteAll.Size = new System.Drawing.Size(104, 34);
			this.DeleteAll.TabIndex = 13;
			this.DeleteAll.Text = "全て削除";
			this.DeleteAll.UseVisualStyleBackColor = true;
			this.DeleteAll.Click += new System.EventHandler(this.DeleteAll_Click);
			// 
			// help_btn
			// 
			this.help_btn.Location = new System.Drawing.Point(739, 7);
			this.help_btn.Name = "help_btn";
			this.help_btn.Size = new System.Drawing.Size(189, 34);
			this.help_btn.TabIndex = 14;
			this.help_btn.Text = "このアプリの使い方";
			this.help_btn.UseVisualStyleBackColor = true;
			this.help_btn.Click += new System.EventHandler(this.help_btn_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(491, 354);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(64, 34);
			this.button3.TabIndex = 15;
			this.button3.Text = "保存";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(614, 57);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(314, 331);
			this.textBox1.TabIndex = 16;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.label4.Location = new System.Drawing.Point(610, 13);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(78, 20);
			this.label4.TabIndex = 17;
			this.label4.Text = "実行ログ";
			// 
			// SaveM
			// 
			this.SaveM.Location = new System.Drawing.Point(189, 354);
			this.SaveM.Name = "SaveM";
			this.SaveM.Size = new System.Drawing.Size(64, 34);
			this.SaveM.TabIndex = 18;
			this.SaveM.Text = "保存";
			this.SaveM.UseVisualStyleBackColor = true;
			this.SaveM.Click += new System.EventHandler(this.button4_Click);
			// 
			// Reader
			// 
			this.Reader.Location = new System.Drawing.Point(12, 89);
			this.Reader.Name = "Reader";
			this.Reader.Size = new System.Drawing.Size(77, 34);
			this.Reader.TabIndex = 19;
			this.Reader.Text = "読込";
			this.Reader.UseVisualStyleBackColor = true;
			this.Reader.Click += new System.EventHandler(this.Reader_Click);
			// 
			// syokuhikaku
			// 
			this.syokuhikaku.Location = new System.Drawing.Point(93, 89);
			this.syokuhikaku.Name = "syokuhikaku";
			this.syokuhikaku.Size = new System.Drawing.Size(77, 34);
			this.syokuhikaku.TabIndex = 20;
			this.syokuhikaku.Text = "比較";
			this.syokuhikaku.UseVisualStyleBackColor = true;
			this.syokuhikaku.Click += new System.EventHandler(this.syokuhikaku_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(478, 61);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(106, 22);
			this.checkBox1.TabIndex = 21;
			this.checkBox1.Text = "複数選択";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// mDelete
			// 
			this.mDelete.Location = new System.Drawing.Point(314, 354);
			this.mDelete.Name = "mDelete";
			this.mDelete.Size = new System.Drawing.Size(61, 34);
			this.mDelete.TabIndex = 22;
			this.mDelete.Text = "削除";
			this.mDelete.UseVisualStyleBackColor = true;
			this.mDelete.Click += new System.EventHandler(this.mDelete_Click);
			// 
			// mAllDelete
			// 
			this.mAllDelete.Location = new System.Drawing.Point(381, 354);
			this.mAllDelete.Name = "mAllDelete";
			this.mAllDelete.Size = new System.Drawing.Size(104, 34);
			this.mAllDelete.TabIndex = 23;
			this.mAllDelete.Text = "全て削除";
			this.mAllDelete.UseVisualStyleBackColor = true;
			this.mAllDelete.Click += new System.EventHandler(this.mAllDelete_Click);
			// 
			// filter
			// 
			this.filter.AutoSize = true;
			this.filter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("filter.BackgroundImage")));
			this.filter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.filter.Location = new System.Drawing.Point(225, 116);
			this.filter.Name = "filter";
			this.filter.Size = new System.Drawing.Size(28, 28);
			this.filter.TabIndex = 24;
			this.filter.Tag = "filt_master";
			this.filter.UseVisualStyleBackColor = true;
			this.filter.Click += new System.EventHandler(this.filter_Click);
			// 
			// filter2
			// 
			this.filter2.AutoSize = true;
			this.filter2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("filter2.BackgroundImage")));
			this.filter2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.filter2.Location = new System.Drawing.Point(527, 116);
			this.filter2.Name = "filter2";
			this.filter2.Size = new System.Drawing.Size(28, 28);
			this.filter2.TabIndex = 25;
			this.filter2.Tag = "filt_mokuhyo";
			this.filter2.UseVisualStyleBackColor = true;
			this.filter2.Click += new System.EventHandler(this.filter2_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(940, 400);
			this.Controls.Add(this.filter2);
			this.Controls.Add(this.filter);
			this.Controls.Add(this.mAllDelete);
			this.Controls.Add(this.mDelete);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.syokuhikaku);
			this.Controls.Add(this.Reader);
			this.Controls.Add(this.SaveM);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.help_btn);
			this.Controls.Add(this.DeleteAll);
			this.Controls.Add(this.Delete_list);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.total_syoku);
			this.Controls.Add(this.listBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.comboBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "職ルート提案くん";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox listBox2;
		private System.Windows.Forms.Label total_syoku;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button Delete_list;
		private System.Windows.Forms.Button DeleteAll;
		private System.Windows.Forms.Button help_btn;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button SaveM;
		private System.Windows.Forms.Button Reader;
		private System.Windows.Forms.Button syokuhikaku;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Button mDelete;
		private System.Windows.Forms.Button mAllDelete;
		private System.Windows.Forms.Button filter;
		private System.Windows.Forms.Button filter2;
	}
}
