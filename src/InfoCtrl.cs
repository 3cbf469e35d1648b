/*
 * A WinForms user control that shows version, number and text strings and keeps them in a one-row
 * DataTable. Init_Data must be called first: it stores the main form and builds the table. Data
 * then arrives either from a raw register buffer through From_Bytes or from a saved table through
 * From_DataTable. Both clear the labels and the row, then pass each field through Update helpers
 * that fill the row and the matching label. The text label's context menu opens an edit dialog and
 * writes the new text back through the main form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace TTR01U21
{
    public class InfoCtrl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip context;
        private Label lbText;
        private Label lbVers;
        private Label lbNumb;
        private TimeCtrl ctrlTime;

        MainForm mainForm;
        DataTable dataTable = null;
        /// <summary>
        /// Set on mouse down from the pressed control's Tag, so change_Click knows the register
        /// address the menu was opened on; only lbText has that handler, with Tag 40309.
        /// </summary>
        int ChangeTag;
        public static int NBYTES = 128;

        public InfoCtrl()
        {
            InitializeComponent();
        }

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
            this.components = new System.ComponentModel.Container();
            this.context = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lbText = new System.Windows.Forms.Label();
            this.lbVers = new System.Windows.Forms.Label();
            this.lbNumb = new System.Windows.Forms.Label();
            this.ctrlTime = new TimeCtrl();
            System.Windows.Forms.ToolStripMenuItem tsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            this.context.SuspendLayout();
            this.SuspendLayout();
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
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(4, 96);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(37, 13);
            label3.TabIndex = 32;
            label3.Text = "Текст";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(163, 49);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(97, 13);
            label1.TabIndex = 31;
            label1.Text = "Заводской номер";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 1);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(63, 13);
            label6.TabIndex = 28;
            label6.Text = "Версия ПО";
            // 
            // context
            // 
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsMenuItem});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(153, 48);
            // 
            // lbText
            // 
            this.lbText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbText.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbText.ContextMenuStrip = this.context;
            this.lbText.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbText.Location = new System.Drawing.Point(3, 111);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(262, 224);
            this.lbText.TabIndex = 29;
            this.lbText.Tag = "40309";
            this.lbText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
            // 
            // lbVers
            // 
            this.lbVers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVers.BackColor = System.Drawing.Color.Gainsboro;
            this.lbVers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbVers.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbVers.Location = new System.Drawing.Point(3, 16);
            this.lbVers.Name = "lbVers";
            this.lbVers.Size = new System.Drawing.Size(262, 24);
            this.lbVers.TabIndex = 27;
            this.lbVers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbNumb
            // 
            this.lbNumb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumb.BackColor = System.Drawing.Color.Gainsboro;
            this.lbNumb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNumb.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbNumb.Location = new System.Drawing.Point(160, 64);
            this.lbNumb.Name = "lbNumb";
            this.lbNumb.Size = new System.Drawing.Size(105, 32);
            this.lbNumb.TabIndex = 30;
            this.lbNumb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlTime
            // 
            this.ctrlTime.BackColor = System.Drawing.Color.LightGray;
            this.ctrlTime.ForeColor = System.Drawing.Color.Black;
            this.ctrlTime.Location = new System.Drawing.Point(3, 338);
            this.ctrlTime.Name = "ctrlTime";
            this.ctrlTime.SettView = false;
            this.ctrlTime.Size = new System.Drawing.Size(361, 58);
            this.ctrlTime.TabIndex = 33;
            // 
            // InfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.ctrlTime);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.lbVers);
            this.Controls.Add(this.lbNumb);
            this.Controls.Add(label3);
            this.Controls.Add(label1);
            this.Controls.Add(label6);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "InfoCtrl";
            this.Size = new System.Drawing.Size(279, 398);
            this.context.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public DataTable Get_DataTable()
        {
            // Hands out a copy, so callers cannot alter this control's row; dataTable stays null
            // until Init_Data runs.
            return dataTable.Copy();
        }

        /// <summary>
        /// Keeps the table at exactly one row, which the getters and change_Click read as Rows[0].
        /// </summary>
        private DataRow ClearData()
        {
            dataTable.Rows.Clear();
            DataRow row = dataTable.NewRow();
            dataTable.Rows.Add(row);
            return row;
        }

        public void Init_Data(MainForm form, string tableName)
        {
            mainForm = form;
            dataTable = new DataTable(tableName);
            dataTable.Columns.Add(new DataColumn("Time", typeof(string), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Hash", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Edit", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Vers", typeof(string), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Numb", typeof(string), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Text", typeof(string), null, MappingType.Attribute));
            ClearData();
            ClearView();
        }

        public void From_DataTable(DataTable table)
        {
            ClearView();
            DataRow row = ClearData();
            // Only the first source row is read; the as casts turn DBNull into null, and the
            // matching Update call then leaves that field empty.
            DataRow frow = table.Rows[0];
            UpdateEdit(row, frow["Edit"] as int?);
            UpdateVers(row, frow["Vers"] as string);
            UpdateNumb(row, frow["Numb"] as string);
            UpdateText(row, frow["Text"] as string);
            ctrlTime.UpdateView(row, frow["Time"] as string, frow["Hash"] as int?);
        }

        public void From_Bytes(bool NotError, byte[] bbb)
        {
            ClearView();
            DataRow row = ClearData();
            // If NotError is false, the labels stay blank and the table holds one empty row.
            if (NotError)
            {
                // Buffer layout: the flag is the low bit of byte 3, Edit is read at offset 8,
                // number is bytes 10–15, text is bytes 16–95 and version is bytes 96–127, so bbb
                // needs at least NBYTES (128) bytes.
                ctrlTime.UpdateView(row, TimeCtrl.FromBytes(bbb), bbb[3] & 1);
                UpdateEdit(row, BELE.be2u16(bbb, 8));
                UpdateVers(row, BytesToString(bbb, 96, 32));
                UpdateNumb(row, BytesToString(bbb, 10, 6));
                UpdateText(row, BytesToString(bbb, 16, 70 + 10));
            }
        }

        private void ClearView()
        {
            lbText.Text = lbVers.Text = lbNumb.Text = null;
            ctrlTime.ClearView();
        }

        /// <summary>
        /// Null values are skipped, so the row keeps DBNull and the label keeps the blank set by
        /// ClearView.
        /// </summary>
        private void UpdateEdit(DataRow row, int? Edit)
        {
            if (Edit != null)
            {
                row["Edit"] = Edit.Value;
            }
        }

        private void UpdateVers(DataRow row, string str)
        {
            if (str != null)
            {
                row["Vers"] = str;
                lbVers.Text = str;
            }
        }

        private void UpdateNumb(DataRow row, string str)
        {
            if (str != null)
            {
                row["Numb"] = str;
                lbNumb.Text = str;
                // Also sets the main window's title, for example "№123" for number 123.
                mainForm.UpdateWindowText(String.Concat('№', str));
            }
        }

        private void UpdateText(DataRow row, string str)
        {
            if (str != null)
            {
                row["Text"] = str;
                lbText.Text = str;
            }
        }

        public static String BytesToString(byte[] bbb, int i, int n)
        {
            // Decodes with Windows code page 1251; zero padding is not trimmed and comes back as
            // '\0' characters.
            return Encoding.GetEncoding(1251).GetString(bbb, i, n);
        }

        private void lb_MouseDown(object sender, MouseEventArgs e)
        {
            Control ctr = sender as Control;
            ChangeTag = Convert.ToInt32(ctr.Tag);
        }

        private void change_Click(object sender, EventArgs e)
        {
            int adr = ChangeTag;
            if (adr == 40309)
            {
                InfoForm form = new InfoForm();
            	form.UserText = dataTable.Rows[0]["Text"] as String;
                if (DialogResult.Yes == form.ShowDialog())
                {
                    // Matches the 80-byte text field read by From_Bytes: a 10-byte encoded text
                    // fills bytes 0–9 and leaves 70 zero bytes, while longer text is cut at 80
                    // bytes.
                    byte[] bbb = new byte[70 + 10];
                    byte[] buser = Encoding.GetEncoding(1251).GetBytes(form.UserText);
                    Array.Copy(buser, bbb, Math.Min(buser.Length, bbb.Length));
                    mainForm.WriteRegisters(adr, bbb);
                }
            }
        }

        /// <summary>
        /// ToString on a DBNull field returns an empty string, so a field that was never set reads
        /// as "".
        /// </summary>
        public String Get_Numb()
        {
            return dataTable.Rows[0]["Numb"].ToString();
        }

        public String Get_Text()
        {
            return dataTable.Rows[0]["Text"].ToString();
        }

        public String Get_Vers()
        {
            return dataTable.Rows[0]["Vers"].ToString();
        }
    }
}
