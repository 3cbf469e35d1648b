namespace TTR01U21
{
    partial class SensCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbInpt = new System.Windows.Forms.GroupBox();
            this.fnDin1 = new System.Windows.Forms.Label();
            this.lbDatchik = new System.Windows.Forms.Label();
            this.lbNinp = new System.Windows.Forms.Label();
            this.context = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lbDin6 = new System.Windows.Forms.Label();
            this.lbDin4 = new System.Windows.Forms.Label();
            this.lbDin2 = new System.Windows.Forms.Label();
            this.lbDin5 = new System.Windows.Forms.Label();
            this.lbDin3 = new System.Windows.Forms.Label();
            this.lbDin1 = new System.Windows.Forms.Label();
            this.gbTerm = new System.Windows.Forms.GroupBox();
            this.lbZer1 = new System.Windows.Forms.Label();
            this.lbTypT = new System.Windows.Forms.Label();
            this.lbZer2 = new System.Windows.Forms.Label();
            this.lbZer3 = new System.Windows.Forms.Label();
            this.lbZer6 = new System.Windows.Forms.Label();
            this.lbZer4 = new System.Windows.Forms.Label();
            this.lbZer5 = new System.Windows.Forms.Label();
            this.ctrlTime = new TTR01U21.TimeCtrl();
            System.Windows.Forms.Label lbD6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbD4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fbNinp = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbD2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbD5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbD3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbD1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fbZer6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fbTypT = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fbZer5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fbZer1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fbZer4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fbZer2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fbZer3 = new System.Windows.Forms.Label();
            System.Windows.Forms.ToolStripMenuItem tsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbInpt.SuspendLayout();
            this.context.SuspendLayout();
            this.gbTerm.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbD6
            // 
            lbD6.AutoSize = true;
            lbD6.Location = new System.Drawing.Point(458, 94);
            lbD6.Name = "lbD6";
            lbD6.Size = new System.Drawing.Size(21, 13);
            lbD6.TabIndex = 37;
            lbD6.Text = "D6";
            // 
            // lbD4
            // 
            lbD4.AutoSize = true;
            lbD4.Location = new System.Drawing.Point(284, 94);
            lbD4.Name = "lbD4";
            lbD4.Size = new System.Drawing.Size(21, 13);
            lbD4.TabIndex = 37;
            lbD4.Text = "D4";
            // 
            // fbNinp
            // 
            fbNinp.AutoSize = true;
            fbNinp.Location = new System.Drawing.Point(22, 21);
            fbNinp.Name = "fbNinp";
            fbNinp.Size = new System.Drawing.Size(71, 13);
            fbNinp.TabIndex = 37;
            fbNinp.Text = "Схема входа";
            // 
            // lbD2
            // 
            lbD2.AutoSize = true;
            lbD2.Location = new System.Drawing.Point(110, 94);
            lbD2.Name = "lbD2";
            lbD2.Size = new System.Drawing.Size(21, 13);
            lbD2.TabIndex = 37;
            lbD2.Text = "D2";
            // 
            // lbD5
            // 
            lbD5.AutoSize = true;
            lbD5.Location = new System.Drawing.Point(371, 94);
            lbD5.Name = "lbD5";
            lbD5.Size = new System.Drawing.Size(21, 13);
            lbD5.TabIndex = 37;
            lbD5.Text = "D5";
            // 
            // lbD3
            // 
            lbD3.AutoSize = true;
            lbD3.Location = new System.Drawing.Point(197, 94);
            lbD3.Name = "lbD3";
            lbD3.Size = new System.Drawing.Size(21, 13);
            lbD3.TabIndex = 37;
            lbD3.Text = "D3";
            // 
            // lbD1
            // 
            lbD1.AutoSize = true;
            lbD1.Location = new System.Drawing.Point(23, 94);
            lbD1.Name = "lbD1";
            lbD1.Size = new System.Drawing.Size(21, 13);
            lbD1.TabIndex = 37;
            lbD1.Text = "D1";
            // 
            // fbZer6
            // 
            fbZer6.AutoSize = true;
            fbZer6.Location = new System.Drawing.Point(457, 72);
            fbZer6.Name = "fbZer6";
            fbZer6.Size = new System.Drawing.Size(44, 13);
            fbZer6.TabIndex = 17;
            fbZer6.Text = "ΔT6, °C";
            // 
            // fbTypT
            // 
            fbTypT.AutoSize = true;
            fbTypT.Location = new System.Drawing.Point(22, 21);
            fbTypT.Name = "fbTypT";
            fbTypT.Size = new System.Drawing.Size(26, 13);
            fbTypT.TabIndex = 37;
            fbTypT.Text = "Тип";
            // 
            // fbZer5
            // 
            fbZer5.AutoSize = true;
            fbZer5.Location = new System.Drawing.Point(370, 72);
            fbZer5.Name = "fbZer5";
            fbZer5.Size = new System.Drawing.Size(44, 13);
            fbZer5.TabIndex = 17;
            fbZer5.Text = "ΔT5, °C";
            // 
            // fbZer1
            // 
            fbZer1.AutoSize = true;
            fbZer1.Location = new System.Drawing.Point(23, 72);
            fbZer1.Name = "fbZer1";
            fbZer1.Size = new System.Drawing.Size(44, 13);
            fbZer1.TabIndex = 17;
            fbZer1.Text = "ΔT1, °C";
            // 
            // fbZer4
            // 
            fbZer4.AutoSize = true;
            fbZer4.Location = new System.Drawing.Point(283, 72);
            fbZer4.Name = "fbZer4";
            fbZer4.Size = new System.Drawing.Size(44, 13);
            fbZer4.TabIndex = 17;
            fbZer4.Text = "ΔT4, °C";
            // 
            // fbZer2
            // 
            fbZer2.AutoSize = true;
            fbZer2.Location = new System.Drawing.Point(109, 72);
            fbZer2.Name = "fbZer2";
            fbZer2.Size = new System.Drawing.Size(44, 13);
            fbZer2.TabIndex = 17;
            fbZer2.Text = "ΔT2, °C";
            // 
            // fbZer3
            // 
            fbZer3.AutoSize = true;
            fbZer3.Location = new System.Drawing.Point(196, 72);
            fbZer3.Name = "fbZer3";
            fbZer3.Size = new System.Drawing.Size(44, 13);
            fbZer3.TabIndex = 17;
            fbZer3.Text = "ΔT3, °C";
            // 
            // tsMenuItem
            // 
            tsMenuItem.ForeColor = System.Drawing.Color.Black;
            tsMenuItem.Image = global::TTR01U21.Properties.Resources.Tool;
            tsMenuItem.Name = "tsMenuItem";
            tsMenuItem.Size = new System.Drawing.Size(152, 22);
            tsMenuItem.Text = "изменить";
            tsMenuItem.Click += new System.EventHandler(this.change_Click);
            // 
            // gbInpt
            // 
            this.gbInpt.Controls.Add(this.fnDin1);
            this.gbInpt.Controls.Add(this.lbDatchik);
            this.gbInpt.Controls.Add(lbD6);
            this.gbInpt.Controls.Add(this.lbNinp);
            this.gbInpt.Controls.Add(lbD4);
            this.gbInpt.Controls.Add(fbNinp);
            this.gbInpt.Controls.Add(lbD2);
            this.gbInpt.Controls.Add(lbD5);
            this.gbInpt.Controls.Add(lbD3);
            this.gbInpt.Controls.Add(lbD1);
            this.gbInpt.Controls.Add(this.lbDin6);
            this.gbInpt.Controls.Add(this.lbDin4);
            this.gbInpt.Controls.Add(this.lbDin2);
            this.gbInpt.Controls.Add(this.lbDin5);
            this.gbInpt.Controls.Add(this.lbDin3);
            this.gbInpt.Controls.Add(this.lbDin1);
            this.gbInpt.Location = new System.Drawing.Point(3, 3);
            this.gbInpt.Name = "gbInpt";
            this.gbInpt.Size = new System.Drawing.Size(550, 144);
            this.gbInpt.TabIndex = 4;
            this.gbInpt.TabStop = false;
            this.gbInpt.Text = "Дискретные входы";
            // 
            // fnDin1
            // 
            this.fnDin1.AutoSize = true;
            this.fnDin1.Location = new System.Drawing.Point(389, 59);
            this.fnDin1.Name = "fnDin1";
            this.fnDin1.Size = new System.Drawing.Size(75, 13);
            this.fnDin1.TabIndex = 39;
            this.fnDin1.Text = "Сух. ход Н1/2";
            this.fnDin1.Visible = false;
            // 
            // lbDatchik
            // 
            this.lbDatchik.AutoSize = true;
            this.lbDatchik.Location = new System.Drawing.Point(23, 72);
            this.lbDatchik.Name = "lbDatchik";
            this.lbDatchik.Size = new System.Drawing.Size(270, 13);
            this.lbDatchik.TabIndex = 38;
            this.lbDatchik.Text = "Активный сигнал срабатывания дискретного входа";
            // 
            // lbNinp
            // 
            this.lbNinp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbNinp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNinp.ContextMenuStrip = this.context;
            this.lbNinp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbNinp.Location = new System.Drawing.Point(19, 36);
            this.lbNinp.Name = "lbNinp";
            this.lbNinp.Size = new System.Drawing.Size(115, 23);
            this.lbNinp.TabIndex = 0;
            this.lbNinp.Tag = "40803";
            this.lbNinp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbNinp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // context
            // 
            this.context.BackColor = System.Drawing.Color.WhiteSmoke;
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsMenuItem});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(153, 48);
            // 
            // lbDin6
            // 
            this.lbDin6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDin6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDin6.ContextMenuStrip = this.context;
            this.lbDin6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbDin6.Location = new System.Drawing.Point(455, 109);
            this.lbDin6.Name = "lbDin6";
            this.lbDin6.Size = new System.Drawing.Size(81, 23);
            this.lbDin6.TabIndex = 6;
            this.lbDin6.Tag = "46804";
            this.lbDin6.Text = "ЗАМЫК";
            this.lbDin6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDin6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbDin4
            // 
            this.lbDin4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDin4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDin4.ContextMenuStrip = this.context;
            this.lbDin4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbDin4.Location = new System.Drawing.Point(281, 109);
            this.lbDin4.Name = "lbDin4";
            this.lbDin4.Size = new System.Drawing.Size(81, 23);
            this.lbDin4.TabIndex = 4;
            this.lbDin4.Tag = "44804";
            this.lbDin4.Text = "РАЗМЫК";
            this.lbDin4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDin4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbDin2
            // 
            this.lbDin2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDin2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDin2.ContextMenuStrip = this.context;
            this.lbDin2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbDin2.Location = new System.Drawing.Point(107, 109);
            this.lbDin2.Name = "lbDin2";
            this.lbDin2.Size = new System.Drawing.Size(81, 23);
            this.lbDin2.TabIndex = 2;
            this.lbDin2.Tag = "42804";
            this.lbDin2.Text = "ЗАМЫК";
            this.lbDin2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDin2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbDin5
            // 
            this.lbDin5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDin5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDin5.ContextMenuStrip = this.context;
            this.lbDin5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbDin5.Location = new System.Drawing.Point(368, 109);
            this.lbDin5.Name = "lbDin5";
            this.lbDin5.Size = new System.Drawing.Size(81, 23);
            this.lbDin5.TabIndex = 5;
            this.lbDin5.Tag = "45804";
            this.lbDin5.Text = "ЗАМЫК";
            this.lbDin5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDin5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbDin3
            // 
            this.lbDin3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDin3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDin3.ContextMenuStrip = this.context;
            this.lbDin3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbDin3.Location = new System.Drawing.Point(194, 109);
            this.lbDin3.Name = "lbDin3";
            this.lbDin3.Size = new System.Drawing.Size(81, 23);
            this.lbDin3.TabIndex = 3;
            this.lbDin3.Tag = "43804";
            this.lbDin3.Text = "РАЗМЫК";
            this.lbDin3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDin3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbDin1
            // 
            this.lbDin1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbDin1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDin1.ContextMenuStrip = this.context;
            this.lbDin1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbDin1.Location = new System.Drawing.Point(20, 109);
            this.lbDin1.Name = "lbDin1";
            this.lbDin1.Size = new System.Drawing.Size(81, 23);
            this.lbDin1.TabIndex = 1;
            this.lbDin1.Tag = "41804";
            this.lbDin1.Text = "ЗАМЫК";
            this.lbDin1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDin1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // gbTerm
            // 
            this.gbTerm.Controls.Add(this.lbZer1);
            this.gbTerm.Controls.Add(this.lbTypT);
            this.gbTerm.Controls.Add(fbZer6);
            this.gbTerm.Controls.Add(fbTypT);
            this.gbTerm.Controls.Add(this.lbZer2);
            this.gbTerm.Controls.Add(fbZer5);
            this.gbTerm.Controls.Add(fbZer1);
            this.gbTerm.Controls.Add(this.lbZer3);
            this.gbTerm.Controls.Add(this.lbZer6);
            this.gbTerm.Controls.Add(fbZer4);
            this.gbTerm.Controls.Add(fbZer2);
            this.gbTerm.Controls.Add(this.lbZer4);
            this.gbTerm.Controls.Add(this.lbZer5);
            this.gbTerm.Controls.Add(fbZer3);
            this.gbTerm.Location = new System.Drawing.Point(3, 153);
            this.gbTerm.Name = "gbTerm";
            this.gbTerm.Size = new System.Drawing.Size(551, 125);
            this.gbTerm.TabIndex = 6;
            this.gbTerm.TabStop = false;
            this.gbTerm.Text = "Датчики температуры";
            // 
            // lbZer1
            // 
            this.lbZer1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbZer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbZer1.ContextMenuStrip = this.context;
            this.lbZer1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbZer1.Location = new System.Drawing.Point(20, 87);
            this.lbZer1.Name = "lbZer1";
            this.lbZer1.Size = new System.Drawing.Size(80, 24);
            this.lbZer1.TabIndex = 1;
            this.lbZer1.Tag = "40809";
            this.lbZer1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbZer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbTypT
            // 
            this.lbTypT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbTypT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTypT.ContextMenuStrip = this.context;
            this.lbTypT.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbTypT.Location = new System.Drawing.Point(20, 36);
            this.lbTypT.Name = "lbTypT";
            this.lbTypT.Size = new System.Drawing.Size(96, 23);
            this.lbTypT.TabIndex = 0;
            this.lbTypT.Tag = "40808";
            this.lbTypT.Text = "Pt1000";
            this.lbTypT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbTypT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbZer2
            // 
            this.lbZer2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbZer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbZer2.ContextMenuStrip = this.context;
            this.lbZer2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbZer2.Location = new System.Drawing.Point(106, 87);
            this.lbZer2.Name = "lbZer2";
            this.lbZer2.Size = new System.Drawing.Size(81, 24);
            this.lbZer2.TabIndex = 2;
            this.lbZer2.Tag = "40810";
            this.lbZer2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbZer2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbZer3
            // 
            this.lbZer3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbZer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbZer3.ContextMenuStrip = this.context;
            this.lbZer3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbZer3.Location = new System.Drawing.Point(193, 87);
            this.lbZer3.Name = "lbZer3";
            this.lbZer3.Size = new System.Drawing.Size(81, 24);
            this.lbZer3.TabIndex = 3;
            this.lbZer3.Tag = "40811";
            this.lbZer3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbZer3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbZer6
            // 
            this.lbZer6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbZer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbZer6.ContextMenuStrip = this.context;
            this.lbZer6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbZer6.Location = new System.Drawing.Point(454, 87);
            this.lbZer6.Name = "lbZer6";
            this.lbZer6.Size = new System.Drawing.Size(81, 24);
            this.lbZer6.TabIndex = 6;
            this.lbZer6.Tag = "40814";
            this.lbZer6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbZer6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbZer4
            // 
            this.lbZer4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbZer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbZer4.ContextMenuStrip = this.context;
            this.lbZer4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbZer4.Location = new System.Drawing.Point(280, 87);
            this.lbZer4.Name = "lbZer4";
            this.lbZer4.Size = new System.Drawing.Size(81, 24);
            this.lbZer4.TabIndex = 4;
            this.lbZer4.Tag = "40812";
            this.lbZer4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbZer4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbZer5
            // 
            this.lbZer5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbZer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbZer5.ContextMenuStrip = this.context;
            this.lbZer5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbZer5.Location = new System.Drawing.Point(367, 87);
            this.lbZer5.Name = "lbZer5";
            this.lbZer5.Size = new System.Drawing.Size(81, 24);
            this.lbZer5.TabIndex = 5;
            this.lbZer5.Tag = "40813";
            this.lbZer5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbZer5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // ctrlTime
            // 
            this.ctrlTime.BackColor = System.Drawing.Color.LightGray;
            this.ctrlTime.ForeColor = System.Drawing.Color.Black;
            this.ctrlTime.Location = new System.Drawing.Point(342, 284);
            this.ctrlTime.Name = "ctrlTime";
            this.ctrlTime.SettView = false;
            this.ctrlTime.Size = new System.Drawing.Size(298, 58);
            this.ctrlTime.TabIndex = 7;
            // 
            // SensCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.ctrlTime);
            this.Controls.Add(this.gbTerm);
            this.Controls.Add(this.gbInpt);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "SensCtrl";
            this.Size = new System.Drawing.Size(559, 339);
            this.gbInpt.ResumeLayout(false);
            this.gbInpt.PerformLayout();
            this.context.ResumeLayout(false);
            this.gbTerm.ResumeLayout(false);
            this.gbTerm.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbInpt;
        private System.Windows.Forms.Label fnDin1;
        private System.Windows.Forms.Label lbDatchik;
        private System.Windows.Forms.Label lbNinp;
        private System.Windows.Forms.Label lbDin6;
        private System.Windows.Forms.Label lbDin4;
        private System.Windows.Forms.Label lbDin2;
        private System.Windows.Forms.Label lbDin5;
        private System.Windows.Forms.Label lbDin3;
        private System.Windows.Forms.Label lbDin1;
        private System.Windows.Forms.GroupBox gbTerm;
        private System.Windows.Forms.Label lbZer1;
        private System.Windows.Forms.Label lbTypT;
        private System.Windows.Forms.Label lbZer2;
        private System.Windows.Forms.Label lbZer3;
        private System.Windows.Forms.Label lbZer6;
        private System.Windows.Forms.Label lbZer4;
        private System.Windows.Forms.Label lbZer5;
        private TimeCtrl ctrlTime;
        private System.Windows.Forms.ContextMenuStrip context;
    }
}
