/*
 * Compares each patient's previous-month and current-month records in tb_SAMData. It looks for
 * patients whose mobility items (source columns 67–70) score 3 or more in both months and whose
 * pressure-ulcer stage counts (columns 180–183) changed. Each method narrows the shared
 * tb_SAMData.DefaultView to the two-month range of file-name dates, sorts it, and skips rows
 * flagged by GetNoUsedData. It then buffers previous-month rows in parallel lists and matches each
 * later row against them by resident number and column 3. ProprietyEstimate_betterHighDetail and
 * ProprietyEstimate_worsehighDetail return a table with one previous-month row and one
 * current-month row per reported patient, while GetProprietyEstimate_worsehigh only appends names
 * to two caller-supplied lists. The filter and sort set here stay on tb_SAMData.DefaultView after
 * each call returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;

using DradaRel;



namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        // 지난달과 이번달 모두 이동 의존도가 높으면서 욕창 단계가 호전된 경우의 상세 리스트
        public DataTable ProprietyEstimate_betterHighDetail(string _year, string _month)
        {
            // Builds a table that has two rows for each patient whose ulcer counts improved while
            // mobility stayed high in both months. If nothing qualifies, the table still has its
            // 11 columns but no rows.
            DataTable dt_Detail = new DataTable();

            string _curYear = _year;
            // Year and month are re-formatted so they compare as text with the yyyymm slice of the
            // file name. For example, _year "2024" and _month "3" give "2024" and "03".
            // Non-numeric input throws from Convert.ToInt32.
            string curY_S = Convert.ToInt32(_year).ToString("0###");
            string _curMonth = Convert.ToInt32(_month).ToString("0#");   //0#   마지막 달 구하기 위해서!!  //200903 수정 달일경우 두자리

            string _beforYear;
            // Month minus one, padded to two digits. For January this gives "00", which rolls back
            // to December of the previous year. So _year "2024" with _month "1" yields the range
            // "202312" to "202401".
            string _beforMonth = (Convert.ToInt32(_month) - 1).ToString("0#");   //0#    지난 달
            if (_beforMonth == "00")
            {
                _beforYear = (Convert.ToInt32(_year) - 1).ToString("0###");
                _beforMonth = "12";
            }
            else
                _beforYear = Convert.ToInt32(_year).ToString("0###");


            // Parallel lists with one entry per buffered previous-month row. Index k refers to the
            // same source row in every list, so they must always be appended together.
            List<string> g_name = new List<string>();
            List<string> g_jumin = new List<string>();
            List<int> g_변경_before = new List<int>();
            List<int> g_일어나_before = new List<int>();
            List<int> g_옮겨앉기_before = new List<int>();
            List<int> g_밖으로나오기_before = new List<int>();

            // Previous-month counts from columns 180 to 183, shown in the 압박궤양1단계–4단계 output
            // columns. The stage logic below treats K4 as the highest stage.
            List<int> g_K1_before = new List<int>();
            List<int> g_K2_before = new List<int>();
            List<int> g_K3_before = new List<int>();
            List<int> g_K4_before = new List<int>();

            // Column 3 of the previous-month row, used together with the resident number as the
            // match key.
            List<string> g_입원일 = new List<string>();

            // a_변경 collects the current-month output values and a_일어나 the previous-month ones.
            // Both are recreated for every reported patient.
            List<string> a_변경 = new List<string>();
            List<string> a_일어나 = new List<string>();




            string y1;
            string m1;


            string _addMDB_sql = "";
            string _readJumin = "";


            #region [최근 달만 검사]

            #region [최근 달 입력]

            //// DB: 최근 달
            tb_SAMData.DefaultView.RowFilter = "";
            // view, sortView and tb_SAMData.DefaultView are the same object. The filter keeps rows
            // whose file-name field, characters 10 to 15 (the expression Substring is 1-based),
            // lies in the range by string comparison. In the January example that is '202312'
            // through '202401'.
            DataView view = tb_SAMData.DefaultView;
            view.RowFilter =
                "Substring(" + fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + ", 10, 6) >= " +
                "'" + _beforYear + _beforMonth + "'" + " and Substring(" + fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + ", 10, 6) <= " +
                "'" + curY_S + _curMonth + "'";

            //// DB: 입력일자, 성명, 주민번호순 정렬
            DataView sortView = tb_SAMData.DefaultView;
            // A current-month row is matched only against previous-month rows already read, so the
            // file-name order decides whether partners meet. Within one file, rows are ordered by
            // name, then resident number, then latest 요양개시일 first.
            sortView.Sort =
                fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + " ASC, " +
                fieldDB.listInfoField_SAM[(int)DATA.성명][1] + " ASC, " +
                fieldDB.listInfoField_SAM[(int)DATA.주민등록번호][1] + " ASC, " +
                fieldDB.listInfoField_SAM[(int)DATA.요양개시일][1] + " DESC";

            #endregion

            y1 = "";

                
            #region [addmdb 제작 ]

            // The 11 columns are name, six-digit birth date, month label, four mobility items and
            // four ulcer stages. The last nine line up with the 9-entry value lists built below.
            dt_Detail.Columns.Add("이름");
            dt_Detail.Columns.Add("생년월일");
            dt_Detail.Columns.Add("달");
            dt_Detail.Columns.Add("체위변경");
            dt_Detail.Columns.Add("일어나앉기");
            dt_Detail.Columns.Add("옮겨앉기");
            dt_Detail.Columns.Add("방 밖으로 나오기");
            dt_Detail.Columns.Add("압박궤양1단계");
            dt_Detail.Columns.Add("압박궤양2단계");
            dt_Detail.Columns.Add("압박궤양3단계");
            dt_Detail.Columns.Add("압박궤양4단계");        


            #endregion

            // An empty filtered view skips the loop and returns the table without rows.
            if (tb_SAMData.DefaultView.Count > 0)
            {

                // Entry i of this array is read for the i-th row of the filtered and sorted view,
                // so the two must share that order. A value of 1 skips the row.
                int[] _n_nousedata = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)   //200903 list =>쿼리뷰
                {
                    // ItemArray returns values in table column order, so the indexes 1, 3, 67–70
                    // and 180–183 are fixed column positions of tb_SAMData.
                    DataRow temRow = tb_SAMData.DefaultView[i].Row;    //200903 list =>쿼리뷰
                    object[] strArray = temRow.ItemArray;

                    y1 = strArray[(int)DATA.SAM파일명].ToString().Substring(9, 4);
                    if (_n_nousedata[i] == 1)
                        continue;

                    // Characters 14–15 of the file name hold the month. A match with _beforMonth
                    // buffers the row as previous-month; any other row in the range is treated as
                    // current-month. Comparing only the month is enough because the range spans
                    // exactly two months.
                    if (strArray[(int)DATA.SAM파일명].ToString().Substring(13, 2) == _beforMonth)
                    {
                        g_name.Add(strArray[(int)DATA.성명].ToString());
                        g_jumin.Add(strArray[(int)DATA.주민등록번호].ToString());
                        g_입원일.Add(strArray[3].ToString());
                        // Convert.ToInt32 on a null or non-numeric cell throws, which ends the
                        // whole call rather than skipping the row.
                        g_변경_before.Add(Convert.ToInt32(strArray[67]));
                        g_일어나_before.Add(Convert.ToInt32(strArray[68]));
                        g_옮겨앉기_before.Add(Convert.ToInt32(strArray[69]));
                        g_밖으로나오기_before.Add(Convert.ToInt32(strArray[70]));
                        g_K1_before.Add(Convert.ToInt32(strArray[180]));
                        g_K2_before.Add(Convert.ToInt32(strArray[181]));
                        g_K3_before.Add(Convert.ToInt32(strArray[182]));
                        g_K4_before.Add(Convert.ToInt32(strArray[183]));
                    }
                    else
                    {
                        // Linear search over every buffered previous-month row. A row counts as
                        // the same patient only when both the resident number and column 3 match,
                        // so a different column-3 value starts a separate case.
                        for (int k = 0; k < g_jumin.Count; k++)   //g_jumin은 명칭으로 써도 안전 안심언마은 성명을 신용 못함
                        {
                            if (strArray[(int)DATA.주민등록번호].ToString() == g_jumin[k]
                                && strArray[3].ToString() == g_입원일[k])
                            {
                                // Type test on the current row. When m_이전환자평가표적용제외할것인지 is true,
                                // only "2" passes; otherwise anything except "1" passes. A failing
                                // row keeps the scan going, but because the test reads only the
                                // current row, no later entry can pass either.
                                if (
                                    //평가서구분: 1=장기요양, 2=장애인_노인 ,0=기타
                                    (m_이전환자평가표적용제외할것인지
                                        && strArray[(int)DATA.평가구분].ToString() == "2"
                                    ||
                                     !m_이전환자평가표적용제외할것인지
                                        && strArray[(int)DATA.평가구분].ToString() != "1"
                                     )
                                    )
                                {
                                    // High mobility means at least one of the four items is 3 or
                                    // more, and this must hold in both months. For example,
                                    // previous (2,3,1,1) with current (3,1,1,1) qualifies, while
                                    // previous (2,2,2,2) does not.
                                    if ((Convert.ToInt32(g_변경_before[k]) >= 3 || Convert.ToInt32(g_일어나_before[k]) >= 3 || Convert.ToInt32(g_옮겨앉기_before[k]) >= 3
                                         || Convert.ToInt32(g_밖으로나오기_before[k]) >= 3
                                        )
                                        &&
                                        (Convert.ToInt32(strArray[67]) >= 3 || Convert.ToInt32(strArray[68]) >= 3 || Convert.ToInt32(strArray[69]) >= 3 ||
                                        Convert.ToInt32(strArray[70]) >= 3
                                        )

                                        )
                                    {
                                        // A patient with no ulcer counts last month (sum 0) is
                                        // never reported, whatever this month shows.
                                        int k_sum = g_K1_before[k] + g_K2_before[k] + g_K3_before[k] + g_K4_before[k];
                                        if (k_sum > 0)
                                        {
                                            int current_k_sum = Convert.ToInt32(strArray[183]) + Convert.ToInt32(strArray[182]) + Convert.ToInt32(strArray[181]) + Convert.ToInt32(strArray[180]);

                                            // Highest stage present: the largest stage column with
                                            // a count above zero, or 0 when all are zero. For
                                            // example, K1=2 and K3=1 give 3.
                                            int i_before_maxK = 0;
                                            if (g_K4_before[k] > 0)
                                                i_before_maxK = 4;
                                            else if (g_K3_before[k] > 0)
                                                i_before_maxK = 3;
                                            else if (g_K2_before[k] > 0)
                                                i_before_maxK = 2;
                                            else if (g_K1_before[k] > 0)
                                                i_before_maxK = 1;

                                            int i_current_maxK = 0;
                                            if (Convert.ToInt32(strArray[183]) > 0)
                                                i_current_maxK = 4;
                                            else if (Convert.ToInt32(strArray[182]) > 0)
                                                i_current_maxK = 3;
                                            else if (Convert.ToInt32(strArray[181]) > 0)
                                                i_current_maxK = 2;
                                            else if (Convert.ToInt32(strArray[180]) > 0)
                                                i_current_maxK = 1;

                                            bool b_better = false;
                                            bool b_worse = false;
                                            // Better means fewer total counts or a lower highest
                                            // stage; worse is the reverse, and both flags can be
                                            // true at once. Previous K2=2 (sum 2, max 2) to
                                            // current K1=1 (sum 1, max 1) is reported. Previous
                                            // K2=1 (sum 1, max 2) to current K1=2 (sum 2, max 1)
                                            // sets both flags and is left out.
                                            if (k_sum > current_k_sum || i_before_maxK > i_current_maxK)
                                                b_better = true;
                                            if (k_sum < current_k_sum || i_before_maxK < i_current_maxK)
                                                b_worse = true;

                                            // 욕창 단계가 호전만 된 경우.
                                            if (b_better && !b_worse)
                                            {
                                                a_변경 = new List<string>();
                                                a_일어나 = new List<string>();
                                                // Column 1 fills 이름, and the first six characters of
                                                // the resident number fill 생년월일. A resident number
                                                // shorter than six characters throws here.
                                                y1 = strArray[1].ToString();
                                                m1 = strArray[(int)DATA.주민등록번호].ToString().Substring(0, 6);

                                                // Month labels drop the leading zero. The
                                                // previous-month label wraps to "12월" when _month is
                                                // 1, matching the range rollover above.
                                                a_변경.Add(Convert.ToInt32(_month).ToString() + "월");

                                                if (Convert.ToInt32(_month) == 1)
                                                    a_일어나.Add("12월");
                                                else
                                                    a_일어나.Add((Convert.ToInt32(_month) - 1).ToString() + "월");

                                                // Mobility scores pass through BodFunction before
                                                // display, while the ulcer counts are written as raw
                                                // text.
                                                a_변경.Add(BodFunction(strArray[67].ToString())); //([67] 체위변경, sam맨처음) 60#(전) 61(현재)
                                                a_변경.Add(BodFunction(strArray[68].ToString())); //([68] 일어나 앉기, sam맨처음)
                                                a_변경.Add(BodFunction(strArray[69].ToString())); //([69] 옮겨 앉기, sam맨처음)
                                                a_변경.Add(BodFunction(strArray[70].ToString())); //([70] 방 밖으로 나오기, sam맨처음)

                                                a_변경.Add(strArray[180].ToString());
                                                a_변경.Add(strArray[181].ToString());
                                                a_변경.Add(strArray[182].ToString());
                                                a_변경.Add(strArray[183].ToString());

                                                a_일어나.Add(BodFunction(g_변경_before[k].ToString()));
                                                a_일어나.Add(BodFunction(g_일어나_before[k].ToString()));
                                                a_일어나.Add(BodFunction(g_옮겨앉기_before[k].ToString()));
                                                a_일어나.Add(BodFunction(g_밖으로나오기_before[k].ToString()));
                                                a_일어나.Add(g_K1_before[k].ToString());
                                                a_일어나.Add(g_K2_before[k].ToString());
                                                a_일어나.Add(g_K3_before[k].ToString());
                                                a_일어나.Add(g_K4_before[k].ToString());

                                                // The previous-month row is added first and the
                                                // current-month row second. Each fills columns 2–10
                                                // from its list.
                                                DataRow temRow1 = dt_Detail.NewRow();
                                                temRow1[0] = y1;
                                                temRow1[1] = m1;

                                                for (int s = 0; s < a_일어나.Count; s++)
                                                {
                                                    temRow1[s + 2] = a_일어나[s];
                                                }

                                                dt_Detail.Rows.Add(temRow1);


                                                //달, dt
                                                temRow1 = dt_Detail.NewRow();
                                                temRow1[0] = y1;
                                                temRow1[1] = m1;
                                                for (int s = 0; s < a_변경.Count; s++)
                                                {
                                                    temRow1[s + 2] = a_변경[s];
                                                }

                                                dt_Detail.Rows.Add(temRow1);
                                            }

                                        }
                                    }
                                    // Stops at the first buffered entry that matches and passes
                                    // the type test. So each current-month row is compared with
                                    // one previous-month row, whether or not it is reported.
                                    break;
                                }
                            }

                        }
                    }
                }
            }

            #endregion
            
            // A new table is returned per call; the filter and sort on tb_SAMData.DefaultView
            // remain as set above.
            return dt_Detail;
        }



        /// <summary>
        /// Uses the same two-month matching as the detail methods but builds no table. Each
        /// current-month row with high mobility in both months appends its trimmed name to
        /// _listHighName, and rows whose ulcers worsened also append to _listWorseHighName. The
        /// lists are appended to, not cleared, and a patient with several qualifying current-month
        /// rows is added once per row. The result travels only through the two lists; the returned
        /// string is its initial empty value.
        /// </summary>
        public string GetProprietyEstimate_worsehigh(string _year, string _month, ref List<string> _listWorseHighName, ref List<string> _listHighName)
        {
            string _return = "";

            string _curYear = _year;
            // Same formatting as above: _year "2024" and _month "3" give "2024" and "03".
            string curY_S = Convert.ToInt32(_year).ToString("0###");
            string _curMonth = Convert.ToInt32(_month).ToString("0#");   //0#   마지막 달 구하기 위해서!!

            string _beforYear;
            // January rolls back to "12" of the previous year, giving a range such as "202312" to
            // "202401".
            string _beforMonth = (Convert.ToInt32(_month) - 1).ToString("0#");   //0#    지난 달
            if (_beforMonth == "00")
            {
                _beforYear = (Convert.ToInt32(_year) - 1).ToString("0###");
                _beforMonth = "12";
            }
            else
                _beforYear = Convert.ToInt32(_year).ToString("0###");


            // Parallel previous-month lists; index k must refer to the same source row in every
            // list.
            List<string> g_name = new List<string>();
            List<string> g_jumin = new List<string>();
            List<int> g_변경_before = new List<int>();
            List<int> g_일어나_before = new List<int>();
            List<int> g_옮겨앉기_before = new List<int>();
            List<int> g_밖으로나오기_before = new List<int>();

            List<int> g_K1_before = new List<int>();
            List<int> g_K2_before = new List<int>();
            List<int> g_K3_before = new List<int>();
            List<int> g_K4_before = new List<int>();

            List<string> g_입원일 = new List<string>();

            string y1;
            string _addMDB_sql = "";
            string _readJumin = "";
           


            #region [최근 달만 검사]

            #region [최근 달 입력]

            //// DB: 최근 달
            

            DataView view = tb_SAMData.DefaultView;

            // Same range filter on the shared default view, comparing characters 10 to 15 of the
            // file name as text.
            view.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + ", 10, 6) >= " + "'" + 
                            _beforYear + _beforMonth + "'" + " and Substring(" + fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + 
                            ", 10, 6) <= " + "'" + curY_S + _curMonth + "'";
           
            //// DB: 입력일자, 성명, 주민번호순 정렬
            DataView sortView = tb_SAMData.DefaultView;
            // Same ordering as the detail methods. Previous-month rows are only found if they were
            // read before the current-month row.
            sortView.Sort = fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + " ASC, " +
                            fieldDB.listInfoField_SAM[(int)DATA.성명][1] + " ASC, " +
                            fieldDB.listInfoField_SAM[(int)DATA.주민등록번호][1] + " ASC, " +
                            fieldDB.listInfoField_SAM[(int)DATA.요양개시일][1] + " DESC" ;

            #endregion

            y1 = "";



            // An empty view leaves both lists unchanged.
            if (tb_SAMData.DefaultView.Count > 0)
            {

                // Flags are read by view position, after the filter and sort are in place.
                int[] _n_nousedata = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)   //200903 list =>쿼리뷰
                {
                    DataRow temRow = tb_SAMData.DefaultView[i].Row;    //200903 list =>쿼리뷰
                    object[] strArray = temRow.ItemArray;

                    y1 = strArray[(int)DATA.SAM파일명].ToString().Substring(9, 4);
                    if (_n_nousedata[i] == 1)
                        continue;

                    // Rows of the previous month are buffered; every other row in the range is
                    // checked against the buffer.
                    if (strArray[(int)DATA.SAM파일명].ToString().Substring(13, 2) == _beforMonth)
                    {
                        g_name.Add(strArray[(int)DATA.성명].ToString());
                        g_jumin.Add(strArray[(int)DATA.주민등록번호].ToString());
                        g_입원일.Add(strArray[3].ToString());
                        g_변경_before.Add(Convert.ToInt32(strArray[67]));
                        g_일어나_before.Add(Convert.ToInt32(strArray[68]));
                        g_옮겨앉기_before.Add(Convert.ToInt32(strArray[69]));
                        g_밖으로나오기_before.Add(Convert.ToInt32(strArray[70]));
                        g_K1_before.Add(Convert.ToInt32(strArray[180]));
                        g_K2_before.Add(Convert.ToInt32(strArray[181]));
                        g_K3_before.Add(Convert.ToInt32(strArray[182]));
                        g_K4_before.Add(Convert.ToInt32(strArray[183]));
                    }
                    else
                    {


                        // Same match key: resident number plus column 3.
                        for (int k = 0; k < g_jumin.Count; k++)   //g_jumin은 명칭으로 써도 안전 안심언마은 성명을 신용 못함
                        {
                            if (strArray[(int)DATA.주민등록번호].ToString() == g_jumin[k]
                                && strArray[3].ToString() == g_입원일[k])
                            {
                                // Same type rule: only "2" when m_이전환자평가표적용제외할것인지 is true,
                                // otherwise anything but "1".
                                if (
                                    //평가서구분: 1=장기요양, 2=장애인_노인 ,0=기타
                                    (m_이전환자평가표적용제외할것인지
                                        && strArray[(int)DATA.평가구분].ToString() == "2"
                                    ||
                                     !m_이전환자평가표적용제외할것인지
                                        && strArray[(int)DATA.평가구분].ToString() != "1"
                                     )
                                    )
                                {
                                    // At least one of the four mobility items must be 3 or more in
                                    // both months.
                                    if ((Convert.ToInt32(g_변경_before[k]) >= 3 || Convert.ToInt32(g_일어나_before[k]) >= 3 || Convert.ToInt32(g_옮겨앉기_before[k]) >= 3
                                         || Convert.ToInt32(g_밖으로나오기_before[k]) >= 3
                                        )
                                        &&
                                        (Convert.ToInt32(strArray[67]) >= 3 || Convert.ToInt32(strArray[68]) >= 3 || Convert.ToInt32(strArray[69]) >= 3 ||
                                        Convert.ToInt32(strArray[70]) >= 3
                                        )

                                        )
                                    {
                                        #region [100429]

                                        // This name is added before the ulcer check. So
                                        // _listHighName also holds high-mobility patients with no
                                        // ulcer counts last month.
                                        _listHighName.Add(strArray[(int)DATA.성명].ToString().Trim());

                                        

                                        int k_sum = 0;
                                        k_sum =
                                                g_K1_before[k] +
                                                g_K2_before[k] +
                                                g_K3_before[k] +
                                                g_K4_before[k];

                                        // Without previous-month ulcer counts, a patient can never
                                        // enter _listWorseHighName.
                                        if (k_sum > 0)
                                        {
                                            int current_k_sum = Convert.ToInt32(strArray[183]) + Convert.ToInt32(strArray[182]) + Convert.ToInt32(strArray[181])
                                                            + Convert.ToInt32(strArray[180]);

                                            // Worse means more total counts, or, when the total
                                            // did not rise, a higher top stage. For example,
                                            // previous K2=1 to current K2=1 plus K1=1 raises the
                                            // sum from 1 to 2 and is added by the first test.
                                            if (current_k_sum > k_sum)
                                            {
                                                _listWorseHighName.Add(strArray[(int)DATA.성명].ToString().Trim());
                                            }
                                            else
                                            {
                                                // Highest current stage with a nonzero count, 0 if
                                                // none.
                                                int temp_maxK = 0;
                                                if (Convert.ToInt32(strArray[183]) > 0)
                                                    temp_maxK = 4;
                                                else if (Convert.ToInt32(strArray[182]) > 0)
                                                    temp_maxK = 3;
                                                else if (Convert.ToInt32(strArray[181]) > 0)
                                                    temp_maxK = 2;
                                                else if (Convert.ToInt32(strArray[180]) > 0)
                                                    temp_maxK = 1;

                                                // Highest previous stage with a nonzero count, 0 if
                                                // none.
                                                int temp_maxK1 = 0;
                                                if (g_K4_before[k] > 0)
                                                    temp_maxK1 = 4;
                                                else if (g_K3_before[k] > 0)
                                                    temp_maxK1 = 3;
                                                else if (g_K2_before[k] > 0)
                                                    temp_maxK1 = 2;
                                                else if (g_K1_before[k] > 0)
                                                    temp_maxK1 = 1;


                                                // Here a higher stage counts even if the total fell.
                                                // Previous K1=2 (sum 2, max 1) to current K3=1 (sum
                                                // 1, max 3) is added; an equal or lower stage is
                                                // not.
                                                if (temp_maxK > temp_maxK1)
                                                {
                                                    _listWorseHighName.Add(strArray[(int)DATA.성명].ToString().Trim());
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                    // Only the first matching entry that passes the type test is
                                    // used for this current-month row.
                                    break;
                                }
                            }

                        }
                    }
                }
            }

            #endregion
            return _return;
        }

        /// <summary>
        /// 지난달과 이번달 모두 체위변경, 일어나앉기, 옮겨앉기, 방밖으로나오기 중 하나가 3 이상이면서 욕창 단계가 악화된 경우의 상세 리스트
        /// </summary>
        public DataTable ProprietyEstimate_worsehighDetail(string _year, string _month)
        {
            // Table form of the worsening rule in GetProprietyEstimate_worsehigh, with the same
            // filter, matching and thresholds. Each worsened patient yields a previous-month row
            // and a current-month row in the same 11 columns as
            // ProprietyEstimate_betterHighDetail.
            DataTable dt_Detail = new DataTable();

            string _curYear = _year;
            // Year and month become text comparable with the file-name slice, e.g. "2024" and
            // "03".
            string curY_S = Convert.ToInt32(_year).ToString("0###");
            string _curMonth = Convert.ToInt32(_month).ToString("0#");   //0#   마지막 달 구하기 위해서!!

            string _beforYear;
            // "00" rolls over to December of the previous year, so January 2024 covers "202312" to
            // "202401".
            string _beforMonth = (Convert.ToInt32(_month) - 1).ToString("0#");   //0#    지난 달
            if (_beforMonth == "00")
            {
                _beforYear = (Convert.ToInt32(_year) - 1).ToString("0###");
                _beforMonth = "12";
            }
            else
                _beforYear = Convert.ToInt32(_year).ToString("0###");


            // Parallel previous-month buffers that must stay index-aligned.
            List<string> g_name = new List<string>();
            List<string> g_jumin = new List<string>();
            List<int> g_변경_before = new List<int>();
            List<int> g_일어나_before = new List<int>();
            List<int> g_옮겨앉기_before = new List<int>();
            List<int> g_밖으로나오기_before = new List<int>();

            List<int> g_K1_before = new List<int>();
            List<int> g_K2_before = new List<int>();
            List<int> g_K3_before = new List<int>();
            List<int> g_K4_before = new List<int>();

            List<string> g_입원일 = new List<string>();

            List<string> a_변경 = new List<string>();
            List<string> a_일어나 = new List<string>();

            string y1;
            string m1;
            string _addMDB_sql = "";
            string _readJumin = "";


            #region [최근 달만 검사]

            #region [최근 달 입력]

            //// DB: 최근 달
            tb_SAMData.DefaultView.RowFilter = "";
            DataView view = tb_SAMData.DefaultView;
            // Keeps rows whose file-name characters 10 to 15 fall between the previous and current
            // yyyymm.
            view.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + ", 10, 6) >= " + "'" + _beforYear + _beforMonth + "'" + " and Substring(" + fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + ", 10, 6) <= " + "'" + curY_S + _curMonth + "'";

            //// DB: 입력일자, 성명, 주민번호순 정렬
            DataView sortView = tb_SAMData.DefaultView;
            // The match below looks back only at rows already read, so this order decides which
            // pairs can meet.
            sortView.Sort = fieldDB.listInfoField_SAM[(int)DATA.SAM파일명][1] + " ASC, " +
                fieldDB.listInfoField_SAM[(int)DATA.성명][1] + " ASC, " +
                fieldDB.listInfoField_SAM[(int)DATA.주민등록번호][1] + " ASC, " +
                fieldDB.listInfoField_SAM[(int)DATA.요양개시일][1] + " DESC";

            #endregion

            y1 = "";



            #region [addmdb 제작 ]

            // Same 11 columns as the improvement table, filled from 9-entry value lists after name
            // and birth date.
            dt_Detail.Columns.Add("이름");
            dt_Detail.Columns.Add("생년월일");
            dt_Detail.Columns.Add("달");
            dt_Detail.Columns.Add("체위변경");
            dt_Detail.Columns.Add("일어나앉기");
            dt_Detail.Columns.Add("옮겨앉기");
            dt_Detail.Columns.Add("방 밖으로 나오기");
            dt_Detail.Columns.Add("압박궤양1단계");
            dt_Detail.Columns.Add("압박궤양2단계");
            dt_Detail.Columns.Add("압박궤양3단계");
            dt_Detail.Columns.Add("압박궤양4단계");

            #endregion

            if (tb_SAMData.DefaultView.Count > 0)
            {

                // Entry i flags the i-th view row; 1 means skip.
                int[] _n_nousedata = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)   //200903 list =>쿼리뷰
                {
                    DataRow temRow = tb_SAMData.DefaultView[i].Row;    //200903 list =>쿼리뷰
                    object[] strArray = temRow.ItemArray;

                    y1 = strArray[(int)DATA.SAM파일명].ToString().Substring(9, 4);
                    if (_n_nousedata[i] == 1)
                        continue;

                    // The two-digit month at characters 14–15 separates buffered previous-month
                    // rows from rows to compare.
                    if (strArray[(int)DATA.SAM파일명].ToString().Substring(13, 2) == _beforMonth)
                    {
                        g_name.Add(strArray[(int)DATA.성명].ToString());
                        g_jumin.Add(strArray[(int)DATA.주민등록번호].ToString());
                        g_입원일.Add(strArray[3].ToString());
                        g_변경_before.Add(Convert.ToInt32(strArray[67]));
                        g_일어나_before.Add(Convert.ToInt32(strArray[68]));
                        g_옮겨앉기_before.Add(Convert.ToInt32(strArray[69]));
                        g_밖으로나오기_before.Add(Convert.ToInt32(strArray[70]));

                        g_K1_before.Add(Convert.ToInt32(strArray[180]));
                        g_K2_before.Add(Convert.ToInt32(strArray[181]));
                        g_K3_before.Add(Convert.ToInt32(strArray[182]));
                        g_K4_before.Add(Convert.ToInt32(strArray[183]));
                    }
                    else
                    {
                        // Resident number and column 3 must both match a buffered entry.
                        for (int k = 0; k < g_jumin.Count; k++)   //g_jumin은 명칭으로 써도 안전 안심언마은 성명을 신용 못함
                        {
                            if (strArray[(int)DATA.주민등록번호].ToString() == g_jumin[k]
                                && strArray[3].ToString() == g_입원일[k])
                            {
                                // Type rule on the current row: "2" only, or anything but "1",
                                // depending on m_이전환자평가표적용제외할것인지.
                                if (
                                    //평가서구분: 1=장기요양, 2=장애인_노인 ,0=기타
                                    (m_이전환자평가표적용제외할것인지
                                        && strArray[(int)DATA.평가구분].ToString() == "2"
                                    ||
                                     !m_이전환자평가표적용제외할것인지
                                        && strArray[(int)DATA.평가구분].ToString() != "1"
                                     )
                                    )
                                {
                                    // Both months need a mobility item of 3 or more.
                                    if ((Convert.ToInt32(g_변경_before[k]) >= 3 || Convert.ToInt32(g_일어나_before[k]) >= 3 || Convert.ToInt32(g_옮겨앉기_before[k]) >= 3
                                         || Convert.ToInt32(g_밖으로나오기_before[k]) >= 3
                                        )
                                        &&
                                        (Convert.ToInt32(strArray[67]) >= 3 || Convert.ToInt32(strArray[68]) >= 3 || Convert.ToInt32(strArray[69]) >= 3 ||
                                        Convert.ToInt32(strArray[70]) >= 3
                                        )

                                        )
                                    {
                                        int k_sum = 0;
                                        k_sum =
                                                g_K1_before[k] +
                                                g_K2_before[k] +
                                                g_K3_before[k] +
                                                g_K4_before[k];

                                        // A patient with zero ulcer counts last month is never
                                        // listed.
                                        if (k_sum > 0)
                                        {
                                            int current_k_sum = Convert.ToInt32(strArray[183]) + Convert.ToInt32(strArray[182]) + Convert.ToInt32(strArray[181])
                                                            + Convert.ToInt32(strArray[180]);

                                            // First case: the total count rose, so the patient is
                                            // listed whatever happened to the top stage.
                                            if (current_k_sum > k_sum)
                                            {
                                                // Column 1 and the first six characters of the
                                                // resident number identify the patient. A shorter
                                                // resident number throws on Substring.
                                                a_변경 = new List<string>();
                                                a_일어나 = new List<string>();
                                                y1 = strArray[1].ToString();
                                                m1 = strArray[(int)DATA.주민등록번호].ToString().Substring(0, 6);

                                                // Month labels: current month without a leading
                                                // zero, previous month wrapping to "12월" for
                                                // January.
                                                a_변경.Add(Convert.ToInt32(_month).ToString() + "월");

                                                if (Convert.ToInt32(_month) == 1)
                                                    a_일어나.Add("12월");
                                                else
                                                    a_일어나.Add((Convert.ToInt32(_month) - 1).ToString() + "월");

                                                // Mobility values go through BodFunction, while
                                                // ulcer counts stay raw.
                                                a_변경.Add(BodFunction(strArray[67].ToString())); //([67] 체위변경, sam맨처음) 60#(전) 61(현재)
                                                a_변경.Add(BodFunction(strArray[68].ToString())); //([68] 일어나 앉기, sam맨처음)
                                                a_변경.Add(BodFunction(strArray[69].ToString())); //([69] 옮겨 앉기, sam맨처음)
                                                a_변경.Add(BodFunction(strArray[70].ToString())); //([70] 방 밖으로 나오기, sam맨처음)

                                                a_변경.Add(strArray[180].ToString());
                                                a_변경.Add(strArray[181].ToString());
                                                a_변경.Add(strArray[182].ToString());
                                                a_변경.Add(strArray[183].ToString());

                                                a_일어나.Add(BodFunction(g_변경_before[k].ToString()));
                                                a_일어나.Add(BodFunction(g_일어나_before[k].ToString()));
                                                a_일어나.Add(BodFunction(g_옮겨앉기_before[k].ToString()));
                                                a_일어나.Add(BodFunction(g_밖으로나오기_before[k].ToString()));
                                                a_일어나.Add(g_K1_before[k].ToString());
                                                a_일어나.Add(g_K2_before[k].ToString());
                                                a_일어나.Add(g_K3_before[k].ToString());
                                                a_일어나.Add(g_K4_before[k].ToString());

                                                // Adds the previous-month row first and the
                                                // current-month row second.
                                                DataRow temRow1 = dt_Detail.NewRow();
                                                temRow1[0] = y1;
                                                temRow1[1] = m1;

                                                for (int s = 0; s < a_일어나.Count; s++)
                                                {
                                                    temRow1[s + 2] = a_일어나[s];
                                                }

                                                dt_Detail.Rows.Add(temRow1);


                                                //달, dt
                                                temRow1 = dt_Detail.NewRow();
                                                temRow1[0] = y1;
                                                temRow1[1] = m1;
                                                for (int s = 0; s < a_변경.Count; s++)
                                                {
                                                    temRow1[s + 2] = a_변경[s];
                                                }

                                                dt_Detail.Rows.Add(temRow1);
                                            }
                                            else
                                            {
                                                // Second case, total not higher: compare the top
                                                // stage present in each month.
                                                int temp_maxK = 0;
                                                if (Convert.ToInt32(strArray[183]) > 0)
                                                    temp_maxK = 4;
                                                else if (Convert.ToInt32(strArray[182]) > 0)
                                                    temp_maxK = 3;
                                                else if (Convert.ToInt32(strArray[181]) > 0)
                                                    temp_maxK = 2;
                                                else if (Convert.ToInt32(strArray[180]) > 0)
                                                    temp_maxK = 1;

                                                int temp_maxK1 = 0;
                                                if (g_K4_before[k] > 0)
                                                    temp_maxK1 = 4;
                                                else if (g_K3_before[k] > 0)
                                                    temp_maxK1 = 3;
                                                else if (g_K2_before[k] > 0)
                                                    temp_maxK1 = 2;
                                                else if (g_K1_before[k] > 0)
                                                    temp_maxK1 = 1;


                                                // A higher current top stage lists the patient; e.g.
                                                // previous K1=2 (max 1) to current K3=1 (max 3).
                                                // This builds the same two rows as the first case.
                                                if (temp_maxK > temp_maxK1)
                                                {

                                                    a_변경 = new List<string>();
                                                    a_일어나 = new List<string>();
                                                    y1 = strArray[1].ToString();
                                                    m1 = strArray[(int)DATA.주민등록번호].ToString().Substring(0, 6);

                                                    a_변경.Add(Convert.ToInt32(_month).ToString() + "월");

                                                    if (Convert.ToInt32(_month) == 1)
                                                        a_일어나.Add("12월");
                                                    else
                                                        a_일어나.Add((Convert.ToInt32(_month) - 1).ToString() + "월");

                                                    a_변경.Add(BodFunction(strArray[67].ToString())); //([67] 체위변경, sam맨처음) 60#(전) 61(현재)
                                                    a_변경.Add(BodFunction(strArray[68].ToString())); //([68] 일어나 앉기, sam맨처음)
                                                    a_변경.Add(BodFunction(strArray[69].ToString())); //([69] 옮겨 앉기, sam맨처음)
                                                    a_변경.Add(BodFunction(strArray[70].ToString())); //([70] 방 밖으로 나오기, sam맨처음)

                                                    a_변경.Add(strArray[180].ToString());
                                                    a_변경.Add(strArray[181].ToString());
                                                    a_변경.Add(strArray[182].ToString());
                                                    a_변경.Add(strArray[183].ToString());

                                                    a_일어나.Add(BodFunction(g_변경_before[k].ToString()));
                                                    a_일어나.Add(BodFunction(g_일어나_before[k].ToString()));
                                                    a_일어나.Add(BodFunction(g_옮겨앉기_before[k].ToString()));
                                                    a_일어나.Add(BodFunction(g_밖으로나오기_before[k].ToString()));
                                                    a_일어나.Add(g_K1_before[k].ToString());
                                                    a_일어나.Add(g_K2_before[k].ToString());
                                                    a_일어나.Add(g_K3_before[k].ToString());
                                                    a_일어나.Add(g_K4_before[k].ToString());


                                                    // Same output layout: the previous-month row first,
                                                    // then the current-month row, with columns 2–10 from
                                                    // the lists.
                                                    DataRow temRow1 = dt_Detail.NewRow();
                                                    temRow1[0] = y1;
                                                    temRow1[1] = m1;

                                                    for (int s = 0; s < a_일어나.Count; s++)
                                                    {
                                                        temRow1[s + 2] = a_일어나[s];
                                                    }
                                                    dt_Detail.Rows.Add(temRow1);


                                                    //달, dt
                                                    temRow1 = dt_Detail.NewRow();
                                                    temRow1[0] = y1;
                                                    temRow1[1] = m1;
                                                    for (int s = 0; s < a_변경.Count; s++)
                                                    {
                                                        temRow1[s + 2] = a_변경[s];
                                                    }

                                                    dt_Detail.Rows.Add(temRow1);
                                                }
                                            }
                                        }
                                    }
                                    // Ends the search after the first entry that matched and
                                    // passed the type test.
                                    break;
                                }
                            }

                        }
                    }
                }
            }

            #endregion


            // The filter and sort stay on tb_SAMData.DefaultView for whatever reads it next.
            return dt_Detail;
        }
    }
}
