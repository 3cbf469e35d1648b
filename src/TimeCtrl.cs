/*
 * Displays a packed date-time stamp and a change flag. Static helpers convert between the 32-bit
 * packed integer, text and DateTime. UpdateView writes both into the label and into a DataRow that
 * CommCtrl supplies.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TTR01U21
{
    public partial class TimeCtrl : UserControl
    {
        #region Поля и свойства
        // Вид размещения метки времени
        bool _View;
        #endregion
 
        public TimeCtrl()
        {
            InitializeComponent();
        }

        #region Конверсия
        // Преобразовать дату время папки
        public static string FromDateTimeStamp(int dt)
        {
            string label = "{0:D2}-{1:D2}-{2:D4} {3:D2}:{4:D2}";
            // Fields follow the bit layout listed above FromDateTime. For example, year 24, month
            // 3, day 15, 10:30 formats as "15-03-2024 10:30", and the seconds bits are ignored.
            object[] dats = new object[]{
                (dt >> 16) & 0x1F, 
                (dt >> 21) & 0x0F,
                (dt >> 25) + 2000,
                (dt >> 11) & 0x1F,
                (dt >> 5) & 0x3F};
            return String.Format(label, dats);
        }
       // Получить дату время из массива байтов
        public static string FromBytes(byte[] bbb)
        {
            int dt = 0;
            // Assembles the four bytes high byte first into one integer.
            dt |= bbb[0] << 0x18;
            dt |= bbb[1] << 0x10;
            dt |= bbb[2] << 0x08;
            dt |= bbb[3];
            return FromDateTimeStamp(dt);
        }
        // System.DateTime из целого
        public static DateTime DateTimeFromInt(int dt)
        {
            int year = (dt >> 25) + 2000;
            int month = (dt >> 21) & 0xF;
            int day = (dt >> 16) & 0x1F;
            int hour = (dt >> 11) & 0x1F;
            int minute = (dt >> 5) & 0x3F;
            // A field that is out of range, such as month 13 or day 0, makes the constructor
            // throw, and the current time is returned instead.
            try
            {
                return new DateTime(year, month, day, hour, minute, 0);
            }
            catch
            {
                return DateTime.Now;
            }
        }
        // Целое из DateTime
        // биты
        // 31-25 годы относительно 2000
        // 24-21 месяц
        // 20-16 день
        // 15-11 час
        // 10-5 минута
        // 4-0 секунда всегда 0
        public static int FromDateTime(DateTime dt)
        {
            // Seconds are not stored, so a round trip through DateTimeFromInt loses them.
            int xDT = 0;
            xDT |= (dt.Year - 2000) << 25; // 7
            xDT |= dt.Month << 21;  // 4
            xDT |= dt.Day << 16;    // 5
            xDT |= dt.Hour << 11;   // 5
            xDT |= dt.Minute << 5;  // 6
            return xDT;
        }
        #endregion
 
        #region Методы
        // Очистить таблицу
        public void ClearView()
        {
            UpdateView(null, null, null);
        }

        // Обновить метки
        // нет данных или ошибка чтения данных
        public void UpdateView(DataRow row, string text, Nullable<int> hash)
        {
            // Resets the colour on every call, then turns it Tomato only for a nonzero hash.
            lbTime.BackColor = Color.Gainsboro;
            // дата и время
            if (text != null)
            {
                lbTime.Text = text;
                // The row is optional for the text, but a non-null hash writes to it directly.
                // When text is null, the label keeps its previous text.
                if (row != null) row["Time"] = text;
            }
            // метка изменения
            if (hash != null)
            {
                int hash_ = (int)hash;
                row["Hash"] = hash_;
                if (hash_ != 0)
                {
                    lbTime.BackColor = Color.Tomato;
                }
            }
        }
        #endregion
        #region Свойства
        // Свойство: видимость
        // выбор имени и координат метки времени
        public bool SettView
        {
            get { return _View; }
            set 
            {
                _View = value;
                if (value)
                {
                    // True puts the label beside the caption; false puts it below the caption,
                    // which is the value CommCtrl sets.
                    lbTime.Location = new System.Drawing.Point(68, 0);
                }
                else
                {
                    lbTime.Location = new System.Drawing.Point(0, 19);
                }
                this.Invalidate();
            }
        }
        #endregion
    }
}
