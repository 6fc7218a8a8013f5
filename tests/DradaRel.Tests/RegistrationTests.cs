/*
 * Exercises MDData's database and SAM-file handling on each Sam's own folder. It covers creating
 * and reopening the database and registering files in both form versions. It also covers refusing
 * duplicate, foreign, pre-June 2024 and non-SAM files, replacing a record with a later-numbered
 * file, deleting files, deriving periods, and saving structure and actual-diagnosis data. Tests
 * drive MDData directly and check tb_SAMData, tb_PatientScoreCal and tb_ST, plus Ui.Messages,
 * whose entries read "title|text". Register adds a file; AddPatientScoreCal does too, and reports
 * a refused or duplicate file through its ref flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DradaRel.DBCtrl;
using Xunit;

namespace DradaRel.Tests
{
    /// <summary>Database set-up, SAM registration, registered files and periods (MDData.cs, MDData.SamFiles.cs).</summary>
    public class RegistrationTests
    {
        static int Count(Sam sam, string month)
        {
            // Counts stored SAM rows whose file name contains "_" + month + ".L". For month 202408
            // this matches 12345678_202408.L01 and 12345678_202408.L02 alike.
            return sam.Md.tb_SAMData.Select("pat_file_name LIKE '%_" + month + ".L%'").Length;
        }

        [Fact]
        public void Set_up_creates_the_database_and_a_second_start_reuses_it()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam();
                Assert.True(File.Exists(sam.Dir + "/Data/GalnetraData.mdb"));
                Assert.Equal(237, sam.Md.tb_SAMData.Columns.Count);
                Assert.Equal(12, sam.Md.tb_ST.Columns.Count);
                Assert.Equal(sam.Md.fieldDB.listInfoField_PatScoreCal.Count, sam.Md.tb_PatientScoreCal.Columns.Count);
                sam.Register(Path.Combine(Sam.DataDir, Sam.July));

                // A second MDData pointed at the same file reads back the first one's July rows
                // without registering anything.
                MDData again = new MDData();
                again.DBFilePath = sam.Md.DBFilePath;
                again.InitializeField();
                Assert.Equal(5, again.tb_SAMData.Rows.Count);
                Assert.Equal(5, again.tb_PatientScoreCal.Rows.Count);
                DataRow kim = again.tb_SAMData.Select("pat_patient_name = '김철수'").Single();
                // The date comes back as an int and the score as a double, so the expected values
                // are typed numbers, not strings.
                Assert.Equal(20240701, kim["pat_first_date"]);
                Assert.Equal(7.2, kim["pat_hba_score"]);
                Assert.Equal(Sam.July, kim["pat_file_name"]);
                Assert.Empty(Ui.Messages);

                // A database made before the patient-score table: the first file creates it, and the
                // file's blank last line ends its records.
                Sam old = new Sam();
                // The SAM and ST tables for 12345678 are created by hand in an Old subfolder, so
                // no patient-score table exists when InitializeField runs.
                string oldDb = old.Dir + "\\Old\\GalnetraData.mdb";
                // The string MakeDBFile returns is what CreateTable takes to reach the new file.
                string conn = DBCtrl.DBCtrl.MakeDBFile(oldDb, "", true);
                DBCtrl.DBCtrl.CreateTable(conn, "pat_score_card_12345678", old.Md.fieldDB.fieldString_SAM);
                DBCtrl.DBCtrl.CreateTable(conn, "st_12345678", old.Md.fieldDB.fieldString_ST);
                MDData before = new MDData();
                // DBFilePath names the folder, with its trailing backslash, holding the
                // GalnetraData.mdb just made.
                before.DBFilePath = old.Dir + "\\Old\\";
                before.InitializeField();
                bool right = true, exist = false;
                // The July lines get one empty line appended; five rows land in each table, so the
                // empty line adds nothing. Paths given to AddPatientScoreCal in these tests use
                // backslashes.
                before.AddPatientScoreCal(old.Write(Sam.July, Sam.Lines(Sam.July).Concat(new[] { "" })).Replace('/', '\\'), ref right, ref exist);
                Assert.Equal(5, before.tb_SAMData.Rows.Count);
                Assert.Equal(5, before.tb_PatientScoreCal.Rows.Count);

                // A database file that cannot be read is reported, and registration says so.
                Sam damaged = new Sam();
                // Plain text in place of the database file.
                File.WriteAllText(damaged.Dir + "/Data/GalnetraData.mdb", "not a database");
                MDData unread = new MDData();
                unread.DBFilePath = damaged.Md.DBFilePath;
                // Cleared so only the messages from the damaged database are compared.
                Ui.Messages.Clear();
                unread.InitializeField();
                unread.AddPatientScoreCal(Path.Combine(Sam.DataDir, Sam.July).Replace('/', '\\'), ref right, ref exist);
                // Only the titles are compared, in order, after splitting each message at '|'.
                Assert.Equal(new[] { "Exist Table", "MDB Error", "주의" }, Ui.Messages.Select(m => m.Split('|')[0]));
                Assert.Equal("주의|DB 파일이 열리지 않았습니다.", Ui.Messages.Last());
            });
        }

        [Fact]
        public void A_good_file_adds_scored_records_and_both_form_versions_read()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                Assert.Equal(5, Count(sam, "202408"));
                DataRow cal = sam.Md.tb_PatientScoreCal.Select("pat_patient_name = '최순자' AND pat_file_name = '" + Sam.August + "'").Single();
                Assert.Equal("4", cal["pat_md_score"].ToString().Trim());   // 의료고도 (pain, fever)
                // The ADL total is stored as an int.
                Assert.Equal(12, cal["pat_adl"]);

                // The same records in form version 091, which carries one catheter date instead of ten
                // pairs; 이영희's HbA1c score is left blank, read as 0 like a blank number.
                string[] lines = Sam.Lines(Sam.August).Select(l => { string[] f = Sam.Fields(l); f[103] = "20240805"; if (f[1].Trim() == "이영희") f[112] = ""; return Sam.Record(f, "091"); }).ToArray();
                // Every record gets a date at index 103 and is written as version 091; one
                // patient's index 112 is emptied.
                sam.Register(sam.Write("12345678_202409.L01", lines));
                DataRow kim = sam.Md.tb_SAMData.Select("pat_patient_name = '김철수' AND pat_file_name = '12345678_202409.L01'").Single();
                Assert.Equal("20240805", kim["pat_insert_urethral_date"].ToString().Trim());
                // The pair fields of the other version stay empty for a 091 record.
                Assert.Equal("", kim["pat_insert_urethral_date1_1"].ToString().Trim());
                Assert.Equal(6.8, kim["pat_hba_score"]);
                Assert.Equal("홍길동", kim["pat_doct_name"].ToString().Trim());
                Assert.Equal(0, kim["pat_real_diabetes"]);
                // The blank HbA1c field is stored as 0.0.
                Assert.Equal(0.0, sam.Md.tb_SAMData.Select("pat_patient_name = '이영희' AND pat_file_name = '12345678_202409.L01'").Single()["pat_hba_score"]);
                // A blank number raises no message.
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void Registration_refuses_known_foreign_early_and_non_SAM_files()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                bool right = true, exist = false;
                // July is already stored, so exist turns true.
                sam.Md.AddPatientScoreCal(Path.Combine(Sam.DataDir, Sam.July).Replace('/', '\\'), ref right, ref exist);
                Assert.True(exist);

                // Characters 3 to 10 of each line hold the 12345678 code also found in file and
                // table names. Swapping in 87654321 gives a file that does not match, and right
                // turns false.
                string foreign = sam.Write("87654321_202409.L01", Sam.Lines(Sam.August).Select(l => l.Substring(0, 3) + "87654321" + l.Substring(11)));
                // Both flags are ref and were changed by the call above, so they are reset first.
                right = true; exist = false;
                sam.Md.AddPatientScoreCal(foreign.Replace('/', '\\'), ref right, ref exist);
                Assert.False(right);

                string early = sam.Write("12345678_202405.L01", Sam.Lines(Sam.August));
                string notSam = sam.Write("12345678_202409.L01", new[] { "hello" });
                string badName = sam.Write("readme.txt", Sam.Lines(Sam.August));
                sam.Register(early);
                sam.Register(notSam);
                sam.Register(badName);
                // One warning per Register call, in the same order: the May 2024 file for its
                // month, then the two files whose content or name is not SAM.
                Assert.Equal(new[]
                {
                    "주의|2024년 6월 이전의 환자평가표는 등록할수 없습니다. download.example에서 091버전을 다운받아서 등록하시기 바랍니다.",
                    "주의|" + notSam.Replace('/', '\\') + "은(는) SAM 파일 형식이 아닙니다.",
                    "주의|" + badName.Replace('/', '\\') + "은(는) SAM 파일 형식이 아닙니다.",
                }, Ui.Messages);
                // None of the three was added: still the five July and five August records.
                Assert.Equal(10, sam.Md.tb_SAMData.Rows.Count);
                Assert.Equal(10, sam.Md.tb_PatientScoreCal.Rows.Count);

                // A record the database refuses (a quote in a number field) is reported, as the
                // engine's error reaches the code's OleDbException handler.
                string[] broken = Sam.Fields(Sam.Lines(Sam.August)[0]);
                // A quote in a number field makes the database refuse the insert.
                broken[9] = "1'2";
                sam.Register(sam.Write("12345678_202409.L02", new[] { Sam.Record(broken) }));
                Assert.StartsWith("Insert Values|", Ui.Messages.Last());
            });
        }

        [Fact]
        public void A_later_numbered_file_of_the_month_replaces_the_patients_older_record()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                string[] fields = Sam.Fields(Sam.Lines(Sam.August)[0]);
                // Index 169 set to "0600" is stored as a weight of 60.0.
                fields[169] = "0600";
                // L02 is later than the stored August L01, so it replaces that patient's August
                // record.
                sam.Register(sam.Write("12345678_202408.L02", new[] { Sam.Record(fields) }));

                DataRow[] kim = sam.Md.tb_SAMData.Select("pat_patient_name = '김철수' AND pat_file_name LIKE '%202408%'");
                Assert.Equal("12345678_202408.L02", kim.Single()["pat_file_name"]);
                Assert.Equal(60.0, kim.Single()["pat_weight"]);
                Assert.Single(sam.Md.tb_PatientScoreCal.Select("pat_patient_name = '김철수' AND pat_file_name LIKE '%202408%'"));
                // The patient still has one row per table for the month, and the August count
                // stays 5.
                Assert.Equal(5, Count(sam, "202408"));

                // An older number than the one stored does not replace it.
                fields[169] = "0700";
                // L01 is older than the stored L02, so the 0700 record is ignored.
                sam.Register(sam.Write("12345678_202408.L01", new[] { Sam.Record(fields) }));
                Assert.Equal(60.0, sam.Md.tb_SAMData.Select("pat_patient_name = '김철수' AND pat_file_name LIKE '%202408%'").Single()["pat_weight"]);
            });
        }

        [Fact]
        public void Registered_files_are_listed_newest_first_and_deleted_one_or_all()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                // Newest file first.
                Assert.Equal(new List<string> { Sam.August, Sam.July }, sam.Md.GetSAMFileList("12345678"));

                sam.Md.DeleteSAMFile_FromDB("12345678", Sam.August);
                Assert.Equal(new List<string> { Sam.July }, sam.Md.GetSAMFileList("12345678"));
                Assert.Equal(5, sam.Md.tb_SAMData.Rows.Count);
                Assert.Equal(5, sam.Md.tb_PatientScoreCal.Rows.Count);
                // The start month falls back to July once August is gone.
                Assert.Equal("202407", sam.Md.strStartYearMonth);

                sam.Md.DeleteSAMFile_AllKill("12345678");
                Assert.Empty(sam.Md.GetSAMFileList("12345678"));
                Assert.Equal(0, sam.Md.tb_SAMData.Rows.Count);
                Assert.Equal(0, sam.Md.tb_PatientScoreCal.Rows.Count);
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void Periods_come_from_the_registered_months()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                // Months newest first; the start month is the newest.
                Assert.Equal(new List<string> { "202408", "202407" }, sam.Md.GetYears());
                Assert.Equal("202408", sam.Md.strStartYearMonth);

                string year = "", month = "";
                // For 2 months ending 2024/08 the start is 8 − 2 + 1 = 7, giving 2024/07.
                sam.Md.GetStartYearMonthFromPeriod("2024", "08", 2, ref year, ref month);
                Assert.Equal("2024/07", year + "/" + month);
                // 3 − 6 + 1 = −2, which plus 12 gives month 10 of the previous year.
                sam.Md.GetStartYearMonthFromPeriod("2024", "03", 6, ref year, ref month);
                Assert.Equal("2023/10", year + "/" + month);
                // 3 − 4 + 1 = 0, which gives month 12 of 2023.
                sam.Md.GetStartYearMonthFromPeriod("2024", "03", 4, ref year, ref month);
                Assert.Equal("2023/12", year + "/" + month);
            });
        }

        [Fact]
        public void Structure_data_of_a_year_replaces_that_years_rows_and_shows_in_the_view()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                // Each string is one row of twelve quoted values, matching tb_ST's 12 columns: the
                // code, yyyymm, then ten counts.
                sam.Md.SaveST("12345678", "2024", new[] { "'12345678','202407','100','5','8','25','2','90','0','0','0','0'" });
                sam.Md.SaveST("12345678", "2024", new[] { "'12345678','202408','120','4','10','30','2','100','0','0','0','0'" });
                sam.Md.SaveST("12345678", "2023", new[] { "'12345678','202312','90','3','6','20','1','80','0','0','0','0'" });
                // The second 2024 save replaced the first, dropping 202407; the 2023 row stays, so
                // two rows remain.
                Assert.Equal(2, sam.Md.tb_ST.Rows.Count);

                int count = 0;
                DataTable st = sam.Md.GetProprietyEstimate2("2024", ref count);
                Assert.Equal("0", st.Rows[0][6]);
                Assert.Equal("120", st.Rows[0][7]);
                Assert.Equal("100", st.Rows[5][7]);

                MDData md = sam.Md;
                FormProprietyEstimate3 form = new FormProprietyEstimate3();
                // SetMDData takes a ref, so the MDData goes through a local; grid cells below are
                // [column, row].
                form.SetMDData(ref md);
                form.InitializeForm();
                System.Windows.Forms.DataGridView grid = Ui.Field<System.Windows.Forms.DataGridView>(form, "ndgvData");
                Assert.Equal("120명", grid[6, 2].Value);
                Assert.Equal("30명", grid[6, 8].Value);    // 120 / 4 doctors: 30 scores 3
                Assert.Equal("3", grid[7, 8].Value);
                Assert.Equal("12명", grid[6, 9].Value);    // 120 / 10 nurses: 12 scores 2
                Assert.Equal("2", grid[7, 9].Value);
                Assert.Equal("4명", grid[6, 10].Value);    // 120 / 30 staff: 4 scores 3
                Assert.Equal("100%", grid[6, 11].Value);   // 약사 100% scores 5
                Assert.Equal("5", grid[7, 11].Value);
                // The structure total is 3 + 2 + 3 + 5 = 13.
                Assert.Equal(13, grid[7, 12].Value);
                form.Dispose();
            });
        }

        [Fact]
        public void Actual_diagnosis_flags_are_saved_and_read_back()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                // The lists are parallel, one entry per patient: name, the first six resident
                // digits, date, then three flags.
                sam.Md.SaveAllAR("12345678", "202408", new List<string> { "최순자" }, new List<string> { "420115" },
                    new List<int> { 20240801 }, new List<int> { 1 }, new List<int> { 1 }, new List<int> { 0 });
                // LoadCalForAR runs before GetAR reads the saved flags.
                sam.Md.LoadCalForAR();
                DataTable ar = sam.Md.GetAR("2024", "08");
                DataRow choi = ar.Select("pat_patient_name = '최순자'").Single();
                // The row shows the full 13-digit number, though only six digits were passed.
                Assert.Equal(new object[] { "최순자", "4201152345678", "20240801", "1", "1", "0" }, choi.ItemArray);
                Assert.Equal("0", ar.Select("pat_patient_name = '김철수'").Single()["pat_real_discharge"]);
                // Only the 202408 record changed; July keeps 0.
                Assert.Equal(0, sam.Md.tb_SAMData.Select("pat_patient_name = '최순자' AND pat_file_name = '" + Sam.July + "'").Single()["pat_real_discharge"]);
                Assert.Empty(Ui.Messages);
            });
        }
    }
}
