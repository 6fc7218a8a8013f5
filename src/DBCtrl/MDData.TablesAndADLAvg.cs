/*
 * Builds a year-month ADL summary from the SAM score table and holds the partial class's database
 * path, table names, shared in-memory tables and item-count settings. SetADLAvg filters
 * tb_SAMData's default view by a six-character slice of one field, scores ten consecutive columns
 * of each matching row, and returns a two-row table of totals and averages.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        #region DB 경로 정보

        public string DBFilePath = Application.StartupPath + @"\Data" + @"\";
        public string DBFileName = @"GalnetraData.mdb";

        public string strTableName_SAM_DB = "pat_score_card"; // SAM DB 테이블 이름
        public DataTable tb_SAMData = new DataTable();

        public string strTableName_PatientScoreCal = "pat_score_cal"; // 점수 계산 테이블 이름
		public DataTable tb_PatientScoreCal = new DataTable();

        public string strTableName_ST = "st"; // 통계 테이블 이름
        public DataTable tb_ST = new DataTable();

        #endregion

        #region class 선언

        public ClassField fieldDB = new ClassField();
        utilCSV csv = new utilCSV();

        #endregion

        #region const

        private bool IsLoadedSAMDB = false;

        #endregion

        public bool m_ISCheckAR_Dem = false;
        public bool m_이전환자평가표적용제외할것인지 = false;


        public int m_AR관련추가갯수 = 5;

        public int m_분류군갯수 = 5;
        public int m_등급결정항목갯수 = 40;
        public int m_항목갯수 = 57;

        // 해당 년월의 ADL 항목별 합계와 평균을 구한다
        public DataTable SetADLAvg(string _year, string _month)
        {
            string[] columnNames = new string[]
            {
                " ",
                "옷벗고입기",
                "세수하기",
                "양치질하기",
                "목욕하기",
                "식사하기",
                "체위변경하기",
                "일어나앉기",
                "옮겨앉기",
                "방밖으로나오기",
                "화장실사용하기"
            };

            // One running total per item column; the blank first column only labels the rows, so
            // there are ten totals.
            int[] sums = new int[columnNames.Length - 1];
            int count = 0;
            DataTable result = new DataTable();

            DataView view = tb_SAMData.DefaultView;
            // The filter stays on the table's shared DefaultView after this call. Expression
            // Substring is 1-based, so characters 10 through 15 of the field must equal year and
            // month concatenated, which needs a four-character year and a two-character month.
            view.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + _year + _month + "'";

            foreach (string name in columnNames)
            {
                result.Columns.Add(name);
            }

            for (int rowIndex = 0; rowIndex < tb_SAMData.DefaultView.Count; rowIndex++)
            {
                // Item k is read from column 62 + k, so the ten items occupy columns 62 through
                // 71.
                for (int k = 0; k < sums.Length; k++)
                {
                    // Throws if a cell is empty or not numeric. Code 8 scores 5; any other code one
                    // more than itself.
                    int code = Convert.ToInt32(tb_SAMData.DefaultView[rowIndex][62 + k].ToString());
                    sums[k] += (code == 8) ? 5 : code + 1;
                }
                count++;
            }

            DataRow row = result.NewRow();
            row[columnNames[0]] = "합계";
            for (int k = 0; k < sums.Length; k++)
            {
                row[columnNames[k + 1]] = sums[k];
            }
            result.Rows.Add(row);

            row = result.NewRow();
            row[columnNames[0]] = "평균";
            for (int k = 0; k < sums.Length; k++)
            {
                // With no matching rows count is zero and 0.0/0.0 gives NaN; a total of 37 over 10
                // rows gives 3.7.
                row[columnNames[k + 1]] = Math.Round((double)sums[k] / (double)count, 2);
            }
            result.Rows.Add(row);

            return result;
        }
    }
}
