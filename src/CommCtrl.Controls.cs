/*
 * Lays out the communication-settings panel: four bordered value labels under their captions, and
 * a time control on the right. All four value labels share one context menu, whose single item
 * calls change_Click. Each label's Tag holds the register number that lb_MouseDown stores on mouse
 * down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TTR01U21
{
    partial class CommCtrl
    {
        #region Элементы
        private System.Windows.Forms.Label lbAddr;
        private System.Windows.Forms.Label fnTout;
        private System.Windows.Forms.Label lbBode;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.Label lbTout;
        private System.Windows.Forms.ContextMenuStrip context;
        private TimeCtrl ctrlTime;
        #endregion

        #region Код, автоматически созданный конструктором форм Windows
        /// <summary>
        /// Frees the container that owns the context menu before the base class disposes the child
        /// controls.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.lbAddr = new System.Windows.Forms.Label();
            this.context = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fnTout = new System.Windows.Forms.Label();
            this.lbBode = new System.Windows.Forms.Label();
            this.lbMode = new System.Windows.Forms.Label();
            this.lbTout = new System.Windows.Forms.Label();
            this.ctrlTime = new TTR01U21.TimeCtrl();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.ToolStripMenuItem tsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.context.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 11);
            label2.Name = "label10";
            label2.Size = new System.Drawing.Size(38, 13);
            label2.TabIndex = 51;
            label2.Text = "Адрес";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(87, 11);
            label3.Name = "label8";
            label3.Size = new System.Drawing.Size(88, 13);
            label3.TabIndex = 49;
            label3.Text = "Скорость связи";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(185, 11);
            label1.Name = "label12";
            label1.Size = new System.Drawing.Size(42, 13);
            label1.TabIndex = 50;
            label1.Text = "Режим";
            // 
            // tsMenuItem
            // 
            tsMenuItem.BackColor = System.Drawing.Color.WhiteSmoke;
            tsMenuItem.ForeColor = System.Drawing.Color.Black;
            tsMenuItem.Image = global::TTR01U21.Properties.Resources.Tool;
            tsMenuItem.Name = "tsMenuItem";
            tsMenuItem.Size = new System.Drawing.Size(152, 22);
            tsMenuItem.Text = "изменить";
            tsMenuItem.Click += new System.EventHandler(this.change_Click);
            // 
            // lbAddr
            // 
            this.lbAddr.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAddr.ContextMenuStrip = this.context;
            this.lbAddr.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbAddr.Location = new System.Drawing.Point(13, 26);
            this.lbAddr.Name = "lbAddr";
            this.lbAddr.Size = new System.Drawing.Size(68, 24);
            this.lbAddr.TabIndex = 45;
            this.lbAddr.Tag = "40603";
            this.lbAddr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbAddr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // context
            // 
            this.context.BackColor = System.Drawing.Color.WhiteSmoke;
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsMenuItem});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(153, 48);
            // 
            // fnTout
            // 
            this.fnTout.AutoSize = true;
            this.fnTout.Location = new System.Drawing.Point(263, 11);
            this.fnTout.Name = "fnTout";
            this.fnTout.Size = new System.Drawing.Size(62, 13);
            this.fnTout.TabIndex = 52;
            this.fnTout.Text = "Пауза, сек";
            // 
            // lbBode
            // 
            this.lbBode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbBode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBode.ContextMenuStrip = this.context;
            this.lbBode.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbBode.Location = new System.Drawing.Point(87, 26);
            this.lbBode.Name = "lbBode";
            this.lbBode.Size = new System.Drawing.Size(89, 24);
            this.lbBode.TabIndex = 46;
            this.lbBode.Tag = "40604";
            this.lbBode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbBode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbMode
            // 
            this.lbMode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMode.ContextMenuStrip = this.context;
            this.lbMode.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbMode.Location = new System.Drawing.Point(182, 26);
            this.lbMode.Name = "lbMode";
            this.lbMode.Size = new System.Drawing.Size(73, 24);
            this.lbMode.TabIndex = 47;
            this.lbMode.Tag = "40605";
            this.lbMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbTout
            // 
            this.lbTout.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbTout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTout.ContextMenuStrip = this.context;
            this.lbTout.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbTout.Location = new System.Drawing.Point(261, 26);
            this.lbTout.Name = "lbTout";
            this.lbTout.Size = new System.Drawing.Size(64, 24);
            this.lbTout.TabIndex = 48;
            this.lbTout.Tag = "40606";
            this.lbTout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbTout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // ctrlTime
            // 
            this.ctrlTime.BackColor = System.Drawing.Color.LightGray;
            this.ctrlTime.ForeColor = System.Drawing.Color.Black;
            this.ctrlTime.Location = new System.Drawing.Point(335, 6);
            this.ctrlTime.Name = "ctrlTime";
            this.ctrlTime.SettView = false;
            this.ctrlTime.Size = new System.Drawing.Size(302, 58);
            this.ctrlTime.TabIndex = 53;
            // 
            // CommCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.ctrlTime);
            this.Controls.Add(label2);
            this.Controls.Add(label3);
            this.Controls.Add(this.lbAddr);
            this.Controls.Add(label1);
            this.Controls.Add(this.fnTout);
            this.Controls.Add(this.lbBode);
            this.Controls.Add(this.lbMode);
            this.Controls.Add(this.lbTout);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "CommCtrl";
            this.Size = new System.Drawing.Size(596, 71);
            this.context.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
