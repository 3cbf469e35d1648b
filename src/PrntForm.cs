/*
 * Print-options dialog choosing between a data table and a temperature chart, with options for
 * identification text and, in table mode, a mode legend. Chart mode reveals checkboxes selecting
 * which series to draw; Get_PrintCharts and Set_PrintCharts convert them to and from one bitmask,
 * so a saved selection can be restored before showing the dialog. Yes closes with
 * DialogResult.Yes, No with Cancel.
 */
namespace TTR01U21;

using System;
using System.Drawing;
using System.Windows.Forms;

public class PrntForm : Form
{
    private System.ComponentModel.IContainer components;

    public CheckBox cbChartA;

    public CheckBox cbLegend;

    public CheckBox cbText;

    public RadioButton rbChart;

    public RadioButton rbTable;

    private Button btNo;

    private Button btYes;

    private GroupBox gbCharts;

    public CheckBox cbChart3;

    public CheckBox cbChart2;

    public CheckBox cbChart6;

    public CheckBox cbChart4;

    public CheckBox cbChart5;

    public CheckBox cbChart1;

    public CheckBox cbChartB;

    public PrntForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Both handlers fire when the selection switches; each acts only when its own button became
    /// checked, so group and legend visibility follow the selected mode.
    /// </summary>
    private void rbTable_CheckedChanged(object sender, EventArgs e)
    {
        if (rbTable.Checked)
        {
            gbCharts.Visible = false;
            cbLegend.Visible = true;
        }
    }

    private void rbChart_CheckedChanged(object sender, EventArgs e)
    {
        if (rbChart.Checked)
        {
            gbCharts.Visible = true;
            cbLegend.Visible = false;
        }
    }

    /// <summary>
    /// Bits: TA 1, T1 2, T2 4, T3 8, T4 0x10, TB 0x20, T5 0x40, T6 0x80; for example TA and T2
    /// checked give 5.
    /// </summary>
    public int Get_PrintCharts()
    {
        var ret = 0;
        if (cbChartA.Checked)
        {
            ret |= 1;
        }

        if (cbChart1.Checked)
        {
            ret |= 2;
        }

        if (cbChart2.Checked)
        {
            ret |= 4;
        }

        if (cbChart3.Checked)
        {
            ret |= 8;
        }

        if (cbChart4.Checked)
        {
            ret |= 0x10;
        }

        if (cbChartB.Checked)
        {
            ret |= 0x20;
        }

        if (cbChart5.Checked)
        {
            ret |= 0x40;
        }

        if (cbChart6.Checked)
        {
            ret |= 0x80;
        }

        return ret;
    }

    /// <summary>
    /// Every checkbox is set from its bit, clearing those whose bit is 0, so passing 5 checks only
    /// TA and T2.
    /// </summary>
    public void Set_PrintCharts(int charts)
    {
        cbChartA.Checked = 0 != (charts & 1);
        cbChart1.Checked = 0 != (charts & 2);
        cbChart2.Checked = 0 != (charts & 4);
        cbChart3.Checked = 0 != (charts & 8);
        cbChart4.Checked = 0 != (charts & 0x10);
        cbChartB.Checked = 0 != (charts & 0x20);
        cbChart5.Checked = 0 != (charts & 0x40);
        cbChart6.Checked = 0 != (charts & 0x80);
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
        this.cbChartA = new System.Windows.Forms.CheckBox();
        this.cbLegend = new System.Windows.Forms.CheckBox();
        this.cbText = new System.Windows.Forms.CheckBox();
        this.rbChart = new System.Windows.Forms.RadioButton();
        this.rbTable = new System.Windows.Forms.RadioButton();
        this.btNo = new System.Windows.Forms.Button();
        this.btYes = new System.Windows.Forms.Button();
        this.gbCharts = new System.Windows.Forms.GroupBox();
        this.cbChart3 = new System.Windows.Forms.CheckBox();
        this.cbChart2 = new System.Windows.Forms.CheckBox();
        this.cbChart6 = new System.Windows.Forms.CheckBox();
        this.cbChart4 = new System.Windows.Forms.CheckBox();
        this.cbChart5 = new System.Windows.Forms.CheckBox();
        this.cbChart1 = new System.Windows.Forms.CheckBox();
        this.cbChartB = new System.Windows.Forms.CheckBox();
        this.gbCharts.SuspendLayout();
        this.SuspendLayout();

        //
        // cbChartA
        //
        this.cbChartA.Location = new System.Drawing.Point(70, 30);
        this.cbChartA.Name = "cbChartA";
        this.cbChartA.Size = new System.Drawing.Size(45, 17);
        this.cbChartA.TabIndex = 16;
        this.cbChartA.Text = "TA";
        this.cbChartA.UseVisualStyleBackColor = true;

        //
        // cbLegend
        //
        this.cbLegend.AutoSize = true;
        this.cbLegend.Location = new System.Drawing.Point(22, 91);
        this.cbLegend.Name = "cbLegend";
        this.cbLegend.Size = new System.Drawing.Size(194, 17);
        this.cbLegend.TabIndex = 18;
        this.cbLegend.Text = "Печатать расшифровку режимов";
        this.cbLegend.UseVisualStyleBackColor = true;

        //
        // cbText
        //
        this.cbText.AutoSize = true;
        this.cbText.Location = new System.Drawing.Point(22, 68);
        this.cbText.Name = "cbText";
        this.cbText.Size = new System.Drawing.Size(186, 17);
        this.cbText.TabIndex = 17;
        this.cbText.Text = "Печатать текст идентификации";
        this.cbText.UseVisualStyleBackColor = true;

        //
        // rbChart
        //
        this.rbChart.AutoSize = true;
        this.rbChart.Location = new System.Drawing.Point(22, 36);
        this.rbChart.Name = "rbChart";
        this.rbChart.Size = new System.Drawing.Size(174, 17);
        this.rbChart.TabIndex = 15;
        this.rbChart.TabStop = true;
        this.rbChart.Text = "Печатать график температур";
        this.rbChart.UseVisualStyleBackColor = true;
        this.rbChart.CheckedChanged += new System.EventHandler(this.rbChart_CheckedChanged);

        //
        // rbTable
        //
        this.rbTable.AutoSize = true;
        this.rbTable.Checked = true;
        this.rbTable.Location = new System.Drawing.Point(22, 13);
        this.rbTable.Name = "rbTable";
        this.rbTable.Size = new System.Drawing.Size(155, 17);
        this.rbTable.TabIndex = 14;
        this.rbTable.TabStop = true;
        this.rbTable.Text = "Печатать таблицу данных";
        this.rbTable.UseVisualStyleBackColor = true;
        this.rbTable.CheckedChanged += new System.EventHandler(this.rbTable_CheckedChanged);

        //
        // btNo
        //
        this.btNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left;
        this.btNo.BackColor = System.Drawing.Color.WhiteSmoke;
        this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btNo.ImageKey = "stop.png";
        this.btNo.Location = new System.Drawing.Point(115, 242);
        this.btNo.Name = "btNo";
        this.btNo.Size = new System.Drawing.Size(66, 33);
        this.btNo.TabIndex = 20;
        this.btNo.Text = "Нет";
        this.btNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btNo.UseVisualStyleBackColor = false;

        //
        // btYes
        //
        this.btYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left;
        this.btYes.BackColor = System.Drawing.Color.WhiteSmoke;
        this.btYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.btYes.ImageKey = "checked.png";
        this.btYes.Location = new System.Drawing.Point(43, 242);
        this.btYes.Name = "btYes";
        this.btYes.Size = new System.Drawing.Size(66, 33);
        this.btYes.TabIndex = 19;
        this.btYes.Text = "Да";
        this.btYes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btYes.UseVisualStyleBackColor = false;

        //
        // gbCharts
        //
        this.gbCharts.Controls.Add(this.cbChart3);
        this.gbCharts.Controls.Add(this.cbChart2);
        this.gbCharts.Controls.Add(this.cbChart6);
        this.gbCharts.Controls.Add(this.cbChart4);
        this.gbCharts.Controls.Add(this.cbChart5);
        this.gbCharts.Controls.Add(this.cbChart1);
        this.gbCharts.Controls.Add(this.cbChartB);
        this.gbCharts.Controls.Add(this.cbChartA);
        this.gbCharts.Location = new System.Drawing.Point(20, 117);
        this.gbCharts.Name = "gbCharts";
        this.gbCharts.Size = new System.Drawing.Size(196, 107);
        this.gbCharts.TabIndex = 21;
        this.gbCharts.TabStop = false;
        this.gbCharts.Text = "Выбор данных графика";
        this.gbCharts.Visible = false;

        //
        // cbChart3
        //
        this.cbChart3.Location = new System.Drawing.Point(10, 53);
        this.cbChart3.Name = "cbChart3";
        this.cbChart3.Size = new System.Drawing.Size(45, 17);
        this.cbChart3.TabIndex = 16;
        this.cbChart3.Text = "T3";
        this.cbChart3.UseVisualStyleBackColor = true;

        //
        // cbChart2
        //
        this.cbChart2.Location = new System.Drawing.Point(10, 30);
        this.cbChart2.Name = "cbChart2";
        this.cbChart2.Size = new System.Drawing.Size(45, 17);
        this.cbChart2.TabIndex = 16;
        this.cbChart2.Text = "T2";
        this.cbChart2.UseVisualStyleBackColor = true;

        //
        // cbChart6
        //
        this.cbChart6.Location = new System.Drawing.Point(135, 76);
        this.cbChart6.Name = "cbChart6";
        this.cbChart6.Size = new System.Drawing.Size(45, 17);
        this.cbChart6.TabIndex = 16;
        this.cbChart6.Text = "T6";
        this.cbChart6.UseVisualStyleBackColor = true;

        //
        // cbChart4
        //
        this.cbChart4.Location = new System.Drawing.Point(70, 76);
        this.cbChart4.Name = "cbChart4";
        this.cbChart4.Size = new System.Drawing.Size(45, 17);
        this.cbChart4.TabIndex = 16;
        this.cbChart4.Text = "T4";
        this.cbChart4.UseVisualStyleBackColor = true;

        //
        // cbChart5
        //
        this.cbChart5.Location = new System.Drawing.Point(135, 53);
        this.cbChart5.Name = "cbChart5";
        this.cbChart5.Size = new System.Drawing.Size(45, 17);
        this.cbChart5.TabIndex = 16;
        this.cbChart5.Text = "T5";
        this.cbChart5.UseVisualStyleBackColor = true;

        //
        // cbChart1
        //
        this.cbChart1.Location = new System.Drawing.Point(70, 53);
        this.cbChart1.Name = "cbChart1";
        this.cbChart1.Size = new System.Drawing.Size(45, 17);
        this.cbChart1.TabIndex = 16;
        this.cbChart1.Text = "T1";
        this.cbChart1.UseVisualStyleBackColor = true;

        //
        // cbChartB
        //
        this.cbChartB.Location = new System.Drawing.Point(135, 30);
        this.cbChartB.Name = "cbChartB";
        this.cbChartB.Size = new System.Drawing.Size(45, 17);
        this.cbChartB.TabIndex = 16;
        this.cbChartB.Text = "TB";
        this.cbChartB.UseVisualStyleBackColor = true;

        //
        // PrntForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Gainsboro;
        this.ClientSize = new System.Drawing.Size(238, 288);
        this.Controls.Add(this.gbCharts);
        this.Controls.Add(this.cbLegend);
        this.Controls.Add(this.cbText);
        this.Controls.Add(this.rbChart);
        this.Controls.Add(this.rbTable);
        this.Controls.Add(this.btNo);
        this.Controls.Add(this.btYes);
        this.ForeColor = System.Drawing.Color.Black;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.Name = "PrntForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "выбор печатных данных";
        this.gbCharts.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
