/*
 * Builds, for one year and month, per-patient name lists and a detail table from the shared
 * tb_SAMData table by running fixed column tests on each row. Each method points the table's
 * DefaultView at the month through RowFilter, sets the same four-key Sort, gets a per-position
 * skip array from GetNoUsedData, and walks the view in order, skipping positions marked 1.
 * GetProprietyEstimate_lowure and GetProprietyEstimate_lowurine append trimmed names to
 * caller-owned lists and return an empty string. ProprietyEstimate_lowureDetail repeats the first
 * method's tests and turns the column-81 subset into labelled DataTable rows. All three leave
 * DefaultView filtered and sorted, so any caller looping over that view must not call them
 * mid-loop.
 */
#pragma warning disable 1591

namespace DradaRel.DBCtrl
{
using System;
using System.Data;

    public partial class MDData
    {
        /// <summary>
        /// Sorts each unskipped row of the month into _listLowName or _listExcep by column tests,
        /// and also puts low-group names with column 81 equal to "1" into _listUrethralName. The
        /// lists are appended to and never cleared, so earlier contents stay, and a name found on
        /// two rows is added twice. Rows that fail one of the outer tests are added to no list at
        /// all. The real output is in the lists, not the returned string.
        /// </summary>
        public string GetProprietyEstimate_lowure(string _year, string _month, ref System.Collections.Generic.List<string> _listUrethralName, ref System.Collections.Generic.List<string> _listLowName, ref System.Collections.Generic.List<string> _listExcep)
        {
            string resultStr = "";

            string year = _year;

            // The format pads with leading zeros, so "2024" gives "2024" and month "3" gives "03",
            // making the six-character key "202403". Convert.ToInt32 throws on text that is not a
            // whole number.
            string _yearFormat = Convert.ToInt32(_year).ToString("0###");
            string _monthFormat = Convert.ToInt32(_month).ToString("0#");

            int count = 0;
            int UrethralCount = 0;
            int excepCount = 0;
            string tmpUser = "";

            // In a DataView expression, SUBSTRING counts from 1, so start 10 with length 6 reads
            // characters at zero-based indexes 9 to 14 of the key column. With year 2024 and month
            // 3, a key whose characters there are "202403" passes the filter. Any row that passes
            // has at least 15 characters in that column.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + _yearFormat + _monthFormat + "'";
            // Sorts by the key column, then columns 1 and 2 ascending, then column 4 descending.
            // Within equal values of the first three keys, the row with the largest column-4 value
            // comes first. The skip array below is read by the same positions, so it depends on
            // this exact order.
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " +
                fieldDB.listInfoField_SAM[4][1] + " DESC";

            tmpUser = "";
            if (0 < tb_SAMData.DefaultView.Count)
            {
                // The array is read by view position, so it must be taken after RowFilter and Sort
                // are set. Any later change to the view before the loop ends would misalign
                // positions and flags.
                int[] originalIndexArr2 = GetNoUsedData(tb_SAMData, 1);
                for (int row = 0; row < tb_SAMData.DefaultView.Count; row++)
                {
                    DataRow oneRow = tb_SAMData.DefaultView[row].Row;
                    object[] rowRe = oneRow.ItemArray;

                    // Index 9 with length 4 is the year part of the six characters the filter
                    // matched, so every row that passed the filter has this range.
                    tmpUser = rowRe[236].ToString().Substring(9, 4);

                    if (originalIndexArr2[row] == 1)
                        continue;
                    // GetCheckDate is called on the text of column 3 and gives the year at index 0
                    // and the month at index 1. int.Parse throws if either part is not a number.
                    int behosYear = int.Parse(GetCheckDate(rowRe[3].ToString())[0]);
                    int behosMonth = int.Parse(GetCheckDate(rowRe[3].ToString())[1]);
                    // Moves column 3's date to the next month and rolls over the year. For
                    // example, 2023/12 becomes 2024/1, and 2024/5 becomes 2024/6. The result is
                    // compared with column 4's year and month in the evaluation-type test below.
                    behosMonth++;
                    if (behosMonth > 12)
                    {
                        behosMonth = 1;
                        behosYear++;
                    }

                    int firstYear = int.Parse(GetCheckDate(rowRe[4].ToString())[0]);
                    int firstMonth = int.Parse(GetCheckDate(rowRe[4].ToString())[1]);

                    // The detail table labels column 73 value 3 as "조절 못함". Rows with that value,
                    // and rows that fail any of the next three tests, fall through every branch
                    // and are added to no list.
                    if (rowRe[73].ToString() != "3")
                    {
                        // A "1" in any of columns 118, 117 or 123 removes the row. The detail
                        // table labels these values as 사지마비, 하지마비 and 척수손상.
                        if ((rowRe[118].ToString() != "1") && 
                            (rowRe[117].ToString() != "1") && 
                            (rowRe[123].ToString() != "1"))
                        {
                            // Both columns must be below 1; a value of 1 or more in either removes
                            // the row. Convert.ToInt32 throws InvalidCastException if a cell holds
                            // DBNull.
                            if (Convert.ToInt32(rowRe[182]) < 1 && Convert.ToInt32(rowRe[183]) < 1)
                            {
                                // A row fails only when column 33 is "1" and all ten columns 62 to
                                // 71 are 4 or more. For example, column 33 = "1" with column 66 =
                                // 2 passes, and column 33 = "0" passes whatever the other values
                                // are. The detail table shows 1 in column 33 as 혼수 and 4 in the
                                // ten columns as 전적인 도움.
                                if ((rowRe[33].ToString() != "1") || (Convert.ToInt32(rowRe[62]) < 4) || (Convert.ToInt32(rowRe[63]) < 4) ||
                                    (Convert.ToInt32(rowRe[64]) < 4) || (Convert.ToInt32(rowRe[65]) < 4) || (Convert.ToInt32(rowRe[66]) < 4) ||
                                    (Convert.ToInt32(rowRe[67]) < 4) || (Convert.ToInt32(rowRe[68]) < 4) || (Convert.ToInt32(rowRe[69]) < 4) ||
                                    (Convert.ToInt32(rowRe[70]) < 4) || (Convert.ToInt32(rowRe[71]) < 4))
                                {
                                    // Case by case for column 5: "2" always goes to the low list.
                                    // "1", or any value other than "2" or "3", always goes to the
                                    // exception list. "3" goes to the low list when
                                    // m_이전환자평가표적용제외할것인지 is false. When the flag is true, "3" goes
                                    // to the exception list only if column 4's year and month
                                    // equal the shifted column-3 month. Example: flag true, column
                                    // 3 gives 2023/12 and column 4 gives 2024/1, so the row is an
                                    // exception.
                                    if (!(((rowRe[5].ToString() != "2") && (m_이전환자평가표적용제외할것인지 || (rowRe[5].ToString() != "3"))) 
                                        && ((!(m_이전환자평가표적용제외할것인지 && (rowRe[5].ToString() == "3")) || ((behosYear == firstYear) && (behosMonth == firstMonth))))))
                                    {
                                        // The name comes from column 1, trimmed so padded values
                                        // compare equal in the caller's lists.
                                        _listLowName.Add(rowRe[1].ToString().Trim());
                                        count++;
                                        // This is a subset of the low list, so every name added
                                        // here has also just been added to _listLowName.
                                        if (rowRe[81] != null && rowRe[81].ToString() == "1")
                                        {
                                            _listUrethralName.Add(rowRe[1].ToString().Trim());
                                            UrethralCount++;
                                        }
                                        // The continue stops a low-group row from also reaching
                                        // the exception lines below.
                                        continue;
                                    }
                                    // Only rows that pass the outer tests but fail the
                                    // evaluation-type test reach this point.
                                    _listExcep.Add(rowRe[1].ToString().Trim());
                                    excepCount++;
                                    continue;
                                }
                            }
                        }
                    }
                    if (count == 0) count = 1;
                }
            }
            // The string is still empty at this point; callers read the three ref lists for the
            // result.
            return resultStr;
        }

        /// <summary>
        /// Returns one table row per view row that GetProprietyEstimate_lowure would put in
        /// _listUrethralName, in view order. Each code is turned into a text label: the name, the
        /// first six characters of column 2, and the labels for columns 5, 33, 62 to 71, 73, 118,
        /// 117 and 123. Both pressure-ulcer counts and the column-81 label are added too. The match
        /// holds only if m_이전환자평가표적용제외할것인지 and the table are the same for both calls. Rows in the
        /// exception group produce no output here.
        /// </summary>
        public System.Data.DataTable ProprietyEstimate_lowureDetail(string _year, string _month)
        {
            System.Data.DataTable resultStr = new System.Data.DataTable();

            int index = 0;
            // Each parallel list gains at most one entry per output row. The row written below
            // reads the last entry of each list, so it relies on every switch having added an
            // entry for the current row.
            System.Collections.Generic.List<string> nameList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> birthDateList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> judgementGbList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> comaList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> putOnTheClothesList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> washYourFaceList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> brushYourTeethList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> takingBathList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> eatingList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> changePositionList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> getupList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> moveSitList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> getOutList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> RestroomList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> bowelControlList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> paralysisOfExtremitiesList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> paraplegiaList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> spinalCordDamageList = new System.Collections.Generic.List<string>();
            // Both lists hold ints, not labels, because the raw counts are copied into the table.
            System.Collections.Generic.List<int> pressureUlcer3List = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<int> pressureUlcer4List = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<string> UrethralList = new System.Collections.Generic.List<string>();

            string _yearFormat = Convert.ToInt32(_year).ToString("0###");
            string _monthFormat = Convert.ToInt32(_month).ToString("0#");

            // Clearing first has no lasting effect, since the next line sets the same month filter
            // as the other two methods.
            tb_SAMData.DefaultView.RowFilter = "";
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + _yearFormat + _monthFormat + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " +
                fieldDB.listInfoField_SAM[4][1] + " DESC";

            // Columns.Add with only a name creates string columns. The names here are the ones the
            // row-filling code below uses, so renaming one means changing both places.
            resultStr.Columns.Add("이름");
            resultStr.Columns.Add("생년");
            resultStr.Columns.Add("평가구분");
            resultStr.Columns.Add("혼수");
            resultStr.Columns.Add("옷벗고입기");
            resultStr.Columns.Add("세수하기");
            resultStr.Columns.Add("양치질하기");
            resultStr.Columns.Add("목욕하기");
            resultStr.Columns.Add("식사하기");
            resultStr.Columns.Add("체위변경하기");
            resultStr.Columns.Add("일어나앉기");
            resultStr.Columns.Add("옮겨앉기");
            resultStr.Columns.Add("방밖으로나오기");
            resultStr.Columns.Add("화장실사용하기");
            resultStr.Columns.Add("대변조절");
            resultStr.Columns.Add("사지마비");
            resultStr.Columns.Add("하지마비");
            resultStr.Columns.Add("척수손상");
            resultStr.Columns.Add("압박궤양3단계");
            resultStr.Columns.Add("압박궤양4단계");
            resultStr.Columns.Add("유치도뇨관삽입");

            if (0 < tb_SAMData.DefaultView.Count)
            {
                // As in the first method, the skip array must come after the filter and sort so
                // its positions match the loop's.
                int[] originalIndexArr2 = GetNoUsedData(tb_SAMData, 1);
                for (int row = 0; row < tb_SAMData.DefaultView.Count; row++)
                {
                    DataRow oneRow = tb_SAMData.DefaultView[row].Row;
                    object[] rowRe = oneRow.ItemArray;

                    if (originalIndexArr2[row] == 1)
                        continue;
                    // The same next-month shift as in GetProprietyEstimate_lowure, for example
                    // 2024/12 becomes 2025/1, used by the evaluation-type test below.
                    int behosYear = int.Parse(GetCheckDate(rowRe[3].ToString())[0]);
                    int behosMonth = int.Parse(GetCheckDate(rowRe[3].ToString())[1]);
                    behosMonth++;
                    if (behosMonth > 12)
                    {
                        behosMonth = 1;
                        behosYear++;
                    }
                    int firstYear = int.Parse(GetCheckDate(rowRe[4].ToString())[0]);
                    int firstMonth = int.Parse(GetCheckDate(rowRe[4].ToString())[1]);

                    // This test chain is a copy of the first method's. Any change to one must be
                    // made in the other, or the detail rows will stop matching _listUrethralName.
                    if (rowRe[73].ToString() != "3")
                    {
                        if ((rowRe[118].ToString() != "1") && 
                            (rowRe[117].ToString() != "1") && 
                            (rowRe[123].ToString() != "1"))
                        {
                            if (Convert.ToInt32(rowRe[182]) < 1 && Convert.ToInt32(rowRe[183]) < 1)
                            {
                                if ((rowRe[33].ToString() != "1") || (Convert.ToInt32(rowRe[62]) < 4) || (Convert.ToInt32(rowRe[63]) < 4) ||
                                    (Convert.ToInt32(rowRe[64]) < 4) || (Convert.ToInt32(rowRe[65]) < 4) || (Convert.ToInt32(rowRe[66]) < 4) ||
                                    (Convert.ToInt32(rowRe[67]) < 4) || (Convert.ToInt32(rowRe[68]) < 4) || (Convert.ToInt32(rowRe[69]) < 4) ||
                                    (Convert.ToInt32(rowRe[70]) < 4) || (Convert.ToInt32(rowRe[71]) < 4))
                                {
                                    // The same case table as the first method, so only column 5 =
                                    // "2" rows, and column 5 = "3" rows allowed by the flag and
                                    // date test, continue.
                                    if (!(((rowRe[5].ToString() != "2") && (m_이전환자평가표적용제외할것인지 || (rowRe[5].ToString() != "3"))) 
                                        && ((!(m_이전환자평가표적용제외할것인지 && (rowRe[5].ToString() == "3")) || ((behosYear == firstYear) && (behosMonth == firstMonth))))))
                                    {
                                        // Only the catheter subset is written; low-group rows with
                                        // any other column-81 value produce no table row.
                                        if (rowRe[81] != null && rowRe[81].ToString() == "1")
                                        {
                                            nameList.Add(rowRe[1].ToString().Trim());
                                            // Substring(0, 6) throws ArgumentOutOfRangeException
                                            // if column 2 holds fewer than six characters.
                                            birthDateList.Add(rowRe[2].ToString().Substring(0, 6));
                                            // Value 1 cannot reach this point because the
                                            // evaluation-type test sends it to the exception
                                            // branch. So the label is 계속입원평가 or 이전환자평가표적용, and the
                                            // case 1 label is not seen here.
                                            switch (Convert.ToInt32(rowRe[5]))//평가구분
                                            {
                                                case 1:
                                                    judgementGbList.Add("입원평가");
                                                    break;
                                                case 2:
                                                    judgementGbList.Add("계속입원평가");
                                                    break;
                                                case 3:
                                                    judgementGbList.Add("이전환자평가표적용");
                                                    break;
                                            }
                                            // When column 33 is 1 here, the test above guarantees
                                            // at least one of columns 62 to 71 is below 4.
                                            switch (Convert.ToInt32(rowRe[33]))//의식 수준
                                            {
                                                case 0:
                                                    comaList.Add("아님");
                                                    break;
                                                case 1:
                                                    comaList.Add("혼수");
                                                    break;
                                            }
                                            // The ten activity columns, 62 to 71, share one scale:
                                            // 0 to 4 get graded labels and 8 gets 행위 발생안함. Any
                                            // other value adds nothing to the list.
                                            switch (Convert.ToInt32(rowRe[62]))//옷벗고입기
                                            {
                                                case 0:
                                                    putOnTheClothesList.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    putOnTheClothesList.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    putOnTheClothesList.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    putOnTheClothesList.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    putOnTheClothesList.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    putOnTheClothesList.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[63]))//세수 하기
                                            {
                                                case 0:
                                                    washYourFaceList.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    washYourFaceList.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    washYourFaceList.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    washYourFaceList.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    washYourFaceList.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    washYourFaceList.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[64]))//양치질하기
                                            {
                                                case 0:
                                                    brushYourTeethList.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    brushYourTeethList.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    brushYourTeethList.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    brushYourTeethList.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    brushYourTeethList.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    brushYourTeethList.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[65]))//목욕하기
                                            {
                                                case 0:
                                                    takingBathList.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    takingBathList.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    takingBathList.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    takingBathList.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    takingBathList.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    takingBathList.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[66]))//식사하기
                                            {
                                                case 0:
                                                    eatingList.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    eatingList.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    eatingList.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    eatingList.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    eatingList.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    eatingList.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[67]))//체위 변경하기
                                            {
                                                case 0:
                                                    changePositionList.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    changePositionList.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    changePositionList.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    changePositionList.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    changePositionList.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    changePositionList.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[68]))//일어나 앉기
                                            {
                                                case 0:
                                                    getupList.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    getupList.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    getupList.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    getupList.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    getupList.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    getupList.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[69]))//옮겨 앉기
                                            {
                                                case 0:
                                                    moveSitList.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    moveSitList.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    moveSitList.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    moveSitList.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    moveSitList.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    moveSitList.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[70]))//방 밖으로 나오기
                                            {
                                                case 0:
                                                    getOutList.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    getOutList.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    getOutList.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    getOutList.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    getOutList.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    getOutList.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[71]))//화장실 사용하기
                                            {
                                                case 0:
                                                    RestroomList.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    RestroomList.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    RestroomList.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    RestroomList.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    RestroomList.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    RestroomList.Add("행위 발생안함");
                                                    break;
                                            }
                                            // Value 3 was removed by the column-73 test, so only
                                            // the labels for 0, 1 and 2 can appear in this table.
                                            switch (Convert.ToInt32(rowRe[73]))//대변조절
                                            {
                                                case 0:
                                                    bowelControlList.Add("조절할 수 있음");
                                                    break;
                                                case 1:
                                                    bowelControlList.Add("가끔 실금함");
                                                    break;
                                                case 2:
                                                    bowelControlList.Add("자주 실금함");
                                                    break;
                                                case 3:
                                                    bowelControlList.Add("조절 못함");
                                                    break;
                                            }
                                            // Column 81 is always "1" here because of the test
                                            // above, so this always adds 삽입.
                                            switch (Convert.ToInt32(rowRe[81]))
                                            {
                                                case 0:
                                                    UrethralList.Add("안함");
                                                    break;
                                                case 1:
                                                    UrethralList.Add("삽입");
                                                    break;
                                            }
                                            // A "1" in columns 118, 117 and 123 was removed
                                            // earlier, so these three switches can only add 아님,
                                            // and only when the value is 0.
                                            switch (Convert.ToInt32(rowRe[118]))//사지마비
                                            {
                                                case 0:
                                                    paralysisOfExtremitiesList.Add("아님");
                                                    break;
                                                case 1:
                                                    paralysisOfExtremitiesList.Add("사지마비");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[117]))//하지마비
                                            {
                                                case 0:
                                                    paraplegiaList.Add("아님");
                                                    break;
                                                case 1:
                                                    paraplegiaList.Add("하지마비");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(rowRe[123]))//척수손상
                                            {
                                                case 0:
                                                    spinalCordDamageList.Add("아님");
                                                    break;
                                                case 1:
                                                    spinalCordDamageList.Add("척수손상");
                                                    break;
                                            }
                                            // Both values are below 1 here because of the earlier
                                            // test. The cell is converted through its text, so a
                                            // non-numeric value throws FormatException.
                                            pressureUlcer3List.Add(Convert.ToInt32(rowRe[182].ToString()));
                                            pressureUlcer4List.Add(Convert.ToInt32(rowRe[183].ToString()));
                                            index++;

                                            // Every cell is the last entry of its list. For
                                            // example, after the third matching row, nameList has
                                            // three entries and index 2 is written.
                                            DataRow row1 = resultStr.NewRow();

                                            row1["이름"] = nameList[nameList.Count - 1];
                                            row1["생년"] = birthDateList[birthDateList.Count - 1];
                                            row1["평가구분"] = judgementGbList[judgementGbList.Count - 1];
                                            row1["혼수"] = comaList[comaList.Count - 1];
                                            row1["옷벗고입기"] = putOnTheClothesList[putOnTheClothesList.Count - 1];
                                            row1["세수하기"] = washYourFaceList[washYourFaceList.Count - 1];
                                            row1["양치질하기"] = brushYourTeethList[brushYourTeethList.Count - 1];
                                            row1["목욕하기"] = takingBathList[takingBathList.Count - 1];
                                            row1["식사하기"] = eatingList[eatingList.Count - 1];
                                            row1["체위변경하기"] = changePositionList[changePositionList.Count - 1];
                                            row1["일어나앉기"] = getupList[getupList.Count - 1];
                                            row1["옮겨앉기"] = moveSitList[moveSitList.Count - 1];
                                            row1["방밖으로나오기"] = getOutList[getOutList.Count - 1];
                                            row1["화장실사용하기"] = RestroomList[RestroomList.Count - 1];
                                            row1["대변조절"] = bowelControlList[bowelControlList.Count - 1];
                                            row1["사지마비"] = paralysisOfExtremitiesList[paralysisOfExtremitiesList.Count - 1];
                                            row1["하지마비"] = paraplegiaList[paraplegiaList.Count - 1];
                                            row1["척수손상"] = spinalCordDamageList[spinalCordDamageList.Count - 1];
                                            row1["압박궤양3단계"] = pressureUlcer3List[pressureUlcer3List.Count - 1];
                                            row1["압박궤양4단계"] = pressureUlcer4List[pressureUlcer4List.Count - 1];
                                            row1["유치도뇨관삽입"] = UrethralList[UrethralList.Count - 1];

                                            // Rows are added in view order, so the table follows
                                            // the filter's month and the key, column 1, column 2
                                            // and descending column 4 sort.
                                            resultStr.Rows.Add(row1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // If no row matches, the table still has all 21 columns and no rows.
            return resultStr;
        }

        /// <summary>
        /// Puts rows of the month into _listLowName or _listExcep with a test chain that differs
        /// from GetProprietyEstimate_lowure's. Low-group names with column 74 equal to "2" or "3"
        /// are also added to _listUrine. The lists are appended to, not cleared. A row that passes
        /// every exception test but fails the final mobility test is added to no list.
        /// </summary>
        public string GetProprietyEstimate_lowurine(string _year, string _month, ref System.Collections.Generic.List<string> _listUrine, ref System.Collections.Generic.List<string> _listLowName, ref System.Collections.Generic.List<string> _listExcep)
        {
            string resultStr = "";

            string year = _year;

            // Same zero padding as the other methods, for example year 2024 and month 7 give the
            // key "202407".
            string _yearFormat = Convert.ToInt32(_year).ToString("0###");
            string _monthFormat = Convert.ToInt32(_month).ToString("0#");

            int count = 0;
            int UrineCount = 0;
            int excepCount = 0;
            string tmpUser = "";
            string birthDate = "";
            string id = "";

            // The filter and sort are the same as in the other two methods, so the three walks see
            // rows in the same order.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + _yearFormat + _monthFormat + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " +
                fieldDB.listInfoField_SAM[4][1] + " DESC";

            tmpUser = "";
            if (0 < tb_SAMData.DefaultView.Count)
            {
                // The skip array is taken after filter and sort, so its positions line up with the
                // loop.
                int[] originalIndexArr2 = GetNoUsedData(tb_SAMData, 1);
                for (int row = 0; row < tb_SAMData.DefaultView.Count; row++)
                {
                    DataRow oneRow = tb_SAMData.DefaultView[row].Row;
                    object[] rowRe = oneRow.ItemArray;

                    // The four characters at index 9 are the year digits the filter matched.
                    tmpUser = rowRe[236].ToString().Substring(9, 4);

                    if (originalIndexArr2[row] == 1)
                        continue;

                    // Column 2 is read trimmed here, unlike the detail method, which takes its
                    // first six characters untrimmed.
                    birthDate = rowRe[2].ToString().Trim();
                    // The two characters at index 13 are the month digits of the matched key. Rows
                    // that pass the filter have at least 15 characters, so this read stays in
                    // range.
                    id = rowRe[236].ToString().Substring(13, 2);

                    // Column 5 is trimmed before the compare, so " 1" also counts as 1 here. The
                    // other two methods compare column 5 untrimmed.
                    if (rowRe[5].ToString().Trim() != "1")// 입원평가
                    {
                        // Here a "1" in column 81 sends the row to the exception list. In
                        // GetProprietyEstimate_lowure the same value selects the catheter subset
                        // instead.
                        if (rowRe[81].ToString() != "1")
                        {
                            // A "1" in column 214 also makes the row an exception.
                            if (rowRe[214].ToString() != "1")
                            {
                                // A row is an exception when column 33 is "1" and all of columns
                                // 62 to 71 are 4 or more. Otherwise it moves on to the final test.
                                if ((rowRe[33].ToString() != "1") || (Convert.ToInt32(rowRe[62]) < 4) || 
                                    (Convert.ToInt32(rowRe[63]) < 4) || (Convert.ToInt32(rowRe[64]) < 4) || 
                                    (Convert.ToInt32(rowRe[65]) < 4) || (Convert.ToInt32(rowRe[66]) < 4) || 
                                    (Convert.ToInt32(rowRe[67]) < 4) || (Convert.ToInt32(rowRe[68]) < 4) || 
                                    (Convert.ToInt32(rowRe[69]) < 4) || (Convert.ToInt32(rowRe[70]) < 4) || 
                                    (Convert.ToInt32(rowRe[71]) < 4))
                                {
                                    // The row joins the low list unless column 36 is "3" and
                                    // column 35 is "1" together. It also needs columns 67 and 68
                                    // both below 4, or column 69 below 4, or column 70 below 4.
                                    // Example: 67 = 4, 68 = 2, 69 = 4, 70 = 3 passes through
                                    // column 70. A row failing this test is added to no list.
                                    if ((!(rowRe[36].ToString() == "3") || !(rowRe[35].ToString() == "1")) && 
                                        ((Convert.ToInt32(rowRe[67]) < 4 && Convert.ToInt32(rowRe[68]) < 4) || 
                                        Convert.ToInt32(rowRe[69]) < 4 || Convert.ToInt32(rowRe[70]) < 4))
                                    {
                                        _listLowName.Add(rowRe[1].ToString().Trim());
                                        count++;

                                        // Only column 74 values "2" and "3" put the name in
                                        // _listUrine, which is always a subset of the names just
                                        // added to _listLowName.
                                        if (rowRe[74].ToString() == "2" || rowRe[74].ToString() == "3")
                                        {
                                            _listUrine.Add(rowRe[1].ToString().Trim());
                                            UrineCount++;
                                        }
                                    }
                                }
                                else
                                {
                                    // Each else branch below records one failed test, in the order
                                    // column 33 with the activity columns, then column 214, column
                                    // 81 and column 5. Every exception name is added once per row.
                                    _listExcep.Add(rowRe[1].ToString().Trim());
                                    excepCount++;
                                }
                            }
                            else
                            {
                                _listExcep.Add(rowRe[1].ToString().Trim());
                                excepCount++;
                            }
                        }
                        else
                        {
                            _listExcep.Add(rowRe[1].ToString().Trim());
                            excepCount++;
                        }
                    }
                    else
                    {
                        _listExcep.Add(rowRe[1].ToString().Trim());
                        excepCount++;
                    }
                }
                if (count == 0) count = 1;
            }
            // As in GetProprietyEstimate_lowure, the returned string is empty and the results are
            // in the three ref lists.
            return resultStr;
        }
    }
}
