/*
 * Starts the program through its entry point, with SAM file names relative to the sample folder,
 * and checks the window that appears. Start sets the working directory for the run and restores it
 * in a finally block. Its Watch callback records the period label and two grid cells of the
 * visible FormProprietyEstimate3, then closes the form. Tests run one at a time, since they share
 * the working directory, the Data folder beside the executable and the message list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DradaRel.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Runs Program.Main with SAM file names, from their folder, as the README says, and reads the
        /// window it opens.
        /// </summary>
        static string[] Start(string folder, params string[] files)
        {
            string[] seen = null;
            string cwd = Environment.CurrentDirectory;
            // The bare file names passed to the entry point are resolved against this folder.
            Environment.CurrentDirectory = folder;
            try
            {
                Ui.Run(() =>
                {
                    Ui.Watch = () =>
                    {
                        FormProprietyEstimate3 form = Ui.Open<FormProprietyEstimate3>();
                        if (form == null || !form.Visible) return;
                        DataGridView grid = Ui.Field<DataGridView>(form, "ndgvData");
                        seen = new[] { Ui.Field<Label>(form, "lbPeriod").Text, Convert.ToString(grid[0, 0].Value), Convert.ToString(grid[1, 4].Value) };
                        form.Close();
                    };
                    // The names go in as the single string[] argument.
                    typeof(FormProprietyEstimate3).Assembly.EntryPoint.Invoke(null, new object[] { files });
                });
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            return seen;
        }

        [Fact]
        public void Start_creates_the_database_registers_the_files_and_shows_the_latest_month()
        {
            string db = Application.StartupPath + "/Data";
            // Any database from an earlier run is removed, so this start must create it.
            if (Directory.Exists(db)) Directory.Delete(db, true);

            string[] seen = Start(Sam.DataDir, Sam.July, Sam.August);

            Assert.True(File.Exists(db + "/GalnetraData.mdb"));
            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "2024 년 08 월", "진료부분", "50.0%" }, seen);

            // A second start reuses the database: the files are there and are not added again.
            seen = Start(Sam.DataDir, Sam.July);
            Assert.Equal("2024 년 08 월", seen[0]);
            Assert.Equal(new[] { "주의|" + Sam.July + "은(는) 이미 등록된 파일입니다." }, Ui.Messages);
            // The database folder is removed so later runs start without it.
            Directory.Delete(db, true);
        }
    }
}
