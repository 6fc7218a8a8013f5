/*
 * Checks the month filter, the field list read from CSV and the spanning grid cells, each run
 * inside Ui.Run. Filter takes a month and one check-box array per column group. It returns a name
 * column plus the ticked columns for that month's records. MakeFieldFromCSV is checked through the
 * csv field it fills. The grid test sets a span on one cell and reads OwnerCell on covered and
 * uncovered neighbours.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DradaRel.DBCtrl;
using Nevron.UI.WinForm.Controls;
using Xunit;

namespace DradaRel.Tests
{
    /// <summary>The column filter, the field list from CSV and the spanning grid cells.</summary>
    public class FilterTests
    {
        /// <summary>
        /// Boxes(30, 0, 2) gives thirty boxes with the first and third ticked, and Boxes(27) gives
        /// twenty-seven with none ticked.
        /// </summary>
        static NCheckBox[] Boxes(int count, params int[] ticked)
        {
            return Enumerable.Range(0, count).Select(i => new NCheckBox { Checked = ticked.Contains(i) }).ToArray();
        }

        [Fact]
        public void Filter_gives_the_months_records_with_the_ticked_columns()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                MDData md = sam.Md;
                // 입원일 and 평가구분 of the first group, 혼수 of the second, 옷벗고 입기 of the fourth.
                DataTable t = md.Filter("202408", Boxes(30, 0, 2), Boxes(2, 0), Boxes(27), Boxes(11, 0));
                // The name column comes first, then the ticked columns in group order.
                Assert.Equal(new[] { "이름", "입원일", "평가구분", "혼수", "옷벗고 입기" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                Assert.Equal(new[] { "김철수", "박민수", "이영희", "정대호", "최순자" }, t.Rows.Cast<DataRow>().Select(r => r[0].ToString().Trim()).ToArray());
                // The admission date comes back written as year, month and day in Korean, not as
                // bare digits.
                Assert.Equal("2024년 01월 05일", t.Rows[0]["입원일"]);
                Assert.Equal("X", t.Rows[0]["혼수"]);
                Assert.Equal("전적인도움", t.Rows[1]["옷벗고 입기"]);
                // A month with no records gives an empty table.
                Assert.Empty(md.Filter("202409", Boxes(30)).Rows);

                // 경관영양일수 of the ninth group shows the days: 정대호 is tube-fed for 15 days.
                sam.RegisterMonth("202409", (f, p) => { if (p == 4) { f[176] = "1"; f[177] = "15"; } });
                // To reach the ninth group, every earlier group is passed unticked so the
                // positions line up; Boxes(13, 10) ticks that group's eleventh box.
                DataTable fed = md.Filter("202409", Boxes(30), Boxes(2), Boxes(27), Boxes(11), Boxes(13), Boxes(34), Boxes(8), Boxes(18), Boxes(13, 10));
                // Select filters by name, and Single requires exactly one matching row.
                Assert.Equal("15", fed.Select("이름 = '정대호'").Single()["경관영양일수"]);
            });
        }

        [Fact]
        public void Field_list_is_read_from_a_CSV_file()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam();
                string path = Path.Combine(sam.Dir, "fields.csv");
                // Each line holds four comma-separated values, and the second assert expects them
                // split into four strings.
                File.WriteAllLines(path, new[] { "요양기호,pat_md_institution,String,8", "환자명,pat_patient_name,String,12" }, Encoding.Default);
                sam.Md.MakeFieldFromCSV(path);
                utilCSV csv = Ui.Field<utilCSV>(sam.Md, "csv");
                Assert.Equal(2, csv.listRows.Count);
                // listRows keeps the file's line order, so index 1 is the second line.
                Assert.Equal(new[] { "환자명", "pat_patient_name", "String", "12" }, csv.listRows[1]);
            });
        }

        [Fact]
        public void Spanning_cell_owns_the_cells_it_covers()
        {
            Ui.Run(() =>
            {
                DataGridView grid = new DataGridView();
                for (int i = 0; i < 4; i++) grid.Columns.Add(new DataGridViewTextBoxColumnEx());
                grid.RowCount = 3;
                DataGridViewTextBoxCellEx owner = (DataGridViewTextBoxCellEx)grid[0, 0];
                // A span of 3 columns by 2 rows from [0, 0] covers columns 0–2 of rows 0–1. So [2,
                // 1] is the last covered cell, [3, 0] lies just right and [0, 2] just below.
                owner.ColumnSpan = 3;
                owner.RowSpan = 2;
                Assert.Same(owner, ((DataGridViewTextBoxCellEx)grid[2, 1]).OwnerCell);
                Assert.Null(((DataGridViewTextBoxCellEx)grid[3, 0]).OwnerCell);
                Assert.Null(((DataGridViewTextBoxCellEx)grid[0, 2]).OwnerCell);
                grid.Dispose();
            });
        }
    }
}
