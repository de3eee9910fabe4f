namespace 職ルート提案くん
{
	partial class FilterSetting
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
			this.label1 = new System.Windows.Forms.Label();
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.ok_btn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(170, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "表示する職業を選択";
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.CheckOnClick = true;
			this.checkedListBox1.FormattingEnabled = true;
			this.checkedListBox1.Items.AddRange(new object[] {
			"1次職",
			"2次職",
			"3次職",
			"4次職",
			"5次職",
			"6次職",
			"7次職",
			"8次職",
			"9次職",
			"アイテム職",
			"その他"});
			this.checkedListBox1.Location = new System.Drawing.Point(15, 33);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(180, 224);
			this.checkedListBox1.TabIndex = 1;
			// 
			// ok_btn
			// 
			this.ok_btn.Location = new System.Drawing.Point(15, 266);
			this.ok_btn.Name = "ok_btn";
			this.ok_btn.Size = new System.Drawing.Size(180, 34);
			this.ok_btn.TabIndex = 2;
			this.ok_btn.Text = "OK";
			this.ok_btn.UseVisualStyleBackColor = true;
			this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
			// 
			// FilterSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(210, 312);
			this.Controls.Add(this.ok_btn);
			this.Controls.Add(this.checkedListBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "フィルタ";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.Button ok_btn;
	}
}
