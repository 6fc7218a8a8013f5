/*
 * Builds report tables and lists for MDData from the shared tb_PatientScoreCal table and, in
 * GetAR, from tb_SAMData. Each method first sets RowFilter and Sort on the table's DefaultView,
 * matching on the yyyyMM (or yyyy) that starts at position 10 of a date column, and then walks the
 * view in that order. The filter and sort stay on the shared view after the call returns. All
 * patient-score methods except GetPatFirstDateList ask GetNoUsedData for a flag per view position
 * and skip rows flagged 1. Per-row classification values come from the fieldDB helpers
 * PatClassDec, MonthPatCom and MonthPatComChart, and are placed into new DataTables or, in
 * GetScoreUpDownList, appended to the caller's lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        // 리포트에 사용되는 함수들 **************************************

        // 분류 상향, 하향 리스트 가져가기
        public string GetScoreUpDownList(
            ref List<string> listPatName,
            ref List<string> listPatResi,
            bool IsScoreUp,
            string _curYear,
            string _curMonth
            )
        {
            // The string result is only ever this empty value. The patients that moved up or down
            // are returned by appending to listPatName and listPatResi, and those lists are not
            // cleared first.
            string returnString = "";

            // strStartYear and strEndMonth hold the requested, later month, and strStartDate and
            // strStartMonth hold the month before it. "0###" pads the year to four digits and "0#"
            // pads the month to two, so "2023","1" gives "2023" and "01".
            string strStartYear = Convert.ToInt32(_curYear).ToString("0###");
            string strStartDate;
            string strEndMonth = Convert.ToInt32(_curMonth).ToString("0#");
            string strStartMonth = (Convert.ToInt32(_curMonth) - 1).ToString("0#");
            // January rolls back into December of the year before: "2023","1" makes the month
            // "00", so the earlier month becomes "2022" "12".
            if (strStartMonth == "00")
            {
                strStartDate = (Convert.ToInt32(_curYear) - 1).ToString("0###");
                strStartMonth = "12";
            }
            else
                strStartDate = Convert.ToInt32(_curYear).ToString("0###");


            // DataView Substring is 1-based, so position 10 for 6 characters is the same yyyyMM
            // that C# Substring(9, 6) reads later. This first filter only checks that the
            // requested month has rows.
            tb_PatientScoreCal.DefaultView.RowFilter =
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) = '" + strStartYear + strEndMonth + "'";

            // If either month has no rows, the method stops with a warning and returns the empty
            // string, leaving the lists untouched.
            if (tb_PatientScoreCal.DefaultView.Count == 0)
            {
                MessageBox.Show(strStartYear + "년 " + strEndMonth + "월 데이터가 없습니다.", "DradaRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return returnString;
            }

            tb_PatientScoreCal.DefaultView.RowFilter =
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) = '" + strStartDate + strStartMonth + "'";

            if (tb_PatientScoreCal.DefaultView.Count == 0)
            {
                MessageBox.Show(strStartDate + "년 " + strStartMonth + "월 데이터가 없습니다.", "DradaRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return returnString;
            }

            // Both months are then selected together, bounded by string comparison of the padded
            // yyyyMM values, e.g. '202212' to '202301'.
            tb_PatientScoreCal.DefaultView.RowFilter =
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) >= '" + strStartDate + strStartMonth + "' and " +
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) <= '" + strStartYear + strEndMonth + "'";

            // Sorting on the date column first is meant to put the earlier month's rows ahead of
            // the later month's. The loop can only compare a later-month row against earlier-month
            // rows it has already collected.
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[3][1] + " ASC," +
                fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[2][1] + " ASC";

            // These are parallel lists: index j of listPatResident (column 2, untrimmed) pairs
            // with index j of listPatScore (column 56) for each earlier-month row.
            List<string> listPatResident = new List<string>();
            List<string> listPatScore = new List<string>();

            if (IsScoreUp)
            {
                if (tb_PatientScoreCal.DefaultView.Count > 0)
                {
                    string prevResident = "";
                    string prevMonth = "13";

                    // The flags are indexed by view position i, so they are fetched after the
                    // filter and sort are in place. A flag of 1 means the row is skipped.
                    int[] nUsed = GetNoUsedData(tb_PatientScoreCal, 2);

                    for (int i = 0; i < tb_PatientScoreCal.DefaultView.Count; i++)
                    {
                        DataRow row = tb_PatientScoreCal.DefaultView[i].Row;
                        object[] s = row.ItemArray;

                        if (nUsed[i] == 1)
                            continue;

                        // Characters 13-14 of column 3 are the MM of the yyyyMM that starts at
                        // index 9. Rows of the earlier month are only recorded; rows of the later
                        // month are compared against them.
                        if (s[3].ToString().Substring(13, 2) == strStartMonth)
                        {
                            listPatResident.Add(s[2].ToString());
                            listPatScore.Add(s[56].ToString());
                        }
                        else
                        {
                            for (int j = 0; j < listPatResident.Count; j++)
                            {
                                if (listPatResident[j] == s[2].ToString())
                                {
                                    string score = s[56].ToString();
                                    // Scores are parsed as hexadecimal text, so "1A" is 26 and "9"
                                    // is 9. A score that is not hex throws FormatException.
                                    int score1 = int.Parse(score, System.Globalization.NumberStyles.AllowHexSpecifier);
                                    int score2 = int.Parse(listPatScore[j], System.Globalization.NumberStyles.AllowHexSpecifier);

                                    // A later score strictly greater than the recorded earlier
                                    // score counts as a move up; equal scores are not reported.
                                    if (score1 > score2)
                                    {
                                        // prevResident and prevMonth stop a second entry for the
                                        // same resident and month right after one was added, e.g.
                                        // when several earlier-month rows of that resident all
                                        // match. "13" cannot equal a month 01-12, so the first hit
                                        // is kept.
                                        if (prevResident == s[2].ToString().Trim() &&
                                            prevMonth == s[3].ToString().Substring(13, 2))
                                            continue;
                                        listPatName.Add(s[1].ToString().Trim());
                                        listPatResi.Add(s[2].ToString());
                                        prevResident = s[2].ToString().Trim();
                                        prevMonth = s[3].ToString().Substring(13, 2);
                                    }
                                }
                            }
                        }
                    }
                }
                // The warning shows the range as yyyyMM ~ yyyyMM, e.g. "202212 ~ 202301".
                if (listPatName.Count == 0)
                {
                    MessageBox.Show(strStartDate + strStartMonth + " ~ " + strStartYear + strEndMonth +
                        " 분류군상향 환자가 없습니다.", "DradaRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                if (tb_PatientScoreCal.DefaultView.Count > 0)
                {
                    string prevResident = "";
                    string prevMonth = "13";

                    int[] nUsed = GetNoUsedData(tb_PatientScoreCal, 2);

                    for (int i = 0; i < tb_PatientScoreCal.DefaultView.Count; i++)
                    {
                        DataRow row = tb_PatientScoreCal.DefaultView[i].Row;
                        object[] s = row.ItemArray;

                        if (nUsed[i] == 1)
                            continue;

                        if (s[3].ToString().Substring(13, 2) == strStartMonth)
                        {
                            listPatResident.Add(s[2].ToString());
                            listPatScore.Add(s[56].ToString());
                        }
                        else
                        {
                            for (int j = 0; j < listPatResident.Count; j++)
                            {
                                if (listPatResident[j] == s[2].ToString())
                                {
                                    string score = s[56].ToString();
                                    int score1 = int.Parse(score, System.Globalization.NumberStyles.AllowHexSpecifier);
                                    int score2 = int.Parse(listPatScore[j], System.Globalization.NumberStyles.AllowHexSpecifier);

                                    // This mirrors the move-up branch, but only a strictly lower
                                    // later score is reported.
                                    if (score1 < score2)
                                    {
                                        if (prevResident == s[2].ToString().Trim() &&
                                            prevMonth == s[3].ToString().Substring(13, 2))
                                            continue;
                                        listPatName.Add(s[1].ToString().Trim());
                                        listPatResi.Add(s[2].ToString());
                                        prevResident = s[2].ToString().Trim();
                                        prevMonth = s[3].ToString().Substring(13, 2);
                                    }
                                }
                            }
                        }
                    }
                }
                if (listPatName.Count == 0)
                {
                    MessageBox.Show(strStartDate + strStartMonth + " ~ " + strStartYear + strEndMonth +
                        " 분류군하향 환자가 없습니다.", "DradaRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return returnString;
        }

        // 신규환자 분류등급 월별 갯수 체크  __ 중간 보고
        public List<string> GetPatFirstDateList(string _curYear, string _curMonth)
        {
            // retList is returned empty. The call's only effect is the two-month filter and sort
            // it leaves on tb_PatientScoreCal.DefaultView, computed the same way as in
            // GetScoreUpDownList.
            List<string> retList = new List<string>();

            string strStartYear = Convert.ToInt32(_curYear).ToString("0###");
            string strStartDate;
            string strEndMonth = Convert.ToInt32(_curMonth).ToString("0#");
            string strStartMonth = (Convert.ToInt32(_curMonth) - 1).ToString("0#");
            if (strStartMonth == "00")
            {
                strStartDate = (Convert.ToInt32(_curYear) - 1).ToString("0###");
                strStartMonth = "12";
            }
            else
                strStartDate = Convert.ToInt32(_curYear).ToString("0###");

            tb_PatientScoreCal.DefaultView.RowFilter =
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) >= '" + strStartDate + strStartMonth + "' and " +
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) <= '" + strStartYear + strEndMonth + "'";

            tb_PatientScoreCal.DefaultView.Sort = "" + fieldDB.listInfoField_PatScoreCal[3][1] + " ASC," +
                fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " +
                fieldDB.listInfoField_PatScoreCal[2][1] + " ASC";

            return retList;
        }

        //  분류군의 각 합
        public DataTable GetClassDecData
            (
            string _year,
            string _month
            )
        {
            DataTable returnTable = new DataTable();

            // nCount sets how many month columns follow the four fixed ones. With 1, only the
            // requested month gets a column, which matches the single month the filter selects.
            int nCount = 1;// 분류군에서 몇개월 단위로 보여줄지 지정.
            string strYear = Convert.ToInt32(_year).ToString("0###");
            string strMonth = Convert.ToInt32(_month).ToString("0#");

            // The filter keeps only the exact month. The sort orders by field 1, then resident
            // (field 2), then date, so rows with equal fields 1 and 2 sit next to each other,
            // which the neighbour check below relies on.
            tb_PatientScoreCal.DefaultView.RowFilter = "";
            tb_PatientScoreCal.DefaultView.RowFilter =
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) = '" + strYear + strMonth + "'";
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, " +
                fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[3][1] + " ASC, " +
                fieldDB.listInfoField_PatScoreCal[4][1] + " ASC";
            // Columns 0-3 are untyped text copies of fields 1-4. The month columns hold
            // List<string> objects rather than text.
            returnTable.Columns.Clear();

            string colName;

            colName = fieldDB.listInfoField_PatScoreCal[1][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            colName = fieldDB.listInfoField_PatScoreCal[2][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            colName = fieldDB.listInfoField_PatScoreCal[3][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            colName = fieldDB.listInfoField_PatScoreCal[4][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            int scrYear = Convert.ToInt32(strYear);
            int scrMonth = Convert.ToInt32(strMonth);

            for (int cnt = 0; cnt < nCount; cnt++)
            {
                // Month columns are named yyyyMM and roll over the year, e.g. 2023/12 gives
                // "202312" and then the counter moves to 2024/1.
                colName = scrYear.ToString("0###") + scrMonth.ToString("0#");
                returnTable.Columns.Add(new DataColumn(colName, typeof(List<string>)));
                scrMonth++;
                if (scrMonth > 12)
                {
                    scrYear++;
                    scrMonth = 1;
                }
            }

            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {
                string prevResident = "";
                string nextResident = "";
                string strCurMonth = "";

                int[] nUsed = GetNoUsedData(tb_PatientScoreCal, 2);

                for (int i = 0; i < tb_PatientScoreCal.DefaultView.Count; i++)
                {
                    if (nUsed[i] == 1)
                        continue;
                    List<string> blank_return = new List<string>();

                    DataRow row = tb_PatientScoreCal.DefaultView[i].Row;
                    DataRow newRow = returnTable.NewRow();
                    newRow[0] = row[fieldDB.listInfoField_PatScoreCal[1][1].Trim()].ToString().Trim();
                    newRow[1] = row[fieldDB.listInfoField_PatScoreCal[2][1].Trim()].ToString().Trim();
                    newRow[2] = row[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim();
                    // strCurMonth is the yyyyMM at index 9 of the trimmed date text. The row's
                    // classification list goes only into the month column with exactly that name.
                    strCurMonth =
                        row[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6);

                    for (int j = 0; j < nCount; j++)
                    {
                        if (returnTable.Columns[4 + j].ColumnName == strCurMonth)
                        {
                            object[] s = row.ItemArray;
                            // PatClassDec fills blank_return from the row's values. A fresh list
                            // is made for each row, so rows never share one list.
                            fieldDB.PatClassDec(s, ref blank_return);
                            newRow[4 + j] = blank_return;
                            break;
                        }
                    }

                    // nextResident is the resident of the next view row, or "" on the last row.
                    if (i == tb_PatientScoreCal.DefaultView.Count - 1)
                        nextResident = "";
                    else
                        nextResident = tb_PatientScoreCal.DefaultView[i + 1].Row[fieldDB.listInfoField_PatScoreCal[2][1].Trim()].ToString().Trim();

                    // Column 3 is filled only when the resident also appears on the previous used
                    // row or the next view row. The date is reformatted, e.g. "20230115" becomes
                    // "2023.01.15": Insert(4) adds the first dot, and Insert(7) then counts that
                    // dot.
                    if (prevResident == row[fieldDB.listInfoField_PatScoreCal[2][1].Trim()].ToString().Trim() ||
                        nextResident == row[fieldDB.listInfoField_PatScoreCal[2][1].Trim()].ToString().Trim())
                    {
                        newRow[3] = row[fieldDB.listInfoField_PatScoreCal[4][1].Trim()].ToString().Trim().Insert(4, ".").Insert(7, ".");
                    }
                    else
                    {
                        newRow[3] = "";
                    }
                    // prevResident is updated only for rows that were not skipped.
                    prevResident = row[fieldDB.listInfoField_PatScoreCal[2][1].Trim()].ToString().Trim();

                    returnTable.Rows.Add(newRow);
                }
            }

            return returnTable;
        }

        // 환자의 등록번호로 선택해 최근 n개월간의 등급변화
        public DataTable GetClassDecByResident(
            string _resident,
            string _endYear,
            string _endMonth,
            int _periodMonth
            )
        {
            string str등록번호 = _resident;

            DataTable returnTable = new DataTable();

            // 끝 월에서 _periodmonth 앞 월을 알아내는 것.
            string _startDate = "";
            string _startMonth = "";
            // GetStartYearMonthFromPeriod writes the start year and month, counted back from the
            // end month, through the two ref strings.
            GetStartYearMonthFromPeriod(_endYear, _endMonth, _periodMonth, ref _startDate, ref _startMonth);

            string strStartYear = Convert.ToInt32(_startDate).ToString("0###");
            string strStartMonth = Convert.ToInt32(_startMonth).ToString("0#");
            string strEndMonth = Convert.ToInt32(_endMonth).ToString("0#");

            tb_PatientScoreCal.DefaultView.RowFilter = "";
            // The filter uses _startDate and _endYear as given, with padded months, and adds a
            // match on field 2, so only this resident's rows in the period remain. Sorting by date
            // last keeps that resident's months in order.
            tb_PatientScoreCal.DefaultView.RowFilter =
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) >= '" + _startDate + strStartMonth + "' and " +
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) <= '" + _endYear + strEndMonth + "' and " +
                fieldDB.listInfoField_PatScoreCal[2][1] + " = '" + str등록번호 + "'";
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, " +
                fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[3][1] + " ASC";

            // The table has three fixed text columns, then one List<string> column per month
            // starting at the start month.
            returnTable.Columns.Clear();

            string colName;

            colName = fieldDB.listInfoField_PatScoreCal[1][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            colName = fieldDB.listInfoField_PatScoreCal[2][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            colName = fieldDB.listInfoField_PatScoreCal[3][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            int scrYear = Convert.ToInt32(strStartYear);
            int scrMonth = Convert.ToInt32(strStartMonth);

            // _periodMonth columns are made from the start month onward, e.g. a start of 2022/11
            // with 3 gives "202211", "202212" and "202301".
            for (int cnt = 0; cnt < _periodMonth; cnt++)
            {
                colName = scrYear.ToString("0###") + scrMonth.ToString("0#");
                returnTable.Columns.Add(new DataColumn(colName, typeof(List<string>)));
                scrMonth++;
                if (scrMonth > 12)
                {
                    scrYear++;
                    scrMonth = 1;
                }
            }

            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {
                // strDate holds the yyyyMM of the last used row and decides whether the next row
                // belongs to the same month.
                string strDate = "";
                int[] nUsed = GetNoUsedData(tb_PatientScoreCal, 2);

                for (int i = 0; i < tb_PatientScoreCal.DefaultView.Count; i++)
                {
                    List<string> blank_return = new List<string>();

                    DataRow row = tb_PatientScoreCal.DefaultView[i].Row;
                    if (nUsed[i] == 1)
                        continue;

                    // The result is a single row. The first used view row creates it, and every
                    // later row writes into that same last row.
                    if (returnTable.Rows.Count == 0)
                    {
                        DataRow newRow = returnTable.NewRow();
                        newRow[0] = row[fieldDB.listInfoField_PatScoreCal[1][1].Trim()].ToString().Trim();
                        newRow[1] = row[fieldDB.listInfoField_PatScoreCal[2][1].Trim()].ToString().Trim();
                        newRow[2] = row[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim();
                        strDate =
                            row[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6);

                        // If no column matches the row's month, that cell is left empty.
                        for (int j = 0; j < _periodMonth; j++)
                        {
                            if (returnTable.Columns[3 + j].ColumnName == strDate)
                            {
                                object[] s = row.ItemArray;
                                fieldDB.PatClassDec(s, ref blank_return);
                                newRow[3 + j] = blank_return;
                                break;
                            }
                        }
                        returnTable.Rows.Add(newRow);
                    }
                    else
                    {
                        // lastRow is always the single row created by the first used row.
                        DataRow lastRow = returnTable.Rows[returnTable.Rows.Count - 1];

                        // 그 전 행의 날짜와 비교하여 같은 월이라면 같은 행에 리스트를 추가한다
                        if (strDate == row[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6))
                        {
                            strDate =
                            row[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6);
                            object[] s = row.ItemArray;
                            fieldDB.PatClassDec(s, ref blank_return);
                            // The cell's existing list is read back by column name and extended in
                            // place. If it holds more than 16 entries, it is first cut to the
                            // first 16; for example, 20 entries become 16 before the new row's
                            // entries are appended.
                            List<string> tempList = (List<string>)lastRow[strDate];
                            if (tempList.Count > 16)
                                tempList.RemoveRange(16, tempList.Count - 16);
                            
                                for(int k = 0; k < blank_return.Count; k++)
                                    tempList.Add(blank_return[k]);

                            lastRow[strDate] = tempList;
                        }
                        // 다음 월이라면 해당 월의 열에 추가
                        else
                        {
                            // A row from a new month replaces the whole list in that month's
                            // column with its own PatClassDec output.
                            strDate =
                            row[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6);

                            for (int j = 0; j < _periodMonth; j++)
                            {
                                if (returnTable.Columns[3 + j].ColumnName == strDate)
                                {
                                    object[] s = row.ItemArray;
                                    fieldDB.PatClassDec(s, ref blank_return);
                                    lastRow[3 + j] = blank_return;
                                    break;
                                }
                            }
                        }
                    }

                }
            }


            return returnTable;
        }
    
        // 월별 분류군별 백분율 값 가져가기
        public DataTable GetMonthPatCom(
            string _year
            )
        {
            // _dec counts rows per class and month, and _monthSum holds the per-month totals.
            // MonthPatCom fills both from each used row.
            int[,] _dec = new int[m_분류군갯수, 12];
            int[] _monthSum = new int[12];
            // 이중 배열 행은 분류군 번호(m_분류군갯수)와 월(12개월)임.
            DataTable returnTable = new DataTable();

            string strYear = Convert.ToInt32(_year).ToString("0###");
            // Positions 10-13 are the yyyy, so the whole year is selected.
            tb_PatientScoreCal.DefaultView.RowFilter =
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 4) = '" + strYear + "'";
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, " +
                fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[3][1] + " ASC";

            returnTable.Columns.Clear();
            int year = Convert.ToInt32(strYear);
            // This makes 24 columns: month i has its count at column (i-1)*2 and its percentage at
            // (i-1)*2+1, e.g. month 3 uses columns 4 and 5.
            for (int i = 1; i <= 12; i++)
            {
                string colName = i.ToString() + "월_계";
                returnTable.Columns.Add(new DataColumn(colName));
                colName = i.ToString() + "월_백분율";
                returnTable.Columns.Add(new DataColumn(colName));
            }
            

            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {
                // 입원 / 퇴원 경우 때문에 제외되는 갯수
                int[] nUsed = GetNoUsedData(tb_PatientScoreCal, 2);

                for (int i = 0; i < tb_PatientScoreCal.DefaultView.Count; i++)
                {
                    List<string> blank_return = new List<string>();

                    DataRow row = tb_PatientScoreCal.DefaultView[i].Row;
                    object[] s = row.ItemArray;
                    if ( nUsed[i] == 0 )
                     fieldDB.MonthPatCom(s, ref _dec, ref _monthSum);
                }

                
                // There is one row per class, plus a final row at index m_분류군갯수 for monthly
                // totals. Rows are added only when the view has data; otherwise the table has
                // columns but no rows.
                for (int i = 0; i < m_분류군갯수 + 1; i++)
                {
                    DataRow row = returnTable.NewRow();
                    returnTable.Rows.Add(row);
                }

                double[,] point = new double[m_분류군갯수, 12];
                double[] _monthTotal = new double[12];
                for (int i = 0; i < m_분류군갯수; i++)
                {
                    for (int j = 0; j < 12; j++)
                    {
                        // A zero count keeps a 0 percentage without dividing. Other counts become
                        // count / monthSum * 100, rounded to 2 places, e.g. 3 of 12 gives 25.
                        if (_dec[i, j] == 0)
                        {
                            continue;
                        }
                        else
                            point[i, j] = Math.Round(((double)_dec[i, j] / (double)_monthSum[j] * 100), 2);
                    }
                }

                // 최종 테이블에 넣기
                for (int i = 0; i < 12; i++)
                {
                    for (int j = 0; j < m_분류군갯수; j++)
                    {
                        returnTable.Rows[j][i * 2] = _dec[j, i].ToString();
                        // The "0.##" format drops trailing zeros, so 25 prints as "25" and a
                        // rounded 33.33 prints as "33.33".
                        returnTable.Rows[j][i * 2 + 1] = point[j, i].ToString("0.##");
                        _monthTotal[i] = _monthTotal[i] + _dec[j, i];
                    }
                    // The total row holds the sum of the class counts for each month in its count
                    // column; its percentage column is not set.
                    returnTable.Rows[m_분류군갯수][i * 2] = _monthTotal[i].ToString("0.##");
                }

            }


            return returnTable;
        }
    
        // 월별 분류군 평균 백분율 차트
        public DataTable GetAverageMonthPatCom(
            string _year
            )
        {
            DataTable returnTable = new DataTable();
            string strYear = Convert.ToInt32(_year).ToString("0###");

            tb_PatientScoreCal.DefaultView.RowFilter =
                "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 4) = '" + strYear + "'";
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, " +
                fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[3][1] + " ASC";

            returnTable.Columns.Clear();

            // Column 0 is "전체평균", and columns 1-12 are "1월" to "12월".
            for (int i = 0; i <= 12; i++)
            {
                string colName;
                if (i == 0)
                {
                    colName = "전체평균";
                }
                else
                {
                    colName = i.ToString() + "월";
                }
                returnTable.Columns.Add(new DataColumn(colName));
            }


            int[,] _dec = new int[m_분류군갯수, 12];// 이중 배열 행은 분류군 번호(m_분류군갯수)와 월(12개월)임.
            
            int _dailyNum = 0; // 월별 각 분류군의 갯수를 계산
            int[] _dailyNum_month = new int[12]; // 월별로 분류군의 합계을 계산
            int[] sum = new int[7]; // 분류군 각각의 갯수의 총합을 계산
            double[] sumP = new double[7]; // 분류군 합계/ 전체데이타 갯수로 분류군의 백분율을 계산
            double[,] sumM = new double[7, 12]; // 분류군의 월별 합/ 각월의 합으로 각월별로 분류군의 백분율을 계산

            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {
                int[] nUsed = GetNoUsedData(tb_PatientScoreCal, 2);
                string strCurMonth = "";
                string strNextMonth = "13";

                for (int i = 0; i < tb_PatientScoreCal.DefaultView.Count; i++)
                {
                    DataRow row = tb_PatientScoreCal.DefaultView[i].Row;

                    object[] s = row.ItemArray;
                    // MonthPatComChart adds each used row to the overall count _dailyNum, the
                    // per-month totals, the class-by-month counts and the per-class totals.
                    if (nUsed[i] == 0)
                        fieldDB.MonthPatComChart(s, ref _dailyNum, ref _dailyNum_month, ref _dec, ref sum);
                }

                // 계산
                for (int i = 0; i < m_분류군갯수; i++)
                {
                    // Each class's yearly share is its total over all counted rows times 100,
                    // rounded to 2 places; e.g. 30 of 120 gives 25.
                    sumP[i] = Math.Round(((double)sum[i] / (double)_dailyNum * 100), 2);
                }

                // 계산
                for (int i = 0; i < m_분류군갯수; i++)
                {
                    for (int j = 0; j < 12; j++)
                    {
                        // When a month has no counted rows, the cell takes the raw count, rounded,
                        // instead of a percentage, so no division by zero happens.
                        if (_dailyNum_month[j] == 0)
                        {
                            sumM[i, j] = Math.Round((double)_dec[i, j], 2);
                        }
                        else
                            sumM[i, j] = Math.Round(((double)_dec[i, j] / (double)_dailyNum_month[j]) * 100, 2);
                    }
                }

                // 최종 테이블에 넣기
                for (int i = 0; i < m_분류군갯수; i++)
                {
                    // Each class row holds the yearly share in 전체평균 (column 0) and the shares
                    // for months 1 to 12 in columns 1 to 12.
                    int m = 1;
                    DataRow row = returnTable.NewRow();
                    row[0] = sumP[i];
                    for (int j = 0; j < 12; j++)
                    {
                        row[m] = sumM[i, j];
                        m++; 
                    }
                    // Only class rows are added here; unlike GetMonthPatCom, there is no total
                    // row.
                    returnTable.Rows.Add(row);
                }
            }


            return returnTable;
        }

        // 자원분류 상세
        public DataTable GetAR(
            string _year,
            string _month
            )
        {
            // GetAR reads tb_SAMData rather than the score table and does no GetNoUsedData
            // skipping, so each view row becomes one output row.
            DataTable returnTable = new DataTable();

            string strYear = Convert.ToInt32(_year).ToString("0###");
            string strMonth = Convert.ToInt32(_month).ToString("0#");

            tb_SAMData.DefaultView.RowFilter = "";
            // Rows are selected by the yyyyMM at position 10 of field 236. They are sorted by
            // fields 1, 2, 4, 234, 235 and 233, the same six fields, in the same order, as the
            // output columns.
            tb_SAMData.DefaultView.RowFilter =
                "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + strYear + strMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[1][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " + fieldDB.listInfoField_SAM[4][1] + " ASC, " + fieldDB.listInfoField_SAM[234][1] + " ASC, " + fieldDB.listInfoField_SAM[235][1] + " ASC, " + fieldDB.listInfoField_SAM[233][1] + " ASC";
            returnTable.Columns.Clear();

            string colName;

            colName = fieldDB.listInfoField_SAM[1][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            colName = fieldDB.listInfoField_SAM[2][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            colName = fieldDB.listInfoField_SAM[4][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            colName = fieldDB.listInfoField_SAM[234][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));
            
            colName = fieldDB.listInfoField_SAM[235][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            colName = fieldDB.listInfoField_SAM[233][1].Trim();
            returnTable.Columns.Add(new DataColumn(colName));

            if (tb_SAMData.DefaultView.Count > 0)
            {
                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    List<string> blank_return = new List<string>();

                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    DataRow newRow = returnTable.NewRow();
                    // Values are copied as trimmed text into columns 0-5 in that same field order.
                    newRow[0] = row[fieldDB.listInfoField_SAM[1][1].Trim()].ToString().Trim();
                    newRow[1] = row[fieldDB.listInfoField_SAM[2][1].Trim()].ToString().Trim();
                    newRow[2] = row[fieldDB.listInfoField_SAM[4][1].Trim()].ToString().Trim();
                    newRow[3] = row[fieldDB.listInfoField_SAM[234][1].Trim()].ToString().Trim();
                    newRow[4] = row[fieldDB.listInfoField_SAM[235][1].Trim()].ToString().Trim();
                    newRow[5] = row[fieldDB.listInfoField_SAM[233][1].Trim()].ToString().Trim();

                    returnTable.Rows.Add(newRow);
                }
            }
            return returnTable;
        }
    
    }

}
