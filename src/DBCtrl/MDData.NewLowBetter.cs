/*
 * Compares each person's evaluation rows for the requested month with their rows for the month
 * before, using the shared table tb_SAMData. Each method sets the RowFilter and Sort of
 * tb_SAMData.DefaultView to cover the two months and leaves them set afterwards. It calls
 * GetNoUsedData to find rows to skip, and stores each previous-month row in parallel lists. Each
 * later row is then paired with the first stored entry whose columns 2 and 3 match, and the pair's
 * scores (columns 67–70) and stage values (columns 180–183) are compared.
 * GetProprietyEstimate_newlow fills ref lists with persons low in both months and those whose
 * stage values went from all zero to nonzero, and ProprietyEstimate_newlowDetail turns the second
 * group into a two-row-per-person table. GetProprietyEstimate_better classifies persons with a
 * score of 3 or more in both months by how their stage values changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace DradaRel.DBCtrl
{
    public partial class MDData
    {

        /// <summary>
        /// Appends to the two ref lists without clearing them, so entries already in the caller's
        /// lists stay, and a person with several current-month rows can be added more than once.
        /// The result comes only through these lists, because strEstiOut is never reassigned and
        /// the method returns the empty string.
        /// </summary>
        public  string GetProprietyEstimate_newlow(string _year, string _month, ref List<string> _listNewLowName, ref List<string> _listLowName)
        {
            string strEstiOut = "";

            ///====================61_8_1.낮은점수대불필요접수 평가
            /////==  낮은점수대 불필요접수 (X521)
            ////                 = 전체 낮은 점수대 접수(58문항 72점 이하) 환자 중
            ////                   낮은 점수대 불필요접수 환자 수(한번 낮은 점수 받은 경우)  

            string cho_year = _year;
            // The leftmost zero placeholder fixes how many digits always appear, so "0###" pads
            // the year to four digits and "0#" pads the month to two: month "3" becomes "03".
            // Convert.ToInt32 throws FormatException on non-numeric text.
            string cho_year_plus = Convert.ToInt32(_year).ToString("0###");
            string last_year;
            string cho_month = Convert.ToInt32(_month).ToString("0#");
            // The previous month is the requested month minus one. Month 1 gives "00", which rolls
            // back to December of the year before: year "2024" and month "1" give "2023" and "12",
            // while month "5" gives "2024" and "04".
            string last_month = (Convert.ToInt32(_month) - 1).ToString("0#");
            if (last_month == "00")
            {
                last_year = (Convert.ToInt32(_year) - 1).ToString("0###");
                last_month = "12";
            }
            else
                last_year = Convert.ToInt32(_year).ToString("0###");
            int dCnt = 0;
            int newLowRow = 0;
            int nowD = 0;
            List<string> patientListD = new List<string>();
            List<string> patientListD_birth = new List<string>();
            List<int> patientListD1 = new List<int>();
            List<int> patientListD2 = new List<int>();
            List<int> patientListD3 = new List<int>();
            List<int> patientListD4 = new List<int>();
            List<int> patientListD1_New = new List<int>();
            List<int> patientListD2_New = new List<int>();
            List<int> patientListD3_New = new List<int>();
            List<int> patientListD4_New = new List<int>();
            List<string> strPatientNameList = new List<string>();
            string strMonth2 = "";
            string myResultID = "";

            // The DataView expression SUBSTRING is 1-based, so start 10 with length 6 takes the
            // same characters as 0-based Substring(9, 6), a year-and-month text. Both bounds are
            // six fixed-width digits, so the string comparison orders them like dates: "202312" to
            // "202401" keeps exactly those two months, both included.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + last_year + last_month + "' and Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + cho_year_plus + cho_month + "'";
            //비교하기 쉽도록!!! 아이디  직원ID 평가방식 최근검사결과 
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " + fieldDB.listInfoField_SAM[4][1] + " DESC";
            myResultID = "";

            // Pairing depends on order: a current-month row searches only the previous-month
            // entries collected before it, so the previous-month row of the same person must come
            // earlier in the sorted view for the pair to be found.
            if (tb_SAMData.DefaultView.Count > 0)
            {
                // Called after the filter and sort are set, and its result is read by view
                // position i, so index i refers to the same row as DefaultView[i]. A value of 1
                // skips the row before it is stored or compared.
                int[] arrSelDayUse_SAM = GetNoUsedData(tb_SAMData, 1);
                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    // ItemArray gives the row's values by column position, and every later read
                    // uses these fixed positions rather than column names.
                    DataRow drSAMCur = tb_SAMData.DefaultView[i].Row;
                    object[] rowSAMCur = drSAMCur.ItemArray;
                    strMonth2 = rowSAMCur[236].ToString().Substring(9, 4);
                    if (arrSelDayUse_SAM[i] == 1)
                        continue; //매평가일에 평가실시안할장기요양등급자 .. 제외
                    // The filter already limits the rows to two consecutive months, whose month
                    // digits always differ, so comparing only the two-digit month at 0-based
                    // position 13 is enough to split them. For a January request, "12" rows are
                    // stored and "01" rows go to the else branch. A value shorter than 15
                    // characters makes Substring throw ArgumentOutOfRangeException.
                    if (rowSAMCur[236].ToString().Substring(13, 2) == last_month)
                    {
                        // These eleven lists are parallel, one entry per stored previous-month
                        // row, so they must always be appended together for index y to refer to
                        // the same row in each.
                        patientListD.Add(rowSAMCur[1].ToString());
                        patientListD_birth.Add(rowSAMCur[2].ToString());
                        strPatientNameList.Add(rowSAMCur[3].ToString());

                        // Convert.ToInt32 throws InvalidCastException on a DBNull cell, so a blank
                        // score or stage value in a previous-month row stops the whole method.
                        patientListD1.Add(Convert.ToInt32(rowSAMCur[67]));
                        patientListD2.Add(Convert.ToInt32(rowSAMCur[68]));
                        patientListD3.Add(Convert.ToInt32(rowSAMCur[69]));
                        patientListD4.Add(Convert.ToInt32(rowSAMCur[70]));

                        patientListD1_New.Add(Convert.ToInt32(rowSAMCur[180]));
                        patientListD2_New.Add(Convert.ToInt32(rowSAMCur[181]));
                        patientListD3_New.Add(Convert.ToInt32(rowSAMCur[182]));
                        patientListD4_New.Add(Convert.ToInt32(rowSAMCur[183]));

                        newLowRow++;
                    }
                    else
                    {
                        // A linear search over the stored entries that picks the first one whose
                        // columns 2 and 3 equal this row's text exactly, with no trimming or case
                        // folding.
                        for (int y = 0; y < strPatientNameList.Count; y++)
                        {
                            if (rowSAMCur[2].ToString() == patientListD_birth[y] && rowSAMCur[3].ToString() == strPatientNameList[y])

                            {
                                // When m_이전환자평가표적용제외할것인지 is true, only column 5 equal to "2"
                                // passes; when it is false, any value but "1" passes, including
                                // empty text. The test reads the current row, not entry y, so if
                                // it fails at the first match it fails at every later match, and
                                // the row adds nothing.
                                if ((m_이전환자평가표적용제외할것인지 && rowSAMCur[5].ToString() == "2") || (!m_이전환자평가표적용제외할것인지 && rowSAMCur[5].ToString() != "1"))
                                {
                                    // A pair counts as low only if every one of the four scores is
                                    // below 3 in both months. Previous (2,1,0,2) with current
                                    // (1,1,2,0) passes, but a single 3 in either month fails.
                                    if (Convert.ToInt32(patientListD1[y]) < 3 && Convert.ToInt32(patientListD2[y]) < 3 && Convert.ToInt32(patientListD3[y]) < 3 && Convert.ToInt32(patientListD4[y]) < 3
                                        && Convert.ToInt32(rowSAMCur[67]) < 3 && Convert.ToInt32(rowSAMCur[68]) < 3 && Convert.ToInt32(rowSAMCur[69]) < 3 && Convert.ToInt32(rowSAMCur[70]) < 3)

                                    {

                                        // Column 1 of the current row, trimmed, is recorded for
                                        // every low pair, whether or not the stage test below also
                                        // holds.
                                        _listLowName.Add(rowSAMCur[1].ToString().Trim());

                                        dCnt++;

                                        // The stage values are new only when all four were zero in
                                        // the previous month and their sum is at least one now:
                                        // previous (0,0,0,0) with current (0,1,0,0) qualifies, and
                                        // previous (1,0,0,0) with current (1,0,0,0) does not.
                                        if (patientListD1_New[y] + patientListD2_New[y] + patientListD3_New[y] + patientListD4_New[y] == 0 && Convert.ToInt32(rowSAMCur[180].ToString()) + Convert.ToInt32(rowSAMCur[181].ToString()) + Convert.ToInt32(rowSAMCur[182].ToString()) + Convert.ToInt32(rowSAMCur[183].ToString()) >= 1)
                                        {
                                            _listNewLowName.Add(rowSAMCur[1].ToString().Trim());
                                            nowD++;
                                        }
                                    }

                                    // Once the column 5 test has passed, the search stops whether
                                    // or not the low test held, so a second stored entry for the
                                    // same person is never considered.
                                    y = strPatientNameList.Count;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (dCnt == 0)
                {
                    dCnt = 1;
                }
            }

            // Always the empty string assigned at the start; callers read the ref lists instead.
            return strEstiOut;
        }



        /// <summary>
        /// Applies the same pairing, column 5 and low tests as GetProprietyEstimate_newlow. Only
        /// pairs that meet the new-stage test produce output: two table rows per person, the
        /// previous month first and then the requested month. A new table is built on each call,
        /// and an empty view gives a table with headers and no rows.
        /// </summary>
        public DataTable ProprietyEstimate_newlowDetail(string _year, string _month)
        {
            DataTable resultNewLow = new DataTable();
            ///====================61_8_1.낮은점수대불필요접수 평가
            /////==  낮은점수대 불필요접수 (X521)
            ////                 = 전체 낮은 점수대 접수(58문항 72점 이하) 환자 중
            ////                   낮은 점수대 불필요접수 환자 수(한번 낮은 점수 받은 경우)  

            string cho_year = _year;
            string cho_year_plus = Convert.ToInt32(_year).ToString("0###");

            string last_year;
            string cho_month = Convert.ToInt32(_month).ToString("0#");
            // Same previous-month derivation as in GetProprietyEstimate_newlow: month 1 rolls back
            // to "12" of the year before.
            string last_month = (Convert.ToInt32(_month) - 1).ToString("0#");
            if (last_month == "00")
            {
                last_year = (Convert.ToInt32(_year) - 1).ToString("0###");
                last_month = "12";
            }
            else
                last_year = Convert.ToInt32(_year).ToString("0###");
            int dCnt = 0;
            int ncCnt = 0;
            List<string> patientListD = new List<string>();
            List<string> patientListD_birth = new List<string>();
            List<int> patientListD1 = new List<int>();
            List<int> patientListD2 = new List<int>();
            List<int> patientListD3 = new List<int>();
            List<int> patientListD4 = new List<int>();
            List<int> patientListD1_New = new List<int>();
            List<int> patientListD2_New = new List<int>();
            List<int> patientListD3_New = new List<int>();
            List<int> patientListD4_New = new List<int>();
            List<string> strPatientNameList = new List<string>();

            string patientName = "";
            string patientBirth = "";
            string strMonth2 = "";
            string myResultID = "";
            tb_SAMData.DefaultView.RowFilter = "";
            // Same two-month range filter and sort as in GetProprietyEstimate_newlow. The filter
            // is cleared first and then replaced, so only this expression applies.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + last_year + last_month + "' and Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + cho_year_plus + cho_month + "'";
            //비교하기 쉽도록!!! 아이디  직원ID 평가방식 최근검사결과 
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " + fieldDB.listInfoField_SAM[4][1] + " DESC";
            myResultID = "";

            // Eleven text columns: two identity columns, a month label, four score labels and four
            // raw stage values. The output lists fill the columns from index 2 onward, so the
            // lists must keep this order: month label, the labels for scores 67–70, then values
            // 180–183.
            resultNewLow.Columns.Add("이름");
            resultNewLow.Columns.Add("생년월일");
            resultNewLow.Columns.Add("달");
            resultNewLow.Columns.Add("체위변경");
            resultNewLow.Columns.Add("일어나앉기");
            resultNewLow.Columns.Add("옮겨앉기");
            resultNewLow.Columns.Add("방 밖으로 나오기");
            resultNewLow.Columns.Add("압박궤양1단계");
            resultNewLow.Columns.Add("압박궤양2단계");
            resultNewLow.Columns.Add("압박궤양3단계");
            resultNewLow.Columns.Add("압박궤양4단계");

            if (tb_SAMData.DefaultView.Count > 0)
            {
                // Its result is indexed by position in the filtered and sorted view, so it is read
                // with the same i as DefaultView[i].
                int[] arrSelDayUse_SAM = GetNoUsedData(tb_SAMData, 1);
                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow drSAMCur = tb_SAMData.DefaultView[i].Row;
                    object[] rowSAMCur = drSAMCur.ItemArray;
                    strMonth2 = rowSAMCur[236].ToString().Substring(9, 4);
                    if (arrSelDayUse_SAM[i] == 1)
                        continue; //매평가일에 평가실시안할장기요양등급자 .. 제외
                    // Previous-month rows are stored in the parallel lists, and rows of the
                    // requested month are paired against them below.
                    if (rowSAMCur[236].ToString().Substring(13, 2) == last_month)
                    {
                        patientListD.Add(rowSAMCur[1].ToString());
                        patientListD_birth.Add(rowSAMCur[2].ToString());
                        strPatientNameList.Add(rowSAMCur[3].ToString());

                        patientListD1.Add(Convert.ToInt32(rowSAMCur[67]));
                        patientListD2.Add(Convert.ToInt32(rowSAMCur[68]));
                        patientListD3.Add(Convert.ToInt32(rowSAMCur[69]));
                        patientListD4.Add(Convert.ToInt32(rowSAMCur[70]));


                        patientListD1_New.Add(Convert.ToInt32(rowSAMCur[180]));
                        patientListD2_New.Add(Convert.ToInt32(rowSAMCur[181]));
                        patientListD3_New.Add(Convert.ToInt32(rowSAMCur[182]));
                        patientListD4_New.Add(Convert.ToInt32(rowSAMCur[183]));

                        dCnt++;
                    }
                    else
                    {

                        for (int y = 0; y < strPatientNameList.Count; y++)
                        {
                            // First stored entry with matching columns 2 and 3, compared exactly
                            // as in GetProprietyEstimate_newlow.
                            if (rowSAMCur[2].ToString() == patientListD_birth[y] && rowSAMCur[3].ToString() == strPatientNameList[y])
                            {
                                if ((m_이전환자평가표적용제외할것인지 && rowSAMCur[5].ToString() == "2") || (!m_이전환자평가표적용제외할것인지 && rowSAMCur[5].ToString() != "1"))
                                {
                                    // The same all-below-3 test on both months as in
                                    // GetProprietyEstimate_newlow. Low pairs without new stage
                                    // values produce no rows here.
                                    if (Convert.ToInt32(patientListD1[y]) < 3 && Convert.ToInt32(patientListD2[y]) < 3 && Convert.ToInt32(patientListD3[y]) < 3 && Convert.ToInt32(patientListD4[y]) < 3 && Convert.ToInt32(rowSAMCur[67]) < 3 && Convert.ToInt32(rowSAMCur[68]) < 3 && Convert.ToInt32(rowSAMCur[69]) < 3 && Convert.ToInt32(rowSAMCur[70]) < 3)

                                    {
                                        // The same new-stage test: all zero in the previous month
                                        // and a sum of at least one now.
                                        if (patientListD1_New[y] + patientListD2_New[y] + patientListD3_New[y] + patientListD4_New[y] == 0 && Convert.ToInt32(rowSAMCur[180].ToString()) + Convert.ToInt32(rowSAMCur[181].ToString()) + Convert.ToInt32(rowSAMCur[182].ToString()) + Convert.ToInt32(rowSAMCur[183].ToString()) >= 1)
                                        {
                                            List<string> new_score_list = new List<String>();

                                            List<string> new_date_list = new List<String>();

                                            string name = "";
                                            string birth = "";
                                            name = rowSAMCur[1].ToString().Trim();
                                            // Only the first six characters of column 2 are shown.
                                            // Shorter text makes Substring throw
                                            // ArgumentOutOfRangeException.
                                            birth = rowSAMCur[2].ToString().Substring(0, 6);

                                            // new_score_list holds the requested month's row. Its
                                            // label comes from _month without padding, so "03"
                                            // gives "3월".
                                            new_score_list.Add(Convert.ToInt32(_month).ToString() + "월");

                                            // new_date_list holds the previous month's row despite
                                            // its name. January gives "12월" and any other month
                                            // gives month minus one, so "03" gives "2월".
                                            if (Convert.ToInt32(_month) == 1)
                                                new_date_list.Add("12월");
                                            else
                                                new_date_list.Add((Convert.ToInt32(_month) - 1).ToString() + "월");
                                            dCnt++;


                                            // Maps score codes 0–4 and 8 to text labels. Any other
                                            // code adds no entry, so every later entry moves one
                                            // column left and the last column stays empty. The
                                            // four switches on the current row run in order 67,
                                            // 68, 69, 70 to match the four score headers.
                                            switch (Convert.ToInt32(rowSAMCur[67]))
                                            {
                                                case 0:
                                                    new_score_list.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    new_score_list.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    new_score_list.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    new_score_list.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    new_score_list.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    new_score_list.Add("행위 발생안함");
                                                    break;
                                            }

                                            switch (Convert.ToInt32(rowSAMCur[68]))
                                            {
                                                case 0:
                                                    new_score_list.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    new_score_list.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    new_score_list.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    new_score_list.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    new_score_list.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    new_score_list.Add("행위 발생안함");
                                                    break;
                                            }

                                            switch (Convert.ToInt32(rowSAMCur[69]))
                                            {
                                                case 0:
                                                    new_score_list.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    new_score_list.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    new_score_list.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    new_score_list.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    new_score_list.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    new_score_list.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowSAMCur[70]))
                                            {
                                                case 0:
                                                    new_score_list.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    new_score_list.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    new_score_list.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    new_score_list.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    new_score_list.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    new_score_list.Add("행위 발생안함");
                                                    break;
                                            }

                                            // The same mapping applied to the stored
                                            // previous-month scores at index y, in the same column
                                            // order.
                                            switch (Convert.ToInt32(patientListD1[y]))
                                            {
                                                case 0:
                                                    new_date_list.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    new_date_list.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    new_date_list.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    new_date_list.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    new_date_list.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    new_date_list.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(patientListD2[y]))
                                            {
                                                case 0:
                                                    new_date_list.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    new_date_list.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    new_date_list.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    new_date_list.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    new_date_list.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    new_date_list.Add("행위 발생안함");
                                                    break;
                                            }

                                            switch (Convert.ToInt32(patientListD3[y]))
                                            {
                                                case 0:
                                                    new_date_list.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    new_date_list.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    new_date_list.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    new_date_list.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    new_date_list.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    new_date_list.Add("행위 발생안함");
                                                    break;
                                            }

                                            switch (Convert.ToInt32(patientListD4[y]))
                                            {
                                                case 0:
                                                    new_date_list.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    new_date_list.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    new_date_list.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    new_date_list.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    new_date_list.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    new_date_list.Add("행위 발생안함");
                                                    break;
                                            }

                                            // Stage values are copied as their raw text, not
                                            // mapped to labels, and fill the four pressure-ulcer
                                            // stage columns in order 180 to 183.
                                            new_score_list.Add(rowSAMCur[180].ToString());
                                            new_score_list.Add(rowSAMCur[181].ToString());
                                            new_score_list.Add(rowSAMCur[182].ToString());
                                            new_score_list.Add(rowSAMCur[183].ToString());


                                            // The previous month's stage values come from the
                                            // parallel lists at the matched index y.
                                            new_date_list.Add(patientListD1_New[y].ToString());
                                            new_date_list.Add(patientListD2_New[y].ToString());
                                            new_date_list.Add(patientListD3_New[y].ToString());
                                            new_date_list.Add(patientListD4_New[y].ToString());

                                            ncCnt++;


                                            // The first row of the pair is the previous month.
                                            // Entries go into columns 2 and up, so nine entries
                                            // fill columns 2–10 exactly, and a shorter list leaves
                                            // the trailing columns null.
                                            DataRow dr = resultNewLow.NewRow();
                                            dr[0] = name;
                                            dr[1] = birth;
                                            for (int Day2 = 0; Day2 < new_date_list.Count; Day2++)
                                            {
                                                dr[Day2 + 2] = new_date_list[Day2];
                                            }

                                            resultNewLow.Rows.Add(dr);
                                            // The second row repeats the same name and birth text
                                            // with the requested month's values, so the pair reads
                                            // previous month and then current month.
                                            dr = resultNewLow.NewRow();
                                            dr[0] = name;
                                            dr[1] = birth;
                                            for (int Day1 = 0; Day1 < new_score_list.Count; Day1++)
                                            {
                                                dr[Day1 + 2] = new_score_list[Day1];
                                            }

                                            resultNewLow.Rows.Add(dr);

                                        }
                                    }
                                    // The search ends after the first entry that passes the column
                                    // 5 test, as in GetProprietyEstimate_newlow.
                                    y = strPatientNameList.Count;
                                    break;
                                }
                            }
                        }

                    }
                }
            }

            // Holds only rows for newly flagged persons, two per pair, in the order they were
            // found in the sorted view.
            return resultNewLow;
        }

        /// <summary>
        /// Appends to both ref lists without clearing them and returns the empty string. Only pairs
        /// where both months have a score of 3 or more and the previous month has a positive stage
        /// sum are classified. The stage count and top stage of the two months are compared to
        /// decide which lists get column 1 of the current row.
        /// </summary>
        public  string GetProprietyEstimate_better(string _curYear, string _curMonth, ref List<string> arrHigh, ref List<string> arrBetterHigh)
        {
            string strEstiOut = "";

            ///====================52_3_보다 더 높은점수 부여 

            string cho_year = _curYear;
            string cho_year_plus = Convert.ToInt32(_curYear).ToString("0###");

            string last_year;
            string cho_month = Convert.ToInt32(_curMonth).ToString("0#");
            // Same previous-month derivation: month 1 gives "12" of the year before, and otherwise
            // the month minus one, padded to two digits.
            string last_month = (Convert.ToInt32(_curMonth) - 1).ToString("0#");
            if (last_month == "00")
            {
                last_year = (Convert.ToInt32(_curYear) - 1).ToString("0###");
                last_month = "12";
            }
            else
                last_year = Convert.ToInt32(_curYear).ToString("0###");

            List<string> patientListD = new List<string>();
            List<string> patientListD_birth = new List<string>();
            List<int> patientListD1 = new List<int>();
            List<int> patientListD2 = new List<int>();
            List<int> patientListD3 = new List<int>();
            List<int> patientListD4 = new List<int>();
            List<int> patientListD1_New = new List<int>();
            List<int> patientListD2_New = new List<int>();
            List<int> patientListD3_New = new List<int>();
            List<int> patientListD4_New = new List<int>();
            List<string> strPatientNameList = new List<string>();

            string myResultID = "";
            string strMonth2 = "";

            // Same inclusive two-month filter on the 0-based characters 9–14 of column 236, with
            // the same sort, replacing any filter set by the other methods.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + last_year + last_month + "' and Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + cho_year_plus + cho_month + "'";
            //비교하기 쉽도록!!! 아이디  직원ID 평가방식 최근검사결과 
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " + fieldDB.listInfoField_SAM[4][1] + " DESC";
            myResultID = "";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                // Indexed by view position i, so it must be read after the filter and sort above
                // are in place.
                int[] arrSelDayUse_SAM = GetNoUsedData(tb_SAMData, 1);
                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow drSAMCur = tb_SAMData.DefaultView[i].Row;
                    object[] rowSAMCur = drSAMCur.ItemArray;
                    strMonth2 = rowSAMCur[236].ToString().Substring(9, 4);
                    if (arrSelDayUse_SAM[i] == 1)
                        continue; //매평가일에 평가실시안할장기요양등급자 .. 제외
                    // Previous-month rows are stored as in the other methods. Unlike them, this
                    // branch keeps no counter.
                    if (rowSAMCur[236].ToString().Substring(13, 2) == last_month)
                    {
                        patientListD.Add(rowSAMCur[1].ToString());
                        patientListD_birth.Add(rowSAMCur[2].ToString());
                        strPatientNameList.Add(rowSAMCur[3].ToString());

                        patientListD1.Add(Convert.ToInt32(rowSAMCur[67]));
                        patientListD2.Add(Convert.ToInt32(rowSAMCur[68]));
                        patientListD3.Add(Convert.ToInt32(rowSAMCur[69]));
                        patientListD4.Add(Convert.ToInt32(rowSAMCur[70]));


                        patientListD1_New.Add(Convert.ToInt32(rowSAMCur[180]));
                        patientListD2_New.Add(Convert.ToInt32(rowSAMCur[181]));
                        patientListD3_New.Add(Convert.ToInt32(rowSAMCur[182]));
                        patientListD4_New.Add(Convert.ToInt32(rowSAMCur[183]));


                    }
                    else
                    {
                        for (int y = 0; y < strPatientNameList.Count; y++)
                        {
                            // Pairs with the first stored entry whose columns 2 and 3 match
                            // exactly.
                            if (rowSAMCur[2].ToString() == patientListD_birth[y] && rowSAMCur[3].ToString() == strPatientNameList[y])
                            {
                                // Same column 5 rule, which depends on the m_이전환자평가표적용제외할것인지 flag
                                // and reads the current row.
                                if ((m_이전환자평가표적용제외할것인지 && rowSAMCur[5].ToString() == "2") || (!m_이전환자평가표적용제외할것인지 && rowSAMCur[5].ToString() != "1"))
                                {
                                    // Needs at least one score of 3 or more in each month.
                                    // Previous (3,0,0,0) with current (1,4,0,0) passes, while
                                    // previous (2,2,2,2) fails whatever the current scores are.
                                    if (((Convert.ToInt32(patientListD1[y]) >= 3 || Convert.ToInt32(patientListD2[y]) >= 3 || Convert.ToInt32(patientListD3[y]) >= 3 || Convert.ToInt32(patientListD4[y]) >= 3)) && (Convert.ToInt32(rowSAMCur[67]) >= 3 || Convert.ToInt32(rowSAMCur[68]) >= 3 || Convert.ToInt32(rowSAMCur[69]) >= 3 || Convert.ToInt32(rowSAMCur[70]) >= 3))
                                    {
                                        int patientListD_NewSum = 0;
                                        // Sum of the previous month's four stage values. If it is
                                        // not positive, the pair is dropped and goes into neither
                                        // list.
                                        patientListD_NewSum = patientListD1_New[y] + patientListD2_New[y] + patientListD3_New[y] + patientListD4_New[y];

                                        if (patientListD_NewSum > 0)
                                        {
                                            // Sum of the current month's four stage values. The
                                            // order of the terms does not change the total.
                                            int newCnt = Convert.ToInt32(rowSAMCur[183]) + Convert.ToInt32(rowSAMCur[182]) + Convert.ToInt32(rowSAMCur[181]) + Convert.ToInt32(rowSAMCur[180]);
                                            int level = 0;
                                            // The top stage is the highest position, checked from
                                            // 4 down to 1, whose previous value is positive:
                                            // (1,0,2,0) gives 3. It stays 0 only when no value is
                                            // positive.
                                            if (patientListD4_New[y] > 0)    //최근점수의 단계가 더 큰경우 
                                                level = 4;
                                            else if (patientListD3_New[y] > 0)
                                                level = 3;
                                            else if (patientListD2_New[y] > 0)
                                                level = 2;
                                            else if (patientListD1_New[y] > 0)
                                                level = 1;

                                            // The same top-stage rule for the current row. It is 0
                                            // when no current stage value is positive, for example
                                            // all zero now.
                                            int new_level = 0;
                                            if (Convert.ToInt32(rowSAMCur[183]) > 0)
                                                new_level = 4;
                                            else if (Convert.ToInt32(rowSAMCur[182]) > 0)
                                                new_level = 3;
                                            else if (Convert.ToInt32(rowSAMCur[181]) > 0)
                                                new_level = 2;
                                            else if (Convert.ToInt32(rowSAMCur[180]) > 0)
                                                new_level = 1;

                                            bool taB = false;  //더 높은점수 부여
                                            bool taS = false;  //더 낮은점수 부여

                                            // taB is set when the previous count or top stage is
                                            // larger, and taS when the current count or top stage
                                            // is larger. Both can hold: previous (0,0,1,0), sum 1
                                            // top 3, against current (2,0,0,0), sum 2 top 1, sets
                                            // taB through the stage and taS through the count.
                                            if (patientListD_NewSum > newCnt || level > new_level)
                                                taB = true;
                                            if (patientListD_NewSum < newCnt || level < new_level)
                                                taS = true;

                                            // Added unless both flags are set. Unchanged pairs
                                            // with neither flag and one-direction pairs are
                                            // recorded, and only the mixed case above is left out.
                                            if (!taB || !taS)
                                                arrHigh.Add(rowSAMCur[1].ToString().Trim());
                                            // Only when the previous month was larger and never
                                            // smaller. Previous (0,1,0,0), sum 1 top 2, against
                                            // current (1,0,0,0), sum 1 top 1, lands in both lists,
                                            // and a current row with all stages zero after a
                                            // positive previous month does too.
                                            if (taB && !taS)
                                            {
                                                arrBetterHigh.Add(rowSAMCur[1].ToString().Trim());
                                            }
                                        }
                                    }
                                    // Stops the search after the first entry that passes the
                                    // column 5 test, so a duplicate stored entry is never
                                    // considered.
                                    y = strPatientNameList.Count;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The empty string set at the start; the classification is returned only through
            // arrHigh and arrBetterHigh.
            return strEstiOut;
        }

    }
}
