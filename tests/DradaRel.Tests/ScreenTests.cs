/*
 * Drives FormProprietyEstimate3 and its dialogs on registered data. It covers the view of the
 * newest month, refreshes after registering and deleting, period changes, the red labels that open
 * score-band dialogs, and the Excel exports of the view and of the ADL detail. Open repeats the
 * start-up sequence of SetMDData, InitializeForm and Show. Click sends a grid click to the form's
 * handler. Checks read controls by their field names, with grid cells indexed [column, row].
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DradaRel.DBCtrl;
using Xunit;

namespace DradaRel.Tests
{
    public class ScreenTests
    {
        /// <summary>The expected-score window as the start opens it on the sample months.</summary>
        static FormProprietyEstimate3 Open(Sam sam)
        {
            // SetMDData takes a ref, so the MDData goes through a local.
            MDData md = sam.Md;
            FormProprietyEstimate3 form = new FormProprietyEstimate3();
            form.SetMDData(ref md);
            form.InitializeForm();
            form.Show();
            return form;
        }

        static void Click(FormProprietyEstimate3 form, int col, int row)
        {
            // Sends a single left-button click at the given column and row to
            // ndgvData_CellMouseClick, with the grid as sender.
            Ui.Call(form, "ndgvData_CellMouseClick", Ui.Field<DataGridView>(form, "ndgvData"),
                new DataGridViewCellMouseEventArgs(col, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        static string Html(string path)
        {
            // Read as UTF-8, the encoding the view export is checked in.
            return File.ReadAllText(path, Encoding.UTF8);
        }

        [Fact]
        public void View_shows_the_latest_month_with_scores_structure_part_and_sums()
        {
            Ui.Run(() =>
            {
                FormProprietyEstimate3 form = Open(new Sam().WithSamples());
                DataGridView grid = Ui.Field<DataGridView>(form, "ndgvData");
                // The period label shows the newest registered month.
                Assert.Equal("2024 년 08 월", Ui.Field<Label>(form, "lbPeriod").Text);
                // 장기입원: 2 of the 4 patients below 의료중도 stay 181 days or more: 50%, band 40-60 scores 3.
                Assert.Equal("50.0%", grid[1, 4].Value);
                Assert.Equal("3", grid[2, 4].Value);
                Assert.Equal("3", grid[3, 4].Value);
                // 유치도뇨관: 김철수, catheter from 0701 still in at 0826: 1 of 5.
                Assert.Equal("20.0%", grid[1, 2].Value);
                // "?" stands where the score cannot be given.
                Assert.Equal("?", grid[2, 2].Value);
                // No structure data saved: every count is 0, so each ratio scores 5 and the pharmacist rate 2.
                Assert.Equal("0명", grid[6, 2].Value);
                // Three ratios at 5 and the pharmacist rate at 2 make 5 + 5 + 5 + 2 = 17.
                Assert.Equal(17, grid[7, 12].Value);
                Assert.Equal("26.7", grid[8, 12].Value);
                // Sums keep the unknown scores as "+ ?".
                Assert.Equal("20 + ?", grid[2, 13].Value);
                Assert.Equal("29.7 + ?", grid[3, 13].Value);
                // The header cell spans five columns.
                Assert.Equal(5, ((DataGridViewTextBoxCellEx)grid[5, 0]).ColumnSpan);

                // Resizing re-centres the table in its panel.
                form.ClientSize = new System.Drawing.Size(1300, 896);
                Panel panel = Ui.Field<Panel>(form, "panel2");
                // The grid's left edge is half the panel's spare width.
                Assert.Equal((panel.Width - grid.Width) / 2, grid.Left);
                Assert.True(grid.Left > 100);
                form.Close();
            });
        }

        [Fact]
        public void View_opened_without_data_takes_the_data_registered_deleted_and_registered_again()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam();
                FormProprietyEstimate3 form = Open(sam);
                DataGridView grid = Ui.Field<DataGridView>(form, "ndgvData");
                // Data registered after the window opened is shown only once InitializeForm runs
                // again.
                sam.WithSamples();
                form.InitializeForm();
                Assert.Equal("50.0%", grid[1, 4].Value);

                sam.Md.DeleteSAMFile_AllKill("12345678");
                form.InitializeForm();
                // With every file deleted, no period is offered.
                Assert.Empty(Ui.Field<ComboBox>(form, "nComboBox1").Items);

                sam.WithSamples();
                // Clearing the cell shows that the next InitializeForm rewrote it.
                grid[1, 4].Value = "";
                form.InitializeForm();
                Assert.Equal("50.0%", grid[1, 4].Value);
                form.Close();
            });
        }

        [Fact]
        public void Period_change_reloads_refuses_202406_and_ignores_the_shown_period()
        {
            Ui.Run(() =>
            {
                FormProprietyEstimate3 form = Open(new Sam().WithSamples());
                ComboBox combo = Ui.Field<ComboBox>(form, "nComboBox1");
                DataGridView grid = Ui.Field<DataGridView>(form, "ndgvData");
                // Periods are listed newest first.
                Assert.Equal(new object[] { "202408", "202407" }, combo.Items.Cast<object>().ToArray());

                combo.SelectedItem = "202407";
                Assert.Equal("2024 년 07 월", Ui.Field<Label>(form, "lbPeriod").Text);
                // Selecting July reloads the grid with July's 20.0%.
                Assert.Equal("20.0%", grid[1, 4].Value);

                grid[1, 4].Value = "unchanged";
                combo.SelectedIndex = -1;
                combo.SelectedItem = "202407";
                // Selecting the month already shown, after clearing the selection, leaves the
                // marker in place, so nothing was reloaded.
                Assert.Equal("unchanged", grid[1, 4].Value);

                // 202406 is not a registered month and is added by hand.
                combo.Items.Add("202406");
                combo.SelectedItem = "202406";
                Assert.Equal(new[] { "DradaRel|2024년6월이전의 경우 091버전에서 확인하시기 바랍니다." }, Ui.Messages);
                // The refusal leaves the label on July.
                Assert.Equal("2024 년 07 월", Ui.Field<Label>(form, "lbPeriod").Text);
                form.Close();
            });
        }

        [Fact]
        public void Red_labels_open_their_score_band_dialogs()
        {
            Ui.Run(() =>
            {
                FormProprietyEstimate3 form = Open(new Sam().WithSamples());
                // Each case gives the label's column and row, the dialog type expected, and a text
                // its lbContent must contain.
                var cases = new[]
                {
                    Tuple.Create(5, 9, typeof(DlgInfo1), "38명 이상 : 1점"),
                    Tuple.Create(5, 11, typeof(DlgInfo2), "80% 이상 100% 미만 : 4점"),
                    Tuple.Create(0, 2, typeof(DlgInfo6), "분자 : 유치도뇨관이 있는 환자"),
                    Tuple.Create(0, 3, typeof(DlgInfo7), "? 로 표시"),
                    Tuple.Create(0, 4, typeof(DlgInfo8), "40% 이상 60% 미만 : 3점"),
                    Tuple.Create(0, 9, typeof(DlgInfo10), "분모 : 해당월평가와 전월 평가를 모두 받은 환자"),
                    Tuple.Create(0, 10, typeof(DlgInfo11), "제외 : 개선과 악화가 모두 발생한 경우"),
                    Tuple.Create(0, 11, typeof(DlgInfo13), "? 로 표시"),
                };
                foreach (var c in cases)
                {
                    Click(form, c.Item1, c.Item2);
                    // The newest open form is the dialog the click opened.
                    Form dlg = Application.OpenForms.Cast<Form>().Last();
                    Assert.IsType(c.Item3, dlg);
                    Assert.Contains(c.Item4, Ui.Field<Label>(dlg, "lbContent").Text);
                    dlg.Close();
                }
                Click(form, 1, 5);
                // The cell at (1, 5) opens nothing, so the main form stays the newest open form.
                Assert.Same(form, Application.OpenForms.Cast<Form>().Last());
                form.Close();
            });
        }

        [Fact]
        public void Excel_export_needs_data_and_writes_each_spanned_cell_once()
        {
            Ui.Run(() =>
            {
                // A form never given MDData or initialised has nothing to export.
                FormProprietyEstimate3 empty = new FormProprietyEstimate3();
                empty.Show();
                Ui.Field<Button>(empty, "nbtChangeExcel").PerformClick();
                Assert.Equal(new[] { "DradaRel|Excel로 변환할 데이터가 없습니다." }, Ui.Messages);
                empty.Close();

                Sam sam = new Sam().WithSamples();
                FormProprietyEstimate3 form = Open(sam);
                string path = Path.Combine(sam.Dir, "view.xls");
                // A file already at the path is written over.
                File.WriteAllText(path, "old");
                Ui.SetField(form, "SaveFilePath", path);
                StringWriter console = new StringWriter();
                TextWriter stdout = Console.Out;
                // Console output is captured during the export and restored even if ChangeExcel
                // throws.
                Console.SetOut(console);
                try { Ui.Call(form, "ChangeExcel"); }
                finally { Console.SetOut(stdout); }

                string html = Html(path);
                // Each table row starts with "<tr align=center>"; Skip(1) drops the text before
                // the first row.
                string[] rows = html.Split(new[] { "<tr align=center>" }, StringSplitOptions.None).Skip(1).ToArray();
                Assert.Equal(14, rows.Length);
                Assert.StartsWith("<td colspan=5>진료부분</td><td colspan=5>구조부분</td></tr>", rows[0]);
                Assert.StartsWith("<td colspan=2>진료부분 합계</td><td>3 + ?</td>", rows[12]);
                Assert.Contains("<td colspan=5></td></tr>", rows[13]);
                // The last row has exactly five cells, so each spanned cell is written once.
                Assert.Equal(5, rows[13].Split(new[] { "<td" }, StringSplitOptions.None).Length - 1);
                Assert.False(File.Exists(Path.Combine(sam.Dir, "view.txt")));
                // The message names only the part of the path after the last backslash.
                Assert.Equal("DradaRel|'" + path.Substring(path.LastIndexOf("\\") + 1) + "'을(를) 저장하였습니다.\r\n파일을 여시겠습니까?", Ui.Messages.Last());
                Assert.Contains("Excel: open " + path, console.ToString());
                Assert.Contains("Excel: sheet 예상점수보기", console.ToString());
                form.Close();
            });
        }

        [Fact]
        public void ADL_value_opens_the_detail_of_the_improved_patients_and_exports_it()
        {
            Ui.Run(() =>
            {
                Sam sam = new Sam().WithSamples();
                FormProprietyEstimate3 form = Open(sam);
                // Column 1, row 11 is the ADL value cell.
                Click(form, 1, 11);
                DlgPE_ImpADLDetail dlg = Ui.Open<DlgPE_ImpADLDetail>();
                Assert.Equal("2024년 08월 분자 : 1명", Ui.Field<Label>(dlg, "lbTitle").Text);
                DataGridView grid = Ui.Field<DataGridView>(dlg, "ndgvPEDetail");
                // One patient gives two rows, one per month, with the name cell spanning both.
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("김철수", grid[0, 0].Value);
                Assert.Equal(2, ((DataGridViewTextBoxCellEx)grid[0, 0]).RowSpan);
                Assert.Same(grid[0, 0], ((DataGridViewTextBoxCellEx)grid[0, 1]).OwnerCell);
                Assert.Equal("8월", grid[2, 1].Value);

                string path = Path.Combine(sam.Dir, "adl.xls");
                Ui.SetField(dlg, "SaveFilePath", path);
                // Cancel is the preset answer for the dialog that follows saving.
                Ui.Answer = DialogResult.Cancel;
                Ui.Call(dlg, "ChangeExcel");
                // This export is read with the system default encoding, not UTF-8 as for the view.
                string html = File.ReadAllText(path, Encoding.Default);
                // The name appears twice in the file, once per month row, though the grid spans
                // it.
                Assert.Equal(2, html.Split(new[] { "김철수" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("<td>8월</td><td>약간의 도움</td>", html);
                dlg.Close();
                form.Close();
            });
        }
    }
}
