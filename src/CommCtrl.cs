/*
 * Shows and edits four communication parameters (address, speed code, mode and pause) plus a
 * change timestamp. The values are kept in a one-row DataTable that mirrors the labels. Init_Data
 * must run first, because every other method reads dataTable.Rows[0]. From_Bytes fills the row
 * from a device byte block and From_DataTable fills it from a saved table; both clear the labels
 * and the row first. Right-clicking a value label records its Tag, and the menu item opens
 * CommForm and sends the accepted value to mainForm.WriteRegister. GetBytes and TextParam read the
 * same row back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace TTR01U21
{
    public partial class CommCtrl : UserControl
    {
        #region Поля и свойства
        // Размер массива данных
        internal static int NBYTES = 0x0C;
        // Ссылка на главную форму
        private MainForm mainForm;
        // Таблица данных
        private DataTable dataTable;

        internal System.Data.DataTable Get_DataTable()
        {
            // Returns a copy, so a caller can change it without altering the row this control
            // displays.
            return dataTable.Copy();
        }

        #endregion

        public CommCtrl()
        {
            InitializeComponent();
        }

        // Очистка данных
        private DataRow ClearData()
        {
            // Keeps exactly one row in the table. All its columns start as DBNull, so each later
            // "as Nullable<int>" yields null until an Update method sets a value.
            dataTable.Rows.Clear();
            DataRow row = dataTable.NewRow();
            dataTable.Rows.Add(row);
            return row;
        }

        #region Методы
        // Создание и инициализация элементов
        internal void Init_Data(MainForm form, string tableName)
        {
            // Ссылка на главную форму
            mainForm = form;
            dataTable = new DataTable(tableName);
            // Column order matters, because GetBytes reads columns by index from 0.
            dataTable.Columns.Add(new DataColumn("Addr", typeof(int), null, System.Data.MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Bode", typeof(int), null, System.Data.MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Mode", typeof(int), null, System.Data.MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tout", typeof(int), null, System.Data.MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Time", typeof(string), null, System.Data.MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Hash", typeof(int), null, System.Data.MappingType.Attribute));
            ClearData();
            ClearView();
        }
 
        // Преобразование байтов в формат данных
        internal void From_Bytes(bool NotError, byte[] bbb)
        {
            ClearView();
            DataRow row = ClearData();
            if (NotError)
            {
                // Bytes 0–3 hold the packed big-endian timestamp, and bit 0 of byte 3 is passed as
                // the change flag. Bytes 4, 6, 8 and 10 each start one two-byte value. When
                // NotError is false, the view and row stay empty.
                ctrlTime.UpdateView(row, TimeCtrl.FromBytes(bbb), bbb[3] & 1);
                UpdateAddr(row, BELE.be2u16(bbb, 4));
                UpdateBode(row, BELE.be2u16(bbb, 6));
                UpdateMode(row, BELE.be2u16(bbb, 8));
                UpdateTout(row, BELE.be2u16(bbb, 10));
            }
        }

        // Преобразование таблицы данных в формат
        internal void From_DataTable(DataTable table)
        {
            ClearView();
            DataRow row = ClearData();
            // The source table needs at least one row. Any DBNull field converts to null and is
            // skipped, so that label stays blank.
            DataRow tr = table.Rows[0];
            UpdateAddr(row, tr["Addr"] as Nullable<int>);
            UpdateBode(row, tr["Bode"] as Nullable<int>);
            UpdateMode(row, tr["Mode"] as Nullable<int>);
            UpdateTout(row, tr["Tout"] as Nullable<int>);
            // Time is applied last with the stored Hash, so a nonzero hash turns the time label
            // red.
            ctrlTime.UpdateView(row, tr["Time"] as string, tr["Hash"] as Nullable<int>);
        }

        // Очистка
        private void ClearView()
        {
            string empty = "";
            lbAddr.Text = empty;
            lbBode.Text = empty;
            lbMode.Text = empty;
            lbTout.Text = empty;
            ctrlTime.ClearView();
            // Restores the pause label and its caption, which UpdateMode may have hidden.
            lbTout.Visible = fnTout.Visible = true;
        }

        //
        // Обновление данных
        //
        private void UpdateAddr(DataRow row, Nullable<int> addr)
        {
            if (addr == null) return;
            int addr_ = (int)addr;
            // Zero-pads to three digits; for example, 5 is shown as "005".
            lbAddr.Text = String.Format("{0:D3}", addr_);
            row["Addr"] = addr_;
        }

        private void UpdateBode(DataRow row, Nullable<int> uart)
        {
            if (uart == null) return;
            int uart_ = (int)uart;
            lbBode.Text = BodeToString(uart_);
            row["Bode"] = uart_;
        }

        private void UpdateMode(DataRow row, Nullable<int> mode)
        {
            if (mode == null) return;
            int mode_ = (int)mode;
            lbMode.Text = ModeToString(mode_);
            // The pause label and its caption are shown only for mode 1; any other mode hides
            // them.
            lbTout.Visible = fnTout.Visible = mode_ == 1;
            row["Mode"] = mode_;
        }

        private void UpdateTout(DataRow row, Nullable<int> tout)
        {
            if (tout == null) return;
            int tout_ = (int)tout;
            lbTout.Text = tout_.ToString();
            row["Tout"] = tout_;
        }
        
        // Строка скорости связи по коду
        internal static string BodeToString(int u)
        {
            StringBuilder sb = new StringBuilder();
            // Codes 0–3 map to baud rates. Any other code, such as 4, shows "???".
            switch (u)
            {
                case 0: sb.Append("115200"); break;
                case 1: sb.Append("19200"); break;
                case 2: sb.Append("9600"); break;
                case 3: sb.Append("2400"); break;
                default: sb.Append("???"); break;
            }
            return sb.ToString();
        }

        // Строка режима Modbus по коду
        internal static string ModeToString(int m)
        {
            // Every value other than 1, including 0 and unexpected codes, reads as RTU.
            return m == 1 ? "ASCII" : "RTU";
        }
 
        #endregion

        #region Меню
        // Метка, которую будем изменять
        int ChangeTag = 0;
        // Указатель на метку при нажатии клавиши мышки
        private void lb_MouseDown(object sender, MouseEventArgs e)
        {
            Control c = sender as Control;
            // Turns the label's Tag string (40603–40606, set by the designer) into the register
            // number that change_Click uses next.
            ChangeTag = Convert.ToInt32(c.Tag);
        }
        // Заменить параметр в меню Сервис
        private void change_Click(object sender, EventArgs e)
        {
            // Получить адрес регистра для записи
            int addr = ChangeTag;
            // Адрес регистра в модели
            string ColumnName = "";
            // Maps the register number to the table column holding its current value, which the
            // dialog shows as its starting value.
            switch (addr)
            {
                case 40603: ColumnName = "Addr"; break;
                case 40604: ColumnName = "Bode"; break;
                case 40605: ColumnName = "Mode"; break;
                case 40606: ColumnName = "Tout"; break;
            }
            // Первоначальное значение формы
            Nullable<int> val = dataTable.Rows[0][ColumnName] as Nullable<int>;
            // Форма задания сетевого адреса
            CommForm form = new CommForm(addr, val == null ? CommForm.DefaultValue(addr) : (int)val);
            // Проверка значения в форме
            if (DialogResult.Yes == form.ShowDialog())
            {
                // записать введенное значение в регистр
                mainForm.WriteRegister(addr, form.Val);
            }
        }
        // Сформировать массив байтов для записи в регистры
        internal byte[] GetBytes()
        {
            // With NBYTES at 12, the array has 4 bytes and the loop covers columns 0 and 1 (Addr
            // and Bode), each stored high byte first. For example, Addr 17 becomes 0x00, 0x11. A
            // missing value is replaced by CommForm.DefaultValue(40603 + i).
            byte[] c = new byte[NBYTES - 8];
            // Копировать значения с проверкой по умолчанию
            for (int i = 0; i < (NBYTES - 8) / 2; i++)
            {
                Nullable<int> v = dataTable.Rows[0][i] as Nullable<int>;
                if (v == null) v = CommForm.DefaultValue(40603 + i);
                c[2 * i] = (byte)(v >> 8);
                c[2 * i + 1] = (byte)(v);
            }
            return c;
        }
        // Сформировать текст параметров
        internal string TextParam()
        {
            // The header carries the Time text, which is empty while the column is DBNull. Each
            // parameter line is added only when that value is present.
            StringBuilder sb = new StringBuilder();
            DataRow row = dataTable.Rows[0];
            Nullable<int> d = null;
            sb.AppendLine("Параметры связи:                " + dataTable.Rows[0]["Time"].ToString());
            d = row["Addr"] as Nullable<int>;
            if (d != null)
                sb.AppendLine(" -Адрес Modbus:                 " + String.Format("{0:D3}", (int)d));
            d = row["Bode"] as Nullable<int>;
            if (d != null)
                sb.AppendLine(" -Скорость связи, бит/сек:      " + BodeToString((int)d));
            d = row["Mode"] as Nullable<int>;
            if (d != null)
                sb.AppendLine(" -Режим Modbus:                 " + ModeToString((int)d));
            d = row["Tout"] as Nullable<int>;
            if (d != null)
                sb.AppendLine(" -Пауза пакета, сек:            " + ((int)d).ToString());
            return sb.ToString();
        }
        #endregion
    }
}
