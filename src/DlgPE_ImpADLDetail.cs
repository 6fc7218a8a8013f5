/*
 * Shows a table of patient detail rows in a grid and can export the same rows to an .xls file. The
 * caller must run SetPEDetailList after construction and before anything else: it stores the
 * table, year, month and title in fields that the Shown handler's layout and the export both
 * depend on. The export button asks for a path, and ChangeExcel writes the rows as an HTML table
 * under that name. If the user agrees, Excel then opens the file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
using Microsoft.Office.Interop.Excel;

namespace DradaRel
{
    public partial class DlgPE_ImpADLDetail : Form
    {
        /// <summary>
        /// 경로
        /// </summary>
        string SaveFilePath = null;
        /// <summary>
        /// 파일출력을 위한 데이터 셋
        /// </summary>
        System.Data.DataTable tb_DetailData;
        /// <summary>
        /// 년도
        /// </summary>
        string curYear;
        /// <summary>
        /// 월
        /// </summary>
        string curMonth;
        /// <summary>
        /// 파일 제목
        /// </summary>
        string 파일제목;
        /// <summary>
        /// 타이틀
        /// </summary>
        string m_Title;

        public DlgPE_ImpADLDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ADL개선환자분율 분자제외 DataGrid를 설정한다.
        /// </summary>
        /// <param name="_tb_Data"></param>
        /// <param name="_curYear"></param>
        /// <param name="_curMonth"></param>
        /// <param name="TitleText"></param>
        public void SetPEDetailList(System.Data.DataTable _tb_Data, string _curYear, string _curMonth, string TitleText)
        {
            // The head count is half the row count because each person spans two rows. For
            // example, 10 rows gives "5명". Integer division drops an odd leftover row.
            lbTitle.Text = _curYear + "년 " + _curMonth + "월 " + TitleText.Replace("보기", "상세") + " : " + (_tb_Data.Rows.Count / 2).ToString() + "명";
            // Unlike the on-screen title, this keeps the word "보기" unchanged. It becomes part of
            // the suggested export file name.
            this.파일제목 = _curYear + "년 " + _curMonth + "월 " + TitleText;

            curYear = _curYear;
            curMonth = _curMonth;
            m_Title = TitleText;
            this.Text = "ADL개선환자분율 " + TitleText + " 상세";


            // Only a reference is kept, so sorting its DefaultView below also changes the sort
            // order of the caller's table.
            tb_DetailData = _tb_Data;

            // Column 0 uses the Ex column type so that its cells can carry a RowSpan. Every other
            // column is a plain text column. Columns are only added here, so calling this method
            // twice would add the columns again.
            for (int i = 0; i < tb_DetailData.Columns.Count; i++)
            {
                if (i == 0)
                {
                    DataGridViewTextBoxColumnEx column = new DataGridViewTextBoxColumnEx();
                    column.Name = tb_DetailData.Columns[i].ColumnName;
                    ndgvPEDetail.Columns.Add(column);
                }
                else
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = tb_DetailData.Columns[i].ColumnName;
                    ndgvPEDetail.Columns.Add(column);
                }
            }

            // The grid row count is set before filling so that every indexer [j, k] below already
            // exists. Sorting by "이름" requires the table to have a column with that name.
            ndgvPEDetail.RowCount = tb_DetailData.Rows.Count;
            tb_DetailData.DefaultView.Sort = "이름 ASC";
            for (int k = 0; k < tb_DetailData.DefaultView.Count; k++)
            {//Row수만큼
                for (int j = 0; j < ndgvPEDetail.ColumnCount; j++)
                {//  컬럼수만큼
                    // On every even sorted row the name cell spans two rows, so the odd row under
                    // it shares that name. This relies on a person's two rows sorting next to each
                    // other.
                    if (j == 0 && k % 2 == 0) //이름 
                    {
                        DataGridViewTextBoxCellEx cell = (DataGridViewTextBoxCellEx)ndgvPEDetail[j, k];
                        cell.RowSpan = 2;
                        cell.Value = _tb_Data.DefaultView[k][j].ToString().Trim();
                    }
                    else
                    {
                        ndgvPEDetail[j, k].Value = _tb_Data.DefaultView[k][j].ToString().Trim();
                    }
                }
            }

            for (int i = 0; i < ndgvPEDetail.ColumnCount; i++)
            {
                //헤더  가운데정렬 
                ndgvPEDetail.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Names of five or more characters get 21 pixels per character; for example, 7
                // characters gives 147. Shorter names get a fixed width of 120.
                if (ndgvPEDetail.Columns[i].Name.Length >= 5)
                {
                    ndgvPEDetail.Columns[i].Width = ndgvPEDetail.Columns[i].Name.Length * 21;
                }
                else
                {
                    ndgvPEDetail.Columns[i].Width = 120;
                }
            }

            // The grid is sized to show every row without its own scrollbar; for example, 10 rows
            // gives 27 × 10 + 23 = 293. The AutoScroll panel then scrolls the whole grid.
            ndgvPEDetail.Height = ndgvPEDetail.RowTemplate.Height * ndgvPEDetail.RowCount + 23;
            // The width is reset and rebuilt as the sum of the column widths plus 5, so it follows
            // the widths set just above.
            ndgvPEDetail.Width = 0;
            for (int i = 0; i < ndgvPEDetail.ColumnCount; i++)
            {
                ndgvPEDetail.Width += ndgvPEDetail.Columns[i].Width;
            }
            ndgvPEDetail.Width += 5;
        }


        private void DlgPE_ImpADLDetail_Shown(object sender, EventArgs e)
        {
            // Resets the panel to its top-left corner, so the first rows and columns are in view
            // when the dialog appears.
            panel2.VerticalScroll.Value = 0;
            panel2.HorizontalScroll.Value = 0;
        }

        /// <summary>
        /// ADL개선환자분율 출력 파일 경로를 지정하고 ChangeExcel()함수를 호출하여 파일을 저장한다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nbtChangeExcel_Click(object sender, EventArgs e)
        {
            // This is only a suggested name; the user may change it in the dialog.
            string fileName = "[" + PatManager.HospitalName + "]적정성평가(" + 파일제목 + ").xls";

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
            saveFileDialog.FileName = fileName;

            DialogResult result = saveFileDialog.ShowDialog();
            // On cancel SaveFilePath keeps its previous value and no export runs.
            if (result == DialogResult.OK)
            {
                SaveFilePath = saveFileDialog.FileName;

                ChangeExcel();
            }

            // Focus returns to the grid panel whether or not a file was saved.
            panel2.Focus();
        }

        /// <summary>
        /// ADL개선환자분율 파일 엑셀로 출력하는 함수 
        /// </summary>
        private void ChangeExcel()
        {
            // Guards against a call made before any path has been chosen.
            if (SaveFilePath == null) return;

            // The HTML is written to a temporary file, then moved onto the chosen name, so no
            // file beside the target is overwritten.
            string TXTPath = Path.GetTempFileName();
            FileStream stream = new FileStream(TXTPath, System.IO.FileMode.Create);
            // Encoding.Default writes in the system's default code page, which the Korean text
            // depends on when the file is read back.
            StreamWriter writer = new StreamWriter(stream, Encoding.Default);

            // The content is HTML saved under an .xls name. Excel opens such a file as a sheet
            // built from the table.
            string data = "<title>GalneTra - " + PatManager.HospitalName + " " + curYear + "년 " + curMonth + "월 ADL개선 " + m_Title + "</title>";
            writer.Write(data);
            writer.Write("<body class='background_sub'><br><p><br><p>");
            writer.Write("<table width='100%' height='100%' border='0' cellspacing='0' cellpadding='0' class='background_sub2'>" +
               "<tr height='50px'><td class='td_center_pd5px font_black_b_18px' valign='top'>" +
               "<strong>" + curYear + "년 " + curMonth + "월 개선환자분율 " + m_Title + " 상세</strong></td>" +
                "<td valign='top'></td></tr>");
            // The 13 header cells must match the data columns 0 to 12 written below, in the same
            // order.
            writer.Write("<tr><td colspan='2' valign='top' class='td_center_pd5px'>" +
                            "<table width='95%' border='0' cellspacing='3' cellpadding='7' bgcolor='#B9C6D5'>" +
                            "<tr><td bgcolor='#EFF3E9' class='td_left_pd5px'>" +
                            "<table width='100%' border='0' cellpadding='10' cellspacing='0'>" +
                            "<tr><td bgcolor='#FFFFFF' class='td_left_pd5px'></td></tr><tr><td height='2'></td></tr>" +
                            "<tr><td bgcolor='#FFFFFF'><table border='0' width='100%' cellpadding='5' cellspacing='0'>" +
                            "<tr align='center'><td><b>이 &nbsp; 름</b></td><td><b>생 &nbsp; 년</b></td><td><b>평가구분</b></td>" +
                            "<td><b>옷벗고입기</b></td><td><b>세수하기</b></td><td><b>양치질하기</b></td><td><b>목욕하기</b></td><td><b>식사하기</b></td><td><b>체위변경</b></td>" +
                            "<td><b>일어나앉기</b></td><td><b>옮겨앉기</b></td><td><b>방밖으로나오기</b></td><td><b>화장실사용하기</b></td>" +
                            "</tr><tr><td height='2' bgcolor='#557480' colspan='17'></td></tr>");


            // The same name sort as on screen, so the rows come out in the same order as the grid.
            tb_DetailData.DefaultView.Sort = "이름 ASC";
            for (int k = 0; k < tb_DetailData.DefaultView.Count; k++)
            {//Row수만큼
                // Reads fixed indexes 0 to 12, so the table needs at least 13 columns. Each value
                // is inserted as it stands.
                string trData = "<tr align='center' onMouseOver=\"this.style.backgroundColor='#e4e4e2'\" onMouseOut=\"this.style.backgroundColor='#FFFFFF'\">" +
                                "<td><span class='font_black_b_11px'>" + tb_DetailData.DefaultView[k][0] + "</span></td>" +
                                "<td>" + tb_DetailData.DefaultView[k][1] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][2] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][3] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][4] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][5] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][6] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][7] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][8] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][9] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][10] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][11] + "</td>" +
                                "<td>" + tb_DetailData.DefaultView[k][12] + "</td>" +
                                "</tr>";

                writer.Write(trData);
            }

            writer.Write("</table>");
            writer.Write("</td></tr></table></body>");

            // The writer is closed first so the temporary file is flushed and released before the
            // move.
            writer.Close();

            // File.Move throws if the target already exists, so an existing file is deleted first.
            if (File.Exists(SaveFilePath))
            {
                File.Delete(SaveFilePath);
            }

            File.Move(TXTPath, SaveFilePath);

            // Keeps only the part after the last backslash. If there is none, LastIndexOf gives
            // -1, Remove(0, 0) removes nothing, and the whole path is kept.
            string fileName = SaveFilePath.Remove(0, SaveFilePath.LastIndexOf("\\") + 1);

            // Choosing Cancel leaves the saved file as it is and ends the export.
            DialogResult tempDialog = MessageBox.Show("'" + fileName + "'을(를) 저장하였습니다.\r\n파일을 여시겠습니까?", "DradaRel", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if (tempDialog == DialogResult.OK)
            {
                Microsoft.Office.Interop.Excel.Application xlApp = null;
                Microsoft.Office.Interop.Excel.Workbook xlWorkBook = null;
                Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = null;

                object misValue = System.Reflection.Missing.Value;

                // This starts a new Excel instance and leaves it visible for the user. Nothing
                // here closes it or releases its COM objects.
                xlApp = new Microsoft.Office.Interop.Excel.Application();

                xlApp.Visible = true;

                // Turns off Excel's prompts, including any that the HTML content might trigger
                // when opened under an .xls name.
                xlApp.DisplayAlerts = false;

                // Arguments not given are passed as Missing.Value so that Excel uses its defaults.
                xlWorkBook = xlApp.Workbooks.Open(SaveFilePath, misValue, misValue, 6, misValue, misValue, misValue, misValue, ",", misValue,
                    misValue, misValue, misValue, misValue, misValue);

                xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
                // The rename applies only to the open workbook. Nothing here saves it, so the file
                // on disk keeps its original sheet name.
                xlWorkSheet.Name = "적정성평가";
            }

        }


    }
}
