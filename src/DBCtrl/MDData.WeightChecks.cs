/*
 * Builds monthly check reports as new DataTables from the shared tb_SAMData table, each for a year
 * and month passed as strings. Every method sets a RowFilter on tb_SAMData.DefaultView that
 * compares characters 10 to 15 of the field named by fieldDB.listInfoField_SAM[236][1] with a
 * six-character year-month key, sets a sort, and leaves both in place after it returns.
 * GetNoUsedData is then read against that filtered view to get one flag per row, and those flags
 * decide which rows are examined. IsMMSEXceed counts the days from a date in each row to the first
 * of the following month. IsInCur and IsWeightReduce pair current-month rows with previous-month
 * rows that hold the same text in column 2, then compare flags or weights between the two months.
 */
using System;
using System.Data;

namespace DradaRel.DBCtrl
{
    /// <summary>
    /// 의료데이터 통계 관련 함수
    /// </summary>
    public partial class MDData
    {
        /// <summary>
        /// 시스템에 사용중인 인원중, MMSE가 180일 이상 초과한 수급자 DataTable return
        /// UseCheck = 1 사용하지 않는사람은 제외
        /// </summary>
        /// <param name="_year">년도</param>
        /// <param name="_month">월</param>
        /// <returns></returns>
        public DataTable IsMMSEXceed(string _year, string _month)
        {
            // Stays null unless the requested month has rows, so a caller gets null, not an empty
            // table, when nothing matches the filter.
            System.Data.DataTable tb_Temp = null;

            // Convert.ToInt32 throws on a non-numeric year before the view is touched. The "0###"
            // format pads the year to four digits, so it lines up with the four year characters at
            // the start of the key.
            string temp_Year = (Convert.ToInt32(_year)).ToString("0###");
            // The "0#" format pads a single-digit month, so year 2024 and month 3 produce the key
            // "202403". An unpadded "3" would give a five-character key that could never equal the
            // six-character substring.
            string temp_Month = (Convert.ToInt32(_month)).ToString("0#");

            // 해당년월의 데이타 추출
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + temp_Year + temp_Month + "'";
            // The DataColumn expression Substring counts from 1, so the filter compares characters
            // 10 through 15 of the field with the key. The sort is by that field and then by the
            // field at list index 1. It fixes the order of the view, which both the flags from
            // GetNoUsedData and the loop below index by position.
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";

            // 해당년월의 데이타가 존재하면
            if (tb_SAMData.DefaultView.Count > 0)
            {
                // Called after the filter and sort are in place, so the flag array matches the
                // view's rows by position. The loop below processes only rows flagged 0 and skips
                // any other value.
                int[] arr_UseYesNo = this.GetNoUsedData(tb_SAMData, 1);        // 사용중인 사람인지 체크

                // 제한검사할 시점변수 세팅
                int int_Year = Convert.ToInt32(temp_Year);
                // The check point is the first day of the month after the requested one. That way
                // every day of the requested month counts as elapsed time.
                int int_Month = Convert.ToInt32(temp_Month);
                int_Month += 1;

                // December rolls into January of the next year. A request for 2023-12 uses
                // 2024-01-01 as the check day.
                if (int_Month > 12)
                {
                    int_Year += 1;
                    int_Month = 1;
                }

                // Text for the result's third column header. It is built from the check day, so
                // the column name changes with each request, and the same string is reused as the
                // column key when rows are filled.
                string txtMaxDay = int_Year.ToString() + "년 " + int_Month.ToString() + "월 01일까지의 ";
                // The unpadded string, such as "2024-1-01", is parsed by Convert.ToDateTime using
                // the current culture.
                DateTime checkDay = Convert.ToDateTime(int_Year.ToString() + "-" + int_Month.ToString() + "-01");

                // 결과 저장할 임시 DataTable 및 컬럼설정
                tb_Temp = new System.Data.DataTable();
                // The result has three untyped columns, so every value written below is stored as
                // text.
                tb_Temp.Columns.Add("이름");
                tb_Temp.Columns.Add("마지막실시일");
                tb_Temp.Columns.Add(txtMaxDay + "기간");

                // 해당년월의 number만큼 루프
                for (int i = 0; i < tb_SAMData.DefaultView.Count; ++i)
                {
                    // 사용중인 사람만
                    if (arr_UseYesNo[i] == 0)
                    {
                        // The underlying DataRow is taken from the sorted view. Its ItemArray
                        // therefore follows the table's column order, not the sort order.
                        DataRow tDr = tb_SAMData.DefaultView[i].Row;
                        object[] o = tDr.ItemArray;

                        // Any exception in this block drops only the current row, and the loop
                        // continues without reporting it. One example is a value that GetCheckDate
                        // or Convert.ToDateTime cannot turn into a date.
                        try
                        {
                            // 날짜설정
                            string[] arr_checkDay = GetCheckDate(o[55].ToString());
                            // GetCheckDate splits column 55 into at least three parts, which are
                            // joined as year-month-day. If there are fewer parts the indexing
                            // throws, and the catch below absorbs that too.
                            DateTime comDay = Convert.ToDateTime(arr_checkDay[0] + "-" + arr_checkDay[1] + "-" + arr_checkDay[2]);

                            // 시간차이 계산
                            TimeSpan timespan = checkDay - comDay;

                            // The test is strictly more than 180 whole days. For a request of
                            // 2024-03 the check day is 2024-04-01: a last date of 2023-10-01 gives
                            // 183 days and is listed, while 2023-10-04 gives exactly 180 and is
                            // not.
                            if (timespan.Days > 180)
                            {
                                // 새로운 ROW삽입
                                DataRow newRow = tb_Temp.NewRow();
                                // Column 1 supplies the name. The date is stored through
                                // ToShortDateString, so its text follows the current culture.
                                newRow["이름"] = o[1].ToString();
                                newRow["마지막실시일"] = comDay.ToShortDateString();
                                newRow[txtMaxDay + "기간"] = timespan.Days.ToString();
                                tb_Temp.Rows.Add(newRow);
                            }
                        }
                        catch
                        { }
                    }
                }
            }
            // Returns null when the month had no rows. Otherwise it returns a table, which has
            // zero rows if no in-use row passed the day test.
            return tb_Temp;
        }

        /// <summary>
        /// 시스템에 사용중인 인원중, 전월에 있던 질환이 당월에 없어진 사람 체크
        /// UseCheck = 1 사용하지 않는사람은 제외
        /// </summary>
        /// <param name="_year">년도</param>
        /// <param name="_month">월</param>
        /// <returns></returns>
        public DataTable IsInCur(string _year, string _month)
        {
            // Remains null unless both the requested month and the month before it have rows.
            System.Data.DataTable tb_Temp = null;
            System.Data.DataTable tb_CurTemp = null;
            System.Data.DataTable tb_BeforeTemp = null;            

            // Both inputs are parsed as integers first so the month can be stepped back
            // arithmetically. A non-numeric value throws here.
            int int_Year = Convert.ToInt32(_year);
            int int_Month = Convert.ToInt32(_month);

            string temp_Year = int_Year.ToString("0###");
            string temp_Month = (int_Month).ToString("0#");

            // 전월 세팅
            int int_beforeYear = int_Year;
            int int_beforeMonth = int_Month - 1;

            // Month 1 wraps to December of the previous year. A request for 2024-01 is compared
            // with "202312".
            if (int_beforeMonth == 0)
            {
                int_beforeYear -= 1;
                int_beforeMonth = 12;
            }

            // Padded the same way as the current key, so the previous-month filter also compares
            // six characters.
            string beforetemp_Year = int_beforeYear.ToString("0###");
            string beforetemp_Month = (int_beforeMonth).ToString("0#");

            // 해당년월의 데이타 추출
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + temp_Year + temp_Month + "'";
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";            

            // The flags are read while the view still shows the current month and before it is
            // refiltered below. That is why arr_UseYesNo[i] matches row i of tb_CurTemp. Moving
            // this call after the second filter would pair the flags with the wrong rows.
            int[] arr_UseYesNo = this.GetNoUsedData(tb_SAMData, 1);        // 사용중인 사람인지 체크
            // ToTable copies the filtered, sorted rows into a new table. The current-month data
            // therefore survives when the same view is switched to the previous month.
            tb_CurTemp = tb_SAMData.DefaultView.ToTable();

            // 해당년월의 데이타가 존재하면
            if (tb_CurTemp.Rows.Count > 0)
            {
                // 전월의 데이타 추출
                tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + beforetemp_Year + beforetemp_Month + "'";
                tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC";
                // Second copy, taken after refiltering. From here on the method reads only the two
                // copies, never the view.
                tb_BeforeTemp = tb_SAMData.DefaultView.ToTable();

                // 전월의 데이타가 존재하면
                if (tb_BeforeTemp.Rows.Count > 0)
                {
                    // 결과 저장할 임시 DataTable 및 컬럼설정
                    tb_Temp = new System.Data.DataTable();
                    // Each result row names one person and one condition. ○ and X mark that the
                    // condition was set in the previous month and clear in the current month.
                    tb_Temp.Columns.Add("이름");
                    tb_Temp.Columns.Add("질환");
                    tb_Temp.Columns.Add("전월");
                    tb_Temp.Columns.Add("당월");

                    // Every in-use current row is compared with every previous row, so the work
                    // grows with the product of the two row counts. Rows flagged 1 are skipped,
                    // and any other flag value is processed.
                    for (int i = 0; i < tb_CurTemp.Rows.Count; ++i)
                    {
                        // 사용중인 사람만
                        if (arr_UseYesNo[i] == 1)
                            continue;

                        for (int j = 0; j < tb_BeforeTemp.Rows.Count; ++j)
                        {
                            // Rows are paired by the text in column 2. If several previous-month
                            // rows share that text, each one is checked, and the same condition
                            // can be reported more than once for one person.
                            if (tb_CurTemp.Rows[i][2].ToString() == tb_BeforeTemp.Rows[j][2].ToString())
                            {
                                // 혼수
                                if (tb_CurTemp.Rows[i][33].ToString() == "0" && tb_BeforeTemp.Rows[j][33].ToString() == "1")
                                {
                                    // A row is added only when the current cell is exactly "0" and
                                    // the previous cell exactly "1". Empty cells, other codes, or
                                    // a change from 0 to 1 add nothing. Each block that follows
                                    // applies this same rule to one column and writes its own
                                    // label into the 질환 column.
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "혼수";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 당뇨
                                if (tb_CurTemp.Rows[i][107].ToString() == "0" && tb_BeforeTemp.Rows[j][107].ToString() == "1")
                                {
                                    // The blocks are independent, so one pair of rows can add
                                    // several result rows, one for each column that went from "1"
                                    // to "0".
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "당뇨";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 고혈압
                                if (tb_CurTemp.Rows[i][114].ToString() == "0" && tb_BeforeTemp.Rows[j][114].ToString() == "1")
                                {
                                    // Columns 114 to 139 are checked one after another from here,
                                    // all with the same rule and the same ○/X markers.
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "고혈압";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 요로감염
                                if (tb_CurTemp.Rows[i][115].ToString() == "0" && tb_BeforeTemp.Rows[j][115].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "요로감염";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 말초혈관질환
                                if (tb_CurTemp.Rows[i][116].ToString() == "0" && tb_BeforeTemp.Rows[j][116].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "말초혈관질환";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 하지마비
                                if (tb_CurTemp.Rows[i][117].ToString() == "0" && tb_BeforeTemp.Rows[j][117].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "하지마비";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 사지마비
                                if (tb_CurTemp.Rows[i][118].ToString() == "0" && tb_BeforeTemp.Rows[j][118].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "사지마비";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 편마비
                                if (tb_CurTemp.Rows[i][119].ToString() == "0" && tb_BeforeTemp.Rows[j][119].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "편마비";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 뇌성마비
                                if (tb_CurTemp.Rows[i][120].ToString() == "0" && tb_BeforeTemp.Rows[j][120].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "뇌성마비";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 뇌혈관질환
                                if (tb_CurTemp.Rows[i][121].ToString() == "0" && tb_BeforeTemp.Rows[j][121].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "뇌혈관질환";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 파킨슨
                                if (tb_CurTemp.Rows[i][122].ToString() == "0" && tb_BeforeTemp.Rows[j][122].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "파킨슨";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 척수손상
                                if (tb_CurTemp.Rows[i][123].ToString() == "0" && tb_BeforeTemp.Rows[j][123].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "척수손상";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 중증근무력증 및 기타 근신경성 장애
                                if (tb_CurTemp.Rows[i][124].ToString() == "0" && tb_BeforeTemp.Rows[j][124].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "중증근무력증 및 기타 근신경성 장애";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 근육의 원발성 장애
                                if (tb_CurTemp.Rows[i][125].ToString() == "0" && tb_BeforeTemp.Rows[j][125].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "근육의 원발성 장애";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 다발성경화증
                                if (tb_CurTemp.Rows[i][126].ToString() == "0" && tb_BeforeTemp.Rows[j][126].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "다발성경화증";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 헌팅톤병
                                if (tb_CurTemp.Rows[i][127].ToString() == "0" && tb_BeforeTemp.Rows[j][127].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "헌팅톤병";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 유전성 운동실조
                                if (tb_CurTemp.Rows[i][128].ToString() == "0" && tb_BeforeTemp.Rows[j][128].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "유전성 운동실조";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 척추성 근육위축 및 관련 증후군
                                if (tb_CurTemp.Rows[i][129].ToString() == "0" && tb_BeforeTemp.Rows[j][129].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "척추성 근육위축 및 관련 증후군";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 전신 위축
                                if (tb_CurTemp.Rows[i][130].ToString() == "0" && tb_BeforeTemp.Rows[j][130].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "전신 위축";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 안근마비
                                if (tb_CurTemp.Rows[i][131].ToString() == "0" && tb_BeforeTemp.Rows[j][131].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "안근마비";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 비정형바이러스감염
                                if (tb_CurTemp.Rows[i][132].ToString() == "0" && tb_BeforeTemp.Rows[j][132].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "비정형바이러스감염";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 아급성 괴사성 뇌병증
                                if (tb_CurTemp.Rows[i][133].ToString() == "0" && tb_BeforeTemp.Rows[j][133].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "아급성 괴사성 뇌병증";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 후천성면역결핍증
                                if (tb_CurTemp.Rows[i][134].ToString() == "0" && tb_BeforeTemp.Rows[j][134].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "후천성면역결핍증";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 치매
                                if (tb_CurTemp.Rows[i][135].ToString() == "0" && tb_BeforeTemp.Rows[j][135].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "치매";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 고지혈증
                                if (tb_CurTemp.Rows[i][136].ToString() == "0" && tb_BeforeTemp.Rows[j][136].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "고지혈증";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 심부전
                                if (tb_CurTemp.Rows[i][137].ToString() == "0" && tb_BeforeTemp.Rows[j][137].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "심부전";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 만성폐색성폐질환
                                if (tb_CurTemp.Rows[i][138].ToString() == "0" && tb_BeforeTemp.Rows[j][138].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "만성폐색성폐질환";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 천식
                                if (tb_CurTemp.Rows[i][139].ToString() == "0" && tb_BeforeTemp.Rows[j][139].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "천식";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 콰시오르코르
                                if (tb_CurTemp.Rows[i][141].ToString() == "0" && tb_BeforeTemp.Rows[j][141].ToString() == "1")
                                {
                                    // The sequence skips column 140 and resumes at 141. Column 140
                                    // is never compared.
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "콰시오르코르";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 영양성 소모증
                                if (tb_CurTemp.Rows[i][142].ToString() == "0" && tb_BeforeTemp.Rows[j][142].ToString() == "1")
                                {
                                    // Columns 141 to 147 form a run of checks with the same 0-now,
                                    // 1-before rule as above.
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "영양성 소모증";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 소모성 콰시오르코르
                                if (tb_CurTemp.Rows[i][143].ToString() == "0" && tb_BeforeTemp.Rows[j][143].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "소모성 콰시오르코르";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 상세불명의 중증 단백칼로리 영양실조
                                if (tb_CurTemp.Rows[i][144].ToString() == "0" && tb_BeforeTemp.Rows[j][144].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "상세불명의 중증 단백칼로리 영양실조";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 중증도 및 경도의 단백칼로리 영양실조
                                if (tb_CurTemp.Rows[i][145].ToString() == "0" && tb_BeforeTemp.Rows[j][145].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "중증도 및 경도의 단백칼로리 영양실조";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 단백칼로리 영양실조로 인한 발육지체
                                if (tb_CurTemp.Rows[i][146].ToString() == "0" && tb_BeforeTemp.Rows[j][146].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "단백칼로리 영양실조로 인한 발육지체";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 상세불명의 단백칼로리 영양실조
                                if (tb_CurTemp.Rows[i][147].ToString() == "0" && tb_BeforeTemp.Rows[j][147].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "상세불명의 단백칼로리 영양실조";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 배뇨관련 루 관리
                                if (tb_CurTemp.Rows[i][214].ToString() == "0" && tb_BeforeTemp.Rows[j][214].ToString() == "1")
                                {
                                    // The last checks cover columns 214 to 216 and then 222 and
                                    // 223, still with the same rule.
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "배뇨관련 루 관리";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 배변관련 루 관리
                                if (tb_CurTemp.Rows[i][215].ToString() == "0" && tb_BeforeTemp.Rows[j][215].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "배변관련 루 관리";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 영양관련 루 관리
                                if (tb_CurTemp.Rows[i][216].ToString() == "0" && tb_BeforeTemp.Rows[j][216].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "영양관련 루 관리";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 기관절개관 관리
                                if (tb_CurTemp.Rows[i][222].ToString() == "0" && tb_BeforeTemp.Rows[j][222].ToString() == "1")
                                {
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "기관절개관 관리";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }

                                // 인공호흡
                                if (tb_CurTemp.Rows[i][223].ToString() == "0" && tb_BeforeTemp.Rows[j][223].ToString() == "1")
                                {
                                    // Column 223 is the final column compared. A change in any
                                    // column not listed in these blocks produces no row.
                                    DataRow newRow = tb_Temp.NewRow();
                                    newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                    newRow["질환"] = "인공호흡";
                                    newRow["전월"] = "○";
                                    newRow["당월"] = "X";
                                    tb_Temp.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                }

            }

            // Returns null if either month had no rows. Otherwise it returns a table, possibly
            // empty, with one row for each condition, person, and matching previous row.
            return tb_Temp;
        }

        /// <summary>
        /// 시스템에 사용중인 인원중, 경구, 경관영양식,수분 체중감소 체크리스트 체크에서 체크 했으나  10%이상 또는 5% 체중이 끊긴 사람 체크
        /// UseCheck = 1 사용하지 않는사람은 제외
        /// </summary>
        /// <param name="_year">년도</param>
        /// <param name="_month">월</param>
        /// <returns></returns>
        public DataTable IsWeightReduce(string _year, string _month)
        {
            // Unlike IsInCur, this method creates the result whenever the current month has rows.
            // An empty previous month therefore gives an empty table rather than null.
            System.Data.DataTable tb_Temp = null;
            System.Data.DataTable tb_CurTemp = null;
            System.Data.DataTable tb_BeforeTemp = null;
            
            // A non-numeric year or month throws here, before any filter is set.
            int int_Year = Convert.ToInt32(_year);
            int int_Month = Convert.ToInt32(_month);

            string temp_Year = int_Year.ToString("0###");
            string temp_Month = (int_Month).ToString("0#");

            // 전월 세팅
            int int_beforeYear = int_Year;
            int int_beforeMonth = int_Month - 1;

            // Same wrap as IsInCur: a request for 2024-01 compares against 2023-12.
            if (int_beforeMonth == 0)
            {
                int_beforeYear -= 1;
                int_beforeMonth = 12;
            }

            string beforetemp_Year = int_beforeYear.ToString("0###");
            string beforetemp_Month = (int_beforeMonth).ToString("0#");

            // 해당년월의 데이타 추출
            tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + temp_Year + temp_Month + "'";
            // The sort adds the field at list index 2 as a third key. This affects only the
            // relative order of rows that tie on the first two keys.
            tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC, " + this.fieldDB.listInfoField_SAM[2][1] + " ASC";       
            // Read before the ToTable copy and before the refilter below, so arr_UseYesNo[i]
            // matches row i of tb_CurTemp.
            int[] arr_UseYesNo = this.GetNoUsedData(tb_SAMData, 1);        // 사용중인 사람인지 체크
            tb_CurTemp = tb_SAMData.DefaultView.ToTable();

            // 해당년월의 데이타가 존재하면
            if (tb_CurTemp.Rows.Count > 0)
            {
                // 전월의 데이타 추출
                tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + beforetemp_Year + beforetemp_Month + "'";
                tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC, " + this.fieldDB.listInfoField_SAM[2][1] + " ASC";
                // If no rows match the previous month, this copy is empty, the inner loop never
                // runs, and the returned table has no rows.
                tb_BeforeTemp = tb_SAMData.DefaultView.ToTable();

                // 결과 저장할 임시 DataTable 및 컬럼설정
                tb_Temp = new System.Data.DataTable();
                // Ten untyped columns: the current weight and its date, the comparison weight and
                // its date, which threshold was met, and three fever-related values taken from the
                // current row.
                tb_Temp.Columns.Add("이름");
                tb_Temp.Columns.Add("당월체중감소체크");
                tb_Temp.Columns.Add("당월체크날짜");
                tb_Temp.Columns.Add("당월몸무게");
                tb_Temp.Columns.Add("10%/5%");
                tb_Temp.Columns.Add("비교날짜");
                tb_Temp.Columns.Add("비교몸무게");
                tb_Temp.Columns.Add("당월발열체크");
                tb_Temp.Columns.Add("발열에따른검사와처치");
                tb_Temp.Columns.Add("발열일수");

                // Each current row adds at most one result row, because the inner loop breaks as
                // soon as a row is added.
                for (int i = 0; i < tb_CurTemp.Rows.Count; ++i)
                {
                    // 사용중인 사람만
                    if (arr_UseYesNo[i] == 1)
                        continue;

                    // 당월체중감소체크
                    if (tb_CurTemp.Rows[i][168].ToString() == "1")
                    {
                        // Reached only when the current row's column 168 is exactly "1". The
                        // previous row must also hold "1" in column 168 before the two are
                        // compared.
                        for (int j = 0; j < tb_BeforeTemp.Rows.Count; ++j)
                        {
                            // 전월체중감소체크
                            if (tb_BeforeTemp.Rows[j][168].ToString() == "1")
                            {
                                // Pairing is by the text in column 2, as in IsInCur.
                                if (tb_CurTemp.Rows[i][2].ToString() == tb_BeforeTemp.Rows[j][2].ToString())
                                { 
                                    // 날짜설정
                                    string[] arr_currentcheckDayHist = GetCheckDate(tb_CurTemp.Rows[i][170].ToString());
                                    // Both dates come from column 170 through GetCheckDate and are
                                    // parsed before the column 171 test. Nothing here catches an
                                    // exception, so an unparsable date or a result with fewer than
                                    // three parts ends the whole method, even for a row whose
                                    // column 171 would have excluded it.
                                    DateTime comCurDay = Convert.ToDateTime(arr_currentcheckDayHist[0] + "-" + arr_currentcheckDayHist[1] + "-" + arr_currentcheckDayHist[2]);

                                    string[] arr_beforecheckDayHist = GetCheckDate(tb_BeforeTemp.Rows[j][170].ToString());
                                    DateTime comBeforeDay = Convert.ToDateTime(arr_beforecheckDayHist[0] + "-" + arr_beforecheckDayHist[1] + "-" + arr_beforecheckDayHist[2]);

                                    // A current row whose column 171 is exactly "1" is never
                                    // reported. Any other value, including empty, goes on to the
                                    // weight comparison.
                                    if (tb_CurTemp.Rows[i][171].ToString() != "1")
                                    {
                                        // The loss ratio is (previous weight − current weight) ÷
                                        // previous weight, rounded to four places. For example, a
                                        // previous weight of 60 and a current weight of 53 give
                                        // 0.1167, which passes the 10% test. Double.Parse uses the
                                        // current culture and throws on blank or non-numeric
                                        // cells. A gain gives a negative ratio. A previous weight
                                        // of 0 gives negative infinity against a positive current
                                        // weight, or NaN when both are 0, and neither case passes
                                        // either threshold.
                                        if (Math.Round((Double.Parse(tb_BeforeTemp.Rows[j][169].ToString()) - Double.Parse(tb_CurTemp.Rows[i][169].ToString())) / Double.Parse(tb_BeforeTemp.Rows[j][169].ToString()), 4) >= 0.10)
                                        {
                                            // 새로운 ROW삽입
                                            DataRow newRow = tb_Temp.NewRow();
                                            newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                            newRow["당월체중감소체크"] = "X";
                                            // Dates go through ToShortDateString, so their text
                                            // follows the current culture. The weights are copied
                                            // exactly as they appear in the cells.
                                            newRow["당월체크날짜"] = comCurDay.ToShortDateString();
                                            newRow["당월몸무게"] = tb_CurTemp.Rows[i][169].ToString();
                                            // The 10% test runs first, so a loss of 10% or more is
                                            // labeled only "10%", never also "5%".
                                            newRow["10%/5%"] = "10%";
                                            newRow["비교날짜"] = comBeforeDay.ToShortDateString();
                                            newRow["비교몸무게"] = tb_BeforeTemp.Rows[j][169].ToString();

                                            // Column 149 becomes ○ only for the exact text "1" and
                                            // X for anything else, including empty.
                                            if (tb_CurTemp.Rows[i][149].ToString() == "1")
                                                newRow["당월발열체크"] = "○";
                                            else
                                                newRow["당월발열체크"] = "X";

                                            // Column 151 is marked the same way. Column 152,
                                            // copied just below, is stored as whatever text the
                                            // cell holds.
                                            if (tb_CurTemp.Rows[i][151].ToString() == "1")
                                                newRow["발열에따른검사와처치"] = "○";
                                            else
                                                newRow["발열에따른검사와처치"] = "X";

                                            newRow["발열일수"] = tb_CurTemp.Rows[i][152].ToString();

                                            tb_Temp.Rows.Add(newRow);
                                            // Stops scanning previous rows once a row is added, so
                                            // another previous row with the same column 2 text
                                            // cannot add a second entry for this person.
                                            break;
                                        }
                                        else if (Math.Round((Double.Parse(tb_BeforeTemp.Rows[j][169].ToString()) - Double.Parse(tb_CurTemp.Rows[i][169].ToString())) / Double.Parse(tb_BeforeTemp.Rows[j][169].ToString()), 4) >= 0.05)
                                        {
                                            // 새로운 ROW삽입
                                            DataRow newRow = tb_Temp.NewRow();
                                            // Reached when the rounded ratio is at least 0.05 but
                                            // below 0.10: previous 60 and current 57 give exactly
                                            // 0.05. Rounding to four places can lift a value just
                                            // under the line into this branch. For example,
                                            // previous 100 and current 95.004 give 0.04996, which
                                            // rounds to 0.0500 and is reported as 5%.
                                            newRow["이름"] = tb_CurTemp.Rows[i][1].ToString();
                                            newRow["당월체중감소체크"] = "X";
                                            newRow["당월체크날짜"] = comCurDay.ToShortDateString();
                                            newRow["당월몸무게"] = tb_CurTemp.Rows[i][169].ToString();
                                            newRow["10%/5%"] = "5%";
                                            newRow["비교날짜"] = comBeforeDay.ToShortDateString();
                                            newRow["비교몸무게"] = tb_BeforeTemp.Rows[j][169].ToString();
                                            if (tb_CurTemp.Rows[i][149].ToString() == "1")
                                                newRow["당월발열체크"] = "○";
                                            else
                                                newRow["당월발열체크"] = "X";

                                            if (tb_CurTemp.Rows[i][151].ToString() == "1")
                                                newRow["발열에따른검사와처치"] = "○";
                                            else
                                                newRow["발열에따른검사와처치"] = "X";

                                            // The fever values written here are the same three
                                            // current-row columns used in the 10% branch, marked
                                            // with the same rules.
                                            newRow["발열일수"] = tb_CurTemp.Rows[i][152].ToString();

                                            tb_Temp.Rows.Add(newRow);
                                            // When neither threshold is met, the loop moves on to
                                            // the remaining previous rows. A later previous row
                                            // with the same column 2 text can still produce the
                                            // one row allowed for this person.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Returns null only when the current month has no rows. Otherwise it returns a table
            // that lists each in-use person whose weight fell by at least 5% between the paired
            // months.
            return tb_Temp;
        }
    }
}
