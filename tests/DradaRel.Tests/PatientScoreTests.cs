/*
 * Checks the patient-score, class and ADL reports that MDData builds from the July and August 2024
 * samples loaded by WithSamples. Each test first checks report sizes and single cells. It then
 * registers September records with hand-set fields to reach a case the samples lack, and reads the
 * result back through the same MDData calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace DradaRel.Tests
{
    /// <summary>Patient scores, classes and ADL over a period (MDData.SamFiles, PatientScores, ClassesAndStructure, PatScoreChecks, TablesAndADLAvg; ClassField).</summary>
    public class PatientScoreTests
    {
        [Fact]
        public void Scores_and_classes_come_from_the_scored_records()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                DataTable view = sam.Md.GetViewPatScore("2024", "08", "01");
                // All five August records carry day 01; the same month asked with day 02 below
                // returns an empty view.
                Assert.Equal(5, view.Rows.Count);
                DataRow choi = view.Select("이름 = '최순자'").Single();
                Assert.Equal("12", choi["ADL"]);
                Assert.Equal("1", choi["발열"]);
                Assert.Equal("의료고도", choi["환자등급"]);
                Assert.Equal("선택입원군", view.Select("이름 = '박민수'").Single()["환자등급"]);
                Assert.Empty(sam.Md.GetViewPatScore("2024", "08", "02").Rows);

                // 최순자 rose from 선택입원군 to 의료고도.
                List<string> names = new List<string>(), residents = new List<string>();
                // With true and 2024/08, the two lists are filled in parallel, one entry per
                // patient whose class rose: the name and the 13-digit resident number at the same
                // index.
                sam.Md.GetScoreUpDownList(ref names, ref residents, true, "2024", "08");
                Assert.Equal(new List<string> { "최순자" }, names);
                Assert.Equal(new List<string> { "4201152345678" }, residents);

                // Shares of the five August patients by class: 1 of 5 is 20 and the other 4 of 5
                // make 80.
                Assert.Equal(new double[] { 0, 20, 0, 0, 80 }, sam.Md.GetPatScoreComPie("2024", "08"));
                DataTable month = sam.Md.GetMonthPatCom("2024");
                Assert.Equal(new object[] { "1", "20" }, new[] { month.Rows[1][14], month.Rows[1][15] });   // August: 1 의료고도, 20%
                Assert.Equal(new object[] { "5", "100" }, new[] { month.Rows[4][12], month.Rows[4][13] });  // July: 5 선택입원군
                DataTable average = sam.Md.GetAverageMonthPatCom("2024");
                Assert.Equal(5, average.Rows.Count);
                // Each average is the mean of the two month columns: (0 + 20) / 2 = 10 for the 20%
                // class, and (100 + 80) / 2 = 90 in row 4.
                Assert.Equal(new object[] { "10", "0", "20" }, new[] { average.Rows[1][0], average.Rows[1][7], average.Rows[1][8] });
                Assert.Equal(new object[] { "90", "100", "80" }, new[] { average.Rows[4][0], average.Rows[4][7], average.Rows[4][8] });

                // A 2-month period ending August adds the columns 202407 and 202408 after the
                // first three, and each cell holds a List<string> of classes.
                DataTable byResident = sam.Md.GetClassDecByResident("4201152345678", "2024", "08", 2);
                Assert.Equal(new[] { "202407", "202408" }, byResident.Columns.Cast<DataColumn>().Skip(3).Select(c => c.ColumnName).ToArray());
                Assert.Contains("의료고도", (List<string>)byResident.Rows[0]["202408"]);
                Assert.Contains("선택입원군", (List<string>)byResident.Rows[0]["202407"]);
                // Two rows for this resident, one from each registered month.
                Assert.Equal(2, sam.Md.GetClassDecName("최순자", "4201152345678").Rows.Count);
                Assert.Equal(5, sam.Md.GetClassDecData("2024", "08").Rows.Count);

                DataTable det = sam.Md.GetAverageClassOfDet("2024");
                Assert.Equal("100", det.Rows[1][8]);
                Assert.Equal(40, sam.Md.GetMonthClassOfDet("2024").Rows.Count);

                // The first-date list leaves the two months' scored records on the shared view, by file and name.
                sam.Md.GetPatFirstDateList("2024", "08");
                string[] order = { "김철수", "박민수", "이영희", "정대호", "최순자" };
                // Ten rows, sorted by name within each month, so the five names come twice.
                Assert.Equal(order.Concat(order), sam.Md.tb_PatientScoreCal.DefaultView.Cast<DataRowView>().Select(r => r[1].ToString().Trim()));

                // September: 최순자, readmitted on 0910, is written up first for her stay from 0915,
                // then for her care from 0901, which is the one used.
                string[] care = Sam.Fields(Sam.Lines(Sam.August)[3]);
                care[4] = "20240901";
                care[6] = care[170] = "20240926";
                // Clone gives a separate array, so care keeps 0901 while the copy gets readmission
                // 0910 and stay start 0915; the copy is written first in the file.
                string[] readmitted = (string[])care.Clone();
                readmitted[3] = "20240910";
                readmitted[4] = "20240915";
                sam.Register(sam.Write("12345678_202409.L01", new[] { Sam.Record(readmitted), Sam.Record(care) }));
                // Asking for one month gives a single row for the resident even with two September
                // records, and its class list is filled.
                DataRow september = sam.Md.GetClassDecByResident("4201152345678", "2024", "09", 1).Rows.Cast<DataRow>().Single();
                Assert.NotEmpty((List<string>)september["202409"]);
            });
        }

        [Fact]
        public void ADL_over_a_period_lists_each_patients_months_and_averages_the_items()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                // One row per patient; each month column holds a List<string> whose index 5 is the
                // ADL total.
                DataTable adl = sam.Md.GetADLPeriodData("2024", "08", 2);
                Assert.Equal(5, adl.Rows.Count);
                DataRow jung = adl.Select("pat_patient_name = '정대호'").Single();
                // ADL = eat, body position, move and toilet, each code plus one: all coded 1 in July,
                // eat coded 0 in August.
                Assert.Equal("8", ((List<string>)jung["202407"])[5]);
                // 1 + 2 + 2 + 2 = 7 once eat drops from code 1 to code 0.
                Assert.Equal("7", ((List<string>)jung["202408"])[5]);

                List<List<string>> data = new List<List<string>>();
                // Months here are not zero-padded; the true result comes with 10 rows on the view,
                // 5 patients times 2 months.
                Assert.True(sam.Md.GetADLPeriodData("2024", "7", "2024", "8", ref data));
                Assert.Equal(10, sam.Md.tb_PatientScoreCal.DefaultView.Count);
                // Nothing is registered for September or October, so the call returns false.
                Assert.False(sam.Md.GetADLPeriodData("2024", "9", "2024", "10", ref data));

                // Code 8 scores 5 like the other scorings, whatever the running total is.
                sam.RegisterMonth("202409", (f, p) => { for (int k = 62; k <= 71; k++) f[k] = p == 0 ? "3" : p == 1 ? "4" : "8"; });
                DataTable avg = sam.Md.SetADLAvg("2024", "09");
                Assert.Equal("24", avg.Rows[0][1]);    // 4 + 5 + 5 + 5 + 5
                // 24 over 5 records is 4.8.
                Assert.Equal("4.8", avg.Rows[1][1]);
                DataTable august = sam.Md.SetADLAvg("2024", "08");
                // The August sum row, labelled 합계, has 15 for each of the first five items and 16
                // for each of the next five.
                Assert.Equal(new object[] { "합계", "15", "15", "15", "15", "15", "16", "16", "16", "16", "16" }, august.Rows[0].ItemArray);
            });
        }
    }
}
