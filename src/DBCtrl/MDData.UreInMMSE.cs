/*
 * Builds month-by-month review lists from the assessment rows in tb_SAMData. Each method filters
 * the shared DefaultView to one month through the field named at listInfoField_SAM[236] and
 * applies the same four-key sort. Each then walks the view by position, skipping positions that
 * GetNoUsedData marks 1. ProprietyEstimate_UreInDetail scores four columns, drops rows graded
 * 의료최고도, and lists rows whose catheter segments from 유치도뇨관삽입일구하기 add up to more than 14 days. The
 * two dementia methods share one inclusion test and one test-date check: one splits names into
 * caller lists, the other returns passing rows as a table. All three leave their filter and sort
 * on the shared view, so later readers of tb_SAMData.DefaultView see the last month set.
 */
namespace DradaRel.DBCtrl
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public partial class MDData
    {
        /// <summary>
        /// Builds one month's catheter list: one row per non-의료최고도 assessment that passes the type
        /// test, has column 81 = "1", and totals more than 14 days. Returns the 22 columns below
        /// with no rows when nothing matches. tb_SAMData.DefaultView keeps the filter and sort set here
        /// after the call.
        /// </summary>
        public DataTable ProprietyEstimate_UreInDetail(string _year, string _month)
        {
            // tb gets its schema below before any row is read, so every return path hands back the
            // same column set. Rows are built only from values read out of tb_SAMData, and tb is
            // never written back to it.
            DataTable tb = new DataTable();
            // count goes up by one each time a row is added to tb, so at the end it equals
            // tb.Rows.Count.
            int count = 0;
            // adlTotal and grade are reset at the top of every kept row, so one row's score or
            // grade never carries into the next.
            int adlTotal = 0;
            string grade = "";
            // catheterDays is set to zero just before each row's segments are summed, so only the
            // current row's days are counted.
            int catheterDays = 0;
            // These lists last for the whole call, and each gains at most one entry per listed
            // row. When every switch matches, entry k of each list belongs to the k-th output row.
            List<string> names = new List<string>();
            List<string> ages = new List<string>();
            List<string> evalTypes = new List<string>();
            List<string> coma = new List<string>();
            List<string> dress = new List<string>();
            List<string> washFace = new List<string>();
            List<string> brushTeeth = new List<string>();
            List<string> bathe = new List<string>();
            List<string> eat = new List<string>();
            List<string> changePosition = new List<string>();
            List<string> sitUp = new List<string>();
            List<string> moveSeat = new List<string>();
            List<string> doctors = new List<string>();
            List<string> bowelControl = new List<string>();
            List<string> diplegia = new List<string>();
            List<string> paraparesis = new List<string>();
            List<string> spineDamage = new List<string>();
            List<string> leaveRoom = new List<string>();
            List<string> useToilet = new List<string>();
            // The two pressure-ulcer lists hold ints parsed from columns 182 and 183. The text
            // columns of tb then store them as their string form.
            List<int> pressureUlcer3 = new List<int>();
            List<int> pressureUlcer4 = new List<int>();
            List<string> catheter = new List<string>();
            // "0###" pads the year to four digits and "0#" pads the month to two (7 becomes "07").
            // Convert.ToInt32 throws FormatException on a non-numeric argument and
            // OverflowException beyond the int range.
            string year = Convert.ToInt32(_year).ToString("0###");
            // The same padded year and month strings are joined below to form the six-character
            // key the filter compares against.
            string month = Convert.ToInt32(_month).ToString("0#");
            // The DataColumn expression Substring is 1-based, so characters 10 to 15 of the field
            // must equal yyyyMM. Example: year "2023" and month "7" give "2023" + "07" = "202307".
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            // Sorts by the month field, then columns 1 and 2 ascending, then column 4 descending.
            // Output rows follow this order.
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC, " + this.fieldDB.listInfoField_SAM[2][1] + " ASC, " + this.fieldDB.listInfoField_SAM[4][1] + " DESC";

            // The column names here must match the row2 indexers near the end of the loop exactly.
            // Renaming one without the other makes the assignment throw ArgumentException.
            tb.Columns.Add("이름");
            tb.Columns.Add("생년");
            tb.Columns.Add("평가구분");
            tb.Columns.Add("작성의");
            tb.Columns.Add("혼수");
            tb.Columns.Add("옷벗고입기");
            tb.Columns.Add("세수하기");
            tb.Columns.Add("양치질하기");
            tb.Columns.Add("목욕하기");
            tb.Columns.Add("식사하기");
            tb.Columns.Add("체위변경하기");
            tb.Columns.Add("일어나앉기");
            tb.Columns.Add("옮겨앉기");
            tb.Columns.Add("방밖으로나오기");
            tb.Columns.Add("화장실사용하기");
            tb.Columns.Add("대변조절");
            tb.Columns.Add("사지마비");
            tb.Columns.Add("하지마비");
            tb.Columns.Add("척수손상");
            tb.Columns.Add("압박궤양3단계");
            tb.Columns.Add("압박궤양4단계");
            tb.Columns.Add("유치도뇨관삽입");

            // On an empty month GetNoUsedData is never called, and tb comes back with its 22
            // columns and no rows.
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                // noUsed is read by view position i, so its entries are matched to the filtered,
                // sorted view as it stands at this call. Rows whose entry is 1 are skipped.
                int[] noUsed = this.GetNoUsedData(this.tb_SAMData, 1);
                // The loop bound is the view's Count, and nothing inside the loop changes the
                // filter or sort, so the bound stays fixed for the whole walk.
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; i++)
                {
                    // DefaultView[i].Row reaches the underlying DataRow in sorted order. ItemArray
                    // returns every column value by position, so indexes such as 66 or 229 depend
                    // on tb_SAMData's column order.
                    DataRow row = this.tb_SAMData.DefaultView[i].Row;
                    object[] itemArray = row.ItemArray;
                    if (noUsed[i] != 1)
                    {
                        // Resetting here, inside the kept-row branch, means rows skipped through
                        // noUsed never touch adlTotal or grade.
                        adlTotal = 0;
                        grade = "";
                        // Score from four columns (66, 67, 69, 71). Code "8" counts 5, and
                        // any other value counts its number plus one. Example: 4, 3, 8, 2 gives 5
                        // + 4 + 5 + 3 = 17. With values 0–4 and 8, the sum stays between 4 and 20.
                        // A blank or non-numeric value other than "8" throws FormatException.
                        if (itemArray[66].ToString() == "8")
                        {
                            adlTotal += 5;
                        }
                        else
                        {
                            adlTotal += Convert.ToInt32(itemArray[66].ToString()) + 1;
                        }
                        if (itemArray[67].ToString() == "8")
                        {
                            adlTotal += 5;
                        }
                        else
                        {
                            adlTotal += Convert.ToInt32(itemArray[67].ToString()) + 1;
                        }
                        if (itemArray[69].ToString() == "8")
                        {
                            adlTotal += 5;
                        }
                        else
                        {
                            adlTotal += Convert.ToInt32(itemArray[69].ToString()) + 1;
                        }
                        if (itemArray[71].ToString() == "8")
                        {
                            adlTotal += 5;
                        }
                        else
                        {
                            adlTotal += Convert.ToInt32(itemArray[71].ToString()) + 1;
                        }
                        // 의료최고도 needs a score of at least 11 and one of columns 33, 226 or 223
                        // equal to "1". Example: a score of 17 with 33 = "1" is graded 의료최고도. A
                        // score of 10 is not, even when all three are "1".
                        if ((adlTotal >= 11) && (((itemArray[33].ToString() == "1") || (itemArray[226].ToString() == "1")) || (itemArray[223].ToString() == "1")))
                        {
                            grade = "의료최고도";
                        }
                        // Year and month of itemArray[3], moved forward one month, with December
                        // rolling over: 2023/12 becomes 2024/1. Used only by the type "3" test
                        // below.
                        string[] checkDate = this.GetCheckDate(itemArray[3].ToString());
                        // GetCheckDate is called on itemArray[3] once for the year and once for
                        // the month, and both calls use parts [0] and [1]. int.Parse throws
                        // FormatException if either part is not a plain integer.
                        int behosYear = int.Parse(this.GetCheckDate(itemArray[3].ToString())[0]);
                        int behosMonth = int.Parse(checkDate[1]);
                        behosMonth++;
                        if (behosMonth > 12)
                        {
                            behosMonth = 1;
                            behosYear++;
                        }
                        // firstYear and firstMonth come from parts [0] and [1] of itemArray[4].
                        // The type "3" test compares them with the rolled-forward month from
                        // itemArray[3].
                        int firstYear = int.Parse(this.GetCheckDate(itemArray[4].ToString())[0]);
                        int firstMonth = int.Parse(this.GetCheckDate(itemArray[4].ToString())[1]);
                        // Keeps rows of type "2" and type "3". Any other value, "1" included, is
                        // dropped here. When m_이전환자평가표적용제외할것인지 is true, a type "3" row is dropped
                        // only if the year and month of itemArray[4] (firstYear/firstMonth) equal the month
                        // after itemArray[3] (behosYear/behosMonth). When it is false, every type "3" row is
                        // kept.
                        if (!((itemArray[5].ToString() != "2") && ((m_이전환자평가표적용제외할것인지) || (itemArray[5].ToString() != "3")) && ((m_이전환자평가표적용제외할것인지 == false || (itemArray[5].ToString() != "3") || ((behosYear == firstYear) && (behosMonth == firstMonth))))))
                        {
                            // Only rows whose grade is not 의료최고도 go on, so a row graded 의료최고도 is
                            // never listed here, whatever its catheter days.
                            if (itemArray[5].ToString() != "1" && grade != "의료최고도")
                            {
                                // Only rows with column 81 exactly "1" are summed and listed. So
                                // the catheter switch further down always sees 1 and always writes
                                // "삽입" for a listed row.
                                if (itemArray[81].ToString() == "1")
                                {
                                    // Sums up to ten segments from the column pairs 82/83
                                    // through 100/101. Each call gets itemArray[6] and the
                                    // previous pair's second value; the first call gets an empty
                                    // string. A later step runs only while the total is still 14
                                    // or less. So once a row passes 14, the remaining columns are
                                    // never read or parsed, and a blank later field cannot throw.
                                    catheterDays = 0;
                                    // The first segment reads columns 82 and 83 with the
                                    // assessment value from column 6. Its result is added to
                                    // catheterDays before any cutoff test is made.
                                    catheterDays += this.유치도뇨관삽입일구하기(itemArray[82].ToString(), itemArray[83].ToString(), itemArray[6].ToString(), "");
                                    if (catheterDays <= 14)
                                    {
                                        // The second segment gets column 83 as its previous value.
                                        // Each later call passes the second column of the pair
                                        // before it in the same way, through column 99 for the
                                        // last pair.
                                        catheterDays += this.유치도뇨관삽입일구하기(itemArray[84].ToString(), itemArray[85].ToString(), itemArray[6].ToString(), itemArray[83].ToString());
                                    }
                                    if (catheterDays <= 14)
                                    {
                                        catheterDays += this.유치도뇨관삽입일구하기(itemArray[86].ToString(), itemArray[87].ToString(), itemArray[6].ToString(), itemArray[85].ToString());
                                    }
                                    if (catheterDays <= 14)
                                    {
                                        catheterDays += this.유치도뇨관삽입일구하기(itemArray[88].ToString(), itemArray[89].ToString(), itemArray[6].ToString(), itemArray[87].ToString());
                                    }
                                    if (catheterDays <= 14)
                                    {
                                        catheterDays += this.유치도뇨관삽입일구하기(itemArray[90].ToString(), itemArray[91].ToString(), itemArray[6].ToString(), itemArray[89].ToString());
                                    }
                                    if (catheterDays <= 14)
                                    {
                                        catheterDays += this.유치도뇨관삽입일구하기(itemArray[92].ToString(), itemArray[93].ToString(), itemArray[6].ToString(), itemArray[91].ToString());
                                    }
                                    if (catheterDays <= 14)
                                    {
                                        catheterDays += this.유치도뇨관삽입일구하기(itemArray[94].ToString(), itemArray[95].ToString(), itemArray[6].ToString(), itemArray[93].ToString());
                                    }
                                    if (catheterDays <= 14)
                                    {
                                        catheterDays += this.유치도뇨관삽입일구하기(itemArray[96].ToString(), itemArray[97].ToString(), itemArray[6].ToString(), itemArray[95].ToString());
                                    }
                                    if (catheterDays <= 14)
                                    {
                                        catheterDays += this.유치도뇨관삽입일구하기(itemArray[98].ToString(), itemArray[99].ToString(), itemArray[6].ToString(), itemArray[97].ToString());
                                    }
                                    if (catheterDays <= 14)
                                    {
                                        catheterDays += this.유치도뇨관삽입일구하기(itemArray[100].ToString(), itemArray[101].ToString(), itemArray[6].ToString(), itemArray[99].ToString());
                                    }
                                    if (catheterDays <= 14)
                                    {
                                        // int.Parse throws FormatException on an empty or
                                        // non-numeric value. It is reached only when the first ten
                                        // segments total 14 or less.
                                        catheterDays += int.Parse(itemArray[102].ToString());
                                    }
                                    // The test is strictly greater, so a total of exactly 14 days
                                    // is not listed. Example: segments of 10 and 5 give 15, so the
                                    // row is listed and the third pair is never read.
                                    if (catheterDays > 14)
                                    {
                                        // The name from column 1 and the doctor from column 229
                                        // are trimmed. The six-character value from column 2 is
                                        // not.
                                        names.Add(itemArray[1].ToString().Trim());
                                        // Substring(0, 6) throws ArgumentOutOfRangeException when
                                        // column 2 holds fewer than six characters. The value is
                                        // not trimmed first.
                                        ages.Add(itemArray[2].ToString().Substring(0, 6));
                                        doctors.Add(itemArray[229].ToString().Trim());
                                        // Rule for every switch below: each list must gain exactly
                                        // one entry per listed row, because the output row reads
                                        // each list's last element. A value with no case adds
                                        // nothing. The cell then takes the previous listed row's
                                        // text, or on the first row Count - 1 is -1 and the
                                        // indexer throws ArgumentOutOfRangeException.
                                        // Convert.ToInt32 also throws on a blank cell.
                                        switch (Convert.ToInt32(itemArray[5]))
                                        {
                                            case 1:
                                                evalTypes.Add("입원평가");
                                                break;

                                            case 2:
                                                evalTypes.Add("계속입원평가");
                                                break;

                                            case 3:
                                                evalTypes.Add("이전환자평가표적용");
                                                break;
                                        }
                                        // Column 33 is also one of the 의료최고도 triggers. A row with
                                        // 33 = "1" can still reach this point if its score stayed
                                        // below 11, and it is then shown as 혼수.
                                        switch (Convert.ToInt32(itemArray[33]))
                                        {
                                            case 0:
                                                coma.Add("아님");
                                                break;

                                            case 1:
                                                coma.Add("혼수");
                                                break;
                                        }
                                        // Columns 62 to 71 all use the same six labels for codes 0
                                        // to 4 and 8. Any other integer adds no entry, which
                                        // breaks the last-element rule stated above.
                                        switch (Convert.ToInt32(itemArray[62]))
                                        {
                                            case 0:
                                                dress.Add("완전 자립");
                                                break;

                                            case 1:
                                                dress.Add("감독 필요");
                                                break;

                                            case 2:
                                                dress.Add("약간의 도움");
                                                break;

                                            case 3:
                                                dress.Add("상당한 도움");
                                                break;

                                            case 4:
                                                dress.Add("전적인 도움");
                                                break;

                                            case 8:
                                                dress.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[63]))
                                        {
                                            case 0:
                                                washFace.Add("완전 자립");
                                                break;

                                            case 1:
                                                washFace.Add("감독 필요");
                                                break;

                                            case 2:
                                                washFace.Add("약간의 도움");
                                                break;

                                            case 3:
                                                washFace.Add("상당한 도움");
                                                break;

                                            case 4:
                                                washFace.Add("전적인 도움");
                                                break;

                                            case 8:
                                                washFace.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[64]))
                                        {
                                            case 0:
                                                brushTeeth.Add("완전 자립");
                                                break;

                                            case 1:
                                                brushTeeth.Add("감독 필요");
                                                break;

                                            case 2:
                                                brushTeeth.Add("약간의 도움");
                                                break;

                                            case 3:
                                                brushTeeth.Add("상당한 도움");
                                                break;

                                            case 4:
                                                brushTeeth.Add("전적인 도움");
                                                break;

                                            case 8:
                                                brushTeeth.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[65]))
                                        {
                                            case 0:
                                                bathe.Add("완전 자립");
                                                break;

                                            case 1:
                                                bathe.Add("감독 필요");
                                                break;

                                            case 2:
                                                bathe.Add("약간의 도움");
                                                break;

                                            case 3:
                                                bathe.Add("상당한 도움");
                                                break;

                                            case 4:
                                                bathe.Add("전적인 도움");
                                                break;

                                            case 8:
                                                bathe.Add("행위 발생안함");
                                                break;
                                        }
                                        // Column 66 is also one of the four scored columns. Code
                                        // "8" earns 5 points there and the label 행위 발생안함 here.
                                        // Code "4" earns 5 points and the label 전적인 도움.
                                        switch (Convert.ToInt32(itemArray[66]))
                                        {
                                            case 0:
                                                eat.Add("완전 자립");
                                                break;

                                            case 1:
                                                eat.Add("감독 필요");
                                                break;

                                            case 2:
                                                eat.Add("약간의 도움");
                                                break;

                                            case 3:
                                                eat.Add("상당한 도움");
                                                break;

                                            case 4:
                                                eat.Add("전적인 도움");
                                                break;

                                            case 8:
                                                eat.Add("행위 발생안함");
                                                break;
                                        }
                                        // Column 67 is scored too. Its label comes from the same
                                        // code that added 1 to 5 points to adlTotal.
                                        switch (Convert.ToInt32(itemArray[67]))
                                        {
                                            case 0:
                                                changePosition.Add("완전 자립");
                                                break;

                                            case 1:
                                                changePosition.Add("감독 필요");
                                                break;

                                            case 2:
                                                changePosition.Add("약간의 도움");
                                                break;

                                            case 3:
                                                changePosition.Add("상당한 도움");
                                                break;

                                            case 4:
                                                changePosition.Add("전적인 도움");
                                                break;

                                            case 8:
                                                changePosition.Add("행위 발생안함");
                                                break;
                                        }
                                        // Column 68 gets a label but is not among the four columns
                                        // summed into adlTotal.
                                        switch (Convert.ToInt32(itemArray[68]))
                                        {
                                            case 0:
                                                sitUp.Add("완전 자립");
                                                break;

                                            case 1:
                                                sitUp.Add("감독 필요");
                                                break;

                                            case 2:
                                                sitUp.Add("약간의 도움");
                                                break;

                                            case 3:
                                                sitUp.Add("상당한 도움");
                                                break;

                                            case 4:
                                                sitUp.Add("전적인 도움");
                                                break;

                                            case 8:
                                                sitUp.Add("행위 발생안함");
                                                break;
                                        }
                                        // Column 69 is the third scored column. Its label and its
                                        // score come from the same cell.
                                        switch (Convert.ToInt32(itemArray[69]))
                                        {
                                            case 0:
                                                moveSeat.Add("완전 자립");
                                                break;

                                            case 1:
                                                moveSeat.Add("감독 필요");
                                                break;

                                            case 2:
                                                moveSeat.Add("약간의 도움");
                                                break;

                                            case 3:
                                                moveSeat.Add("상당한 도움");
                                                break;

                                            case 4:
                                                moveSeat.Add("전적인 도움");
                                                break;

                                            case 8:
                                                moveSeat.Add("행위 발생안함");
                                                break;
                                        }
                                        // Column 70 goes into leaveRoom, which feeds the 방밖으로나오기
                                        // column, placed before the 71 column that follows.
                                        switch (Convert.ToInt32(itemArray[70]))
                                        {
                                            case 0:
                                                leaveRoom.Add("완전 자립");
                                                break;

                                            case 1:
                                                leaveRoom.Add("감독 필요");
                                                break;

                                            case 2:
                                                leaveRoom.Add("약간의 도움");
                                                break;

                                            case 3:
                                                leaveRoom.Add("상당한 도움");
                                                break;

                                            case 4:
                                                leaveRoom.Add("전적인 도움");
                                                break;

                                            case 8:
                                                leaveRoom.Add("행위 발생안함");
                                                break;
                                        }
                                        // Column 71 is the last scored column. Its label goes into
                                        // the 화장실사용하기 output column.
                                        switch (Convert.ToInt32(itemArray[71]))
                                        {
                                            case 0:
                                                useToilet.Add("완전 자립");
                                                break;

                                            case 1:
                                                useToilet.Add("감독 필요");
                                                break;

                                            case 2:
                                                useToilet.Add("약간의 도움");
                                                break;

                                            case 3:
                                                useToilet.Add("상당한 도움");
                                                break;

                                            case 4:
                                                useToilet.Add("전적인 도움");
                                                break;

                                            case 8:
                                                useToilet.Add("행위 발생안함");
                                                break;
                                        }
                                        // Bowel control in column 73 has only codes 0 to 3. Code 8
                                        // or any other value adds nothing here.
                                        switch (Convert.ToInt32(itemArray[73]))
                                        {
                                            case 0:
                                                bowelControl.Add("조절할 수 있음");
                                                break;

                                            case 1:
                                                bowelControl.Add("가끔 실금함");
                                                break;

                                            case 2:
                                                bowelControl.Add("자주 실금함");
                                                break;

                                            case 3:
                                                bowelControl.Add("조절 못함");
                                                break;
                                        }
                                        // Every row that reaches this switch passed the column-81
                                        // = "1" test, so case 1 is the only branch taken.
                                        switch (Convert.ToInt32(itemArray[81]))
                                        {
                                            case 0:
                                                catheter.Add("안함");
                                                break;

                                            case 1:
                                                catheter.Add("삽입");
                                                break;
                                        }
                                        // 사지마비 is read from column 118 and 하지마비 from column 117,
                                        // so the output column order reverses the source column
                                        // order.
                                        switch (Convert.ToInt32(itemArray[118]))
                                        {
                                            case 0:
                                                diplegia.Add("아님");
                                                break;

                                            case 1:
                                                diplegia.Add("사지마비");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[117]))
                                        {
                                            case 0:
                                                paraparesis.Add("아님");
                                                break;

                                            case 1:
                                                paraparesis.Add("하지마비");
                                                break;
                                        }
                                        // Column 123 fills 척수손상 with a 0/1 code, like the two
                                        // paralysis columns above.
                                        switch (Convert.ToInt32(itemArray[123]))
                                        {
                                            case 0:
                                                spineDamage.Add("아님");
                                                break;

                                            case 1:
                                                spineDamage.Add("척수손상");
                                                break;
                                        }
                                        // Convert.ToInt32 throws FormatException on a blank value
                                        // in 182 or 183.
                                        pressureUlcer3.Add(Convert.ToInt32(itemArray[182].ToString()));
                                        pressureUlcer4.Add(Convert.ToInt32(itemArray[183].ToString()));
                                        count++;
                                        // NewRow gives a row with tb's schema that is not yet in
                                        // the table. It joins tb only at Rows.Add below.
                                        DataRow row2 = tb.NewRow();
                                        // Cells come from the last element of each list, which are
                                        // the values just added for this row.
                                        row2["이름"] = names[names.Count - 1];
                                        row2["생년"] = ages[ages.Count - 1];
                                        row2["평가구분"] = evalTypes[evalTypes.Count - 1];
                                        row2["작성의"] = doctors[doctors.Count - 1];
                                        row2["혼수"] = coma[coma.Count - 1];
                                        row2["옷벗고입기"] = dress[dress.Count - 1];
                                        row2["세수하기"] = washFace[washFace.Count - 1];
                                        row2["양치질하기"] = brushTeeth[brushTeeth.Count - 1];
                                        row2["목욕하기"] = bathe[bathe.Count - 1];
                                        row2["식사하기"] = eat[eat.Count - 1];
                                        row2["체위변경하기"] = changePosition[changePosition.Count - 1];
                                        row2["일어나앉기"] = sitUp[sitUp.Count - 1];
                                        row2["옮겨앉기"] = moveSeat[moveSeat.Count - 1];
                                        row2["방밖으로나오기"] = leaveRoom[leaveRoom.Count - 1];
                                        row2["화장실사용하기"] = useToilet[useToilet.Count - 1];
                                        row2["대변조절"] = bowelControl[bowelControl.Count - 1];
                                        row2["사지마비"] = diplegia[diplegia.Count - 1];
                                        row2["하지마비"] = paraparesis[paraparesis.Count - 1];
                                        row2["척수손상"] = spineDamage[spineDamage.Count - 1];
                                        row2["압박궤양3단계"] = pressureUlcer3[pressureUlcer3.Count - 1];
                                        row2["압박궤양4단계"] = pressureUlcer4[pressureUlcer4.Count - 1];
                                        row2["유치도뇨관삽입"] = catheter[catheter.Count - 1];
                                        // Rows.Add appends, so output rows keep the view's sort
                                        // order: month field, columns 1 and 2 ascending, then
                                        // column 4 descending.
                                        tb.Rows.Add(row2);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The returned table carries only label text, with no link back to the view's rows.
            return tb;
        }
        /// <summary>
        /// Sorts one month's dementia rows (135 or 232 is "1", and 33 is not "1") into the
        /// caller's lists. Every such name goes to _listdemName and to exactly one of _listMMSEName
        /// or _listMMSE_Excep. The lists are appended to, not cleared, so reusing them across calls
        /// accumulates names.
        /// </summary>
        public string GetProprietyEstimate_dem_MMSE(string _year, string _month, ref List<string> _listMMSEName, ref List<string> _listdemName, ref List<string> _listMMSE_Excep)
        {
            // result is returned exactly as set here. The real output of the method is what it
            // adds to the three ref lists.
            string result = "";
            // demCount, mmseCount and exceptCount count the names this call adds to _listdemName,
            // _listMMSEName and _listMMSE_Excep.
            int demCount = 0;
            int mmseCount = 0;
            int exceptCount = 0;
            // Same padding as in ProprietyEstimate_UreInDetail. A non-numeric year or month throws
            // before the view is touched.
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            // The filter and sort match ProprietyEstimate_UreInDetail, so a given month yields the
            // same view order and the same noUsed positions in both methods.
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC, " + this.fieldDB.listInfoField_SAM[2][1] + " ASC, " + this.fieldDB.listInfoField_SAM[4][1] + " DESC";
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                // noUsed is read by view position, so it must be fetched after the filter and sort
                // above have been applied.
                int[] noUsed = this.GetNoUsedData(this.tb_SAMData, 1);
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = this.tb_SAMData.DefaultView[i].Row;
                    object[] itemArray = row.ItemArray;
                    if (noUsed[i] != 1)
                    {
                        // Dementia means column 135 or 232 is "1", and the row is skipped when
                        // column 33 is "1". Example: 135 "0", 232 "1", 33 "0" is included. The
                        // same row with 33 "1" goes into none of the three lists.
                        if (((itemArray[135].ToString() == "1") || (itemArray[232].ToString() == "1")) && (itemArray[33].ToString() != "1"))
                        {
                            // The name goes into _listdemName before any score or date is parsed.
                            // If a later conversion throws, that name is already in this list but
                            // in neither of the other two.
                            _listdemName.Add(Convert.ToString(itemArray[1]).Trim());
                            demCount++;
                            // Without 53 = "1" and either 56 or 59 = "1", the name goes
                            // straight to the exception list, with no score or date checks.
                            if ((itemArray[53].ToString() == "1") && ((itemArray[56].ToString() == "1") || (itemArray[59].ToString() == "1")))
                            {
                                // flag starts false, and only the CDR or GDS checks set it, and
                                // those run only after the MMSE check has passed. A row whose MMSE
                                // fails therefore goes to the exception list.
                                bool flag = false;
                                // The MMSE score in 54 must be 0–30. Its date in 55 must be
                                // exactly eight characters and not after the assessment date in
                                // itemArray[6]. yyyyMMdd values compare correctly as integers:
                                // 20230105 < 20230210. The length test runs before Convert.ToInt32
                                // on 55, so a blank date fails the test instead of throwing. A
                                // blank itemArray[6] still throws.
                                if (((Convert.ToInt32(itemArray[54]) <= 30) && (Convert.ToInt32(itemArray[54]) >= 0)) && ((itemArray[55].ToString().Length == 8) && (Convert.ToInt32(itemArray[55]) <= Convert.ToInt32(itemArray[6]))))
                                {
                                    // GetCheckDate is read as year, month and day in parts [0],
                                    // [1] and [2] of its result, both for the assessment date and
                                    // for the test date.
                                    string[] evalDate = this.GetCheckDate(itemArray[6].ToString());
                                    string[] testDate = this.GetCheckDate(itemArray[55].ToString());
                                    // The parts are joined as "yyyy-MM-dd" text and parsed by
                                    // Convert.ToDateTime under the current culture. An impossible
                                    // date such as month 13 throws FormatException.
                                    DateTime evalTime = Convert.ToDateTime(evalDate[0] + "-" + evalDate[1] + "-" + evalDate[2]);
                                    DateTime testTime = Convert.ToDateTime(testDate[0] + "-" + testDate[1] + "-" + testDate[2]);
                                    TimeSpan span = (evalTime - testTime);
                                    // TimeSpan.Days counts whole days. Example: 2023-07-15 minus
                                    // 2023-01-16 is 180 days and passes, and one day later fails.
                                    if (span.Days <= 180)
                                    {
                                        // CDR in 57 must be 0–50 with its date in 58, under
                                        // the same date rules as the MMSE. GDS in column 60
                                        // must be 1–7 with its date in 61. Either test within
                                        // 365 days sets flag, so a recent GDS counts even beside a
                                        // CDR older than 365 days.
                                        if (((Convert.ToInt32(itemArray[57]) <= 50) && (Convert.ToInt32(itemArray[57]) >= 0)) && ((itemArray[58].ToString().Length == 8) && (Convert.ToInt32(itemArray[58]) <= Convert.ToInt32(itemArray[6]))))
                                        {
                                            // The assessment date is split again from column 6,
                                            // which gives the same parts as before. Only the test
                                            // date changes, to column 58.
                                            evalDate = this.GetCheckDate(itemArray[6].ToString());
                                            testDate = this.GetCheckDate(itemArray[58].ToString());
                                            evalTime = Convert.ToDateTime(evalDate[0] + "-" + evalDate[1] + "-" + evalDate[2]);
                                            testTime = Convert.ToDateTime(testDate[0] + "-" + testDate[1] + "-" + testDate[2]);
                                            span = (evalTime - testTime);
                                            if (span.Days <= 365)
                                            {
                                                flag = true;
                                            }
                                        }
                                        // The GDS check runs whether or not the CDR check passed.
                                        // Since both only ever set flag to true, their order does
                                        // not change the result.
                                        if (((Convert.ToInt32(itemArray[60]) <= 7) && (Convert.ToInt32(itemArray[60]) >= 1)) && ((itemArray[61].ToString().Length == 8) && (Convert.ToInt32(itemArray[61]) <= Convert.ToInt32(itemArray[6]))))
                                        {
                                            evalDate = this.GetCheckDate(itemArray[6].ToString());
                                            testDate = this.GetCheckDate(itemArray[61].ToString());
                                            evalTime = Convert.ToDateTime(evalDate[0] + "-" + evalDate[1] + "-" + evalDate[2]);
                                            testTime = Convert.ToDateTime(testDate[0] + "-" + testDate[1] + "-" + testDate[2]);
                                            span = (evalTime - testTime);
                                            if (span.Days <= 365)
                                            {
                                                flag = true;
                                            }
                                        }
                                    }
                                }
                                // Example: MMSE 24 taken 100 days earlier, CDR taken 400 days
                                // earlier, and GDS code 0, which fails the 1 to 7 range. Neither
                                // second test sets flag, so the name goes to the exception list.
                                if (flag)
                                {
                                    _listMMSEName.Add(Convert.ToString(itemArray[1]).Trim());
                                    mmseCount++;
                                }
                                else
                                {
                                    _listMMSE_Excep.Add(Convert.ToString(itemArray[1]).Trim());
                                    exceptCount++;
                                }
                            }
                            else
                            {
                                // Rows that fail the column 53/56/59 precondition go to the
                                // exception list without any score or date being parsed, so blank
                                // score cells there cannot throw.
                                _listMMSE_Excep.Add(Convert.ToString(itemArray[1]).Trim());
                                exceptCount++;
                            }
                        }
                        if (demCount == 0)
                        {
                            demCount = 1;
                        }
                    }
                }
            }
            // Callers read the outcome from the ref lists they passed in, not from the returned
            // value.
            return result;
        }
        /// <summary>
        /// Lists one month's dementia rows whose tests pass the checks below, one row per
        /// assessment. As in GetProprietyEstimate_dem_MMSE, rows with 33 = "1" are left out.
        /// Rows that fail the checks are left out instead of being listed elsewhere.
        /// </summary>
        public DataTable ProprietyEstimate_MMSEDetail(string _year, string _month)
        {
            // The result table gets its 12 columns before the month is checked, so an empty month
            // still returns this schema with no rows.
            DataTable tb = new DataTable();
            // As in ProprietyEstimate_UreInDetail, each list gains one entry per listed row, and
            // each output cell is read from that list's last element.
            List<string> names = new List<string>();
            List<string> ages = new List<string>();
            List<string> doctors = new List<string>();
            List<string> evalTypes = new List<string>();
            List<string> dementia = new List<string>();
            List<string> evalDates = new List<string>();
            List<string> mmseScores = new List<string>();
            List<string> mmseDates = new List<string>();
            List<string> cdrScores = new List<string>();
            List<string> cdrDates = new List<string>();
            List<string> gdsScores = new List<string>();
            List<string> gdsDates = new List<string>();
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            // The filter is cleared and then set to the month, ending with the same filter and
            // sort as the other two methods.
            this.tb_SAMData.DefaultView.RowFilter = "";
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[236][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC, " + this.fieldDB.listInfoField_SAM[2][1] + " ASC, " + this.fieldDB.listInfoField_SAM[4][1] + " DESC";

            // The row2 writes below use positions 0 to 11, so this Columns.Add order fixes which
            // value goes into which column. Reordering these lines moves data between columns.
            tb.Columns.Add("이름");
            tb.Columns.Add("생년");
            tb.Columns.Add("평가구분");
            tb.Columns.Add("작성의");
            tb.Columns.Add("치매");
            tb.Columns.Add("평가표작성일");
            tb.Columns.Add("MMSE점수");
            tb.Columns.Add("MMSE실시일");
            tb.Columns.Add("CDR점수");
            tb.Columns.Add("CDR실시일");
            tb.Columns.Add("GDS점수");
            tb.Columns.Add("GDS실시일");

            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                // noUsed is taken after the filter and sort are set, so its positions line up with
                // the view being walked.
                int[] noUsed = this.GetNoUsedData(this.tb_SAMData, 1);
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = this.tb_SAMData.DefaultView[i].Row;
                    object[] itemArray = row.ItemArray;
                    // Unused positions are skipped with continue, so nothing below runs for them.
                    if (noUsed[i] == 1)
                    {
                        continue;
                    }
                    // This is the same dementia test as GetProprietyEstimate_dem_MMSE, so for the
                    // same month this method looks at the same rows.
                    if (((itemArray[135].ToString() == "1") || (itemArray[232].ToString() == "1")) && (itemArray[33].ToString() != "1"))
                    {
                        // Rows that fail this precondition are dropped here without parsing.
                        // Unlike GetProprietyEstimate_dem_MMSE, this method keeps no list of
                        // excluded names.
                        if ((itemArray[53].ToString() == "1") && ((itemArray[56].ToString() == "1") || (itemArray[59].ToString() == "1")))
                        {
                            // flag follows the same path as in GetProprietyEstimate_dem_MMSE: an
                            // MMSE within 180 days, then a CDR or GDS within 365 days.
                            bool flag = false;
                            // The score range and the eight-character date test come before any
                            // date arithmetic. A blank score in column 54 still throws
                            // FormatException in Convert.ToInt32.
                            if (((Convert.ToInt32(itemArray[54]) <= 30) && (Convert.ToInt32(itemArray[54]) >= 0)) && ((itemArray[55].ToString().Length == 8) && (Convert.ToInt32(itemArray[55]) <= Convert.ToInt32(itemArray[6]))))
                            {
                                string[] evalDate = this.GetCheckDate(itemArray[6].ToString());
                                string[] testDate = this.GetCheckDate(itemArray[55].ToString());
                                DateTime evalTime = Convert.ToDateTime(evalDate[0] + "-" + evalDate[1] + "-" + evalDate[2]);
                                DateTime testTime = Convert.ToDateTime(testDate[0] + "-" + testDate[1] + "-" + testDate[2]);
                                TimeSpan span = (evalTime - testTime);
                                // TimeSpan.Days is whole days from the MMSE date up to the
                                // assessment date, and the earlier test keeps it from being
                                // negative.
                                if (span.Days <= 180)
                                {
                                    if (((Convert.ToInt32(itemArray[57]) <= 50) && (Convert.ToInt32(itemArray[57]) >= 0)) && ((itemArray[58].ToString().Length == 8) && (Convert.ToInt32(itemArray[58]) <= Convert.ToInt32(itemArray[6]))))
                                    {
                                        evalDate = this.GetCheckDate(itemArray[6].ToString());
                                        testDate = this.GetCheckDate(itemArray[58].ToString());
                                        evalTime = Convert.ToDateTime(evalDate[0] + "-" + evalDate[1] + "-" + evalDate[2]);
                                        testTime = Convert.ToDateTime(testDate[0] + "-" + testDate[1] + "-" + testDate[2]);
                                        span = (evalTime - testTime);
                                        if (span.Days <= 365)
                                        {
                                            flag = true;
                                        }
                                    }
                                    if (((Convert.ToInt32(itemArray[60]) <= 7) && (Convert.ToInt32(itemArray[60]) >= 1)) && ((itemArray[61].ToString().Length == 8) && (Convert.ToInt32(itemArray[61]) <= Convert.ToInt32(itemArray[6]))))
                                    {
                                        evalDate = this.GetCheckDate(itemArray[6].ToString());
                                        testDate = this.GetCheckDate(itemArray[61].ToString());
                                        evalTime = Convert.ToDateTime(evalDate[0] + "-" + evalDate[1] + "-" + evalDate[2]);
                                        testTime = Convert.ToDateTime(testDate[0] + "-" + testDate[1] + "-" + testDate[2]);
                                        span = (evalTime - testTime);
                                        if (span.Days <= 365)
                                        {
                                            flag = true;
                                        }
                                    }
                                }
                            }
                            // A row is listed here only when flag is true, which is exactly when
                            // GetProprietyEstimate_dem_MMSE would add the same row's name to
                            // _listMMSEName.
                            if (flag)
                            {
                                names.Add(itemArray[1].ToString().Trim());
                                // Same rule: column 2 needs at least six characters or Substring
                                // throws.
                                ages.Add(itemArray[2].ToString().Substring(0, 6));
                                // The doctor from column 229 is trimmed, like the name from column
                                // 1.
                                doctors.Add(itemArray[229].ToString().Trim());
                                // Assessment type codes 1 to 3 get labels. Any other integer adds
                                // nothing, and the last-element read below then fails or repeats
                                // an earlier label.
                                switch (Convert.ToInt32(itemArray[5]))
                                {
                                    case 1:
                                        evalTypes.Add("입원평가");
                                        break;

                                    case 2:
                                        evalTypes.Add("계속입원평가");
                                        break;

                                    case 3:
                                        evalTypes.Add("이전환자평가표적용");
                                        break;
                                }
                                // The row came in through 135 or 232 = "1", so either flag marks it 치매.
                                switch ((itemArray[232].ToString() == "1") ? 1 : Convert.ToInt32(itemArray[135]))
                                {
                                    case 0:
                                        dementia.Add("아님"); //치매없음
                                        break;

                                    case 1:
                                        dementia.Add("치매"); // 치매
                                        break;
                                }
                                // Dates and scores are copied as stored strings. Only the CDR
                                // value goes through GetCDRValue.
                                evalDates.Add(itemArray[6].ToString());
                                mmseScores.Add(itemArray[54].ToString());
                                mmseDates.Add(itemArray[55].ToString());
                                // Only the CDR score is passed through GetCDRValue before it is
                                // stored. Every other score and date is stored exactly as its
                                // cell's string.
                                cdrScores.Add(this.GetCDRValue(itemArray[57].ToString()));
                                cdrDates.Add(itemArray[58].ToString());
                                //GDS점수
                                gdsScores.Add(itemArray[60].ToString());
                                //GDS실시일
                                gdsDates.Add(itemArray[61].ToString());

                                // The new row follows tb's schema and is filled by position before
                                // it is added.
                                DataRow row2 = tb.NewRow();
                                // Index writes follow the Columns.Add order.
                                row2[0] = names[names.Count - 1];
                                row2[1] = ages[ages.Count - 1];
                                row2[2] = evalTypes[evalTypes.Count - 1];
                                row2[3] = doctors[doctors.Count - 1];
                                row2[4] = dementia[dementia.Count - 1];
                                row2[5] = evalDates[evalDates.Count - 1];
                                row2[6] = mmseScores[mmseScores.Count - 1];
                                row2[7] = mmseDates[mmseDates.Count - 1];
                                row2[8] = cdrScores[cdrScores.Count - 1];
                                row2[9] = cdrDates[cdrDates.Count - 1];
                                row2[10] = gdsScores[gdsScores.Count - 1];
                                row2[11] = gdsDates[gdsDates.Count - 1];
                                // Rows are appended in view order, so the output follows the same
                                // sort as ProprietyEstimate_UreInDetail.
                                tb.Rows.Add(row2);
                            }
                        }
                    }
                }
            }
            // An empty month, or a month where no row passes, returns the 12 columns with no rows.
            return tb;
        }
    }
}
