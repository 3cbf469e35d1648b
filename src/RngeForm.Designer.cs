using System.Windows.Forms;
using System.Drawing;

namespace TTR01U21
{
	partial class RngeForm
	{
		private System.ComponentModel.IContainer components = null;
		private Button btNo;
		private Button btYes;
		internal DateTimePicker pickerFrom;
		internal DateTimePicker pickerTo;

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
			pickerFrom = new System.Windows.Forms.DateTimePicker();
			pickerTo = new System.Windows.Forms.DateTimePicker();
			Label lbFrom = new Label();
			Label lbTo = new Label();
			GroupBox gb = new GroupBox();
			gb.SuspendLayout();
			this.SuspendLayout();
			// 
			// btNo
			// 
			this.btNo.BackColor = Color.WhiteSmoke;
			this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btNo.Location = new System.Drawing.Point(148, 154);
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
			this.btYes.Location = new System.Drawing.Point(76, 154);
			this.btYes.Name = "btYes";
			this.btYes.Size = new System.Drawing.Size(66, 33);
			this.btYes.TabIndex = 24;
			this.btYes.Text = "Да";
			this.btYes.UseVisualStyleBackColor = false;
			// 
			// gb
			// 
			gb.Controls.Add(lbFrom);
			gb.Controls.Add(this.pickerFrom);
			gb.Controls.Add(lbTo);
			gb.Controls.Add(this.pickerTo);
			gb.Location = new System.Drawing.Point(18, 12);
			gb.Name = "gb";
			gb.Size = new System.Drawing.Size(254, 126);
			gb.TabIndex = 26;
			gb.TabStop = false;
			gb.Text = "Оставить записи в диапазоне";
			// 
			// lbFrom
			// 
			lbFrom.AutoSize = true;
			lbFrom.Location = new System.Drawing.Point(6, 20);
			lbFrom.Name = "lbFrom";
			lbFrom.Text = "с";
			// 
			// pickerFrom
			// 
			this.pickerFrom.CustomFormat = "dd-MM-yyyy HH:mm";
			this.pickerFrom.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.pickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.pickerFrom.Location = new System.Drawing.Point(6, 36);
			this.pickerFrom.Name = "pickerFrom";
			this.pickerFrom.Size = new System.Drawing.Size(242, 25);
			this.pickerFrom.TabIndex = 0;
			// 
			// lbTo
			// 
			lbTo.AutoSize = true;
			lbTo.Location = new System.Drawing.Point(6, 70);
			lbTo.Name = "lbTo";
			lbTo.Text = "по";
			// 
			// pickerTo
			// 
			this.pickerTo.CustomFormat = "dd-MM-yyyy HH:mm";
			this.pickerTo.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.pickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.pickerTo.Location = new System.Drawing.Point(6, 86);
			this.pickerTo.Name = "pickerTo";
			this.pickerTo.Size = new System.Drawing.Size(242, 25);
			this.pickerTo.TabIndex = 1;
			// 
			// RngeForm
			// 
			this.AcceptButton = this.btYes;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = Color.LightGray;
			this.CancelButton = this.btNo;
			this.ClientSize = new System.Drawing.Size(290, 200);
			this.Controls.Add(this.btNo);
			this.Controls.Add(this.btYes);
			this.Controls.Add(gb);
			this.ForeColor = Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "RngeForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "диапазон записей";
			gb.ResumeLayout(false);
			gb.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
