using System;
using System.Globalization;

namespace JalraRo.Common
{
    public static class DateHelper
    {
        public static int GetIso8601WeekOfYear(DateTime time)
        {
            // Gibt die ISO8601-konforme Wochennummer zurück (das Jahr fängt in der Woche an, in dem das 1.1. = Donnerstag ist bzw. in anderen Worten > 4.1. = Wochentag)
            DayOfWeek day = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
            // Moving Monday to Wednesday forward three days puts them in the same week as that
            // week's Thursday. This avoids the .NET FirstFourDayWeek rule giving week 53 where ISO
            // gives week 1. For example, Monday 31 Dec 2007 is ISO week 1.
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
                time = time.AddDays(3);
            return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        public static DateTime AddBusinessDays(DateTime dt, int nDays)
        {
            // Whole weeks are added as 7 calendar days at the end. Only the remainder of 0 to 4
            // days is stepped one by one.
            int weeks = nDays / 5;
            nDays %= 5;
            // A weekend start date is first moved to Monday, so counting starts from a business
            // day.
            while (dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday)
                dt = dt.AddDays(1);

            // A negative nDays skips this loop, and its weeks part becomes negative too. Backward
            // counting is not stepped day by day.
            while (nDays-- > 0)
            {
                dt = dt.AddDays(1);
                // Stepping onto Saturday jumps to Monday. Since the start is never a weekend, a
                // single step can only land on Saturday. For example, Friday + 1 gives Monday.
                if (dt.DayOfWeek == DayOfWeek.Saturday)
                    dt = dt.AddDays(2);
            }
            return dt.AddDays(weeks * 7);
        }



        /// <summary>
        /// Ermittlung des Periodenanteils aus einem gegebenem Datum
        /// </summary>
        /// <param name="inCultureInfo">Culture-Info, um die Woche des Datums korrekt zu ermitteln</param>
        /// <param name="inDatum">Anzuwendendes Datum</param>
        /// <param name="inArt">0=Tag, 1=Woche , 2=Monat, 3=Quartal, 4=Jahr</param>
        /// <param name="outBeschreibung">Text, der das geparste Datum beschreibt.</param>
        /// <returns>Im Erfolgsfall wird der gefundene Periodenanteil geliefert.</returns>
        public static int GetPeriodeFromDate(System.Globalization.CultureInfo inCultureInfo, DateTime inDatum, int inArt, out string outBeschreibung)
        {
            // Initialisierung Rückgabewert
            int aPeriode = inDatum.DayOfYear;
            // The description is filled only for days. For other kinds it falls back to the period
            // number further down.
            outBeschreibung = "";

            // 0 = Tag, 1 = Woche (CultureInfo.DateTimeFormat.CalendarWeekRule und CalendarWeekRule.FirstFourDayWeek darf nicht initialisiert sein, sonst wird die Woche falsch ermittelt)
            // 2 = Monat, 3 = Quartal, 4 = Jahr
            if (inArt == 0)
            { aPeriode = inCultureInfo.Calendar.GetDayOfYear(inDatum); outBeschreibung = inDatum.ToString("dd.MM.yy"); }
            else if (inArt == 1)
            { aPeriode = inCultureInfo.Calendar.GetWeekOfYear(inDatum, inCultureInfo.DateTimeFormat.CalendarWeekRule, inCultureInfo.DateTimeFormat.FirstDayOfWeek); }
            else if (inArt == 2)
            { aPeriode = inDatum.Month; }
            else if (inArt == 3)
            { aPeriode = (inDatum.Month - 1) / 3 + 1; }
            else if (inArt == 4)
            { aPeriode = inDatum.Year; }

            if (string.IsNullOrEmpty(outBeschreibung))
                outBeschreibung = aPeriode.ToString();

            return aPeriode;
        }
    }
}
