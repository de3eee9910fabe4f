namespace 職ルート提案くん
{
	partial class LoadMasterSourceSelect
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
			this.file_btn = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.game_btn = new System.Windows.Forms.Button();
			this.message = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// file_btn
			// 
			this.file_btn.Location = new System.Drawing.Point(12, 12);
			this.file_btn.Name = "file_btn";
			this.file_btn.Size = new System.Drawing.Size(360, 34);
			this.file_btn.TabIndex = 0;
			this.file_btn.Text = "保存したファイルから読込";
			this.file_btn.UseVisualStyleBackColor = true;
			this.file_btn.Click += new System.EventHandler(this.file_btn_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 60);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(300, 18);
			this.label1.TabIndex = 1;
			this.label1.Text = "ゲームのデータを貼り付けてください";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(12, 84);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(360, 160);
			this.textBox1.TabIndex = 2;
			// 
			// game_btn
			// 
			this.game_btn.Location = new System.Drawing.Point(12, 250);
			this.game_btn.Name = "game_btn";
			this.game_btn.Size = new System.Drawing.Size(360, 34);
			this.game_btn.TabIndex = 3;
			this.game_btn.Text = "ゲームのデータから読込";
			this.game_btn.UseVisualStyleBackColor = true;
			this.game_btn.Click += new System.EventHandler(this.game_btn_Click);
			// 
			// message
			// 
			this.message.AutoSize = true;
			this.message.Location = new System.Drawing.Point(12, 290);
			this.message.Name = "message";
			this.message.Size = new System.Drawing.Size(0, 18);
			this.message.TabIndex = 4;
			// 
			// LoadMasterSourceSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 320);
			this.Controls.Add(this.message);
			this.Controls.Add(this.game_btn);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.file_btn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadMasterSourceSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "読込元の選択";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Button file_btn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button game_btn;
		private System.Windows.Forms.Label message;
	}
}
