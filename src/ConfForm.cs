/*
 * A fixed dialog that asks whether to write factory values for a chosen configuration. The Yes and
 * No buttons close it with DialogResult.Yes or Cancel, and the caller then reads Get_Conf.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TTR01U21
{
    public class ConfForm : Form
    {
        public ConfForm()
        {
            InitializeComponent();
        }
        // Запрос результата формы
        public int Get_Conf()
        {
            // Checks rb1 to rb6 in that order and returns the code of the first checked button.
            // rb1 is checked by the designer, so the result is 0x10 unless the user picks another.
            // It returns 0 only if none is checked.
            if (rb1.Checked) return 0x10;
            if (rb2.Checked) return 0x20;
            if (rb3.Checked) return 0x11;
            if (rb4.Checked) return 0x12;
            if (rb5.Checked) return 0x22;
            if (rb6.Checked) return 0x40;
            return 0;
        }

        #region Код, автоматически созданный конструктором форм Windows
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components;
        private System.Windows.Forms.Button btNo;
        private System.Windows.Forms.Button btYes;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.RadioButton rb6;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.Label lbMess;
        private void InitializeComponent()
        {
            this.btNo = new System.Windows.Forms.Button();
            this.btYes = new System.Windows.Forms.Button();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.rb6 = new System.Windows.Forms.RadioButton();
            this.rb5 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.lbMess = new System.Windows.Forms.Label();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btNo
            // 
            this.btNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btNo.ImageKey = "stop.png";
            this.btNo.Location = new System.Drawing.Point(135, 385);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(66, 33);
            this.btNo.TabIndex = 33;
            this.btNo.Text = "Нет";
            this.btNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNo.UseVisualStyleBackColor = false;
            // 
            // btYes
            // 
            this.btYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btYes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btYes.ImageKey = "checked.png";
            this.btYes.Location = new System.Drawing.Point(63, 385);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(66, 33);
            this.btYes.TabIndex = 32;
            this.btYes.Text = "Да";
            this.btYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btYes.UseVisualStyleBackColor = false;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.rb6);
            this.gb1.Controls.Add(this.rb5);
            this.gb1.Controls.Add(this.rb3);
            this.gb1.Controls.Add(this.rb4);
            this.gb1.Controls.Add(this.rb2);
            this.gb1.Controls.Add(this.rb1);
            this.gb1.Location = new System.Drawing.Point(32, 150);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(200, 212);
            this.gb1.TabIndex = 31;
            this.gb1.TabStop = false;
            this.gb1.Text = "выбор конфигурации";
            // 
            // rb6
            // 
            this.rb6.AutoSize = true;
            this.rb6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.rb6.Location = new System.Drawing.Point(40, 170);
            this.rb6.Name = "rb6";
            this.rb6.Size = new System.Drawing.Size(62, 22);
            this.rb6.TabIndex = 5;
            this.rb6.TabStop = true;
            this.rb6.Text = "\"ПП\"";
            this.rb6.UseVisualStyleBackColor = true;
            // 
            // rb5
            // 
            this.rb5.AutoSize = true;
            this.rb5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.rb5.Location = new System.Drawing.Point(40, 142);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(97, 22);
            this.rb5.TabIndex = 4;
            this.rb5.TabStop = true;
            this.rb5.Text = "\"ГВ + ГВ\"";
            this.rb5.UseVisualStyleBackColor = true;
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.rb3.Location = new System.Drawing.Point(40, 86);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(103, 22);
            this.rb3.TabIndex = 2;
            this.rb3.TabStop = true;
            this.rb3.Text = "\"CO + CO\"";
            this.rb3.UseVisualStyleBackColor = true;
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.rb4.Location = new System.Drawing.Point(40, 114);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(100, 22);
            this.rb4.TabIndex = 3;
            this.rb4.TabStop = true;
            this.rb4.Text = "\"СО + ГВ\"";
            this.rb4.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.rb2.Location = new System.Drawing.Point(40, 58);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(60, 22);
            this.rb2.TabIndex = 1;
            this.rb2.Text = "\"ГВ\"";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.rb1.Location = new System.Drawing.Point(40, 30);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(63, 22);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Text = "\"СО\"";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // lbMess
            // 
            this.lbMess.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbMess.Location = new System.Drawing.Point(25, 11);
            this.lbMess.Name = "lbMess";
            this.lbMess.Size = new System.Drawing.Size(214, 127);
            this.lbMess.TabIndex = 30;
            this.lbMess.Text = "Записать \r\nзаводские значения \r\nдля датчиков, \r\nсистем А и В,\r\nпри выбранной \r\nконф" +
            "игурации";
            this.lbMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConfForm
            // 
            this.AcceptButton = this.btYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btNo;
            this.ClientSize = new System.Drawing.Size(264, 428);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.lbMess);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ConfForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "заводские значения";
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
