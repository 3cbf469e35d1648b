/*
 * Packs a calendar timestamp into one int (year from bit 25 up, month in bits 21–24, day in 16–20,
 * hour in 11–15, minute in 5–10, weekday in 0–2) and unpacks it into the record structs below,
 * which pair a timestamp with temperature readings. DTime advances packed values by one hour or
 * one minute, carrying into day, month and year, and holds the month and weekday names those
 * fields index. A reading of -128 marks a slot with no data.
 */
namespace TTR01U21;

using System;
using System.Windows.Forms;

/// <summary>
/// Month, day, hour and weekday are decoded once in the constructors, so reassigning DT later does
/// not update them.
/// </summary>
public struct HrecChartDataStruct
{
    public int[] T;     // результат измерения температуры.
    public int DT;      // поле даты и времени.
    public int MM;      // месяц
    public int DD;      // день
    public int hh;      // час
    public int wd;      // день недели

    /// <summary>
    /// создает стурктуру измерения на указанную дату, заполняя данные переданным  
    /// массивом данных.
    /// </summary>
    public HrecChartDataStruct(int dateTime, Int32[] t)
    {
        // The caller's array reference is kept as is, so later changes to that array show through
        // T; its length is not checked.
        this.T = t;
        this.DT = dateTime;
        // Example: month 3, day 15, hour 10, weekday 2 packs as (3<<21)|(15<<16)|(10<<11)|2 and
        // decodes back to MM 3, DD 15, hh 10, wd 2.
        this.MM = (dateTime >> 21) & 0xF;
        this.DD = (dateTime >> 16) & 0x1F;
        this.hh = (dateTime >> 11) & 0x1F;
        this.wd = dateTime & 0x07;
    }

    /// <summary>
    /// создает стурктуру измерения на указанную дату, заполняя данные значениями по 
    /// умолчанию(-128)
    /// </summary>
    public HrecChartDataStruct(int dateTime)
    {
        // Eight slots, each set to the -128 no-data marker.
        this.T = new Int32[8];
        for (var i = 7; i >= 0; i--)
        {
            this.T[i] = -128;
        }

        this.DT = dateTime;
        this.MM = (dateTime >> 21) & 0xF;
        this.DD = (dateTime >> 16) & 0x1F;
        this.hh = (dateTime >> 11) & 0x1F;
        this.wd = dateTime & 0x07;
    }
}

public class DTime
{
    /// <summary>
    /// Returns dt one hour later; past hour 23 the hour wraps to 0 and day, weekday, month and year
    /// roll over as needed.
    /// </summary>
    public static int IncrementHour(int dt)
    {
        var yy = dt >> 25;
        var MM = (dt >> 21) & 0xF;
        var DD = (dt >> 16) & 0x1F;
        var wd = (dt >> 0) & 0x07;
        var hh = (dt >> 11) & 0x1F;

        hh++;
        if (hh > 23)
        {
            hh = 0;

            var dayMon = DaysInMonths[MM];
            // проверять високосный январь не надо
            if (((yy & 3) == 0) && (MM == 2))
            {
                // Any year divisible by 4 counts as leap: with yy 24, 28 February 23:00 becomes 29
                // February, while with yy 23 it becomes 1 March.
                dayMon = 29;
            }

            // Weekday runs 1 to 7 and wraps from 7 back to 1, matching the WeekDay indices.
            if (++wd > 7)
            {
                wd = 1;
            }

            ++DD;
            if (DD > dayMon)
            {
                DD = 1;
                if (++MM > 12)
                {
                    MM = 1;
                    yy++;
                }
            }
        }

        dt = (yy << 25) | (MM << 21) | (DD << 16) | (hh << 11) | wd;

        return dt;
    }

    /// <summary>
    /// Same carry chain as IncrementHour, starting one step lower: minute 59 wraps to 0 and carries
    /// into the hour, so 23:59 on a month's last day becomes 00:00 on the 1st of the next.
    /// </summary>
    public static int Increment1Min(int DT)
    {
        var yy = DT >> 25;
        var MM = (DT >> 21) & 0xF;
        var DD = (DT >> 16) & 0x1F;
        var hh = (DT >> 11) & 0x1F;
        var mm = (DT >> 5) & 0x3F;
        var wd = DT & 0x07;

        mm++;
        if (mm > 59)
        {
            mm = 0;
            if (++hh > 23)
            {
                hh = 0;

                var dayMon = DaysInMonths[MM];
                // проверять високосный январь не надо
                if (((yy & 3) == 0) && (MM == 2))
                {
                    dayMon = 29;
                }

                if (++wd > 7)
                {
                    wd = 1;
                }

                ++DD;
                if (DD > dayMon)
                {
                    DD = 1;
                    if (++MM > 12)
                    {
                        MM = 1;
                        yy++;
                    }
                }
            }
        }

        DT = (yy << 25) | (MM << 21) | (DD << 16) | (hh << 11) | (mm << 5) | wd;
        return (DT);
    }

    public static string FromMonth(int month)
    {
        // Months above 12 map to index 0, the "---" placeholder.
        if (month > 12)
        {
            month = 0;
        }

        return Months[month];
    }

    /// <summary>
    /// Indexed by month 1–12, with entry 0 for an unset month; February's 28 is raised to 29 in
    /// leap years by the increment methods.
    /// </summary>
    private static readonly int[] DaysInMonths = { 31, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

    public static readonly string[] Months =
    {
        "---", "Янв", "Фев", "Мар", "Апр", "Май", "Июн", "Июл", "Авг", "Сен",
        "Окт", "Ноя", "Дек"
    };

    public static readonly string[] WeekDay = { "--", "Пн", "Вт", "Ср", "Чт", "Пт", "Сб", "Вс" };
}

public struct FrecChartDataStruct
{
    // internal-поля для доступа в Chart
    internal Int32 DT; // поле даты и времени.
    internal Int32 hh; // hour
    internal Int32 mm; // minute
    internal Int32[] T; // результат измерения температуры.

    /// <summary>
    /// создает стурктуру измерения на указанную дату, заполняя данные переданным массивом 
    /// данных.
    /// </summary>
    public FrecChartDataStruct(Int32 dT, Int32[] t)
    {
        // Copies the first twelve values into a new array, so the caller's array can be reused; t
        // must hold at least twelve elements.
        this.T = new Int32[12];
        for (var i = 11; i >= 0; i--)
        {
            this.T[i] = t[i];
        }

        this.DT = dT;
        this.hh = (dT >> 11) & 0x1F;
        this.mm = (dT >> 5) & 0x3F;
    }

    /// <summary>
    /// создает стурктуру измерения на указанную дату, заполняя данные значениями по 
    /// умолчанию(-128)
    /// </summary>
    public FrecChartDataStruct(Int32 dT)
    {
        this.T = new Int32[12];
        for (var i = 11; i >= 0; i--)
        {
            this.T[i] = -128;
        }

        this.DT = dT;
        this.hh = (dT >> 11) & 0x1F;
        this.mm = (dT >> 5) & 0x3F;
    }
}
