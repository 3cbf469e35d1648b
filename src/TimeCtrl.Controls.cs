/*
 * Lays out a caption and a bordered time label. The label is anchored left and right, so it
 * stretches with the control's width. SettView later moves it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TTR01U21
{
    partial class TimeCtrl
    {
        #region Элементы
        private System.Windows.Forms.Label fnTime;
        private System.Windows.Forms.Label lbTime;
        #endregion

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

        #region Initialize
        private void InitializeComponent()
        {
            this.fnTime = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // fnTime
            // 
            this.fnTime.AutoSize = true;
            this.fnTime.Location = new System.Drawing.Point(6, 4);
            this.fnTime.Name = "fnTime";
            this.fnTime.Size = new System.Drawing.Size(59, 13);
            this.fnTime.TabIndex = 39;
            this.fnTime.Text = "Изменено";
            // 
            // lbTime
            // 
            this.lbTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTime.BackColor = System.Drawing.Color.Gainsboro;
            this.lbTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTime.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbTime.Location = new System.Drawing.Point(3, 19);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(196, 24);
            this.lbTime.TabIndex = 38;
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TimeCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.fnTime);
            this.Controls.Add(this.lbTime);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "TimeCtrl";
            this.Size = new System.Drawing.Size(298, 58);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
