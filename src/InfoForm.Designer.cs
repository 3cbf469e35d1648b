using System.Windows.Forms;
using System.Drawing;

namespace TTR01U21
{
	partial class InfoForm
	{
		private System.ComponentModel.IContainer components = null;
		private Button btNo;
		private Button btYes;
		private Label lbMess;
		private TextBox tbText;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			btNo = new System.Windows.Forms.Button();
			btYes = new System.Windows.Forms.Button();
			lbMess = new System.Windows.Forms.Label();
			tbText = new System.Windows.Forms.TextBox();
			GroupBox gb = new GroupBox();
			gb.SuspendLayout();
			this.SuspendLayout();
			// 
			// btNo
			// 
			this.btNo.BackColor = Color.WhiteSmoke;
			this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btNo.Location = new System.Drawing.Point(148, 214);
			this.btNo.Name = "btNo";
			this.btNo.Size = new System.Drawing.Size(66, 33);
			this.btNo.TabIndex = 25;
			this.btNo.Text = "Нет";
			this.btNo.UseVisualStyleBackColor = false;
			// 
			// btYes
			// 
			this.btYes.BackColor = Color.WhiteSmoke;
			this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btYes.Location = new System.Drawing.Point(76, 214);
			this.btYes.Name = "btYes";
			this.btYes.Size = new System.Drawing.Size(66, 33);
			this.btYes.TabIndex = 24;
			this.btYes.Text = "Да";
			this.btYes.UseVisualStyleBackColor = false;
			// 
			// gb
			// 
			gb.Controls.Add(this.lbMess);
			gb.Controls.Add(this.tbText);
			gb.Location = new System.Drawing.Point(18, 12);
			gb.Name = "gb";
			gb.Size = new System.Drawing.Size(254, 177);
			gb.TabIndex = 26;
			gb.TabStop = false;
			gb.Text = "Настройка параметра";
			// 
			// lbMess
			// 
			this.lbMess.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbMess.Location = new System.Drawing.Point(6, 16);
			this.lbMess.Name = "lbMess";
			this.lbMess.Size = new System.Drawing.Size(242, 24);
			this.lbMess.TabIndex = 7;
			this.lbMess.Text = "Текст";
			this.lbMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbText
			// 
			this.tbText.BackColor = Color.WhiteSmoke;
			this.tbText.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.tbText.Location = new System.Drawing.Point(6, 44);
			this.tbText.MaxLength = 80;
			this.tbText.Multiline = true;
			this.tbText.Name = "tbText";
			this.tbText.Size = new System.Drawing.Size(242, 118);
			this.tbText.TabIndex = 0;
			// 
			// InfoForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = Color.LightGray;
			this.CancelButton = this.btNo;
			this.ClientSize = new System.Drawing.Size(290, 260);
			this.Controls.Add(this.btNo);
			this.Controls.Add(this.btYes);
			this.Controls.Add(gb);
			this.ForeColor = Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "InfoForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "изменить значение";
			gb.ResumeLayout(false);
			gb.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
