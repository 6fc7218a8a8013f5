/*
 * Compares each patient's record for a given month with the same patient's record for the month
 * before, for three measures held in tb_SAMData: ten ADL items, pain columns 158–161, and columns
 * 180–183 with follow-up columns 196–199. Each method sets the row filter and sort of the table's
 * single default view to a two-month window read from field 236, then walks the view in order
 * alongside a flag array from GetNoUsedData indexed by view position. Previous-month rows are
 * stored in parallel lists, and each later current-month row is matched against them by columns 2
 * and 3 and the m_이전환자평가표적용제외할것인지 flag. The ADL method returns a table of label rows, while the
 * other two append names to the caller's lists, and all three leave their filter and sort on the
 * view.
 */
namespace DradaRel.DBCtrl {
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using DradaRel;
    
    public partial class MDData {
        /// <summary>
        /// Returns a table with two rows per patient whose ten ADL items (columns 62–71) improved
        /// from the previous month to the given month. The previous month comes first, then the
        /// current month. Codes 0–4 and 8 are shown as their labels: 0 is 완전 자립 and 4 is 전적인 도움.
        /// </summary>
        public DataTable ProprietyEstimate_ImpAdLDetail(string _year, string _month) {
            // The result table. Its columns are added once below, and rows are only ever added to
            // it in pairs, so its row count is always even.
            DataTable dt = new DataTable();
            string year = _year;
            // Holds the given year padded to four digits, for example "2023". It is used as the
            // upper bound of the window.
            string _2YearAgo = System.Convert.ToInt32(_year).ToString("0###");
            // Assigned on both branches below. For months 2 to 12 it equals the given year, so
            // both window bounds share a year, for example '202302' to '202303'. Only month 1
            // moves it back one year.
            string prevYear_ImprvAdl;
            // Two-digit form of the given month, for example "3" becomes "03", to match the yyyyMM
            // text in field 236.
            string BE_MonthToCompare_ImprvAdl = System.Convert.ToInt32(_month).ToString("0#");
            // The month text must parse as an integer, or Convert.ToInt32 throws FormatException.
            // Month "12" gives "11", and month "1" gives "00", which the test below catches. The
            // "0#" format keeps single digits two characters wide, which matches the two
            // characters that Substring(13, 2) reads from field 236 in the loop.
            string prevMonth_ImprvAdl = (System.Convert.ToInt32(_month) - 1).ToString("0#");
            // Month 1 gives "00", which wraps to December of the year before: year "2023", month
            // "1" gives "2022" and "12".
            if ((prevMonth_ImprvAdl == "00")) {
                // Uses the same four-digit pattern as the upper bound, so that each concatenated
                // bound stays six characters: "2022" plus "12" gives "202212".
                prevYear_ImprvAdl = (System.Convert.ToInt32(_year) - 1).ToString("0###");
                prevMonth_ImprvAdl = "12";
            }
            else {
                prevYear_ImprvAdl = System.Convert.ToInt32(_year).ToString("0###");
            }
            // Previous-month rows are stored across these parallel lists. Every list gets exactly
            // one entry per stored row, and all are appended together, so an index j names the
            // same stored row in every list and all lists share one length.
            List<string> listResident = new List<string>();
            List<string> listBehosDate = new List<string>();
            // The ten ADL lists hold columns 62 to 71 in this order: P 62, C 63, B_1 64, B_2 65,
            // B_3 66, T_1 67, T_2 68, U 69, R 70, Y 71. The label switches and the result columns
            // follow the same order.
            List<int> listDown_P = new List<int>();
            List<int> listDown_C = new List<int>();
            List<int> listDown_B_1 = new List<int>();
            List<int> listDown_B_2 = new List<int>();
            List<int> listDown_B_3 = new List<int>();
            List<int> listDown_T_1 = new List<int>();
            List<int> listDown_T_2 = new List<int>();
            List<int> listDown_U = new List<int>();
            List<int> listDown_R = new List<int>();
            List<int> listDown_Y = new List<int>();
            // M_1, M_2 and S hold columns 33, 226 and 223. Only the bAdlImprBed1 test reads them,
            // and they never appear in the result table.
            List<int> listDown_M_1 = new List<int>();
            List<int> listDown_M_2 = new List<int>();
            List<int> listDown_S = new List<int>();
            // Declared outside the loop but assigned again on every match, so at any moment they
            // describe only the pair currently being compared.
            bool bAdlImprBed1 = false;
            bool bAdlImprBed5 = false;
            // listData collects the previous-month labels and listData2 the current-month labels.
            // Each starts with one month label, followed by up to ten item labels.
            List<string> listData = new List<string>();
            List<string> listData2 = new List<string>();
            // Clears any filter left on the shared default view by earlier use before the new one
            // is built.
            tb_SAMData.DefaultView.RowFilter = "";
            // dv, dvTemp and tb_SAMData.DefaultView are all the table's single default view. The
            // filter and sort set here stay on it after this method returns.
            DataView dv = tb_SAMData.DefaultView;
            // DataColumn expression SUBSTRING is 1-based, so (10, 6) takes the yyyyMM at 0-based
            // index 9, the same characters read by Substring(9, 4) and Substring(13, 2) below.
            // Because both bounds are fixed six-digit strings, the comparison is by text. For year
            // "2023", month "1" the window is '202212' to '202301', so only the previous and the
            // given month pass.
            dv.RowFilter = (("Substring(" 
                            + (fieldDB.listInfoField_SAM[236][1] 
                            + (", 10, 6) >= \'" 
                            + (prevYear_ImprvAdl 
                            + (prevMonth_ImprvAdl 
                            + ("\' and Substring(" 
                            + (fieldDB.listInfoField_SAM[236][1] 
                            + (", 10, 6) <= \'" 
                            + (_2YearAgo + (BE_MonthToCompare_ImprvAdl + "\'")))))))))));
            // This is the same object as dv, so the sort applies to the rows already filtered
            // above and not to a separate copy.
            DataView dvTemp = tb_SAMData.DefaultView;
            // Matching depends on every previous-month row being read before the current-month
            // rows it is compared with. The ascending sort on field 236 is what puts them first.
            // Within equal keys, field 4 descending decides which duplicate is stored first, and
            // the first stored one is the one matched.
            dvTemp.Sort = (fieldDB.listInfoField_SAM[236][1] 
                        + (" ASC, " 
                        + (fieldDB.listInfoField_SAM[1][1] 
                        + (" ASC, " 
                        + (fieldDB.listInfoField_SAM[2][1] 
                        + (" ASC, " + (fieldDB.listInfoField_SAM[4][1] + " DESC")))))));
            string changeMonth = "";
            // Thirteen text columns: the name, the six-character value from column 2, the month
            // label, and then one column per ADL item in the order of columns 62 to 71. The label
            // lists are filled in that same order and copied by position, so reordering either the
            // columns or the switches would misalign every row.
            dt.Columns.Add("이름");
            dt.Columns.Add("생년월일");
            dt.Columns.Add("달");
            dt.Columns.Add("옷벗고 입기");
            dt.Columns.Add("세수하기");
            dt.Columns.Add("양치질하기");
            dt.Columns.Add("목욕하기");
            dt.Columns.Add("식사하기");
            dt.Columns.Add("체위변경");
            dt.Columns.Add("일어나앉기");
            dt.Columns.Add("옮겨앉기");
            dt.Columns.Add("방밖으로나오기");
            dt.Columns.Add("화장실 사용하기");
            // Count already reflects the new filter. When it is zero, GetNoUsedData and the loop
            // are skipped, and only the empty column layout is returned.
            if ((tb_SAMData.DefaultView.Count > 0)) {
                // The loop reads flag i for the i-th row of the filtered, sorted view, so this
                // array must follow that view's order and length. It is therefore fetched only
                // after the filter and sort are in place.
                int[] noused = GetNoUsedData(tb_SAMData, 1);
                // Nothing inside the loop changes the view's filter or sort, so Count stays fixed
                // while the loop runs, and i always indexes the same rows as noused.
                for (
                int i = 0; (i < tb_SAMData.DefaultView.Count); i = (i + 1)) {
                    // ItemArray gives the row's values by column position, so data[n] is the n-th
                    // column of tb_SAMData. Every number used below is such a position.
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    object[] data = row.ItemArray;
                    // Field 236 must hold at least 15 characters, or this Substring and the month
                    // check below throw ArgumentOutOfRangeException.
                    changeMonth = data[236].ToString().Substring(9, 4);
                    // A skipped row is never stored or matched. If it is a previous-month row, its
                    // patient has no baseline and is left out.
                    if ((noused[i] == 1)) {
                        continue;
                    }
                    // Any row that is not from the previous month is taken as a current-month row.
                    // The filter leaves only these two months.
                    if ((data[236].ToString().Substring(13, 2) == prevMonth_ImprvAdl)) {
                        // Stores the previous-month row under the next index. A patient with two
                        // previous-month rows in the window gets two entries, and the match loop
                        // below uses whichever was stored first.
                        listResident.Add(data[2].ToString());
                        listBehosDate.Add(data[3].ToString());
                        // Convert.ToInt32 throws on DBNull or non-numeric text, so every scored
                        // column must be filled for rows in the window.
                        listDown_P.Add(System.Convert.ToInt32(data[62]));
                        listDown_C.Add(System.Convert.ToInt32(data[63]));
                        listDown_B_1.Add(System.Convert.ToInt32(data[64]));
                        listDown_B_2.Add(System.Convert.ToInt32(data[65]));
                        listDown_B_3.Add(System.Convert.ToInt32(data[66]));
                        listDown_T_1.Add(System.Convert.ToInt32(data[67]));
                        listDown_T_2.Add(System.Convert.ToInt32(data[68]));
                        listDown_U.Add(System.Convert.ToInt32(data[69]));
                        listDown_R.Add(System.Convert.ToInt32(data[70]));
                        listDown_Y.Add(System.Convert.ToInt32(data[71]));
                        listDown_M_1.Add(System.Convert.ToInt32(data[33]));
                        listDown_M_2.Add(System.Convert.ToInt32(data[226]));
                        listDown_S.Add(System.Convert.ToInt32(data[223]));
                    }
                    else {
                        // Scans the stored previous-month rows in stored order. A current row with
                        // no matching entry adds nothing. Each current row scans on its own, so
                        // two current-month rows that both match the same entry each produce their
                        // own pair of output rows.
                        for (
                        int j = 0; (j < listResident.Count); j = (j + 1)) {
                            // A current-month row matches a stored entry when columns 2 and 3 are
                            // equal. It must also satisfy m_이전환자평가표적용제외할것인지: when that flag is
                            // true, column 5 must be "2"; when it is false, column 5 must not be
                            // "1".
                            if ((((data[2].ToString() == listResident[j])  && (data[3].ToString() == listBehosDate[j])) 
                                        && ((m_이전환자평가표적용제외할것인지  && (data[5].ToString() == "2")) 
                                        || ((m_이전환자평가표적용제외할것인지  == false) 
                                        && (data[5].ToString() != "1"))))) {
                                // Plain sum of the ten previous-month items, columns 62–71. Here
                                // code 8 counts as 8, unlike the four-item score below.
                                int n_IAdLBefore = (listDown_P[j] 
                                            + (listDown_C[j] 
                                            + (listDown_B_1[j] 
                                            + (listDown_B_2[j] 
                                            + (listDown_B_3[j] 
                                            + (listDown_T_1[j] 
                                            + (listDown_T_2[j] 
                                            + (listDown_U[j] 
                                            + (listDown_R[j] + listDown_Y[j])))))))));
                                // Ten-item sum of the current row, taken from the same columns.
                                // Its difference from n_IAdLBefore decides listing below. Because
                                // a code 8 counts as 8 on either side, an item that changes
                                // between 8 and a code from 0 to 4 moves the sum by four or more
                                // points on its own.
                                int n_IAdLCurrent = (System.Convert.ToInt32(data[62]) 
                                            + (System.Convert.ToInt32(data[63]) 
                                            + (System.Convert.ToInt32(data[64]) 
                                            + (System.Convert.ToInt32(data[65]) 
                                            + (System.Convert.ToInt32(data[66]) 
                                            + (System.Convert.ToInt32(data[67]) 
                                            + (System.Convert.ToInt32(data[68]) 
                                            + (System.Convert.ToInt32(data[69]) 
                                            + (System.Convert.ToInt32(data[70]) + System.Convert.ToInt32(data[71]))))))))));
                                // Four-item score from previous items B_3, T_1, U and Y. Code 8
                                // counts 5 and any other code counts its value plus 1, so codes
                                // 0–4 give 4 to 20. Example: 2, 3, 1, 8 give 3 + 4 + 2 + 5 = 14.
                                int n_BeforeDmsAdl = 0;
                                if ((listDown_B_3[j] == 8)) {
                                    n_BeforeDmsAdl = (n_BeforeDmsAdl + 5);
                                }
                                else {
                                    n_BeforeDmsAdl = (n_BeforeDmsAdl + (listDown_B_3[j] + 1));
                                }
                                if ((listDown_T_1[j] == 8)) {
                                    n_BeforeDmsAdl = (n_BeforeDmsAdl + 5);
                                }
                                else {
                                    n_BeforeDmsAdl = (n_BeforeDmsAdl + (listDown_T_1[j] + 1));
                                }
                                if ((listDown_U[j] == 8)) {
                                    n_BeforeDmsAdl = (n_BeforeDmsAdl + 5);
                                }
                                else {
                                    n_BeforeDmsAdl = (n_BeforeDmsAdl + (listDown_U[j] + 1));
                                }
                                if ((listDown_Y[j] == 8)) {
                                    n_BeforeDmsAdl = (n_BeforeDmsAdl + 5);
                                }
                                else {
                                    n_BeforeDmsAdl = (n_BeforeDmsAdl + (listDown_Y[j] + 1));
                                }
                                // Current-row four-item score, built from columns 66, 67, 69 and
                                // 71 in the same order as the previous-row score, so the two are
                                // scored alike. Example: current codes 1, 1, 0 and 8 give 2 + 2 +
                                // 1 + 5 = 10, which is below the threshold of 11 used next.
                                int n_CurrentDmsAdl = 0;
                                if ((System.Convert.ToInt32(data[66]) == 8)) {
                                    n_CurrentDmsAdl = (n_CurrentDmsAdl + 5);
                                }
                                else {
                                    n_CurrentDmsAdl = (n_CurrentDmsAdl + (System.Convert.ToInt32(data[66]) + 1));
                                }
                                if ((System.Convert.ToInt32(data[67]) == 8)) {
                                    n_CurrentDmsAdl = (n_CurrentDmsAdl + 5);
                                }
                                else {
                                    n_CurrentDmsAdl = (n_CurrentDmsAdl + (System.Convert.ToInt32(data[67]) + 1));
                                }
                                if ((System.Convert.ToInt32(data[69]) == 8)) {
                                    n_CurrentDmsAdl = (n_CurrentDmsAdl + 5);
                                }
                                else {
                                    n_CurrentDmsAdl = (n_CurrentDmsAdl + (System.Convert.ToInt32(data[69]) + 1));
                                }
                                if ((System.Convert.ToInt32(data[71]) == 8)) {
                                    n_CurrentDmsAdl = (n_CurrentDmsAdl + 5);
                                }
                                else {
                                    n_CurrentDmsAdl = (n_CurrentDmsAdl + (System.Convert.ToInt32(data[71]) + 1));
                                }
                                // Set on the previous row when its four-item score is at least 11
                                // and any of columns 33, 226 or 223 was 1. Both branches assign
                                // it, so no value carries over from an earlier patient.
                                if (n_BeforeDmsAdl >= 11 && (listDown_M_1[j] == 1 || listDown_M_2[j] == 1 || listDown_S[j] == 1))
                                {
                                    bAdlImprBed1 = true;
                                }
                                else
                                {
                                    bAdlImprBed1 = false;
                                }

                                // Same test as for the previous row, applied to the current row's
                                // columns 66, 67, 69, 71 and 33, 226, 223.
                                if (n_CurrentDmsAdl >= 11 && (System.Convert.ToInt32(data[33]) == 1 || System.Convert.ToInt32(data[226]) == 1 || System.Convert.ToInt32(data[223]) == 1)) {
                                    bAdlImprBed5 = true;
                                }
                                else {
                                    bAdlImprBed5 = false;
                                }
                                // A matched patient is considered only if at least one previous
                                // item had a code above 1, code 8 included, and is dropped when
                                // both bAdlImprBed1 and bAdlImprBed5 are true. Example: a patient
                                // whose previous items are all 0 or 1 is never listed. A previous
                                // four-item score of 14 with column 33 at 1, plus a current score
                                // of 12 with column 226 at 1, sets both flags and drops the
                                // patient whatever the ten-item sums do.
                                if ((listDown_P[j] > 1 
                                            || (listDown_C[j] > 1 
                                            || (listDown_B_1[j] > 1 
                                            || (listDown_B_2[j] > 1 
                                            || (listDown_B_3[j] > 1 
                                            || (listDown_T_1[j] > 1 
                                            || (listDown_T_2[j] > 1 
                                            || (listDown_U[j] > 1 
                                            || (listDown_R[j] > 1 
                                            || (listDown_Y[j] > 1)))))))))) && !(bAdlImprBed1 && bAdlImprBed5))
                                {
                                    // Listed only when the ten-item sum fell by at least 2.
                                    // Example: 14 before and 12 now gives 2 and is listed; 14 and
                                    // 13 gives 1 and is not.
                                    if ((n_IAdLBefore - n_IAdLCurrent) > 1) {
                                        // The two label lists are reused for each listed patient,
                                        // so they are emptied before each pair is built.
                                        listData.Clear();
                                        listData2.Clear();
                                        // The name comes from the current row's column 1 and is
                                        // written into both rows of the pair.
                                        string _name = data[1].ToString();
                                        // Takes the first six characters of column 2; it throws
                                        // ArgumentOutOfRangeException when the value is shorter.
                                        string _birth = data[2].ToString().Substring(0, 6);
                                        // The current row starts with the month number without a
                                        // leading zero, for example "3월".
                                        listData2.Add((System.Convert.ToInt32(_month).ToString() + "월"));
                                        // The previous-month label wraps to "12월" when the given
                                        // month is 1.
                                        if ((System.Convert.ToInt32(_month) == 1)) {
                                            listData.Add("12월");
                                        }
                                        else {
                                            listData.Add(((System.Convert.ToInt32(_month) - 1).ToString() + "월"));
                                        }

                                        // Codes 0–4 and 8 each add one label; any other value adds
                                        // nothing for that item.
                                        switch (System.Convert.ToInt32(data[62])) {
                                            case 0:
                                                listData2.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData2.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData2.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData2.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData2.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData2.Add("행위 발생안함");
                                                break;
                                        }
                                        // Each of the following switches handles one column, 63
                                        // through 71, with the same code-to-label mapping as the
                                        // switch above. The previous-month switches further down
                                        // repeat it again, so any label change must be made in all
                                        // twenty switches.
                                        switch (System.Convert.ToInt32(data[63])) {
                                            case 0:
                                                listData2.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData2.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData2.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData2.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData2.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData2.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (System.Convert.ToInt32(data[64])) {
                                            case 0:
                                                listData2.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData2.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData2.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData2.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData2.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData2.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (System.Convert.ToInt32(data[65])) {
                                            case 0:
                                                listData2.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData2.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData2.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData2.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData2.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData2.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (System.Convert.ToInt32(data[66])) {
                                            case 0:
                                                listData2.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData2.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData2.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData2.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData2.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData2.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (System.Convert.ToInt32(data[67])) {
                                            case 0:
                                                listData2.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData2.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData2.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData2.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData2.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData2.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (System.Convert.ToInt32(data[68])) {
                                            case 0:
                                                listData2.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData2.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData2.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData2.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData2.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData2.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (System.Convert.ToInt32(data[69])) {
                                            case 0:
                                                listData2.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData2.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData2.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData2.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData2.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData2.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (System.Convert.ToInt32(data[70])) {
                                            case 0:
                                                listData2.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData2.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData2.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData2.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData2.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData2.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (System.Convert.ToInt32(data[71])) {
                                            case 0:
                                                listData2.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData2.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData2.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData2.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData2.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData2.Add("행위 발생안함");
                                                break;
                                        }
                                        // Previous-month labels come from the stored lists, in the
                                        // same item order as the current-row labels.
                                        switch (listDown_P[j]) {
                                            case 0:
                                                listData.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (listDown_C[j]) {
                                            case 0:
                                                listData.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (listDown_B_1[j]) {
                                            case 0:
                                                listData.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (listDown_B_2[j]) {
                                            case 0:
                                                listData.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (listDown_B_3[j]) {
                                            case 0:
                                                listData.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (listDown_T_1[j]) {
                                            case 0:
                                                listData.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (listDown_T_2[j]) {
                                            case 0:
                                                listData.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (listDown_U[j]) {
                                            case 0:
                                                listData.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (listDown_R[j]) {
                                            case 0:
                                                listData.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (listDown_Y[j]) {
                                            case 0:
                                                listData.Add("완전 자립");
                                                break;
                                            case 1:
                                                listData.Add("감독 필요");
                                                break;
                                            case 2:
                                                listData.Add("약간의 도움");
                                                break;
                                            case 3:
                                                listData.Add("상당한 도움");
                                                break;
                                            case 4:
                                                listData.Add("전적인 도움");
                                                break;
                                            case 8:
                                                listData.Add("행위 발생안함");
                                                break;
                                        }
                                        // Columns that receive no label stay DBNull in the new
                                        // row. This happens at the end of the row whenever an
                                        // item's code falls outside the mapped set.
                                        DataRow rowToAdd = dt.NewRow();
                                        rowToAdd[0] = _name;
                                        rowToAdd[1] = _birth;
                                        // listData holds the month plus ten labels, eleven values
                                        // for columns 2–12. If an item has a code outside 0–4 and
                                        // 8, every later label lands one column to the left.
                                        for (
                                        int k = 0; (k < listData.Count); k = (k + 1)) {
                                            // k + 2 skips the name and birth columns. listData
                                            // holds at most one month label and ten item labels,
                                            // eleven in all, so the highest index is 12, the last
                                            // of the thirteen columns.
                                            rowToAdd[(k + 2)] = listData[k];
                                        }
                                        // After this Add the row belongs to dt. rowToAdd is then
                                        // pointed at a fresh NewRow instead of being reused,
                                        // because a DataRow already in the table cannot be added
                                        // to it a second time.
                                        dt.Rows.Add(rowToAdd);
                                        // A second row is built with the same name and birth
                                        // values, carrying the current month's labels.
                                        rowToAdd = dt.NewRow();
                                        rowToAdd[0] = _name;
                                        rowToAdd[1] = _birth;
                                        for (
                                        int k = 0; (k < listData2.Count); k = (k + 1)) {
                                            // Same positional copy for the current-month labels,
                                            // so the current month label such as "3월" lands in
                                            // column 2 directly under the previous month's label.
                                            rowToAdd[(k + 2)] = listData2[k];
                                        }
                                        dt.Rows.Add(rowToAdd);
                                    }
                                }
                                // Only the first matching previous-month entry is ever compared.
                                // The loop stops there whether or not the patient was listed.
                                break;
                            }
                        }
                    }
                }
            }
            // When the window is empty or no patient qualifies, this is a table with its thirteen
            // columns and no rows.
            return dt;
        }
        
        /// <summary>
        /// Sorts patients with a previous-month pain grade of 2 or more into reduced and
        /// not-reduced lists. It uses the same two-month window and matching as
        /// ProprietyEstimate_ImpAdLDetail.
        /// </summary>
        public string GetProprietyEstimate_Ache(string _curYear, string _curMonth, 
                    ref List<string> _listAche, ref List<string> _listAchePat, 
                    ref List<string> _listNonAcheReduce) {
            string dataName = "";
            string year = _curYear;
            string curMonth = "";
            // Same window bounds as in ProprietyEstimate_ImpAdLDetail. Month 1 wraps to December
            // of the year before.
            string _2YearAgo = System.Convert.ToInt32(_curYear).ToString("0###");
            string BE_MonthToCompare = System.Convert.ToInt32(_curMonth).ToString("0#");
            string prevYear_ImprvAdl;
            string prevMonth_ImprvAdl = (System.Convert.ToInt32(_curMonth) - 1).ToString("0#");
            if ((prevMonth_ImprvAdl == "00")) {
                prevYear_ImprvAdl = (System.Convert.ToInt32(_curYear) - 1).ToString("0###");
                prevMonth_ImprvAdl = "12";
            }
            else {
                prevYear_ImprvAdl = System.Convert.ToInt32(_curYear).ToString("0###");
            }
            // listName keeps the previous row's column 1. Its Count bounds the match loop, which
            // is sound only because all seven lists are appended together and share one length.
            List<string> listName = new List<string>();
            List<string> listResident = new List<string>();
            List<string> listBehosDate = new List<string>();
            // listAche1, listAche2 and listAche3 hold columns 159, 160 and 161, which feed the
            // grade. listAche4 holds column 158, which is compared on its own.
            List<int> listAche1 = new List<int>();
            List<int> listAche2 = new List<int>();
            List<int> listAche3 = new List<int>();
            List<int> listAche4 = new List<int>();
            // Both are reset to 0 at the start of each comparison below, so no grade carries over
            // from an earlier patient.
            int n_AcheAfterData = 0;
            int n_AcheBeforeData = 0;
            // Assigning RowFilter replaces whatever filter an earlier call left on the shared
            // view. The filter text below matches the one in ProprietyEstimate_ImpAdLDetail: for
            // year "2024" and month "3" the window is '202402' to '202403'.
            DataView dv = tb_SAMData.DefaultView;
            dv.RowFilter = (("Substring(" 
                            + (fieldDB.listInfoField_SAM[236][1] 
                            + (", 10, 6) >= \'" 
                            + (prevYear_ImprvAdl 
                            + (prevMonth_ImprvAdl 
                            + ("\' and Substring(" 
                            + (fieldDB.listInfoField_SAM[236][1] 
                            + (", 10, 6) <= \'" 
                            + (_2YearAgo + (BE_MonthToCompare + "\'")))))))))));
            // dvSort is the same default view, so this orders the filtered rows. As in the ADL
            // method, previous-month rows must be read before the current-month rows that are
            // matched against them.
            DataView dvSort = tb_SAMData.DefaultView;
            dvSort.Sort = (fieldDB.listInfoField_SAM[236][1] 
                        + (" ASC, " 
                        + (fieldDB.listInfoField_SAM[1][1] 
                        + (" ASC, " 
                        + (fieldDB.listInfoField_SAM[2][1] 
                        + (" ASC, " + (fieldDB.listInfoField_SAM[4][1] + " DESC")))))));
            if ((tb_SAMData.DefaultView.Count > 0)) {
                // Fetched only after the filter and sort are set, because noused[i] is read for
                // the i-th row of the filtered, sorted view.
                int[] noused = GetNoUsedData(tb_SAMData, 1);
                for (
                int i = 0; (i < tb_SAMData.DefaultView.Count); i = (i + 1)) {
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    object[] data = row.ItemArray;
                    // Field 236 must hold at least 15 characters here too, or this Substring and
                    // the month check below throw ArgumentOutOfRangeException.
                    curMonth = data[236].ToString().Substring(9, 4);
                    if ((noused[i] == 1)) {
                        continue;
                    }
                    // Previous-month rows store columns 1–3 and the pain items; matching below
                    // uses columns 2 and 3.
                    if ((data[236].ToString().Substring(13, 2) == prevMonth_ImprvAdl)) {
                        listName.Add(data[1].ToString());
                        listResident.Add(data[2].ToString());
                        listBehosDate.Add(data[3].ToString());
                        // Convert.ToInt32 throws on DBNull or non-numeric text, so an empty pain
                        // cell in columns 158–161 on any previous-month row in the window stops
                        // the whole method.
                        listAche1.Add(System.Convert.ToInt32(data[159]));
                        listAche2.Add(System.Convert.ToInt32(data[160]));
                        listAche3.Add(System.Convert.ToInt32(data[161]));
                        listAche4.Add(System.Convert.ToInt32(data[158]));
                    }
                    else {
                        // As in the ADL method, a current-month row with no stored match is passed
                        // over. A patient with two matching current-month rows in the window is
                        // evaluated twice and can appear twice in the caller's lists.
                        for (
                        int j = 0; (j < listName.Count); j = (j + 1)) {
                            // Same match rule as in ProprietyEstimate_ImpAdLDetail: columns 2 and
                            // 3 must be equal, and then column 5 is tested against
                            // m_이전환자평가표적용제외할것인지.
                            if ((((data[2].ToString() == listResident[j])  && (data[3].ToString() == listBehosDate[j])) 
                                        && ((m_이전환자평가표적용제외할것인지  && (data[5].ToString() == "2")) 
                                        || ((m_이전환자평가표적용제외할것인지  == false) 
                                        && (data[5].ToString() != "1"))))) {
                                // Grade from the previous row. It is 3 if column 159 or 160 is at
                                // least 7 or column 161 is at least 4. It is 2 if 159 or 160 is at
                                // least 4 or 161 is at least 3. Otherwise it is 1. Example: 5, 2,
                                // 1 gives 2.
                                n_AcheBeforeData = 0;
                                if (((listAche1[j] >= 7) || (listAche2[j] >= 7) || (listAche3[j] >= 4))) {
                                    n_AcheBeforeData = 3;
                                }
                                else if (((listAche1[j] >= 4) || (listAche2[j] >= 4) 
                                            || (listAche3[j] >= 3))) {
                                    n_AcheBeforeData = 2;
                                }
                                else {
                                    n_AcheBeforeData = 1;
                                }
                                // Example for the current row: 3, 8 and 0 in columns 159–161 give
                                // 3, because column 160 reaches 7. The values 3, 3 and 2 give 1,
                                // because none reaches its grade 2 threshold.
                                n_AcheAfterData = 0;
                                // Same thresholds applied to the current row.
                                if (((System.Convert.ToInt32(data[159]) >= 7) 
                                            || ((System.Convert.ToInt32(data[160]) >= 7) 
                                            || (System.Convert.ToInt32(data[161]) >= 4)))) {
                                    n_AcheAfterData = 3;
                                }
                                else if (((System.Convert.ToInt32(data[159]) >= 4) 
                                            || ((System.Convert.ToInt32(data[160]) >= 4) 
                                            || (System.Convert.ToInt32(data[161]) >= 3)))) {
                                    n_AcheAfterData = 2;
                                }
                                else {
                                    n_AcheAfterData = 1;
                                }
                                // A patient whose previous grade is 1 is matched but added to no
                                // list.
                                if ((n_AcheBeforeData >= 2)) {
                                    // _listAchePat gains exactly one entry for each entry added
                                    // below to _listAche or _listNonAcheReduce. All three store
                                    // the current row's column 1 with surrounding white space
                                    // trimmed.
                                    _listAchePat.Add(data[1].ToString().Trim());
                                    // b_zen marks a fall in grade and b_hou a rise, and b1 and b2
                                    // do the same for column 158. All four start false for each
                                    // patient, and within each pair at most one becomes true.
                                    bool b_zen = false;
                                    bool b_hou = false;
                                    bool b1 = false;
                                    bool b2 = false;
                                    // Both flags stay false when the grade is unchanged.
                                    if ((n_AcheBeforeData > n_AcheAfterData)) {
                                        b_zen = true;
                                    }
                                    else if ((n_AcheBeforeData < n_AcheAfterData)) {
                                        b_hou = true;
                                    }
                                    // Column 158 is compared on its own: b1 when it fell, b2 when
                                    // it rose.
                                    if ((listAche4[j] > System.Convert.ToInt32(data[158]))) {
                                        b1 = true;
                                    }
                                    else if ((listAche4[j] < System.Convert.ToInt32(data[158]))) {
                                        b2 = true;
                                    }
                                    // Counted as reduced when the grade fell or column 158 fell,
                                    // unless the other measure rose. Grade 3→2 with 158 unchanged
                                    // is reduced. Grade 3→2 with 158 going 4→5 is not. Grade
                                    // unchanged with 158 going 5→3 is reduced. Every other
                                    // baseline-2-or-more patient goes to the not-reduced list.
                                    if (((b_zen || b1) 
                                                && (((b_zen && b2) == false) 
                                                && ((b1 && b_hou) == false)))) {
                                        _listAche.Add(data[1].ToString().Trim());
                                    }
                                    else {
                                        // Example: grade 2 to 2 with column 158 going 3 to 3 lands
                                        // here, and so does grade 3 to 2 with column 158 going 4
                                        // to 6, because the rise cancels the fall.
                                        _listNonAcheReduce.Add(data[1].ToString().Trim());
                                    }
                                    // The patient is settled on the first matching entry.
                                    break;
                                }
                                // Also stops on a matched patient whose previous grade was below
                                // 2.
                                break;
                            }
                        }
                    }
                }
            }
            // Always returns an empty string; results come back only through the ref lists. Those
            // lists are appended to and never cleared, so callers must pass non-null lists and
            // expect earlier contents to stay.
            return dataName;
        }
        
        /// <summary>
        /// Lists patients who had a nonzero value in columns 180–183 in the previous month. It then
        /// picks out those whose current row meets the column 196–199 conditions below.
        /// </summary>
        public string GetProprietyEstimate_HanSore(string _curYear, string _curMonth, 
                    ref List<string> _listHanSorePat, ref List<string> _listHanSore) {
            string dataName = "";
            string year = _curYear;
            string curMonth = "";
            // The window text is built as in the other two methods. For year "2024" and month "1"
            // the bounds are '202312' and '202401', because the month wraps below.
            string _2YearAgo = System.Convert.ToInt32(_curYear).ToString("0###");
            string BE_MonthToCompare = System.Convert.ToInt32(_curMonth).ToString("0#");
            string prevYear_ImprvAdl;
            // Same window bounds. Month 1 wraps to December of the year before.
            string prevMonth_ImprvAdl = (System.Convert.ToInt32(_curMonth) - 1).ToString("0#");
            if ((prevMonth_ImprvAdl == "00")) {
                prevYear_ImprvAdl = (System.Convert.ToInt32(_curYear) - 1).ToString("0###");
                prevMonth_ImprvAdl = "12";
            }
            else {
                prevYear_ImprvAdl = System.Convert.ToInt32(_curYear).ToString("0###");
            }
            // Parallel lists as in the other methods. All are appended together for each
            // previous-month row, so index j refers to the same stored row in every list.
            List<string> listName = new List<string>();
            List<string> listResident = new List<string>();
            List<string> listBehosDate = new List<string>();
            // listHanSore1 to listHanSore4 hold the previous row's columns 180 to 183 in that
            // order.
            List<int> listHanSore1 = new List<int>();
            List<int> listHanSore2 = new List<int>();
            List<int> listHanSore3 = new List<int>();
            List<int> listHanSore4 = new List<int>();
            // Overwritten at each match, and only whether it is above zero is used. Example:
            // previous values 0, 2, 0 and 0 sum to 2, so the patient goes on.
            int totalHS = 0;
            // Assigning RowFilter replaces any filter left on the shared default view by an
            // earlier call, and the sort that follows is the same four-key sort used in the other
            // methods.
            DataView dv = tb_SAMData.DefaultView;
            dv.RowFilter = (("Substring(" 
                            + (fieldDB.listInfoField_SAM[236][1] 
                            + (", 10, 6) >= \'" 
                            + (prevYear_ImprvAdl 
                            + (prevMonth_ImprvAdl 
                            + ("\' and Substring(" 
                            + (fieldDB.listInfoField_SAM[236][1] 
                            + (", 10, 6) <= \'" 
                            + (_2YearAgo + (BE_MonthToCompare + "\'")))))))))));
            DataView dvSort = tb_SAMData.DefaultView;
            dvSort.Sort = (fieldDB.listInfoField_SAM[236][1] 
                        + (" ASC, " 
                        + (fieldDB.listInfoField_SAM[1][1] 
                        + (" ASC, " 
                        + (fieldDB.listInfoField_SAM[2][1] 
                        + (" ASC, " + (fieldDB.listInfoField_SAM[4][1] + " DESC")))))));
            if ((tb_SAMData.DefaultView.Count > 0)) {
                // Fetched after the filter and sort, because noused[i] must line up with the i-th
                // row of the filtered, sorted view.
                int[] noused = GetNoUsedData(tb_SAMData, 1);
                for (
                int i = 0; (i < tb_SAMData.DefaultView.Count); i = (i + 1)) {
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    object[] data = row.ItemArray;
                    // Field 236 must be at least 15 characters long, or this Substring and the
                    // month check below throw ArgumentOutOfRangeException.
                    curMonth = data[236].ToString().Substring(9, 4);
                    if ((noused[i] == 1)) {
                        continue;
                    }
                    if ((data[236].ToString().Substring(13, 2) == prevMonth_ImprvAdl)) {
                        listName.Add(data[1].ToString());
                        listResident.Add(data[2].ToString());
                        listBehosDate.Add(data[3].ToString());
                        // Previous-month values are read with Convert.ToInt32, which throws on
                        // DBNull, while the current row's columns 180 to 183 are read further down
                        // with int.Parse on their text.
                        listHanSore1.Add(System.Convert.ToInt32(data[180]));
                        listHanSore2.Add(System.Convert.ToInt32(data[181]));
                        listHanSore3.Add(System.Convert.ToInt32(data[182]));
                        listHanSore4.Add(System.Convert.ToInt32(data[183]));
                    }
                    else {
                        for (
                        int j = 0; (j < listName.Count); j = (j + 1)) {
                            // Same match rule as in the other two methods: columns 2 and 3 must be
                            // equal, and column 5 is tested against m_이전환자평가표적용제외할것인지.
                            if ((((data[2].ToString() == listResident[j])  && (data[3].ToString() == listBehosDate[j])) 
                                        && ((m_이전환자평가표적용제외할것인지  && (data[5].ToString() == "2")) 
                                        || ((m_이전환자평가표적용제외할것인지  == false) 
                                        && (data[5].ToString() != "1"))))) {
                                // Sum of the previous-month columns 180–183. Only patients for
                                // whom this is above 0 are considered further.
                                totalHS = ((listHanSore1[j] 
                                            + (listHanSore2[j] 
                                            + (listHanSore3[j] + listHanSore4[j]))));
                                // A matched patient whose previous total is 0 is added to neither
                                // list, although the break below still ends the search for that
                                // current row.
                                if ((totalHS > 0)) {
                                    // Taken from the current row: 4 if column 183 is above 0, else
                                    // 3 for 182, 2 for 181, 1 for 180, and 0 when none is.
                                    // int.Parse throws FormatException when a column's text is
                                    // empty or not a number.
                                    int HSbefore_Total = 0;
                                    // Tests run from column 183 down, so the highest column with a
                                    // positive value decides. Example: columns 180 and 182 both
                                    // positive give 3, and only 180 positive gives 1.
                                    if ((int.Parse(data[183].ToString()) > 0)) {
                                        HSbefore_Total = 4;
                                    }
                                    else if ((int.Parse(data[182].ToString()) > 0)) {
                                        HSbefore_Total = 3;
                                    }
                                    else if ((int.Parse(data[181].ToString()) > 0)) {
                                        HSbefore_Total = 2;
                                    }
                                    else if ((int.Parse(data[180].ToString()) > 0)) {
                                        HSbefore_Total = 1;
                                    }
                                    // Every patient with a nonzero previous total is added here,
                                    // whether or not the current row qualifies.
                                    _listHanSorePat.Add(data[1].ToString().Trim());
                                    // Counted when current columns 196–199 are all 1. It is also
                                    // counted when 196–198 are all 1 and HSbefore_Total is at most
                                    // 1, that is, when current 181–183 are all zero or below.
                                    // Example: 1, 1, 1, 0 with only column 180 set is counted;
                                    // with 182 set it is not.
                                    if ((((((System.Convert.ToInt32(data[196]) == 1) && (System.Convert.ToInt32(data[197]) == 1)) && (System.Convert.ToInt32(data[198]) == 1)) && (System.Convert.ToInt32(data[199]) == 1)) 
                                                || ((((System.Convert.ToInt32(data[196]) == 1) && (System.Convert.ToInt32(data[197]) == 1)) && (System.Convert.ToInt32(data[198]) == 1)) && (HSbefore_Total <= 1)))) {
                                        // Every name added here was also added to _listHanSorePat
                                        // just above, so this list is always a subset of that one
                                        // for the entries added by this call.
                                        _listHanSore.Add(data[1].ToString().Trim());
                                    }
                                }
                                // Only the first matching previous-month entry is compared,
                                // whether or not the patient had sores.
                                break;
                            }
                        }
                    }
                }
            }
            // Always returns an empty string; results are appended to the caller's ref lists,
            // which are never cleared.
            return dataName;
        }
    }
}
