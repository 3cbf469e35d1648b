using System;
using System.Windows.Forms;
using System.Drawing;

namespace TTR01U21
{
	partial class ParamForm
	{
		private System.ComponentModel.IContainer components = null;
		private Button btNo;
		private Button btYes;
		private Button btDown;
		private Button btUp;
		protected Label lbMess;
		private Label lbParam;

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
			btDown = new System.Windows.Forms.Button();
			btUp = new System.Windows.Forms.Button();
			lbMess = new System.Windows.Forms.Label();
			lbParam = new System.Windows.Forms.Label();
			GroupBox gb = new GroupBox();
			gb.SuspendLayout();
			this.SuspendLayout();
			// 
			// btNo
			// 
			this.btNo.BackColor = Color.WhiteSmoke;
			this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btNo.ImageKey = "stop.png";
			this.btNo.Location = new System.Drawing.Point(148, 214);
			this.btNo.Name = "btNo";
			this.btNo.Size = new System.Drawing.Size(66, 33);
			this.btNo.TabIndex = 25;
			this.btNo.Text = "Нет";
			this.btNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btNo.UseVisualStyleBackColor = false;
			this.btNo.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
			this.btNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Change_KeyDown);
			// 
			// btYes
			// 
			this.btYes.BackColor = Color.WhiteSmoke;
			this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btYes.ImageKey = "checked.png";
			this.btYes.Location = new System.Drawing.Point(76, 214);
			this.btYes.Name = "btYes";
			this.btYes.Size = new System.Drawing.Size(66, 33);
			this.btYes.TabIndex = 24;
			this.btYes.Text = "Да";
			this.btYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btYes.UseVisualStyleBackColor = false;
			this.btYes.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
			this.btYes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Change_KeyDown);
			// 
			// gb
			// 
			gb.Controls.Add(this.btDown);
			gb.Controls.Add(this.btUp);
			gb.Controls.Add(this.lbMess);
			gb.Controls.Add(this.lbParam);
			gb.Location = new System.Drawing.Point(18, 12);
			gb.Name = "gb";
			gb.Size = new System.Drawing.Size(254, 177);
			gb.TabIndex = 26;
			gb.TabStop = false;
			gb.Text = "Настройка параметра";
			// 
			// btDown
			// 
			this.btDown.BackColor = Color.WhiteSmoke;
			this.btDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.btDown.Image = global::TTR01U21.Properties.Resources.minus;
			this.btDown.Location = new System.Drawing.Point(14, 132);
			this.btDown.Name = "btDown";
			this.btDown.Size = new System.Drawing.Size(36, 30);
			this.btDown.TabIndex = 0;
			this.btDown.UseVisualStyleBackColor = false;
			this.btDown.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
			this.btDown.Click += new System.EventHandler(this.btDown_Click);
			this.btDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Change_KeyDown);
			// 
			// btUp
			// 
			this.btUp.BackColor = Color.WhiteSmoke;
			this.btUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.btUp.Image = global::TTR01U21.Properties.Resources.plus;
			this.btUp.Location = new System.Drawing.Point(205, 132);
			this.btUp.Name = "btUp";
			this.btUp.Size = new System.Drawing.Size(36, 30);
			this.btUp.TabIndex = 1;
			this.btUp.UseVisualStyleBackColor = false;
			this.btUp.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Change_PreviewKeyDown);
			this.btUp.Click += new System.EventHandler(this.btUp_Click);
			this.btUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Change_KeyDown);
			// 
			// lbMess
			// 
			this.lbMess.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbMess.Location = new System.Drawing.Point(6, 16);
			this.lbMess.Name = "lbMess";
			this.lbMess.Size = new System.Drawing.Size(242, 100);
			this.lbMess.TabIndex = 7;
			this.lbMess.Text = "lbName";
			this.lbMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbParam
			// 
			this.lbParam.BackColor = Color.WhiteSmoke;
			this.lbParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbParam.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.lbParam.Location = new System.Drawing.Point(56, 132);
			this.lbParam.Name = "lbParam";
			this.lbParam.Size = new System.Drawing.Size(143, 30);
			this.lbParam.TabIndex = 1;
			this.lbParam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SettForm
			// 
			this.AcceptButton = this.btYes;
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
			this.Name = "ParamForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "изменить значение";
			gb.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
