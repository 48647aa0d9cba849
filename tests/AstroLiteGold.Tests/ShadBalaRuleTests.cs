/*
 * Checks that the hora bala row of getVarshaBala gives 60 to the lord of the hour for each weekday
 * and each of the 24 horas. Every case uses a new ShadBala whose private createNames is invoked by
 * reflection, and a DataSet whose "ShadBala" table has the columns getVarshaBala writes to, with
 * one double per planet starting at 0.
 */
using System;
using System.Data;
using System.Reflection;
using ShadBalas;
using Xunit;

namespace AstroLiteGold.Tests
{
    public class ShadBalaRuleTests
    {
        // Chaldean order of the hora lords, each hour passing to the next.
        static readonly string[] Chaldean = { "Ravi", "Shukra", "Budha", "Chandra", "Shani", "Guru", "Kuja" };
        /// <summary>
        /// Indexed by the weekday argument, so 0 is Ravi.
        /// </summary>
        static readonly string[] DayLord = { "Ravi", "Chandra", "Kuja", "Budha", "Guru", "Shukra", "Shani" };

        [Fact]
        public void HoraBalaGoesToTheLordOfEachHourOfEveryWeekday()
        {
            HoroCommon.ConfigValue.langCode = "ENG";
            for (int weekday = 0; weekday < 7; weekday++)
            {
                for (int hora = 1; hora <= 24; hora++)
                {
                    ShadBala shadBala = new ShadBala();
                    typeof(ShadBala).GetMethod("createNames", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shadBala, null);
                    DataSet ds = new DataSet();
                    DataTable table = ds.Tables.Add("ShadBala");
                    foreach (string column in new[] { "Bala", "SubBala", "PNameMH", "PNameSH", "Planet", "Total" })
                        table.Columns.Add(column, typeof(string));
                    table.Columns.Add("SortOrderM", typeof(int));
                    table.Columns.Add("SortOrderS", typeof(int));
                    foreach (string lord in DayLord)
                        table.Columns.Add(lord, typeof(double)).DefaultValue = 0.0;
                    DateTime day = new DateTime(2024, 1, 7);
                    // Each hora spans 2.5 units and the time lies 0.5 into it: hora 1 gives 0.5
                    // and hora 24 gives 58.
                    shadBala.getVarshaBala(ds, day, weekday, (hora - 1) * 2.5 + 0.5, day, day);

                    DataRow row = table.Select("SubBala = 'Hora Bala'")[0];
                    int start = Array.IndexOf(Chaldean, DayLord[weekday]);
                    // Weekday 1 starts at Chandra, index 3, so hora 2 goes to Chaldean[4], Shani.
                    string expected = Chaldean[(start + hora - 1) % 7];
                    Assert.True(60.0 == (double)row[expected], $"weekday {weekday} hora {hora}: {expected}");
                }
            }
        }
    }
}
