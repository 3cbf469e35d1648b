namespace TTR01U21
{
    partial class CurrCtrl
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
            this.gbDinp = new System.Windows.Forms.GroupBox();
            this.fnD3 = new System.Windows.Forms.Label();
            this.fnD4 = new System.Windows.Forms.Label();
            this.fnD2 = new System.Windows.Forms.Label();
            this.lbD4 = new System.Windows.Forms.Label();
            this.lbD2 = new System.Windows.Forms.Label();
            this.lbD3 = new System.Windows.Forms.Label();
            this.fnD1 = new System.Windows.Forms.Label();
            this.lbD1 = new System.Windows.Forms.Label();
            this.fnD6 = new System.Windows.Forms.Label();
            this.fnD5 = new System.Windows.Forms.Label();
            this.lbD6 = new System.Windows.Forms.Label();
            this.lbD5 = new System.Windows.Forms.Label();
            this.lbN2 = new System.Windows.Forms.Label();
            this.lbConA = new System.Windows.Forms.Label();
            this.lbOGRA = new System.Windows.Forms.Label();
            this.fnN1 = new System.Windows.Forms.Label();
            this.lbOFFA = new System.Windows.Forms.Label();
            this.fnN2 = new System.Windows.Forms.Label();
            this.lbLOWA = new System.Windows.Forms.Label();
            this.lbRSVA = new System.Windows.Forms.Label();
            this.lbN1 = new System.Windows.Forms.Label();
            this.lbLIMA = new System.Windows.Forms.Label();
            this.lbSNSA = new System.Windows.Forms.Label();
            this.lbTRMA = new System.Windows.Forms.Label();
            this.lbSTPA = new System.Windows.Forms.Label();
            this.fnOGRA = new System.Windows.Forms.Label();
            this.fnOFFA = new System.Windows.Forms.Label();
            this.lbPmp2 = new System.Windows.Forms.Label();
            this.lbDRYA = new System.Windows.Forms.Label();
            this.lbOut2 = new System.Windows.Forms.Label();
            this.lbPmp1 = new System.Windows.Forms.Label();
            this.fnLOWA = new System.Windows.Forms.Label();
            this.lbOut1 = new System.Windows.Forms.Label();
            this.fnLIMA = new System.Windows.Forms.Label();
            this.lbWKСA = new System.Windows.Forms.Label();
            this.fnOut2 = new System.Windows.Forms.Label();
            this.fnPmp2 = new System.Windows.Forms.Label();
            this.fnSNSA = new System.Windows.Forms.Label();
            this.lbWKPA = new System.Windows.Forms.Label();
            this.fnOut1 = new System.Windows.Forms.Label();
            this.fnTsA = new System.Windows.Forms.Label();
            this.fnTRMA = new System.Windows.Forms.Label();
            this.fnSTPA = new System.Windows.Forms.Label();
            this.fnWKСA = new System.Windows.Forms.Label();
            this.fnPmp1 = new System.Windows.Forms.Label();
            this.fnT4A = new System.Windows.Forms.Label();
            this.lbT4CA = new System.Windows.Forms.Label();
            this.fnT1A = new System.Windows.Forms.Label();
            this.lbT1CA = new System.Windows.Forms.Label();
            this.fnRSVA = new System.Windows.Forms.Label();
            this.lbT4A = new System.Windows.Forms.Label();
            this.lbT1A = new System.Windows.Forms.Label();
            this.fnWKPA = new System.Windows.Forms.Label();
            this.lbTsA = new System.Windows.Forms.Label();
            this.fnDRYA = new System.Windows.Forms.Label();
            this.fnPPEN = new System.Windows.Forms.Label();
            this.lbPPEN = new System.Windows.Forms.Label();
            this.gbConB = new System.Windows.Forms.GroupBox();
            this.lbConB = new System.Windows.Forms.Label();
            this.lbOGRB = new System.Windows.Forms.Label();
            this.lbOFFB = new System.Windows.Forms.Label();
            this.lbLOWB = new System.Windows.Forms.Label();
            this.lbLIMB = new System.Windows.Forms.Label();
            this.lbSNSB = new System.Windows.Forms.Label();
            this.lbTRMB = new System.Windows.Forms.Label();
            this.fnOFFB = new System.Windows.Forms.Label();
            this.fnOGRB = new System.Windows.Forms.Label();
            this.lbOut4 = new System.Windows.Forms.Label();
            this.fnLOWB = new System.Windows.Forms.Label();
            this.lbOut3 = new System.Windows.Forms.Label();
            this.fnLIMB = new System.Windows.Forms.Label();
            this.lbWKСB = new System.Windows.Forms.Label();
            this.fnOut4 = new System.Windows.Forms.Label();
            this.fnSNSB = new System.Windows.Forms.Label();
            this.fnOut3 = new System.Windows.Forms.Label();
            this.fnTsB = new System.Windows.Forms.Label();
            this.fnTRMB = new System.Windows.Forms.Label();
            this.fnWKСB = new System.Windows.Forms.Label();
            this.fnT6B = new System.Windows.Forms.Label();
            this.lbT6CB = new System.Windows.Forms.Label();
            this.fnT5B = new System.Windows.Forms.Label();
            this.lbT5CB = new System.Windows.Forms.Label();
            this.lbT6B = new System.Windows.Forms.Label();
            this.lbT5B = new System.Windows.Forms.Label();
            this.lbTsB = new System.Windows.Forms.Label();
            this.lbT2CA = new System.Windows.Forms.Label();
            this.lbT3CA = new System.Windows.Forms.Label();
            this.lbCLCK = new System.Windows.Forms.Label();
            this.lbFLTS = new System.Windows.Forms.Label();
            this.lbChip = new System.Windows.Forms.Label();
            this.lbUbat = new System.Windows.Forms.Label();
            this.lbT2A = new System.Windows.Forms.Label();
            this.lbT3A = new System.Windows.Forms.Label();
            this.fnT3A = new System.Windows.Forms.Label();
            this.fnT2A = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbConf = new System.Windows.Forms.Label();
            this.gbTmpr = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label fnCLCK = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fnFLTS = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fnChip = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fnUbat = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fnTime = new System.Windows.Forms.Label();
            System.Windows.Forms.Label fnConf = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox gbConA = new System.Windows.Forms.GroupBox();
            this.gbDinp.SuspendLayout();
            gbConA.SuspendLayout();
            this.gbConB.SuspendLayout();
            this.gbTmpr.SuspendLayout();
            this.SuspendLayout();
            // 
            // fnCLCK
            // 
            fnCLCK.AutoSize = true;
            fnCLCK.Location = new System.Drawing.Point(32, 331);
            fnCLCK.Name = "fnCLCK";
            fnCLCK.Size = new System.Drawing.Size(118, 13);
            fnCLCK.TabIndex = 69;
            fnCLCK.Text = "Неисправность часов";
            // 
            // fnFLTS
            // 
            fnFLTS.AutoSize = true;
            fnFLTS.Location = new System.Drawing.Point(31, 62);
            fnFLTS.Name = "fnFLTS";
            fnFLTS.Size = new System.Drawing.Size(147, 13);
            fnFLTS.TabIndex = 70;
            fnFLTS.Text = "Аппаратная неисправность";
            // 
            // fnChip
            // 
            fnChip.AutoSize = true;
            fnChip.Location = new System.Drawing.Point(126, 414);
            fnChip.Name = "fnChip";
            fnChip.Size = new System.Drawing.Size(68, 13);
            fnChip.TabIndex = 67;
            fnChip.Text = "Тмодуля, °С";
            // 
            // fnUbat
            // 
            fnUbat.AutoSize = true;
            fnUbat.Location = new System.Drawing.Point(11, 414);
            fnUbat.Name = "fnUbat";
            fnUbat.Size = new System.Drawing.Size(95, 13);
            fnUbat.TabIndex = 68;
            fnUbat.Text = "Питание часов, В";
            // 
            // fnTime
            // 
            fnTime.AutoSize = true;
            fnTime.Location = new System.Drawing.Point(13, 364);
            fnTime.Name = "fnTime";
            fnTime.Size = new System.Drawing.Size(87, 13);
            fnTime.TabIndex = 61;
            fnTime.Text = "Текущее время";
            // 
            // fnConf
            // 
            fnConf.AutoSize = true;
            fnConf.Location = new System.Drawing.Point(16, 11);
            fnConf.Name = "fnConf";
            fnConf.Size = new System.Drawing.Size(80, 13);
            fnConf.TabIndex = 62;
            fnConf.Text = "Конфигурация";
            // 
            // gbDinp
            // 
            this.gbDinp.Controls.Add(this.fnD3);
            this.gbDinp.Controls.Add(this.fnD4);
            this.gbDinp.Controls.Add(this.fnD2);
            this.gbDinp.Controls.Add(this.lbD4);
            this.gbDinp.Controls.Add(this.lbD2);
            this.gbDinp.Controls.Add(this.lbD3);
            this.gbDinp.Controls.Add(this.fnD1);
            this.gbDinp.Controls.Add(this.lbD1);
            this.gbDinp.Controls.Add(this.fnD6);
            this.gbDinp.Controls.Add(this.fnD5);
            this.gbDinp.Controls.Add(this.lbD6);
            this.gbDinp.Controls.Add(this.lbD5);
            this.gbDinp.Location = new System.Drawing.Point(13, 245);
            this.gbDinp.Name = "gbDinp";
            this.gbDinp.Size = new System.Drawing.Size(185, 68);
            this.gbDinp.TabIndex = 73;
            this.gbDinp.TabStop = false;
            this.gbDinp.Text = "Сигналы дискретных входов";
            // 
            // fnD3
            // 
            this.fnD3.AutoSize = true;
            this.fnD3.Location = new System.Drawing.Point(68, 23);
            this.fnD3.Name = "fnD3";
            this.fnD3.Size = new System.Drawing.Size(21, 13);
            this.fnD3.TabIndex = 10;
            this.fnD3.Text = "D3";
            // 
            // fnD4
            // 
            this.fnD4.AutoSize = true;
            this.fnD4.Location = new System.Drawing.Point(96, 23);
            this.fnD4.Name = "fnD4";
            this.fnD4.Size = new System.Drawing.Size(21, 13);
            this.fnD4.TabIndex = 9;
            this.fnD4.Text = "D4";
            // 
            // fnD2
            // 
            this.fnD2.AutoSize = true;
            this.fnD2.Location = new System.Drawing.Point(40, 23);
            this.fnD2.Name = "fnD2";
            this.fnD2.Size = new System.Drawing.Size(21, 13);
            this.fnD2.TabIndex = 12;
            this.fnD2.Text = "D2";
            this.fnD2.Visible = false;
            // 
            // lbD4
            // 
            this.lbD4.BackColor = System.Drawing.Color.Gainsboro;
            this.lbD4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbD4.Location = new System.Drawing.Point(98, 38);
            this.lbD4.Name = "lbD4";
            this.lbD4.Size = new System.Drawing.Size(16, 16);
            this.lbD4.TabIndex = 11;
            // 
            // lbD2
            // 
            this.lbD2.BackColor = System.Drawing.Color.Gainsboro;
            this.lbD2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbD2.Location = new System.Drawing.Point(42, 38);
            this.lbD2.Name = "lbD2";
            this.lbD2.Size = new System.Drawing.Size(16, 16);
            this.lbD2.TabIndex = 6;
            this.lbD2.Visible = false;
            // 
            // lbD3
            // 
            this.lbD3.BackColor = System.Drawing.Color.Gainsboro;
            this.lbD3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbD3.Location = new System.Drawing.Point(70, 38);
            this.lbD3.Name = "lbD3";
            this.lbD3.Size = new System.Drawing.Size(16, 16);
            this.lbD3.TabIndex = 5;
            // 
            // fnD1
            // 
            this.fnD1.AutoSize = true;
            this.fnD1.Location = new System.Drawing.Point(12, 23);
            this.fnD1.Name = "fnD1";
            this.fnD1.Size = new System.Drawing.Size(21, 13);
            this.fnD1.TabIndex = 8;
            this.fnD1.Text = "D1";
            // 
            // lbD1
            // 
            this.lbD1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbD1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbD1.Location = new System.Drawing.Point(14, 38);
            this.lbD1.Name = "lbD1";
            this.lbD1.Size = new System.Drawing.Size(16, 16);
            this.lbD1.TabIndex = 7;
            // 
            // fnD6
            // 
            this.fnD6.AutoSize = true;
            this.fnD6.Location = new System.Drawing.Point(152, 23);
            this.fnD6.Name = "fnD6";
            this.fnD6.Size = new System.Drawing.Size(21, 13);
            this.fnD6.TabIndex = 4;
            this.fnD6.Text = "D6";
            // 
            // fnD5
            // 
            this.fnD5.AutoSize = true;
            this.fnD5.Location = new System.Drawing.Point(124, 23);
            this.fnD5.Name = "fnD5";
            this.fnD5.Size = new System.Drawing.Size(21, 13);
            this.fnD5.TabIndex = 4;
            this.fnD5.Text = "D5";
            // 
            // lbD6
            // 
            this.lbD6.BackColor = System.Drawing.Color.Gainsboro;
            this.lbD6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbD6.Location = new System.Drawing.Point(154, 38);
            this.lbD6.Name = "lbD6";
            this.lbD6.Size = new System.Drawing.Size(16, 16);
            this.lbD6.TabIndex = 4;
            // 
            // lbD5
            // 
            this.lbD5.BackColor = System.Drawing.Color.Gainsboro;
            this.lbD5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbD5.Location = new System.Drawing.Point(126, 38);
            this.lbD5.Name = "lbD5";
            this.lbD5.Size = new System.Drawing.Size(16, 16);
            this.lbD5.TabIndex = 4;
            // 
            // gbConA
            // 
            gbConA.Controls.Add(this.lbN2);
            gbConA.Controls.Add(this.lbConA);
            gbConA.Controls.Add(this.lbOGRA);
            gbConA.Controls.Add(this.fnN1);
            gbConA.Controls.Add(this.lbOFFA);
            gbConA.Controls.Add(this.fnN2);
            gbConA.Controls.Add(this.lbLOWA);
            gbConA.Controls.Add(this.lbRSVA);
            gbConA.Controls.Add(this.lbN1);
            gbConA.Controls.Add(this.lbLIMA);
            gbConA.Controls.Add(this.lbSNSA);
            gbConA.Controls.Add(this.lbTRMA);
            gbConA.Controls.Add(this.lbSTPA);
            gbConA.Controls.Add(this.fnOGRA);
            gbConA.Controls.Add(this.fnOFFA);
            gbConA.Controls.Add(this.lbPmp2);
            gbConA.Controls.Add(this.lbDRYA);
            gbConA.Controls.Add(this.lbOut2);
            gbConA.Controls.Add(this.lbPmp1);
            gbConA.Controls.Add(this.fnLOWA);
            gbConA.Controls.Add(this.lbOut1);
            gbConA.Controls.Add(this.fnLIMA);
            gbConA.Controls.Add(this.lbWKСA);
            gbConA.Controls.Add(this.fnOut2);
            gbConA.Controls.Add(this.fnPmp2);
            gbConA.Controls.Add(this.fnSNSA);
            gbConA.Controls.Add(this.lbWKPA);
            gbConA.Controls.Add(this.fnOut1);
            gbConA.Controls.Add(this.fnTsA);
            gbConA.Controls.Add(this.fnTRMA);
            gbConA.Controls.Add(this.fnSTPA);
            gbConA.Controls.Add(this.fnWKСA);
            gbConA.Controls.Add(this.fnPmp1);
            gbConA.Controls.Add(this.fnT4A);
            gbConA.Controls.Add(this.lbT4CA);
            gbConA.Controls.Add(this.fnT1A);
            gbConA.Controls.Add(this.lbT1CA);
            gbConA.Controls.Add(this.fnRSVA);
            gbConA.Controls.Add(this.lbT4A);
            gbConA.Controls.Add(this.lbT1A);
            gbConA.Controls.Add(this.fnWKPA);
            gbConA.Controls.Add(this.lbTsA);
            gbConA.Controls.Add(this.fnDRYA);
            gbConA.Controls.Add(this.fnPPEN);
            gbConA.Controls.Add(this.lbPPEN);
            gbConA.Location = new System.Drawing.Point(203, 13);
            gbConA.Name = "gbConA";
            gbConA.Size = new System.Drawing.Size(346, 440);
            gbConA.TabIndex = 64;
            gbConA.TabStop = false;
            gbConA.Text = "Система А";
            // 
            // lbN2
            // 
            this.lbN2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbN2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbN2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbN2.Location = new System.Drawing.Point(16, 328);
            this.lbN2.Name = "lbN2";
            this.lbN2.Size = new System.Drawing.Size(139, 24);
            this.lbN2.TabIndex = 34;
            this.lbN2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbConA
            // 
            this.lbConA.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbConA.Location = new System.Drawing.Point(16, 21);
            this.lbConA.Name = "lbConA";
            this.lbConA.Size = new System.Drawing.Size(139, 23);
            this.lbConA.TabIndex = 7;
            this.lbConA.Text = "ОТОПЛЕНИЕ";
            this.lbConA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOGRA
            // 
            this.lbOGRA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbOGRA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOGRA.Location = new System.Drawing.Point(173, 191);
            this.lbOGRA.Name = "lbOGRA";
            this.lbOGRA.Size = new System.Drawing.Size(16, 16);
            this.lbOGRA.TabIndex = 4;
            // 
            // fnN1
            // 
            this.fnN1.AutoSize = true;
            this.fnN1.Location = new System.Drawing.Point(19, 253);
            this.fnN1.Name = "fnN1";
            this.fnN1.Size = new System.Drawing.Size(102, 13);
            this.fnN1.TabIndex = 37;
            this.fnN1.Text = "Наработка Н1, час";
            // 
            // lbOFFA
            // 
            this.lbOFFA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbOFFA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOFFA.Location = new System.Drawing.Point(173, 143);
            this.lbOFFA.Name = "lbOFFA";
            this.lbOFFA.Size = new System.Drawing.Size(16, 16);
            this.lbOFFA.TabIndex = 4;
            // 
            // fnN2
            // 
            this.fnN2.AutoSize = true;
            this.fnN2.Location = new System.Drawing.Point(19, 313);
            this.fnN2.Name = "fnN2";
            this.fnN2.Size = new System.Drawing.Size(102, 13);
            this.fnN2.TabIndex = 36;
            this.fnN2.Text = "Наработка Н2, час";
            // 
            // lbLOWA
            // 
            this.lbLOWA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbLOWA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLOWA.Location = new System.Drawing.Point(173, 119);
            this.lbLOWA.Name = "lbLOWA";
            this.lbLOWA.Size = new System.Drawing.Size(16, 16);
            this.lbLOWA.TabIndex = 4;
            // 
            // lbRSVA
            // 
            this.lbRSVA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbRSVA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRSVA.Location = new System.Drawing.Point(173, 312);
            this.lbRSVA.Name = "lbRSVA";
            this.lbRSVA.Size = new System.Drawing.Size(16, 16);
            this.lbRSVA.TabIndex = 4;
            // 
            // lbN1
            // 
            this.lbN1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbN1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbN1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbN1.Location = new System.Drawing.Point(16, 268);
            this.lbN1.Name = "lbN1";
            this.lbN1.Size = new System.Drawing.Size(139, 24);
            this.lbN1.TabIndex = 35;
            this.lbN1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbLIMA
            // 
            this.lbLIMA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbLIMA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLIMA.Location = new System.Drawing.Point(173, 95);
            this.lbLIMA.Name = "lbLIMA";
            this.lbLIMA.Size = new System.Drawing.Size(16, 16);
            this.lbLIMA.TabIndex = 4;
            // 
            // lbSNSA
            // 
            this.lbSNSA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbSNSA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSNSA.Location = new System.Drawing.Point(173, 71);
            this.lbSNSA.Name = "lbSNSA";
            this.lbSNSA.Size = new System.Drawing.Size(16, 16);
            this.lbSNSA.TabIndex = 4;
            // 
            // lbTRMA
            // 
            this.lbTRMA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbTRMA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTRMA.Location = new System.Drawing.Point(173, 167);
            this.lbTRMA.Name = "lbTRMA";
            this.lbTRMA.Size = new System.Drawing.Size(16, 16);
            this.lbTRMA.TabIndex = 4;
            // 
            // lbSTPA
            // 
            this.lbSTPA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbSTPA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSTPA.Location = new System.Drawing.Point(173, 336);
            this.lbSTPA.Name = "lbSTPA";
            this.lbSTPA.Size = new System.Drawing.Size(16, 16);
            this.lbSTPA.TabIndex = 4;
            // 
            // fnOGRA
            // 
            this.fnOGRA.AutoSize = true;
            this.fnOGRA.Location = new System.Drawing.Point(191, 193);
            this.fnOGRA.Name = "fnOGRA";
            this.fnOGRA.Size = new System.Drawing.Size(114, 13);
            this.fnOGRA.TabIndex = 4;
            this.fnOGRA.Text = "Ограничение по сети";
            // 
            // fnOFFA
            // 
            this.fnOFFA.AutoSize = true;
            this.fnOFFA.Location = new System.Drawing.Point(191, 144);
            this.fnOFFA.Name = "fnOFFA";
            this.fnOFFA.Size = new System.Drawing.Size(125, 13);
            this.fnOFFA.TabIndex = 4;
            this.fnOFFA.Text = "Отключение отопления";
            // 
            // lbPmp2
            // 
            this.lbPmp2.BackColor = System.Drawing.Color.Gainsboro;
            this.lbPmp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPmp2.Location = new System.Drawing.Point(250, 262);
            this.lbPmp2.Name = "lbPmp2";
            this.lbPmp2.Size = new System.Drawing.Size(16, 16);
            this.lbPmp2.TabIndex = 4;
            // 
            // lbDRYA
            // 
            this.lbDRYA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbDRYA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDRYA.Location = new System.Drawing.Point(173, 288);
            this.lbDRYA.Name = "lbDRYA";
            this.lbDRYA.Size = new System.Drawing.Size(16, 16);
            this.lbDRYA.TabIndex = 4;
            // 
            // lbOut2
            // 
            this.lbOut2.BackColor = System.Drawing.Color.Gainsboro;
            this.lbOut2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOut2.Location = new System.Drawing.Point(250, 47);
            this.lbOut2.Name = "lbOut2";
            this.lbOut2.Size = new System.Drawing.Size(16, 16);
            this.lbOut2.TabIndex = 4;
            // 
            // lbPmp1
            // 
            this.lbPmp1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbPmp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPmp1.Location = new System.Drawing.Point(173, 262);
            this.lbPmp1.Name = "lbPmp1";
            this.lbPmp1.Size = new System.Drawing.Size(16, 16);
            this.lbPmp1.TabIndex = 4;
            // 
            // fnLOWA
            // 
            this.fnLOWA.AutoSize = true;
            this.fnLOWA.Location = new System.Drawing.Point(191, 120);
            this.fnLOWA.Name = "fnLOWA";
            this.fnLOWA.Size = new System.Drawing.Size(101, 13);
            this.fnLOWA.TabIndex = 4;
            this.fnLOWA.Text = "Режим понижения";
            // 
            // lbOut1
            // 
            this.lbOut1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbOut1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOut1.Location = new System.Drawing.Point(173, 47);
            this.lbOut1.Name = "lbOut1";
            this.lbOut1.Size = new System.Drawing.Size(16, 16);
            this.lbOut1.TabIndex = 4;
            // 
            // fnLIMA
            // 
            this.fnLIMA.AutoSize = true;
            this.fnLIMA.Location = new System.Drawing.Point(191, 96);
            this.fnLIMA.Name = "fnLIMA";
            this.fnLIMA.Size = new System.Drawing.Size(109, 13);
            this.fnLIMA.TabIndex = 4;
            this.fnLIMA.Text = "Режим ограничения";
            // 
            // lbWKСA
            // 
            this.lbWKСA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbWKСA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbWKСA.Location = new System.Drawing.Point(173, 23);
            this.lbWKСA.Name = "lbWKСA";
            this.lbWKСA.Size = new System.Drawing.Size(16, 16);
            this.lbWKСA.TabIndex = 4;
            // 
            // fnOut2
            // 
            this.fnOut2.AutoSize = true;
            this.fnOut2.Location = new System.Drawing.Point(268, 48);
            this.fnOut2.Name = "fnOut2";
            this.fnOut2.Size = new System.Drawing.Size(53, 13);
            this.fnOut2.TabIndex = 4;
            this.fnOut2.Text = "Клапан 2";
            // 
            // fnPmp2
            // 
            this.fnPmp2.AutoSize = true;
            this.fnPmp2.Location = new System.Drawing.Point(268, 264);
            this.fnPmp2.Name = "fnPmp2";
            this.fnPmp2.Size = new System.Drawing.Size(48, 13);
            this.fnPmp2.TabIndex = 4;
            this.fnPmp2.Text = "Насос 2";
            // 
            // fnSNSA
            // 
            this.fnSNSA.AutoSize = true;
            this.fnSNSA.Location = new System.Drawing.Point(191, 72);
            this.fnSNSA.Name = "fnSNSA";
            this.fnSNSA.Size = new System.Drawing.Size(121, 13);
            this.fnSNSA.TabIndex = 4;
            this.fnSNSA.Text = "Ошибка термодатчика";
            // 
            // lbWKPA
            // 
            this.lbWKPA.BackColor = System.Drawing.Color.Gainsboro;
            this.lbWKPA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbWKPA.Location = new System.Drawing.Point(173, 236);
            this.lbWKPA.Name = "lbWKPA";
            this.lbWKPA.Size = new System.Drawing.Size(16, 16);
            this.lbWKPA.TabIndex = 4;
            // 
            // fnOut1
            // 
            this.fnOut1.AutoSize = true;
            this.fnOut1.Location = new System.Drawing.Point(191, 48);
            this.fnOut1.Name = "fnOut1";
            this.fnOut1.Size = new System.Drawing.Size(53, 13);
            this.fnOut1.TabIndex = 4;
            this.fnOut1.Text = "Клапан 1";
            // 
            // fnTsA
            // 
            this.fnTsA.AutoSize = true;
            this.fnTsA.Location = new System.Drawing.Point(91, 58);
            this.fnTsA.Name = "fnTsA";
            this.fnTsA.Size = new System.Drawing.Size(61, 13);
            this.fnTsA.TabIndex = 6;
            this.fnTsA.Text = "Задающая";
            this.fnTsA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fnTRMA
            // 
            this.fnTRMA.AutoSize = true;
            this.fnTRMA.Location = new System.Drawing.Point(191, 168);
            this.fnTRMA.Name = "fnTRMA";
            this.fnTRMA.Size = new System.Drawing.Size(127, 13);
            this.fnTRMA.TabIndex = 4;
            this.fnTRMA.Text = "Авария по температуре";
            // 
            // fnSTPA
            // 
            this.fnSTPA.AutoSize = true;
            this.fnSTPA.Location = new System.Drawing.Point(191, 337);
            this.fnSTPA.Name = "fnSTPA";
            this.fnSTPA.Size = new System.Drawing.Size(38, 13);
            this.fnSTPA.TabIndex = 4;
            this.fnSTPA.Text = "Отказ";
            // 
            // fnWKСA
            // 
            this.fnWKСA.AutoSize = true;
            this.fnWKСA.Location = new System.Drawing.Point(191, 24);
            this.fnWKСA.Name = "fnWKСA";
            this.fnWKСA.Size = new System.Drawing.Size(93, 13);
            this.fnWKСA.TabIndex = 4;
            this.fnWKСA.Text = "Автомат контура";
            // 
            // fnPmp1
            // 
            this.fnPmp1.AutoSize = true;
            this.fnPmp1.Location = new System.Drawing.Point(191, 264);
            this.fnPmp1.Name = "fnPmp1";
            this.fnPmp1.Size = new System.Drawing.Size(48, 13);
            this.fnPmp1.TabIndex = 4;
            this.fnPmp1.Text = "Насос 1";
            // 
            // fnT4A
            // 
            this.fnT4A.AutoSize = true;
            this.fnT4A.Location = new System.Drawing.Point(80, 168);
            this.fnT4A.Name = "fnT4A";
            this.fnT4A.Size = new System.Drawing.Size(73, 13);
            this.fnT4A.TabIndex = 6;
            this.fnT4A.Text = "Контрольная";
            this.fnT4A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbT4CA
            // 
            this.lbT4CA.AutoSize = true;
            this.lbT4CA.Location = new System.Drawing.Point(19, 168);
            this.lbT4CA.Name = "lbT4CA";
            this.lbT4CA.Size = new System.Drawing.Size(34, 13);
            this.lbT4CA.TabIndex = 6;
            this.lbT4CA.Text = "T4,°С";
            // 
            // fnT1A
            // 
            this.fnT1A.AutoSize = true;
            this.fnT1A.Location = new System.Drawing.Point(69, 112);
            this.fnT1A.Name = "fnT1A";
            this.fnT1A.Size = new System.Drawing.Size(83, 13);
            this.fnT1A.TabIndex = 6;
            this.fnT1A.Text = " Управляющая";
            this.fnT1A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbT1CA
            // 
            this.lbT1CA.AutoSize = true;
            this.lbT1CA.Location = new System.Drawing.Point(19, 112);
            this.lbT1CA.Name = "lbT1CA";
            this.lbT1CA.Size = new System.Drawing.Size(34, 13);
            this.lbT1CA.TabIndex = 6;
            this.lbT1CA.Text = "T1,°С";
            // 
            // fnRSVA
            // 
            this.fnRSVA.AutoSize = true;
            this.fnRSVA.Location = new System.Drawing.Point(191, 314);
            this.fnRSVA.Name = "fnRSVA";
            this.fnRSVA.Size = new System.Drawing.Size(44, 13);
            this.fnRSVA.TabIndex = 4;
            this.fnRSVA.Text = "Резерв";
            // 
            // lbT4A
            // 
            this.lbT4A.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbT4A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbT4A.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbT4A.Location = new System.Drawing.Point(16, 183);
            this.lbT4A.Name = "lbT4A";
            this.lbT4A.Size = new System.Drawing.Size(139, 24);
            this.lbT4A.TabIndex = 4;
            this.lbT4A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbT1A
            // 
            this.lbT1A.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbT1A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbT1A.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbT1A.Location = new System.Drawing.Point(16, 127);
            this.lbT1A.Name = "lbT1A";
            this.lbT1A.Size = new System.Drawing.Size(139, 24);
            this.lbT1A.TabIndex = 4;
            this.lbT1A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fnWKPA
            // 
            this.fnWKPA.AutoSize = true;
            this.fnWKPA.Location = new System.Drawing.Point(191, 237);
            this.fnWKPA.Name = "fnWKPA";
            this.fnWKPA.Size = new System.Drawing.Size(95, 13);
            this.fnWKPA.TabIndex = 4;
            this.fnWKPA.Text = "Автомат насосов";
            // 
            // lbTsA
            // 
            this.lbTsA.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbTsA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTsA.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbTsA.Location = new System.Drawing.Point(16, 73);
            this.lbTsA.Name = "lbTsA";
            this.lbTsA.Size = new System.Drawing.Size(139, 24);
            this.lbTsA.TabIndex = 4;
            this.lbTsA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fnDRYA
            // 
            this.fnDRYA.AutoSize = true;
            this.fnDRYA.Location = new System.Drawing.Point(191, 290);
            this.fnDRYA.Name = "fnDRYA";
            this.fnDRYA.Size = new System.Drawing.Size(56, 13);
            this.fnDRYA.TabIndex = 4;
            this.fnDRYA.Text = "Сухой ход";
            // 
            // fnPPEN
            // 
            this.fnPPEN.AutoSize = true;
            this.fnPPEN.Location = new System.Drawing.Point(191, 72);
            this.fnPPEN.Name = "fnPPEN";
            this.fnPPEN.Size = new System.Drawing.Size(151, 13);
            this.fnPPEN.TabIndex = 4;
            this.fnPPEN.Text = "Сигнал включения подпитки";
            // 
            // lbPPEN
            // 
            this.lbPPEN.BackColor = System.Drawing.Color.Gainsboro;
            this.lbPPEN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPPEN.Location = new System.Drawing.Point(173, 71);
            this.lbPPEN.Name = "lbPPEN";
            this.lbPPEN.Size = new System.Drawing.Size(16, 16);
            this.lbPPEN.TabIndex = 4;
            // 
            // gbConB
            // 
            this.gbConB.Controls.Add(this.lbConB);
            this.gbConB.Controls.Add(this.lbOGRB);
            this.gbConB.Controls.Add(this.lbOFFB);
            this.gbConB.Controls.Add(this.lbLOWB);
            this.gbConB.Controls.Add(this.lbLIMB);
            this.gbConB.Controls.Add(this.lbSNSB);
            this.gbConB.Controls.Add(this.lbTRMB);
            this.gbConB.Controls.Add(this.fnOFFB);
            this.gbConB.Controls.Add(this.fnOGRB);
            this.gbConB.Controls.Add(this.lbOut4);
            this.gbConB.Controls.Add(this.fnLOWB);
            this.gbConB.Controls.Add(this.lbOut3);
            this.gbConB.Controls.Add(this.fnLIMB);
            this.gbConB.Controls.Add(this.lbWKСB);
            this.gbConB.Controls.Add(this.fnOut4);
            this.gbConB.Controls.Add(this.fnSNSB);
            this.gbConB.Controls.Add(this.fnOut3);
            this.gbConB.Controls.Add(this.fnTsB);
            this.gbConB.Controls.Add(this.fnTRMB);
            this.gbConB.Controls.Add(this.fnWKСB);
            this.gbConB.Controls.Add(this.fnT6B);
            this.gbConB.Controls.Add(this.lbT6CB);
            this.gbConB.Controls.Add(this.fnT5B);
            this.gbConB.Controls.Add(this.lbT5CB);
            this.gbConB.Controls.Add(this.lbT6B);
            this.gbConB.Controls.Add(this.lbT5B);
            this.gbConB.Controls.Add(this.lbTsB);
            this.gbConB.Location = new System.Drawing.Point(555, 13);
            this.gbConB.Name = "gbConB";
            this.gbConB.Size = new System.Drawing.Size(346, 440);
            this.gbConB.TabIndex = 63;
            this.gbConB.TabStop = false;
            this.gbConB.Text = "Система В";
            // 
            // lbConB
            // 
            this.lbConB.Font = new System.Drawing.Font("Arial Narrow", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbConB.Location = new System.Drawing.Point(16, 21);
            this.lbConB.Name = "lbConB";
            this.lbConB.Size = new System.Drawing.Size(139, 23);
            this.lbConB.TabIndex = 7;
            this.lbConB.Text = "ГОРЯЧАЯ ВОДА";
            this.lbConB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOGRB
            // 
            this.lbOGRB.BackColor = System.Drawing.Color.Gainsboro;
            this.lbOGRB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOGRB.Location = new System.Drawing.Point(173, 191);
            this.lbOGRB.Name = "lbOGRB";
            this.lbOGRB.Size = new System.Drawing.Size(16, 16);
            this.lbOGRB.TabIndex = 4;
            // 
            // lbOFFB
            // 
            this.lbOFFB.BackColor = System.Drawing.Color.Gainsboro;
            this.lbOFFB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOFFB.Location = new System.Drawing.Point(173, 143);
            this.lbOFFB.Name = "lbOFFB";
            this.lbOFFB.Size = new System.Drawing.Size(16, 16);
            this.lbOFFB.TabIndex = 4;
            // 
            // lbLOWB
            // 
            this.lbLOWB.BackColor = System.Drawing.Color.Gainsboro;
            this.lbLOWB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLOWB.Location = new System.Drawing.Point(173, 119);
            this.lbLOWB.Name = "lbLOWB";
            this.lbLOWB.Size = new System.Drawing.Size(16, 16);
            this.lbLOWB.TabIndex = 4;
            // 
            // lbLIMB
            // 
            this.lbLIMB.BackColor = System.Drawing.Color.Gainsboro;
            this.lbLIMB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLIMB.Location = new System.Drawing.Point(173, 95);
            this.lbLIMB.Name = "lbLIMB";
            this.lbLIMB.Size = new System.Drawing.Size(16, 16);
            this.lbLIMB.TabIndex = 4;
            // 
            // lbSNSB
            // 
            this.lbSNSB.BackColor = System.Drawing.Color.Gainsboro;
            this.lbSNSB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSNSB.Location = new System.Drawing.Point(173, 71);
            this.lbSNSB.Name = "lbSNSB";
            this.lbSNSB.Size = new System.Drawing.Size(16, 16);
            this.lbSNSB.TabIndex = 4;
            // 
            // lbTRMB
            // 
            this.lbTRMB.BackColor = System.Drawing.Color.Gainsboro;
            this.lbTRMB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTRMB.Location = new System.Drawing.Point(173, 167);
            this.lbTRMB.Name = "lbTRMB";
            this.lbTRMB.Size = new System.Drawing.Size(16, 16);
            this.lbTRMB.TabIndex = 4;
            // 
            // fnOFFB
            // 
            this.fnOFFB.AutoSize = true;
            this.fnOFFB.Location = new System.Drawing.Point(191, 144);
            this.fnOFFB.Name = "fnOFFB";
            this.fnOFFB.Size = new System.Drawing.Size(131, 13);
            this.fnOFFB.TabIndex = 4;
            this.fnOFFB.Text = "Режим выключения ГВС";
            // 
            // fnOGRB
            // 
            this.fnOGRB.AutoSize = true;
            this.fnOGRB.Location = new System.Drawing.Point(191, 193);
            this.fnOGRB.Name = "fnOGRB";
            this.fnOGRB.Size = new System.Drawing.Size(114, 13);
            this.fnOGRB.TabIndex = 4;
            this.fnOGRB.Text = "Ограничение по сети";
            // 
            // lbOut4
            // 
            this.lbOut4.BackColor = System.Drawing.Color.Gainsboro;
            this.lbOut4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOut4.Location = new System.Drawing.Point(257, 47);
            this.lbOut4.Name = "lbOut4";
            this.lbOut4.Size = new System.Drawing.Size(16, 16);
            this.lbOut4.TabIndex = 4;
            // 
            // fnLOWB
            // 
            this.fnLOWB.AutoSize = true;
            this.fnLOWB.Location = new System.Drawing.Point(191, 120);
            this.fnLOWB.Name = "fnLOWB";
            this.fnLOWB.Size = new System.Drawing.Size(101, 13);
            this.fnLOWB.TabIndex = 4;
            this.fnLOWB.Text = "Режим понижения";
            // 
            // lbOut3
            // 
            this.lbOut3.BackColor = System.Drawing.Color.Gainsboro;
            this.lbOut3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOut3.Location = new System.Drawing.Point(173, 47);
            this.lbOut3.Name = "lbOut3";
            this.lbOut3.Size = new System.Drawing.Size(16, 16);
            this.lbOut3.TabIndex = 4;
            // 
            // fnLIMB
            // 
            this.fnLIMB.AutoSize = true;
            this.fnLIMB.Location = new System.Drawing.Point(191, 96);
            this.fnLIMB.Name = "fnLIMB";
            this.fnLIMB.Size = new System.Drawing.Size(109, 13);
            this.fnLIMB.TabIndex = 4;
            this.fnLIMB.Text = "Режим ограничения";
            // 
            // lbWKСB
            // 
            this.lbWKСB.BackColor = System.Drawing.Color.Gainsboro;
            this.lbWKСB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbWKСB.Location = new System.Drawing.Point(173, 23);
            this.lbWKСB.Name = "lbWKСB";
            this.lbWKСB.Size = new System.Drawing.Size(16, 16);
            this.lbWKСB.TabIndex = 4;
            // 
            // fnOut4
            // 
            this.fnOut4.AutoSize = true;
            this.fnOut4.Location = new System.Drawing.Point(275, 48);
            this.fnOut4.Name = "fnOut4";
            this.fnOut4.Size = new System.Drawing.Size(53, 13);
            this.fnOut4.TabIndex = 4;
            this.fnOut4.Text = "Клапан 4";
            // 
            // fnSNSB
            // 
            this.fnSNSB.AutoSize = true;
            this.fnSNSB.Location = new System.Drawing.Point(191, 72);
            this.fnSNSB.Name = "fnSNSB";
            this.fnSNSB.Size = new System.Drawing.Size(121, 13);
            this.fnSNSB.TabIndex = 4;
            this.fnSNSB.Text = "Ошибка термодатчика";
            // 
            // fnOut3
            // 
            this.fnOut3.AutoSize = true;
            this.fnOut3.Location = new System.Drawing.Point(191, 48);
            this.fnOut3.Name = "fnOut3";
            this.fnOut3.Size = new System.Drawing.Size(53, 13);
            this.fnOut3.TabIndex = 4;
            this.fnOut3.Text = "Клапан 3";
            // 
            // fnTsB
            // 
            this.fnTsB.AutoSize = true;
            this.fnTsB.Location = new System.Drawing.Point(91, 58);
            this.fnTsB.Name = "fnTsB";
            this.fnTsB.Size = new System.Drawing.Size(61, 13);
            this.fnTsB.TabIndex = 6;
            this.fnTsB.Text = "Задающая";
            // 
            // fnTRMB
            // 
            this.fnTRMB.AutoSize = true;
            this.fnTRMB.Location = new System.Drawing.Point(191, 168);
            this.fnTRMB.Name = "fnTRMB";
            this.fnTRMB.Size = new System.Drawing.Size(127, 13);
            this.fnTRMB.TabIndex = 4;
            this.fnTRMB.Text = "Авария по температуре";
            // 
            // fnWKСB
            // 
            this.fnWKСB.AutoSize = true;
            this.fnWKСB.Location = new System.Drawing.Point(191, 24);
            this.fnWKСB.Name = "fnWKСB";
            this.fnWKСB.Size = new System.Drawing.Size(93, 13);
            this.fnWKСB.TabIndex = 4;
            this.fnWKСB.Text = "Автомат контура";
            // 
            // fnT6B
            // 
            this.fnT6B.AutoSize = true;
            this.fnT6B.Location = new System.Drawing.Point(79, 168);
            this.fnT6B.Name = "fnT6B";
            this.fnT6B.Size = new System.Drawing.Size(73, 13);
            this.fnT6B.TabIndex = 6;
            this.fnT6B.Text = "Контрольная";
            this.fnT6B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbT6CB
            // 
            this.lbT6CB.AutoSize = true;
            this.lbT6CB.Location = new System.Drawing.Point(19, 168);
            this.lbT6CB.Name = "lbT6CB";
            this.lbT6CB.Size = new System.Drawing.Size(34, 13);
            this.lbT6CB.TabIndex = 6;
            this.lbT6CB.Text = "T6,°С";
            // 
            // fnT5B
            // 
            this.fnT5B.AutoSize = true;
            this.fnT5B.Location = new System.Drawing.Point(69, 112);
            this.fnT5B.Name = "fnT5B";
            this.fnT5B.Size = new System.Drawing.Size(83, 13);
            this.fnT5B.TabIndex = 6;
            this.fnT5B.Text = " Управляющая";
            this.fnT5B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbT5CB
            // 
            this.lbT5CB.AutoSize = true;
            this.lbT5CB.Location = new System.Drawing.Point(19, 112);
            this.lbT5CB.Name = "lbT5CB";
            this.lbT5CB.Size = new System.Drawing.Size(34, 13);
            this.lbT5CB.TabIndex = 6;
            this.lbT5CB.Text = "T5,°С";
            // 
            // lbT6B
            // 
            this.lbT6B.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbT6B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbT6B.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbT6B.Location = new System.Drawing.Point(16, 183);
            this.lbT6B.Name = "lbT6B";
            this.lbT6B.Size = new System.Drawing.Size(139, 24);
            this.lbT6B.TabIndex = 4;
            this.lbT6B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbT5B
            // 
            this.lbT5B.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbT5B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbT5B.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbT5B.Location = new System.Drawing.Point(16, 127);
            this.lbT5B.Name = "lbT5B";
            this.lbT5B.Size = new System.Drawing.Size(139, 24);
            this.lbT5B.TabIndex = 4;
            this.lbT5B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTsB
            // 
            this.lbTsB.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbTsB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTsB.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbTsB.Location = new System.Drawing.Point(16, 73);
            this.lbTsB.Name = "lbTsB";
            this.lbTsB.Size = new System.Drawing.Size(139, 24);
            this.lbTsB.TabIndex = 4;
            this.lbTsB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbT2CA
            // 
            this.lbT2CA.AutoSize = true;
            this.lbT2CA.Location = new System.Drawing.Point(25, 28);
            this.lbT2CA.Name = "lbT2CA";
            this.lbT2CA.Size = new System.Drawing.Size(34, 13);
            this.lbT2CA.TabIndex = 6;
            this.lbT2CA.Text = "T2,°С";
            // 
            // lbT3CA
            // 
            this.lbT3CA.AutoSize = true;
            this.lbT3CA.Location = new System.Drawing.Point(26, 83);
            this.lbT3CA.Name = "lbT3CA";
            this.lbT3CA.Size = new System.Drawing.Size(34, 13);
            this.lbT3CA.TabIndex = 6;
            this.lbT3CA.Text = "T3,°С";
            // 
            // lbCLCK
            // 
            this.lbCLCK.BackColor = System.Drawing.Color.Gainsboro;
            this.lbCLCK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCLCK.Location = new System.Drawing.Point(14, 330);
            this.lbCLCK.Name = "lbCLCK";
            this.lbCLCK.Size = new System.Drawing.Size(16, 16);
            this.lbCLCK.TabIndex = 71;
            // 
            // lbFLTS
            // 
            this.lbFLTS.BackColor = System.Drawing.Color.Gainsboro;
            this.lbFLTS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFLTS.Location = new System.Drawing.Point(13, 61);
            this.lbFLTS.Name = "lbFLTS";
            this.lbFLTS.Size = new System.Drawing.Size(16, 16);
            this.lbFLTS.TabIndex = 72;
            // 
            // lbChip
            // 
            this.lbChip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbChip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbChip.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbChip.Location = new System.Drawing.Point(110, 429);
            this.lbChip.Name = "lbChip";
            this.lbChip.Size = new System.Drawing.Size(87, 24);
            this.lbChip.TabIndex = 65;
            this.lbChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUbat
            // 
            this.lbUbat.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbUbat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbUbat.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbUbat.Location = new System.Drawing.Point(13, 429);
            this.lbUbat.Name = "lbUbat";
            this.lbUbat.Size = new System.Drawing.Size(90, 24);
            this.lbUbat.TabIndex = 66;
            this.lbUbat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbT2A
            // 
            this.lbT2A.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbT2A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbT2A.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbT2A.Location = new System.Drawing.Point(22, 43);
            this.lbT2A.Name = "lbT2A";
            this.lbT2A.Size = new System.Drawing.Size(139, 24);
            this.lbT2A.TabIndex = 4;
            this.lbT2A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbT3A
            // 
            this.lbT3A.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbT3A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbT3A.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbT3A.Location = new System.Drawing.Point(22, 98);
            this.lbT3A.Name = "lbT3A";
            this.lbT3A.Size = new System.Drawing.Size(139, 24);
            this.lbT3A.TabIndex = 4;
            this.lbT3A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fnT3A
            // 
            this.fnT3A.AutoSize = true;
            this.fnT3A.Location = new System.Drawing.Point(88, 83);
            this.fnT3A.Name = "fnT3A";
            this.fnT3A.Size = new System.Drawing.Size(70, 13);
            this.fnT3A.TabIndex = 6;
            this.fnT3A.Text = "Подача сети";
            this.fnT3A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fnT2A
            // 
            this.fnT2A.AutoSize = true;
            this.fnT2A.Location = new System.Drawing.Point(58, 28);
            this.fnT2A.Name = "fnT2A";
            this.fnT2A.Size = new System.Drawing.Size(100, 13);
            this.fnT2A.TabIndex = 6;
            this.fnT2A.Text = " Наружный воздух";
            this.fnT2A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbTime
            // 
            this.lbTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTime.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbTime.Location = new System.Drawing.Point(12, 379);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(185, 24);
            this.lbTime.TabIndex = 59;
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbConf
            // 
            this.lbConf.BackColor = System.Drawing.Color.Gainsboro;
            this.lbConf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbConf.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbConf.Location = new System.Drawing.Point(13, 26);
            this.lbConf.Name = "lbConf";
            this.lbConf.Size = new System.Drawing.Size(124, 24);
            this.lbConf.TabIndex = 60;
            this.lbConf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbTmpr
            // 
            this.gbTmpr.Controls.Add(this.lbT2A);
            this.gbTmpr.Controls.Add(this.lbT3CA);
            this.gbTmpr.Controls.Add(this.lbT2CA);
            this.gbTmpr.Controls.Add(this.fnT3A);
            this.gbTmpr.Controls.Add(this.lbT3A);
            this.gbTmpr.Controls.Add(this.fnT2A);
            this.gbTmpr.Location = new System.Drawing.Point(12, 97);
            this.gbTmpr.Name = "gbTmpr";
            this.gbTmpr.Size = new System.Drawing.Size(185, 138);
            this.gbTmpr.TabIndex = 74;
            this.gbTmpr.TabStop = false;
            this.gbTmpr.Text = "Температуры";
            // 
            // CurrCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.gbTmpr);
            this.Controls.Add(this.gbDinp);
            this.Controls.Add(this.lbCLCK);
            this.Controls.Add(this.lbFLTS);
            this.Controls.Add(fnCLCK);
            this.Controls.Add(fnFLTS);
            this.Controls.Add(fnChip);
            this.Controls.Add(fnUbat);
            this.Controls.Add(this.lbChip);
            this.Controls.Add(this.lbUbat);
            this.Controls.Add(this.gbConB);
            this.Controls.Add(gbConA);
            this.Controls.Add(fnTime);
            this.Controls.Add(fnConf);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.lbConf);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "CurrCtrl";
            this.Size = new System.Drawing.Size(912, 466);
            this.gbDinp.ResumeLayout(false);
            this.gbDinp.PerformLayout();
            gbConA.ResumeLayout(false);
            gbConA.PerformLayout();
            this.gbConB.ResumeLayout(false);
            this.gbConB.PerformLayout();
            this.gbTmpr.ResumeLayout(false);
            this.gbTmpr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbD6;
        private System.Windows.Forms.Label lbD5;
        private System.Windows.Forms.Label lbCLCK;
        private System.Windows.Forms.Label lbFLTS;
        private System.Windows.Forms.Label lbChip;
        private System.Windows.Forms.Label lbUbat;
        private System.Windows.Forms.Label lbN2;
        private System.Windows.Forms.Label lbConA;
        private System.Windows.Forms.Label fnN1;
        private System.Windows.Forms.Label lbOGRA;
        private System.Windows.Forms.Label lbOFFA;
        private System.Windows.Forms.Label lbN1;
        private System.Windows.Forms.Label fnN2;
        private System.Windows.Forms.Label lbLOWA;
        private System.Windows.Forms.Label lbRSVA;
        private System.Windows.Forms.Label lbLIMA;
        private System.Windows.Forms.Label lbSTPA;
        private System.Windows.Forms.Label lbSNSA;
        private System.Windows.Forms.Label lbPmp2;
        private System.Windows.Forms.Label lbDRYA;
        private System.Windows.Forms.Label lbTRMA;
        private System.Windows.Forms.Label lbPmp1;
        private System.Windows.Forms.Label fnOGRA;
        private System.Windows.Forms.Label fnOFFA;
        private System.Windows.Forms.Label lbOut2;
        private System.Windows.Forms.Label fnLOWA;
        private System.Windows.Forms.Label fnPmp2;
        private System.Windows.Forms.Label lbOut1;
        private System.Windows.Forms.Label fnPmp1;
        private System.Windows.Forms.Label fnSTPA;
        private System.Windows.Forms.Label fnLIMA;
        private System.Windows.Forms.Label lbWKPA;
        private System.Windows.Forms.Label lbWKСA;
        private System.Windows.Forms.Label fnOut2;
        private System.Windows.Forms.Label fnRSVA;
        private System.Windows.Forms.Label fnSNSA;
        private System.Windows.Forms.Label fnOut1;
        private System.Windows.Forms.Label fnTsA;
        private System.Windows.Forms.Label fnDRYA;
        private System.Windows.Forms.Label fnWKPA;
        private System.Windows.Forms.Label fnTRMA;
        private System.Windows.Forms.Label fnWKСA;
        private System.Windows.Forms.Label fnT4A;
        private System.Windows.Forms.Label fnT2A;
        private System.Windows.Forms.Label fnT3A;
        private System.Windows.Forms.Label fnT1A;
        private System.Windows.Forms.Label lbT4A;
        private System.Windows.Forms.Label lbT3A;
        private System.Windows.Forms.Label lbT2A;
        private System.Windows.Forms.Label lbT1A;
        private System.Windows.Forms.Label lbTsA;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbConf;
        private System.Windows.Forms.Label fnPPEN;
        private System.Windows.Forms.Label lbPPEN;
        private System.Windows.Forms.Label lbTsB;
        private System.Windows.Forms.Label lbT5B;
        private System.Windows.Forms.Label lbT6B;
        private System.Windows.Forms.Label lbT5CB;
        private System.Windows.Forms.Label fnT5B;
        private System.Windows.Forms.Label lbT6CB;
        private System.Windows.Forms.Label fnT6B;
        private System.Windows.Forms.Label fnWKСB;
        private System.Windows.Forms.Label fnTRMB;
        private System.Windows.Forms.Label fnTsB;
        private System.Windows.Forms.Label fnOut3;
        private System.Windows.Forms.Label fnSNSB;
        private System.Windows.Forms.Label fnOut4;
        private System.Windows.Forms.Label lbWKСB;
        private System.Windows.Forms.Label fnLIMB;
        private System.Windows.Forms.Label lbOut3;
        private System.Windows.Forms.Label fnLOWB;
        private System.Windows.Forms.Label lbOut4;
        private System.Windows.Forms.Label fnOGRB;
        private System.Windows.Forms.Label fnOFFB;
        private System.Windows.Forms.Label lbTRMB;
        private System.Windows.Forms.Label lbSNSB;
        private System.Windows.Forms.Label lbLIMB;
        private System.Windows.Forms.Label lbLOWB;
        private System.Windows.Forms.Label lbOFFB;
        private System.Windows.Forms.Label lbOGRB;
        private System.Windows.Forms.Label lbConB;
        private System.Windows.Forms.Label lbD4;
        private System.Windows.Forms.Label lbD2;
        private System.Windows.Forms.Label lbD3;
        private System.Windows.Forms.Label lbD1;
        private System.Windows.Forms.Label fnD3;
        private System.Windows.Forms.Label fnD4;
        private System.Windows.Forms.Label fnD2;
        private System.Windows.Forms.Label fnD1;
        private System.Windows.Forms.Label fnD6;
        private System.Windows.Forms.Label fnD5;
        private System.Windows.Forms.GroupBox gbTmpr;
        private System.Windows.Forms.Label lbT4CA;
        private System.Windows.Forms.Label lbT1CA;
        private System.Windows.Forms.Label lbT2CA;
        private System.Windows.Forms.Label lbT3CA;
        private System.Windows.Forms.GroupBox gbConB;
        private System.Windows.Forms.GroupBox gbDinp;
        private MainForm mainForm;
        private System.Data.DataTable dataTable;
    }
}
