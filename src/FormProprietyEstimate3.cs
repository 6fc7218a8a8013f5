/*
 * Shows an estimated-score table for one year and month, with a care section of ten indicators on
 * the left and a structure section of staffing figures on the right, each scored 1 to 5 and then
 * weighted. The caller passes the data holder through SetMDData and then calls InitializeForm. The
 * first call fills the period combo box from GetYears, picks the start year-month, fetches the
 * care table tb_Data and the structure table st_Data for that year, and builds the grid in order:
 * SetndgvData lays out labels and merged cells, SetData writes values and scores, and
 * SetMidCenterPanel centers the controls. Later calls go to ReInitializeForm, which fetches again
 * only when the upload flag is set. Picking a period in the combo box repeats the fetch-and-build
 * path. The Excel button writes the grid as an HTML table to a .xls file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Nevron.UI.WinForm.Controls;

using Excel = Microsoft.Office.Interop.Excel;

using DradaRel.DBCtrl;


namespace DradaRel
{
    public partial class FormProprietyEstimate3 : Form
    {
        /// <summary>
        /// Set at the end of the first full build, so any later InitializeForm call goes to
        /// ReInitializeForm instead.
        /// </summary>
        bool IsInitialized = false;
        /// <summary>
        /// Shared data holder stored by SetMDData. It must be set before InitializeForm, which
        /// reads tb_SAMData from it right away.
        /// </summary>
        MDData myMDData;

        /// <summary>
        /// The chosen period as strings: a four-character year and a two-character month. The month
        /// picks column (month - 1) in each data row. Both null means no period has been chosen
        /// yet.
        /// </summary>
        string InitialYear = null;
        string InitialMonth = null;
        /// <summary>
        /// ExcelFileName is the name proposed in the save dialog. SaveFilePath is the path the user
        /// picked, and ChangeExcel writes to it.
        /// </summary>
        string ExcelFileName = null;
        string SaveFilePath = null;

        /// <summary>
        /// tb_Data holds one row per care indicator, in the same order as grid rows 2 to 11.
        /// st_Data holds the structure figures by row position. While tb_Data is null, SetData
        /// writes nothing.
        /// </summary>
        DataTable tb_Data = null;
        DataTable st_Data = null;
        /// <summary>
        /// Both fetch calls receive this by reference. Nothing else in this form reads it.
        /// </summary>
        int       cntNullList = 0;

        //
        //최초 로딩 시 한번 불림
        //자료 변경 시 다시 불리는 현상 방지용으로 IsInitialized == true일 때 처리하도록 함
        //
        public void InitializeForm()
        {
            this.panel2.Focus();

            // Only the first call takes the full build path below. Every later call goes through
            // ReInitializeForm, which does not lay the grid out again.
            if (this.IsInitialized == true)
            {
                this.ReInitializeForm();
            }
            else
            {
                // With no SAM rows, the combo box and tables stay empty and tb_Data stays null.
                // The grid labels are still laid out below, but SetData writes no values.
                if (this.myMDData.tb_SAMData.Rows.Count > 0)
                {
                    // Both branches end with the combo box holding exactly the GetYears list.
                    // Clearing it first stops repeated loads from adding duplicate entries.
                    if (this.nComboBox1.Items.Count == 0)
                    {
                        List<string> periods = this.myMDData.GetYears();
                        foreach (string item in periods)
                        {
                            this.nComboBox1.Items.Add(item);
                        }
                    }
                    else
                    {
                        this.nComboBox1.Items.Clear();
                        List<string> periods = this.myMDData.GetYears();
                        foreach (string item in periods)
                        {
                            this.nComboBox1.Items.Add(item);
                        }
                    }

                    // The start period is used only when none has been chosen. For example, a
                    // strStartYearMonth of "202409" gives year "2024" and month "09".
                    if (this.InitialYear == null && this.InitialMonth == null)
                    {
                        this.InitialYear = myMDData.strStartYearMonth.Substring(0, 4);
                        this.InitialMonth = myMDData.strStartYearMonth.Substring(4, 2);
                    }

                    // Both tables are fetched for the whole year. The month is applied later, in
                    // SetData, as a column index.
                    this.tb_Data = myMDData.GetProprietyEstimate(this.InitialYear, ref this.cntNullList);
                    this.st_Data = myMDData.GetProprietyEstimate2(this.InitialYear, ref this.cntNullList);

                }

                // Column widths stay as set in the designer, so the merged cells and the grid
                // width used for centering do not change.
                for (int i = 0; i < this.ndgvData.ColumnCount; i++)
                {
                    this.ndgvData.Columns[i].Resizable = DataGridViewTriState.False;
                }

                // The grid stays hidden while every cell is written and the controls are moved,
                // then it is shown once.
                this.ndgvData.Visible = false;

                this.SetndgvData();
                this.SetData();

                this.SetMidCenterPanel();
                this.SetInformation();
                this.ndgvData.Visible = true;
                // This is set only after a complete build, so the full path runs once.
                this.IsInitialized = true;
                this.panel2.Focus();
            }

        }

        //
        //최초 로딩 시 이후 불리는 부분
        //
        public void ReInitializeForm()
        {
            // Branches on whether SAM data exists now, not on what was loaded before.
            if (myMDData.tb_SAMData.Rows.Count != 0)
            {
                // Data is fetched again only after an upload has been flagged for this form. The
                // flag is cleared at once, so later calls reuse the current tables.
                if (myMDData.IsUploadSAMFile_fmProprietyEstimate3)
                {
                    myMDData.IsUploadSAMFile_fmProprietyEstimate3 = false;

                    if (this.nComboBox1.Items.Count == 0)
                    {
                        List<string> periods = this.myMDData.GetYears();
                        foreach (string item in periods)
                        {
                            this.nComboBox1.Items.Add(item);
                        }
                    }
                    else
                    {
                        this.nComboBox1.Items.Clear();
                        List<string> periods = this.myMDData.GetYears();
                        foreach (string item in periods)
                        {
                            this.nComboBox1.Items.Add(item);
                        }
                    }

                    // Keeps a period the user already chose. It falls back to the start year-month
                    // only when the period was cleared.
                    if (this.InitialYear == null && this.InitialMonth == null)
                    {
                        this.InitialYear = myMDData.strStartYearMonth.Substring(0, 4);
                        this.InitialMonth = myMDData.strStartYearMonth.Substring(4, 2);
                    }

                    this.tb_Data = myMDData.GetProprietyEstimate(this.InitialYear, ref this.cntNullList);
                    this.st_Data = myMDData.GetProprietyEstimate2(this.InitialYear, ref this.cntNullList);

                    this.ndgvData.Visible = true;
                }
            }

            else
            {
                // SAM data has gone, so the tables, period and combo box items are dropped.
                // SetData below then returns at once, and the grid keeps the values it last
                // showed.
                if (this.tb_Data != null)
                {
                    this.tb_Data = null;
                    this.InitialYear = this.InitialMonth = null;
                    this.nComboBox1.Items.Clear();

                    this.ndgvData.Visible = true;
                }

            }

            // Runs on every re-initialization, even without a new fetch, and rewrites the value
            // cells from whatever tables are current.
            this.SetData();
            this.panel2.Focus();
        }

        /// <summary>
        /// Must be called before InitializeForm, since every later step reads through myMDData.
        /// </summary>
        public void SetMDData(ref MDData _MDData)
        {
            myMDData = _MDData;
        }
        /// <summary>
        /// The styles paint off-screen in one pass and repaint the whole form on resize.
        /// UpdateStyles applies them.
        /// </summary>
        public FormProprietyEstimate3()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
        }

        // NDataGridView의 여러 속성들 세팅
        private void SetndgvData()
        {
            // 표 형식의 정렬 세팅
            this.ndgvData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 행의 색상을 흰색으로
            this.ndgvData.RowsDefaultCellStyle.BackColor = Color.White;
            // The selection colors match the normal cell colors, so clicking a cell shows no
            // highlight.
            this.ndgvData.RowsDefaultCellStyle.SelectionBackColor = this.ndgvData.RowsDefaultCellStyle.BackColor;
            this.ndgvData.RowsDefaultCellStyle.SelectionForeColor = Color.Black;

            // There are 14 rows: row 0 is the section titles, row 1 the column headers, rows 2 to
            // 11 the items, row 12 the section sums and row 13 the grand total. The height is 27 *
            // 14 + 3 = 381 pixels.
            this.ndgvData.RowCount = 14;
            this.ndgvData.Height = this.ndgvData.RowTemplate.Height * this.ndgvData.RowCount + 3;

            // The cast assumes every cell is a DataGridViewTextBoxCellEx. A span of 5 lets the
            // care title cover columns 0 to 4.
            DataGridViewTextBoxCellEx c = (DataGridViewTextBoxCellEx)this.ndgvData[0, 0];
            c.ColumnSpan = 5;
            this.ndgvData[0, 0].Value = "진료부분";
            this.ndgvData[0, 1].Value = "내역";
            this.ndgvData[1, 1].Value = "값";
            this.ndgvData[2, 1].Value = "표준점수";
            this.ndgvData[3, 1].Value = "가중점수";
            this.ndgvData[4, 1].Value = "가중치";

            // The order of these labels must match the row order of tb_Data, because SetData
            // writes table row n into grid row 2 + n.
            this.ndgvData[0, 2].Value = "유치도뇨관이 있는 환자분율";
            this.ndgvData[0, 3].Value = "당뇨병 환자 중 HbA1c 검사결과 적정범위 환자분율";
            this.ndgvData[0, 4].Value = "장기입원 (181일 이상) 환자분율";
            this.ndgvData[0, 5].Value = "지역사회 복귀율";
            this.ndgvData[0, 6].Value = "항정신의약품 처방률";
            this.ndgvData[0, 7].Value = "DUR 점검율";
            this.ndgvData[0, 8].Value = "욕창 처치 환자분율";
            this.ndgvData[0, 9].Value = "욕창관리: 1.욕창이 새로 생긴 환자분율";
            this.ndgvData[0, 10].Value = "욕창관리: 2.욕창 개선 환자분율";
            this.ndgvData[0, 11].Value = "일상생활수행능력 (ADL) 개선 환자분율 ";

            // The sum labels span columns 0 and 1, so the sums start in the standard-score column.
            this.ndgvData[0, 12].Value = "진료부분 합계";
            c = (DataGridViewTextBoxCellEx)this.ndgvData[0, 12];
            c.ColumnSpan = 2;

            this.ndgvData[0, 13].Value = "총 합계";
            c = (DataGridViewTextBoxCellEx)this.ndgvData[0, 13];
            c.ColumnSpan = 2;

            // The structure side of the total row becomes one empty merged cell across columns 5
            // to 9.
            c = (DataGridViewTextBoxCellEx)this.ndgvData[5, 13];
            c.ColumnSpan = 5;


            // 2~11 행의 폰트 컬러를 FromArgb(192, 64, 0) 로
            for (int i = 2; i <= 11; i++)
            {
                // The label color marks these cells as clickable, and ndgvData_CellMouseClick
                // opens a dialog for some of them.
                this.ndgvData[0, i].Style.ForeColor = Color.FromArgb(192, 64, 0);
            }

            // On the structure side, rows 2 to 6 show the raw figures in column 6, row 7 is a
            // second header, and rows 8 to 11 are the scored items.
            c = (DataGridViewTextBoxCellEx)this.ndgvData[5, 0];
            c.ColumnSpan = 5;
            this.ndgvData[5, 0].Value = "구조부분";
            this.ndgvData[5, 1].Value = "구조부분현황";
            this.ndgvData[6, 1].Value = "값";
            this.ndgvData[5, 2].Value = "해당기간 평균 환자수 ";
            this.ndgvData[5, 3].Value = "해당기간 평균 의사수";
            this.ndgvData[5, 4].Value = "해당기간 평균 간호사수";
            this.ndgvData[5, 5].Value = "해당기간 평균 간호인력수";
            this.ndgvData[5, 6].Value = "약사 재직일수율";

            this.ndgvData[5, 7].Value = "구조부분항목";
            this.ndgvData[6, 7].Value = "값";
            this.ndgvData[7, 7].Value = "표준점수";
            this.ndgvData[8, 7].Value = "가중점수";
            this.ndgvData[9, 7].Value = "가중치";

            for (int i = 2; i <= 6; i++)
            {
                // The raw-figure labels are blue, and the scored items below are red-brown like
                // the care labels.
                this.ndgvData[5, i].Style.ForeColor = Color.Blue;
            }

            this.ndgvData[5, 8].Value = "의사 1인당 환자수 ";
            this.ndgvData[5, 9].Value = "간호사 1인당 환자수";
            this.ndgvData[5, 10].Value = "간호인력 1인당 환자수";
            this.ndgvData[5, 11].Value = "약사 재직일수율";

            for (int i = 8; i <= 11; i++)
            {
                this.ndgvData[5, i].Style.ForeColor = Color.FromArgb(192, 64, 0);
            }

            // Only the structure side gets a section sum here. The total row's structure side was
            // already merged above.
            this.ndgvData[5, 12].Value = "구조부분 합계";
            c = (DataGridViewTextBoxCellEx)this.ndgvData[5, 12];
            c.ColumnSpan = 2;
        }

        // 데이터 받아와 데이터 그리드뷰에 값들을 추가하는 함수
        private void SetData()
        {
            // SetData requires SetndgvData to have run, so the label and weight cells exist. With
            // no data loaded (tb_Data null) the cells are left as they are.
            if (this.tb_Data == null) return;
            // count is the position of the current table row, so table row n fills grid row 2 + n.
            int count = 0;
            // Filled from the first st_Data row and used as the numerator of every per-staff
            // ratio.
            string averPatient = "0";      // 구조부분 1인당 환자수 계산용 평균 환자수
            decimal weight = 0;            // 지표값
            decimal weightSum = 0;         // 항목별 가중점수
            int standNum = 0;              // 표준점수
            int standNumSum = 0;           // 진료부분 표준점수 합계
            int standNumSum2 = 0;          // 구조부분 표준점수 합계

            decimal weightSum2 = 0;        // 진료부분 가중점수 합계
            decimal weight2Sum = 0;        // 구조부분 가중점수 합계


            foreach (DataRow dr in tb_Data.Rows)
            {
                // The month column is chosen by number; for example, month "09" reads column 8. A
                // value of "-1" means no value, so the value cell is left blank and the score
                // shows "?".
                if (dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString() == "-1")
                {
                    this.ndgvData[1, 2 + count].Value = "";
                    this.ndgvData[2, 2 + count].Value = "?";
                }
                else
                {
                    // The value is shown with a percent sign added, and the same text is parsed
                    // into a decimal for banding.
                    this.ndgvData[1, 2 + count].Value = dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString() + "%";
                    weight = this.ToDecimal(dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString());
                    // Only the long-term stay indicator, at position 2, has score bands. The other
                    // indicators are set to 0 and shown as "?".
                    switch (count)
                    {
                        case 0:                 // 유치도뇨관이 있는 환자분율
                            standNum = 0;
                            break;
                        case 1:                 // 당뇨병 환자 중 HbA1c 검사결과 적정범위 환자분율
                            standNum = 0;
                            break;
                        case 2:                 // 장기 입원 환자분율
                            // Lower is better here. For example, 35 falls in the band under 40 and
                            // scores 4, 19.9 scores 5, and 80 or more scores 1.
                            if (weight < 20 ) standNum = 5;
                           else if(weight < 40 ) standNum = 4;
                           else if (weight < 60) standNum = 3;
                           else if (weight < 80) standNum = 2;
                           else standNum = 1;
                            break;
                        case 3:                 // 지역사회 복귀율
                        standNum = 0;
                            break;
                        case 4:                 // 항정신약물 처방률
                        standNum = 0;
                            break;
                        case 5:                 // DUR 점검율
                        standNum = 0;
                            break;
                        case 6:                 // 욕창 처치 환자분율
                        standNum = 0;
                            break;
                        case 7:                 // 욕창 관리 -> 욕창이 새로 생긴 환자분율
                        standNum = 0;
                            break;
                        case 8:                 // 욕창 관리 -> 욕창 개선 환자분율
                        standNum = 0;
                            break;
                        case 9:                 // 일상생활 수행능력(ADL) 개선 환자분율
                            break;
                        default:
                            break;
                    }
                    // A score of 0 stands for unknown. Only known scores are added to the care
                    // sum.
                    if (standNum == 0)
                    {
                        this.ndgvData[2, 2 + count].Value = "?";
                    }
                    else
                    {
                        this.ndgvData[2, 2 + count].Value = standNum.ToString();
                        standNumSum += standNum;
                    }
                }

                count++;
            }

            // After the loop, count equals the number of table rows, so ten rows put the sum in
            // row 12. The " + ?" marks the scores left out.
            this.ndgvData[2, 2 + count].Value = standNumSum.ToString() + " + ?";

            // 진료부분 가중치
            this.ndgvData[4, 2].Value = "6";      
            // The care weights add up to 70: 6 + 12 + 5 + 5 + 3 + 3 + 2 + 4.4 + 17.6 + 12.
            this.ndgvData[4, 3].Value = "12";     
            this.ndgvData[4, 4].Value = "5";      
            this.ndgvData[4, 5].Value = "5";      
            this.ndgvData[4, 6].Value = "3";      
            this.ndgvData[4, 7].Value = "3";      
            this.ndgvData[4, 8].Value = "2";      
            this.ndgvData[4, 9].Value = "4.4";    
            this.ndgvData[4, 10].Value = "17.6";  
            this.ndgvData[4, 11].Value = "12";    
            this.ndgvData[4, 12].Value = "70";

            // 표준점수 가중치점수 계산
            for (int i = 2; i<= 11; i++)
            {
                // Reads back the standard-score cells written above, so it must run after the
                // scoring loop.
                if(this.ndgvData[2, i].Value.ToString() != "?")     //표준점수가 ?가 아닐때만 계산
                {
                    // Weighted score = weight * standard score / 5, rounded to 2 places with
                    // midpoints away from zero. For example, 4.4 * 3 / 5 gives 2.64, and 5 * 4 / 5
                    // gives 4.
                    weightSum = (Math.Round((ToDecimal(this.ndgvData[4, i].Value.ToString()) * ToDecimal(this.ndgvData[2, i].Value.ToString()) / 5) , 2, MidpointRounding.AwayFromZero));
                    this.ndgvData[3, i].Value = weightSum.ToString();
                    weightSum2 += weightSum;
                }
                else
                {
                    this.ndgvData[3, i].Value = "?";
                }
                
            }
            this.ndgvData[3, 12].Value = weightSum2.ToString() + " + ?";

            // count restarts for st_Data, which is read by position. Row 0 is average patients,
            // rows 1 to 3 are doctors, nurses and nursing staff, row 4 is skipped, row 5 is the
            // pharmacist rate, and later rows are ignored.
            count = 0;
            // 구조부분 1인당 환자수 계산
            foreach (DataRow dr in st_Data.Rows)
            {
                if(count == 0)
                {
                    // The first row only supplies the patient average. It gets no score, so the
                    // `count != 0` check below skips it.
                    averPatient = dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString();
                    this.ndgvData[6, 2 + count].Value = dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString() + "명";
                }
                else if (count <= 3)
                {
                    this.ndgvData[6, 2 + count].Value = dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString() + "명";
                    // The ratio is written five rows lower, so row 3 (doctors) feeds row 8. For
                    // example, 120 patients and 4 doctors gives 30.
                    this.ndgvData[6, 2 + count + 5].Value = this.CalStructure(dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString(), averPatient) + "명";
                    weight = ToDecimal(this.CalStructure(dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString(), averPatient));
                }
                else if(count == 4)                           // 다섯 번째 행은 계산 생략
                {
                    // count is increased here because continue skips the increment at the bottom
                    // of the loop.
                    count++;
                    continue;
                }
                else if (count == 5)
                {
                    // The pharmacist rate appears twice: as a raw figure in row 6 and as a scored
                    // item in row 11.
                    this.ndgvData[6, 6].Value = dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString() + "%";
                    this.ndgvData[6, 11].Value = dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString() + "%";
                    weight = ToDecimal(dr[(Convert.ToInt32(this.InitialMonth) - 1)].ToString());
                }
                else
                {
                    // count is not increased here, so every row after position 5 also ends up in
                    // this branch.
                    continue;
                }


                // 구조부분 표준점수 계산
                if (count != 0)
                {
                    // For the staff ratios, more patients per person means a lower score. For
                    // doctors, 38 or more scores 1, 34 to under 38 scores 2, 30 to under 34 scores
                    // 3, 26 to under 30 scores 4, and under 26 scores 5. So the earlier 30 scores
                    // 3.
                    switch (count)
                    {
                        case 1:           // 의사 1인당 환자수
                            if (weight >= Convert.ToDecimal(38)) standNum = 1;
                            else if (weight >= Convert.ToDecimal(34)) standNum = 2;
                            else if (weight >= Convert.ToDecimal(30)) standNum = 3;
                            else if (weight >= Convert.ToDecimal(26)) standNum = 4;
                            else standNum = 5;
                            this.ndgvData[7, 8].Value = standNum.ToString();
                            break;
                        case 2:          // 간호사 1인당 환자수
                            if (weight >= Convert.ToDecimal(15)) standNum = 1;
                            else if (weight >= Convert.ToDecimal(12)) standNum = 2;
                            else if (weight >= Convert.ToDecimal(9)) standNum = 3;
                            else if (weight >= Convert.ToDecimal(6)) standNum = 4;
                            else standNum = 5;                            
                            this.ndgvData[7, 9].Value = standNum.ToString();
                            break;
                        case 3:          // 간호인력 1인당 환자수
                            if (weight >= Convert.ToDecimal(6)) standNum = 1;
                            else if (weight >= Convert.ToDecimal(5)) standNum = 2;
                            else if (weight >= Convert.ToDecimal(4)) standNum = 3;
                            else if (weight >= Convert.ToDecimal(3)) standNum = 4;
                            else standNum = 5;
                            this.ndgvData[7, 10].Value = standNum.ToString();
                            break;                          
                        case 5:           // 약사 재직일수율
                             // Only exactly 100 scores 5. For example, 85 scores 4, 60 to under 80
                             // scores 3, any other value of 0 or more scores 2, and negatives
                             // score 1.
                             if (weight == Convert.ToDecimal(100)) standNum = 5;
                             else if (weight >= Convert.ToDecimal(80)) standNum = 4;
                             else if (weight >= Convert.ToDecimal(60)) standNum = 3;
                             else if (weight >= Convert.ToDecimal(0)) standNum = 2;
                             else standNum = 1;
                            this.ndgvData[7, 11].Value = standNum.ToString();
                            break;
                        default:
                            break;
                    }
                    // Each scored structure row adds its score to the structure sum.
                    standNumSum2 += standNum;
                }

                count++;

            }
            this.ndgvData[7, 12].Value = standNumSum2;
            
            // 구조부분 가중치
            this.ndgvData[9, 8].Value = "8.5";
            // The structure weights add up to 30 (8.5 + 8.5 + 7.5 + 5.5), which with the care
            // weights of 70 makes the total of 100.
            this.ndgvData[9, 9].Value = "8.5";
            this.ndgvData[9, 10].Value = "7.5";
            this.ndgvData[9, 11].Value = "5.5";
            this.ndgvData[9, 12].Value = "30";     

            // 구조부분 가중치 점수 계산
            for (int i = 8; i <= 11; i++)
            {
                 // Same formula as the care side. For example, weight 8.5 with score 3 gives 8.5 *
                 // 3 / 5 = 5.1.
                 weightSum = (Math.Round((ToDecimal(this.ndgvData[9, i].Value.ToString()) * ToDecimal(this.ndgvData[7, i].Value.ToString()) / 5), 2, MidpointRounding.AwayFromZero));
                 this.ndgvData[8, i].Value = weightSum.ToString();
                 weight2Sum += weightSum;
                
            }
            this.ndgvData[8, 12].Value = weight2Sum.ToString();

            // 합계 표준점수 
            this.ndgvData[2, 13].Value = (standNumSum + standNumSum2).ToString() + " + ?";
            // 합계 가중치점수 합
            this.ndgvData[3, 13].Value = (weightSum2 + weight2Sum).ToString() + " + ?";
            // 합계 가중치          
            this.ndgvData[4, 13].Value = "100";

        }


        private decimal ToDecimal(string value)
        {
            // Parses with the current culture. Convert.ToDecimal throws FormatException on text
            // that is not a number, such as an empty string.
            decimal result = Convert.ToDecimal(value);

            return result;
        }

        /// <summary>
        /// 구조부분 의사 1인당 환자수, 간호사 1인당 환자수, 간호인력 1인당 환자수 계산 
        /// </summary>
        /// <param name="value"> 해당기간 평균 의사(간호사/간호인력)수 </param>
        /// <param name="averPatient"> 해당기간 평균 환자수 </param>
        /// <returns></returns>
        private string CalStructure(string value,string averPatient)
        {
            // Returns patients divided by staff, truncated to two decimals. For example, 100
            // patients and 3 staff gives 33.333…, then 3333, then 33.33.
            double result = 0.0;

            // An empty input gives "0", which SetData then scores as the lowest ratio band.
            if (value == "" || averPatient == "")     // 값이 없을시 계산 생략
            { return "0"; }

            // A literal "0" in either input leaves the result at 0.0, which prints as "0".
            if (value != "0" && averPatient != "0")
            {
                result = Convert.ToDouble(averPatient) / Convert.ToDouble(value);
                // The int cast truncates rather than rounds, so 33.339 becomes 33.33, not 33.34.
                result = (int)(result * 100) / 100.0;
            }
          

            return result.ToString();

        }


        /*패널 크기에 맞춰 ndgv 및 컨트롤 위치를 가운데로 정렬*/
        private void SetMidCenterPanel()
        {
            // Centers the grid in panel2 and lines the other controls up with its edges.
            double pnWidth = this.panel2.Width;
            double tableWidth = this.ndgvData.Width;
            // For example, a panel width of 1034 and a grid width of 975 give (int)59 / 2 = 29
            // pixels on each side.
            int marginWidth = (int)(pnWidth - tableWidth) / 2;

            // When the panel is narrower than the grid, a fixed 10-pixel left offset is used
            // instead of a negative one.
            if (marginWidth < 0)
            {
                marginWidth = 10;
            }

            this.ndgvData.Left = marginWidth;
            this.ndgvData.Margin = new Padding(marginWidth, 3, marginWidth, 3);

            // The period title and the divider line take the grid's width and left edge, so they
            // sit directly above it.
            this.pnPeriod.Width = (int)tableWidth;
            this.pnPeriod.Left = marginWidth;

            this.nLineControl1.Width = (int)tableWidth;
            this.nLineControl1.Left = marginWidth;

            this.lbInformation.Left = marginWidth;
            this.lbInformation2.Left = marginWidth;
            this.lbInformation3.Left = marginWidth;
            this.lbInformation4.Left = marginWidth;

            this.nrtbInformation.Left = marginWidth;
            // Placed 10 pixels below the grid's bottom edge, so it follows the height set in
            // SetndgvData.
            this.nrtbInformation.Top = this.ndgvData.Top + this.ndgvData.Height + 10;
            this.nrtbInformation.Width = this.ndgvData.Width;

            // Right-aligned to the grid: the combo box starts 82 pixels left of the grid's right
            // edge, and the label starts 167 pixels left of it with the combo box at width 100.
            this.label2.Left = this.ndgvData.Left + this.ndgvData.Width - (this.nComboBox1.Width + 67);
            this.nComboBox1.Left = this.ndgvData.Left + this.ndgvData.Width - 82;

            this.nbtChangeExcel.Left = this.ndgvData.Left + this.ndgvData.Width - 82;
            this.nbtOutputReport.Left = this.ndgvData.Left + this.ndgvData.Width - nbtOutputReport.Width;
        }

        private void SetInformation()
        {
            // Shows the current period, for example "2024 년 09 월".
            this.lbPeriod.Text = InitialYear + " 년 " + InitialMonth + " 월";
        }
        private void pnClient_SizeChanged(object sender, EventArgs e)
        {
            // Centering is redone on every client resize, because the margin depends on panel2's
            // width.
            this.SetMidCenterPanel();
        }

        private void nbtLoadBarChart_Click(object sender, EventArgs e)
        {
        }

        private void nbtOutputReport_Click(object sender, EventArgs e)
        {

        }

        private void nComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Expects the combo box text to be six characters: four for the year and two for the
            // month.
            if (this.nComboBox1.Text != null && this.nComboBox1.Text != string.Empty)
            {
                string comboBox1_Text = this.nComboBox1.Text.Substring(0, 4);
                string comboBox2_Text = this.nComboBox1.Text.Substring(4, 2);

                // Picking the period already shown does nothing.
                if (InitialYear == comboBox1_Text && InitialMonth == comboBox2_Text) return;

                // The text "202406" is refused with a warning, and the current period stays as it
                // was.
                if (nComboBox1.Text == "202406")
                {
                    MessageBox.Show("2024년6월이전의 경우 091버전에서 확인하시기 바랍니다.", "DradaRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                else
                {
                    InitialYear = comboBox1_Text;
                    InitialMonth = comboBox2_Text;
                }

                // Tables are fetched for the new year before the empty-data checks below.
                tb_Data = myMDData.GetProprietyEstimate(this.InitialYear, ref this.cntNullList);
                st_Data = myMDData.GetProprietyEstimate2(this.InitialYear, ref this.cntNullList);


                if (tb_Data.Rows.Count == 0)
                {
                    MessageBox.Show("진료부분 데이터가 없습니다.", "DradaRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (st_Data.Rows.Count == 0)
                {
                    MessageBox.Show("구조부분 데이터가 없습니다.", "DradaRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                this.lbPeriod.Text = InitialYear + " 년 " + InitialMonth + " 월";
                this.ndgvData.Visible = false;

                // Rebuilds in the same order as the first load, with the grid hidden while it
                // works.
                this.SetndgvData();
                this.SetData();

                this.SetMidCenterPanel();
                this.ndgvData.Visible = true;

                this.panel2.Focus();
            }
        }

        private void ndgvData_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void ndgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.ndgvData.Cursor == Cursors.Hand)
            {
            }
        }

        private void ndgvData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each handled label or value cell opens a new modeless dialog with Show, so the form
            // stays usable. Clicks on any other cell do nothing.
            if (e.RowIndex >= 8 && e.RowIndex <= 10 && e.ColumnIndex == 5)
            {
                // The three staff-ratio labels, in rows 8 to 10, all open the same dialog type.
                DlgInfo1 dlg = new DlgInfo1();
                dlg.Show();
            }
            else if (e.RowIndex == 11 && e.ColumnIndex == 5)
            {
                DlgInfo2 dlg = new DlgInfo2();
                dlg.Show();
            }
            else if(e.RowIndex == 2 && e.ColumnIndex == 0)
            {
                DlgInfo6 dlg = new DlgInfo6();
                dlg.Show();
            }
            else if (e.RowIndex == 3 && e.ColumnIndex == 0)
            {
                DlgInfo7 dlg = new DlgInfo7();
                dlg.Show();
            }
            else if (e.RowIndex == 4 && e.ColumnIndex == 0)
            {
                DlgInfo8 dlg = new DlgInfo8();
                dlg.Show();
            }
            else if (e.RowIndex == 9 && e.ColumnIndex == 0)
            {
                DlgInfo10 dlg = new DlgInfo10();
                dlg.Show();
            }
            else if (e.RowIndex == 10 && e.ColumnIndex == 0)
            {
                DlgInfo11 dlg = new DlgInfo11();
                dlg.Show();
            }
            else if (e.RowIndex == 11 && e.ColumnIndex == 0)
            {
                DlgInfo13 dlg = new DlgInfo13();
                dlg.Show();
            }
            else if (e.RowIndex == 11 && e.ColumnIndex == 1)
            {
                // ADL 개선 환자분율 값: 해당 기간의 개선 환자 상세
                DlgPE_ImpADLDetail dlg = new DlgPE_ImpADLDetail();
                // The detail list is fetched for the period currently shown and passed to the
                // dialog along with that period.
                dlg.SetPEDetailList(this.myMDData.ProprietyEstimate_ImpAdLDetail(this.InitialYear, this.InitialMonth), this.InitialYear, this.InitialMonth, "분자");
                dlg.Show();
            }
        }

        private void nbtChangeExcel_Click(object sender, EventArgs e)
        {
            // Requires both tables, and at least one care row, before any file is written.
            if ((tb_Data == null) || (tb_Data.Rows.Count == 0) || (this.st_Data == null))
            {
                MessageBox.Show("Excel로 변환할 데이터가 없습니다.", "DradaRel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The proposed name is built from the hospital name and the current period, with a
            // .xls extension.
            ExcelFileName = PatManager.HospitalName + "- " + "예상점수보기" + "(" + this.InitialYear.ToString() + "년" + this.InitialMonth + "월)" + ".xls";
            this.saveFileDlg.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
            this.saveFileDlg.FileName = ExcelFileName;
            // Only OK records the path and writes the file. Cancel leaves SaveFilePath as it was.
            DialogResult result = saveFileDlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                SaveFilePath = saveFileDlg.FileName;
                ChangeExcel();
            }

            this.panel2.Focus();
        }

        private void ChangeExcel()
        {
            // No path has been chosen yet, so there is nothing to write.
            if (SaveFilePath == null) return;

            // The grid is written as an HTML table to a temporary file, then moved to the chosen
            // .xls name, so no file beside the target is overwritten. Excel opens the HTML table
            // as a sheet.
            string path = Path.GetTempFileName();
            FileStream fileStream = new FileStream(path, FileMode.Create);
            StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.UTF8);

            // A title line with the hospital and period comes before the table.
            string header = "<br><p><center><font color='#6583c9'><h2><b>" + PatManager.HospitalName + "(" + this.InitialYear.ToString() + "년" + this.InitialMonth + "월)예상점수보기" + "</b></h2></font></center></br>";
            string strtable = @"<table border=1 width=100% cellpadding=0 cellspacing=0>";


            streamWriter.Write(header + strtable);

            // Each grid row becomes one table row, and cells are written left to right.
            for (int i = 0; i < this.ndgvData.RowCount; i++)
            {
                streamWriter.Write("<tr align=center>");
                {
                    for (int j = 0; j < this.ndgvData.ColumnCount; j++)
                    {
                        DataGridViewTextBoxCellEx cell = (DataGridViewTextBoxCellEx)this.ndgvData[j, i];
                        // Cells with an OwnerCell set are skipped. The cell that carries the span
                        // writes colspan or rowspan, so row 0 gets two cells with colspan=5, just
                        // as the grid merges them.
                        if (cell.OwnerCell == null)
                        {
                            streamWriter.Write("<td");
                            if (cell.ColumnSpan >= 2)
                            {
                                streamWriter.Write(" colspan=" + cell.ColumnSpan);
                            }
                            if (cell.RowSpan >= 2)
                            {
                                streamWriter.Write(" rowspan=" + cell.RowSpan);
                            }
                            // An empty cell is written as an empty td, which keeps the columns
                            // aligned.
                            if (this.ndgvData[j, i].Value == null) streamWriter.Write(">" + "</td>");
                            else streamWriter.Write(">" + this.ndgvData[j, i].Value.ToString() + "</td>");
                        }
                    }
                }
                streamWriter.Write("</tr>");
            }
            streamWriter.Write("</table>");
            // Closing the writer also closes the file stream, so the temporary file can then be
            // moved.
            streamWriter.Close();


            if (File.Exists(SaveFilePath))
            {
                // File.Move throws if the destination already exists, so an existing file at the
                // chosen path is deleted first.
                File.Delete(SaveFilePath);
            }

            File.Move(path, SaveFilePath);

            // Keeps only the part after the last backslash for the message.
            string fileName = SaveFilePath.Remove(0, SaveFilePath.LastIndexOf("\\") + 1);
            var dialogResult = MessageBox.Show("'" + fileName + "'을(를) 저장하였습니다.\r\n" + "파일을 여시겠습니까?", "DradaRel", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            // Excel is started only if the user chooses OK. It is made visible and its alerts are
            // turned off before the file is opened.
            if (dialogResult == DialogResult.OK)
            {
                Excel.Application xlApp = null;
                Excel.Workbook xlWb = null;
                Excel.Worksheet xlWs = null;

                object misValue = System.Reflection.Missing.Value;

                xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.Visible = true;
                xlApp.DisplayAlerts = false;

                // Opens the saved file. The arguments not supplied here are passed as Missing.
                xlWb = xlApp.Workbooks.Open(SaveFilePath, misValue, misValue, 6, misValue, misValue, misValue, misValue, ",", misValue, misValue, misValue, misValue, misValue, misValue);
                xlWs = (Excel.Worksheet)xlWb.Worksheets.get_Item(1);

                // Renames the first sheet of the opened workbook.
                xlWs.Name = "예상점수보기";
            }
        }

        private void ndgvData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

    }

}
