/*
 * Finds residents whose ten daily-living ratings did not drop by 2 or more between the previous
 * month and the chosen month, and returns them as pairs of label rows. The method narrows the
 * shared default view of tb_SAMData to those two months, sorts it, and walks it once.
 * Previous-month rows are stored in parallel lists keyed by items 2 and 3. Each later row with the
 * same key is compared with the first stored entry. A compared pair is listed unless every
 * previous rating is 1 or lower, both months pass the border-line test, or the ten-item total fell
 * by 2 or more. The filter and sort stay on the shared view after the call returns.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;


using System.Data;

using System.Windows.Forms;


using ADOX;   //Access를 DB생성을 위한 Reference

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        /// <summary>
        /// Builds a table with two rows per listed resident, comparing the chosen month with the
        /// month before it. A resident is listed when some previous-month rating for the ten items
        /// is above 1, the ten-item total did not fall by 2 or more, and the two months do not both
        /// pass the border-line test. With no matching rows the table comes back with its columns
        /// and no rows.
        /// </summary>
        public DataTable ProprietyEstimate_NonImpAdLDetail(string _year, string _month)
        {
            // Result table. Its thirteen columns are added below, and rows are added only for
            // listed residents, two rows each, so a call with no matches returns columns and no
            // rows.
            DataTable tempTB = new DataTable();
            string currentYear = _year;
            // The year is padded to four digits and the month to two, so the yyyyMM strings built
            // from them compare correctly as text in the row filter. For example month 3 becomes
            // 03; an unpadded 3 would sort after 12. Convert.ToInt32 throws FormatException when
            // either argument is not a whole number.
            string currentYear1 = Convert.ToInt32(_year).ToString("0###"); string currentMonth = Convert.ToInt32(_month).ToString("0#");

            string pastYear; string pastMonth;

            // The previous month is the chosen month minus one, padded to two digits. Month 7
            // gives 06 with the same year, while month 1 gives 00, which the check below turns
            // into month 12 of the year before.
            pastMonth = (Convert.ToInt32(_month) - 1).ToString("0#");
            if (pastMonth == "00")
            {
                // Only the January case moves back a year. The year is padded again so the
                // filter's lower bound stays a six-character yyyyMM string.
                pastYear = (Convert.ToInt32(_year) - 1).ToString("0###");
                pastMonth = "12";
            }
            else
                pastYear = Convert.ToInt32(_year).ToString("0###");


            // Parallel lists filled from previous-month rows. Index k of every list describes the
            // same stored row: residentList and behosDateList together form the lookup key, and
            // the remaining lists hold that row's ratings and flags.
            List<string> residentList = new List<string>();
            List<string> behosDateList = new List<string>();

            List<int> dressList = new List<int>();
            List<int> washFaceList = new List<int>();
            List<int> brushTeethList = new List<int>();
            List<int> bathList = new List<int>();
            List<int> eatList = new List<int>();
            List<int> bodyPositionList = new List<int>();
            List<int> standSitList = new List<int>();
            List<int> moveSitList = new List<int>();
            List<int> moveOutList = new List<int>();
            List<int> useToiletList = new List<int>();
            // Values of items 33, 226 and 223 from the previous-month row, read only by the first
            // border-line test.
            List<int> comaList = new List<int>();
            List<int> cvnList = new List<int>();
            List<int> ventilatorList = new List<int>();
            // Both flags are reassigned for every compared pair before they are read, so no value
            // carries over from an earlier resident.
            bool borderLine1_isPassed = false, borderLine2_isPassed = false;

            //_month 월 : _month 평가표 입력 기준
            List<string> proprietyMonthArr = new List<string>();
            // Label lists for one output pair, reused for every listed resident. proprietyMonthArr
            // holds the previous month and proprietyMonthArrD the chosen month; each starts with a
            // month label and then has up to ten rating labels.
            List<string> proprietyMonthArrD = new List<string>();


            // tb_SAMData.DefaultView returns the same view object each time, so dv below is that
            // shared view. Any filter a caller left on it is dropped here before the new one is
            // set.
            tb_SAMData.DefaultView.RowFilter = "";


            DataView dv = tb_SAMData.DefaultView;
            // Keeps rows whose yyyyMM part lies between the previous month and the chosen month
            // inclusive, which is exactly two months, even across a year end (for January, 12 of
            // the year before up to 01). Substring in a filter expression counts from 1, so
            // positions 10 to 15 are zero-based indexes 9 to 14, the same positions the loop later
            // reads from roww[236].
            dv.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + pastYear + pastMonth +
                    "' and Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + currentYear1 + currentMonth + "'";

            // The loop compares a row only with previous-month rows it has already stored. This
            // sort therefore has to place each previous-month row ahead of the chosen-month row it
            // pairs with. A chosen-month row reached first finds no entry and adds nothing.
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] +
                                            " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " + fieldDB.listInfoField_SAM[4][1] + " DESC";



            string getMonthToStr = "";

            // Thirteen text columns: name, birth, month label, then the ten rated items. The items
            // appear in the same order in which items 62 to 71 are read and labelled below.
            tempTB.Columns.Add("이름");
            tempTB.Columns.Add("생년월일");
            tempTB.Columns.Add("달");
            tempTB.Columns.Add("옷벗고 입기");
            tempTB.Columns.Add("세수하기");
            tempTB.Columns.Add("양치질하기");
            tempTB.Columns.Add("목욕하기");
            tempTB.Columns.Add("식사하기");
            tempTB.Columns.Add("체위변경");
            tempTB.Columns.Add("일어나앉기");
            tempTB.Columns.Add("옮겨앉기");
            tempTB.Columns.Add("방밖으로나오기");
            tempTB.Columns.Add("화장실 사용하기");

            // With no rows in the two-month range, the loop is skipped and the table returns with
            // columns only.
            if (tb_SAMData.DefaultView.Count > 0)
            {
                // The array is looked up by view index i, so it is fetched only after the filter
                // and sort above are in place. An entry of 1 makes the loop pass over that row
                // before it is stored or compared.
                int[] isNoUsed = GetNoUsedData(tb_SAMData, 1);
                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = tb_SAMData.DefaultView[i].Row;

                    // ItemArray gives the row's values by column position, and the rest of the
                    // loop reaches every field through these fixed indexes.
                    object[] roww = row.ItemArray;

                    getMonthToStr = roww[236].ToString().Substring(9, 4);

                    //필터링된 데이터 중 퇴소한 고객의 기록은 빼준다.
                    if (isNoUsed[i] == 1)
                    {
                        continue;
                    }

                    // Inside the two-month filter the month digits alone tell the two months
                    // apart, so the year is not compared. A previous-month row is stored and the
                    // continue keeps it from being compared itself.
                    if (roww[236].ToString().Substring(13, 2) == pastMonth)
                    {
                        // The key is items 2 and 3 of the row. The output row later uses item 1 as
                        // the name and the first six characters of item 2 as the birth column.
                        residentList.Add(roww[2].ToString());
                        behosDateList.Add(roww[3].ToString());

                        // Convert.ToInt32 throws on a DBNull or non-numeric value, so each rated
                        // item and flag read here must hold a number.
                        dressList.Add(Convert.ToInt32(roww[62]));
                        washFaceList.Add(Convert.ToInt32(roww[63]));
                        brushTeethList.Add(Convert.ToInt32(roww[64]));
                        bathList.Add(Convert.ToInt32(roww[65]));
                        eatList.Add(Convert.ToInt32(roww[66]));
                        bodyPositionList.Add(Convert.ToInt32(roww[67]));
                        standSitList.Add(Convert.ToInt32(roww[68]));
                        moveSitList.Add(Convert.ToInt32(roww[69]));
                        moveOutList.Add(Convert.ToInt32(roww[70]));
                        useToiletList.Add(Convert.ToInt32(roww[71]));
                        comaList.Add(Convert.ToInt32(roww[33]));
                        cvnList.Add(Convert.ToInt32(roww[226]));
                        ventilatorList.Add(Convert.ToInt32(roww[223]));
                        continue;
                    }

                    // Linear search over the stored entries for one with the same key. The break
                    // below ends the search at the first match. Because the item 5 test does not
                    // depend on j, a failed test fails again for any later duplicate, so a
                    // duplicate previous-month row for the same key is never used.
                    for (int j = 0; j < residentList.Count; j++)
                    {
                        if (roww[2].ToString() == residentList[j] && roww[3].ToString() == behosDateList[j])
                        {
                            // Which chosen-month rows are compared depends on the flag. When it is
                            // true, only a value of "2" in item 5 passes. When it is false,
                            // anything except "1" passes, including an empty value.
                            if ((m_이전환자평가표적용제외할것인지 && roww[5].ToString() == "2") ||
                                (!m_이전환자평가표적용제외할것인지 && roww[5].ToString() != "1"))
                            {
                                // Ten-item totals for the two months. Code 8 adds 8 to these sums
                                // like any other code, so the totals differ from the path scores
                                // below, which count 8 as 5.
                                int pastDailyLifcSum = dressList[j] + washFaceList[j] + brushTeethList[j] + bathList[j] + eatList[j]
                                    + bodyPositionList[j] + standSitList[j] + moveSitList[j] + moveOutList[j] + useToiletList[j];
                                int currentDailyLifcSum = Convert.ToInt32(roww[62]) + Convert.ToInt32(roww[63])
                                    + Convert.ToInt32(roww[64]) + Convert.ToInt32(roww[65])
                                    + Convert.ToInt32(roww[66]) + Convert.ToInt32(roww[67])
                                    + Convert.ToInt32(roww[68]) + Convert.ToInt32(roww[69])
                                    + Convert.ToInt32(roww[70]) + Convert.ToInt32(roww[71]);


                                // Path score over four items (eat, body position, move sit,
                                // toilet). Code 8 counts as 5 and any other code as its value plus
                                // one, so codes 0 to 4 give 1 to 5. Example: eat 2, body position
                                // 3, move sit 2 and toilet 8 give 3 + 4 + 3 + 5 = 15.
                                int pastPathScore = 0;
                                if (eatList[j] == 8) pastPathScore += 5; else pastPathScore += eatList[j] + 1;
                                if (bodyPositionList[j] == 8) pastPathScore += 5; else pastPathScore += bodyPositionList[j] + 1;
                                if (moveSitList[j] == 8) pastPathScore += 5; else pastPathScore += moveSitList[j] + 1;
                                if (useToiletList[j] == 8) pastPathScore += 5; else pastPathScore += useToiletList[j] + 1;

                                // The same score from the chosen-month row, using items 66, 67, 69
                                // and 71, which are the same four items as above.
                                int currentPathScore = 0;
                                if (Convert.ToInt32(roww[66]) == 8) currentPathScore += 5; else currentPathScore += Convert.ToInt32(roww[66]) + 1;
                                if (Convert.ToInt32(roww[67]) == 8) currentPathScore += 5; else currentPathScore += Convert.ToInt32(roww[67]) + 1;
                                if (Convert.ToInt32(roww[69]) == 8) currentPathScore += 5; else currentPathScore += Convert.ToInt32(roww[69]) + 1;
                                if (Convert.ToInt32(roww[71]) == 8) currentPathScore += 5; else currentPathScore += Convert.ToInt32(roww[71]) + 1;

                                // The border line passes when the score is at least 11 and at
                                // least one of the three stored flags equals 1. With the example
                                // score 15 and cvn 1 it passes; with a score of 10 it fails
                                // whatever the flags are.
                                if (pastPathScore >= 11 && (comaList[j] == 1 || cvnList[j] == 1 || ventilatorList[j] == 1))
                                {
                                    borderLine1_isPassed = true;
                                }
                                else
                                    borderLine1_isPassed = false;

                                // The same test on the chosen-month row, with items 33, 226 and
                                // 223 as the flags. A pair is excluded only when both months pass,
                                // not when just one does.
                                if (currentPathScore >= 11 && (Convert.ToInt32(roww[33]) == 1 ||
                                Convert.ToInt32(roww[226]) == 1 || Convert.ToInt32(roww[223]) == 1))
                                {
                                    borderLine2_isPassed = true;
                                }
                                else
                                    borderLine2_isPassed = false;

                                // Some previous-month rating must be above 1, past the two lowest
                                // codes on the scale mapped below.
                                if (!(dressList[j] <= 1
                                    && washFaceList[j] <= 1
                                    && brushTeethList[j] <= 1
                                    && bathList[j] <= 1
                                    && eatList[j] <= 1
                                    && bodyPositionList[j] <= 1
                                    && standSitList[j] <= 1
                                    && moveSitList[j] <= 1
                                    && moveOutList[j] <= 1
                                    && useToiletList[j] <= 1)
                                    && !(borderLine1_isPassed && borderLine2_isPassed))
                                {
                                    // The drop is the previous total minus the chosen total. A
                                    // drop of 0 or 1, or any rise, is listed. With a previous
                                    // total of 20, a current total of 19 gives a drop of 1 and is
                                    // listed, while 18 gives 2 and is skipped.
                                    if (!(pastDailyLifcSum - currentDailyLifcSum > 1))
                                    {
                                        // The label lists are shared across residents, so they
                                        // must be emptied here. Without this, labels from an
                                        // earlier pair would push this pair past the thirteenth
                                        // column, and assigning there throws.
                                        proprietyMonthArr.Clear();
                                        proprietyMonthArrD.Clear();

                                        string getNameToStr = roww[1].ToString();
                                        // Substring(0, 6) throws ArgumentOutOfRangeException when
                                        // item 2 is shorter than six characters.
                                        string getBirthToStr = roww[2].ToString().Substring(0, 6);

                                        // Month labels lead each list so they land in the third
                                        // column. They are unpadded (for example 3월), and the
                                        // previous month of 1 is written as 12.
                                        proprietyMonthArrD.Add(Convert.ToInt32(_month).ToString() + "월");
                                        if (Convert.ToInt32(_month) == 1)
                                            proprietyMonthArr.Add("12월");
                                        else
                                            proprietyMonthArr.Add((Convert.ToInt32(_month) - 1).ToString() + "월");

                                        // Chosen-month labels for items 62 to 71, in column order.
                                        // Codes 0 to 4 and 8 each map to one label. Any other code
                                        // adds nothing, so the labels after it move one column
                                        // left and the last column stays empty.
                                        switch (Convert.ToInt32(roww[62]))
                                        {
                                            case 0:
                                                proprietyMonthArrD.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArrD.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArrD.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArrD.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArrD.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArrD.Add("행위 발생안함"); break;
                                        }
                                        switch (Convert.ToInt32(roww[63]))
                                        {
                                            case 0:
                                                proprietyMonthArrD.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArrD.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArrD.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArrD.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArrD.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArrD.Add("행위 발생안함"); break;
                                        }
                                        switch (Convert.ToInt32(roww[64]))
                                        {
                                            case 0:
                                                proprietyMonthArrD.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArrD.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArrD.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArrD.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArrD.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArrD.Add("행위 발생안함"); break;
                                        }
                                        switch (Convert.ToInt32(roww[65]))
                                        {
                                            case 0:
                                                proprietyMonthArrD.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArrD.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArrD.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArrD.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArrD.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArrD.Add("행위 발생안함"); break;
                                        }
                                        switch (Convert.ToInt32(roww[66]))
                                        {
                                            case 0:
                                                proprietyMonthArrD.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArrD.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArrD.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArrD.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArrD.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArrD.Add("행위 발생안함"); break;
                                        }
                                        switch (Convert.ToInt32(roww[67]))
                                        {
                                            case 0:
                                                proprietyMonthArrD.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArrD.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArrD.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArrD.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArrD.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArrD.Add("행위 발생안함"); break;
                                        }
                                        switch (Convert.ToInt32(roww[68]))
                                        {
                                            case 0:
                                                proprietyMonthArrD.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArrD.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArrD.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArrD.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArrD.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArrD.Add("행위 발생안함"); break;
                                        }
                                        switch (Convert.ToInt32(roww[69]))
                                        {
                                            case 0:
                                                proprietyMonthArrD.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArrD.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArrD.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArrD.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArrD.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArrD.Add("행위 발생안함"); break;
                                        }
                                        switch (Convert.ToInt32(roww[70]))
                                        {
                                            case 0:
                                                proprietyMonthArrD.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArrD.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArrD.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArrD.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArrD.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArrD.Add("행위 발생안함"); break;
                                        }
                                        switch (Convert.ToInt32(roww[71]))
                                        {
                                            case 0:
                                                proprietyMonthArrD.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArrD.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArrD.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArrD.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArrD.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArrD.Add("행위 발생안함"); break;
                                        }


                                        // Previous-month labels from the stored lists at index j.
                                        // The mapping is the same as above, and so is the left
                                        // shift when a code has no label.
                                        switch (dressList[j])
                                        {
                                            case 0:
                                                proprietyMonthArr.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArr.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArr.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArr.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArr.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArr.Add("행위 발생안함"); break;
                                        }
                                        switch (washFaceList[j])
                                        {
                                            case 0:
                                                proprietyMonthArr.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArr.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArr.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArr.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArr.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArr.Add("행위 발생안함"); break;
                                        }
                                        switch (brushTeethList[j])
                                        {
                                            case 0:
                                                proprietyMonthArr.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArr.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArr.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArr.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArr.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArr.Add("행위 발생안함"); break;
                                        }
                                        switch (bathList[j])
                                        {
                                            case 0:
                                                proprietyMonthArr.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArr.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArr.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArr.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArr.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArr.Add("행위 발생안함"); break;
                                        }
                                        switch (eatList[j])
                                        {
                                            case 0:
                                                proprietyMonthArr.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArr.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArr.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArr.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArr.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArr.Add("행위 발생안함"); break;
                                        }
                                        switch (bodyPositionList[j])
                                        {
                                            case 0:
                                                proprietyMonthArr.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArr.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArr.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArr.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArr.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArr.Add("행위 발생안함"); break;
                                        }
                                        switch (standSitList[j])
                                        {
                                            case 0:
                                                proprietyMonthArr.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArr.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArr.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArr.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArr.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArr.Add("행위 발생안함"); break;
                                        }
                                        switch (moveSitList[j])
                                        {
                                            case 0:
                                                proprietyMonthArr.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArr.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArr.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArr.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArr.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArr.Add("행위 발생안함"); break;
                                        }
                                        switch (moveOutList[j])
                                        {
                                            case 0:
                                                proprietyMonthArr.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArr.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArr.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArr.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArr.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArr.Add("행위 발생안함"); break;
                                        }
                                        switch (useToiletList[j])
                                        {
                                            case 0:
                                                proprietyMonthArr.Add("완전 자립"); break;
                                            case 1:
                                                proprietyMonthArr.Add("감독 필요"); break;
                                            case 2:
                                                proprietyMonthArr.Add("약간의 도움"); break;
                                            case 3:
                                                proprietyMonthArr.Add("상당한 도움"); break;
                                            case 4:
                                                proprietyMonthArr.Add("전적인 도움"); break;
                                            case 8:
                                                proprietyMonthArr.Add("행위 발생안함"); break;
                                        }

                                        // The previous-month row is added first, then the
                                        // chosen-month row. Both carry the same name and birth, so
                                        // each listed resident appears as two adjacent rows.
                                        DataRow drr;
                                        drr = tempTB.NewRow();
                                        drr[0] = getNameToStr;
                                        drr[1] = getBirthToStr;
                                        // Labels fill from the third column onward. A month label
                                        // plus ten labels is eleven entries, which exactly fills
                                        // columns 2 to 12.
                                        for (int j2 = 0; j2 < proprietyMonthArr.Count; j2++)
                                        {
                                            drr[j2 + 2] = proprietyMonthArr[j2];
                                        }
                                        tempTB.Rows.Add(drr);

                                        // A new row for the chosen month, filled the same way from
                                        // proprietyMonthArrD.
                                        drr = tempTB.NewRow();
                                        drr[0] = getNameToStr;
                                        drr[1] = getBirthToStr;
                                        for (int j2 = 0; j2 < proprietyMonthArrD.Count; j2++)
                                        {
                                            drr[j2 + 2] = proprietyMonthArrD[j2];
                                        }
                                        tempTB.Rows.Add(drr);
                                    }
                                }
                                // Ends the search after the first matching entry whose
                                // chosen-month row passed the item 5 test, whether or not the pair
                                // was listed.
                                break;
                            }
                        }
                    }
                }
            }
            // The table is returned with the two-month filter and the sort still set on
            // tb_SAMData.DefaultView.
            return tempTB;
        }

    }
}
