namespace DradaRel.DBCtrl
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public partial class MDData
    {
        /// <summary>
        /// Builds one month's catheter list: one row per non-의료최고도 assessment that passes the type
        /// test, has column 0x51 = "1", and totals more than 14 days. Returns the 22 columns below
        /// with no rows when nothing matches. tb_SAMData.DefaultView keeps the filter and sort set here
        /// after the call.
        /// </summary>
        public DataTable ProprietyEstimate_UreInDetail(string _year, string _month)
        {
            DataTable tb = new DataTable();
            int item = 0;
            int num2 = 0;
            string str = "";
            int num3 = 0;
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();
            List<string> list3 = new List<string>();
            List<string> list4 = new List<string>();
            List<string> list5 = new List<string>();
            List<string> list6 = new List<string>();
            List<string> list7 = new List<string>();
            List<string> list8 = new List<string>();
            List<string> list9 = new List<string>();
            List<string> list10 = new List<string>();
            List<string> list11 = new List<string>();
            List<string> list12 = new List<string>();
            List<string> list13 = new List<string>();
            List<string> list14 = new List<string>();
            List<string> list15 = new List<string>();
            List<string> list16 = new List<string>();
            List<string> list17 = new List<string>();
            List<string> list18 = new List<string>();
            List<string> list19 = new List<string>();
            List<int> list22 = new List<int>();
            List<int> list23 = new List<int>();
            List<string> list24 = new List<string>();
            // "0###" pads the year to four digits and "0#" pads the month to two (7 becomes "07").
            // Convert.ToInt32 throws FormatException on a non-numeric argument and
            // OverflowException beyond the int range.
            string str2 = Convert.ToInt32(_year).ToString("0###");
            string str3 = Convert.ToInt32(_month).ToString("0#");
            // The DataColumn expression Substring is 1-based, so characters 10 to 15 of the field
            // must equal yyyyMM. Example: year "2023" and month "7" give "2023" + "07" = "202307".
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[0xec][1] + ", 10, 6) = '" + str2 + str3 + "'";
            // Sorts by the month field, then columns 1 and 2 ascending, then column 4 descending.
            // Output rows follow this order.
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[0xec][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC, " + this.fieldDB.listInfoField_SAM[2][1] + " ASC, " + this.fieldDB.listInfoField_SAM[4][1] + " DESC";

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

            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                // numArray is read by view position i, so its entries are matched to the filtered,
                // sorted view as it stands at this call. Rows whose entry is 1 are skipped.
                int[] numArray = this.GetNoUsedData(this.tb_SAMData, 1);
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = this.tb_SAMData.DefaultView[i].Row;
                    object[] itemArray = row.ItemArray;
                    if (numArray[i] != 1)
                    {
                        num2 = 0;
                        str = "";
                        // Score from four columns (0x42, 0x43, 0x45, 0x47). Code "8" counts 5, and
                        // any other value counts its number plus one. Example: 4, 3, 8, 2 gives 5
                        // + 4 + 5 + 3 = 17. With values 0–4 and 8, the sum stays between 4 and 20.
                        // A blank or non-numeric value other than "8" throws FormatException.
                        if (itemArray[0x42].ToString() == "8")
                        {
                            num2 += 5;
                        }
                        else
                        {
                            num2 += Convert.ToInt32(itemArray[0x42].ToString()) + 1;
                        }
                        if (itemArray[0x43].ToString() == "8")
                        {
                            num2 += 5;
                        }
                        else
                        {
                            num2 += Convert.ToInt32(itemArray[0x43].ToString()) + 1;
                        }
                        if (itemArray[0x45].ToString() == "8")
                        {
                            num2 += 5;
                        }
                        else
                        {
                            num2 += Convert.ToInt32(itemArray[0x45].ToString()) + 1;
                        }
                        if (itemArray[0x47].ToString() == "8")
                        {
                            num2 += 5;
                        }
                        else
                        {
                            num2 += Convert.ToInt32(itemArray[0x47].ToString()) + 1;
                        }
                        if ((num2 >= 11) && (((itemArray[0x21].ToString() == "1") || (itemArray[0xe2].ToString() == "1")) || (itemArray[0xdf].ToString() == "1")))
                        {
                            str = "의료최고도";
                        }
                        // Year and month of itemArray[3], moved forward one month, with December
                        // rolling over: 2023/12 becomes 2024/1. Used only by the type "3" test
                        // below.
                        string[] checkDate = this.GetCheckDate(itemArray[3].ToString());
                        int num6 = int.Parse(this.GetCheckDate(itemArray[3].ToString())[0]);
                        int num7 = int.Parse(checkDate[1]);
                        num7++;
                        if (num7 > 12)
                        {
                            num7 = 1;
                            num6++;
                        }
                        int num8 = int.Parse(this.GetCheckDate(itemArray[4].ToString())[0]);
                        int num9 = int.Parse(this.GetCheckDate(itemArray[4].ToString())[1]);
                        // Keeps rows of type "2" and type "3". Any other value, "1" included, is
                        // dropped here. When m_이전환자평가표적용제외할것인지 is true, a type "3" row is dropped
                        // only if the year and month of itemArray[4] (num8/num9) equal the month
                        // after itemArray[3] (num6/num7). When it is false, every type "3" row is
                        // kept.
                        if (!((itemArray[5].ToString() != "2") && ((m_이전환자평가표적용제외할것인지) || (itemArray[5].ToString() != "3")) && ((m_이전환자평가표적용제외할것인지 == false || (itemArray[5].ToString() != "3") || ((num6 == num8) && (num7 == num9))))))
                        {
                            if (itemArray[5].ToString() != "1" && str != "의료최고도")
                            {
                                if (itemArray[0x51].ToString() == "1")
                                {
                                    // Sums up to ten segments from the column pairs 0x52/0x53
                                    // through 100/0x65. Each call gets itemArray[6] and the
                                    // previous pair's second value; the first call gets an empty
                                    // string. A later step runs only while the total is still 14
                                    // or less. So once a row passes 14, the remaining columns are
                                    // never read or parsed, and a blank later field cannot throw.
                                    num3 = 0;
                                    num3 += this.유치도뇨관삽입일구하기(itemArray[0x52].ToString(), itemArray[0x53].ToString(), itemArray[6].ToString(), "");
                                    if (num3 <= 14)
                                    {
                                        num3 += this.유치도뇨관삽입일구하기(itemArray[0x54].ToString(), itemArray[0x55].ToString(), itemArray[6].ToString(), itemArray[0x53].ToString());
                                    }
                                    if (num3 <= 14)
                                    {
                                        num3 += this.유치도뇨관삽입일구하기(itemArray[0x56].ToString(), itemArray[0x57].ToString(), itemArray[6].ToString(), itemArray[0x55].ToString());
                                    }
                                    if (num3 <= 14)
                                    {
                                        num3 += this.유치도뇨관삽입일구하기(itemArray[0x58].ToString(), itemArray[0x59].ToString(), itemArray[6].ToString(), itemArray[0x57].ToString());
                                    }
                                    if (num3 <= 14)
                                    {
                                        // 90 is 0x5a, so the pairs run 0x52/0x53 up to 0x64/0x65
                                        // without a gap. The 100 below is 0x64.
                                        num3 += this.유치도뇨관삽입일구하기(itemArray[90].ToString(), itemArray[0x5b].ToString(), itemArray[6].ToString(), itemArray[0x59].ToString());
                                    }
                                    if (num3 <= 14)
                                    {
                                        num3 += this.유치도뇨관삽입일구하기(itemArray[0x5c].ToString(), itemArray[0x5d].ToString(), itemArray[6].ToString(), itemArray[0x5b].ToString());
                                    }
                                    if (num3 <= 14)
                                    {
                                        num3 += this.유치도뇨관삽입일구하기(itemArray[0x5e].ToString(), itemArray[0x5f].ToString(), itemArray[6].ToString(), itemArray[0x5d].ToString());
                                    }
                                    if (num3 <= 14)
                                    {
                                        num3 += this.유치도뇨관삽입일구하기(itemArray[0x60].ToString(), itemArray[0x61].ToString(), itemArray[6].ToString(), itemArray[0x5f].ToString());
                                    }
                                    if (num3 <= 14)
                                    {
                                        num3 += this.유치도뇨관삽입일구하기(itemArray[0x62].ToString(), itemArray[0x63].ToString(), itemArray[6].ToString(), itemArray[0x61].ToString());
                                    }
                                    if (num3 <= 14)
                                    {
                                        num3 += this.유치도뇨관삽입일구하기(itemArray[100].ToString(), itemArray[0x65].ToString(), itemArray[6].ToString(), itemArray[0x63].ToString());
                                    }
                                    if (num3 <= 14)
                                    {
                                        // int.Parse throws FormatException on an empty or
                                        // non-numeric value. It is reached only when the first ten
                                        // segments total 14 or less.
                                        num3 += int.Parse(itemArray[0x66].ToString());
                                    }
                                    // The test is strictly greater, so a total of exactly 14 days
                                    // is not listed. Example: segments of 10 and 5 give 15, so the
                                    // row is listed and the third pair is never read.
                                    if (num3 > 14)
                                    {
                                        list.Add(itemArray[1].ToString().Trim());
                                        // Substring(0, 6) throws ArgumentOutOfRangeException when
                                        // column 2 holds fewer than six characters. The value is
                                        // not trimmed first.
                                        list2.Add(itemArray[2].ToString().Substring(0, 6));
                                        list13.Add(itemArray[0xe5].ToString().Trim());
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
                                                list3.Add("입원평가");
                                                break;

                                            case 2:
                                                list3.Add("계속입원평가");
                                                break;

                                            case 3:
                                                list3.Add("이전환자평가표적용");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x21]))
                                        {
                                            case 0:
                                                list4.Add("아님");
                                                break;

                                            case 1:
                                                list4.Add("혼수");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x3e]))
                                        {
                                            case 0:
                                                list5.Add("완전 자립");
                                                break;

                                            case 1:
                                                list5.Add("감독 필요");
                                                break;

                                            case 2:
                                                list5.Add("약간의 도움");
                                                break;

                                            case 3:
                                                list5.Add("상당한 도움");
                                                break;

                                            case 4:
                                                list5.Add("전적인 도움");
                                                break;

                                            case 8:
                                                list5.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x3f]))
                                        {
                                            case 0:
                                                list6.Add("완전 자립");
                                                break;

                                            case 1:
                                                list6.Add("감독 필요");
                                                break;

                                            case 2:
                                                list6.Add("약간의 도움");
                                                break;

                                            case 3:
                                                list6.Add("상당한 도움");
                                                break;

                                            case 4:
                                                list6.Add("전적인 도움");
                                                break;

                                            case 8:
                                                list6.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x40]))
                                        {
                                            case 0:
                                                list7.Add("완전 자립");
                                                break;

                                            case 1:
                                                list7.Add("감독 필요");
                                                break;

                                            case 2:
                                                list7.Add("약간의 도움");
                                                break;

                                            case 3:
                                                list7.Add("상당한 도움");
                                                break;

                                            case 4:
                                                list7.Add("전적인 도움");
                                                break;

                                            case 8:
                                                list7.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x41]))
                                        {
                                            case 0:
                                                list8.Add("완전 자립");
                                                break;

                                            case 1:
                                                list8.Add("감독 필요");
                                                break;

                                            case 2:
                                                list8.Add("약간의 도움");
                                                break;

                                            case 3:
                                                list8.Add("상당한 도움");
                                                break;

                                            case 4:
                                                list8.Add("전적인 도움");
                                                break;

                                            case 8:
                                                list8.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x42]))
                                        {
                                            case 0:
                                                list9.Add("완전 자립");
                                                break;

                                            case 1:
                                                list9.Add("감독 필요");
                                                break;

                                            case 2:
                                                list9.Add("약간의 도움");
                                                break;

                                            case 3:
                                                list9.Add("상당한 도움");
                                                break;

                                            case 4:
                                                list9.Add("전적인 도움");
                                                break;

                                            case 8:
                                                list9.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x43]))
                                        {
                                            case 0:
                                                list10.Add("완전 자립");
                                                break;

                                            case 1:
                                                list10.Add("감독 필요");
                                                break;

                                            case 2:
                                                list10.Add("약간의 도움");
                                                break;

                                            case 3:
                                                list10.Add("상당한 도움");
                                                break;

                                            case 4:
                                                list10.Add("전적인 도움");
                                                break;

                                            case 8:
                                                list10.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x44]))
                                        {
                                            case 0:
                                                list11.Add("완전 자립");
                                                break;

                                            case 1:
                                                list11.Add("감독 필요");
                                                break;

                                            case 2:
                                                list11.Add("약간의 도움");
                                                break;

                                            case 3:
                                                list11.Add("상당한 도움");
                                                break;

                                            case 4:
                                                list11.Add("전적인 도움");
                                                break;

                                            case 8:
                                                list11.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x45]))
                                        {
                                            case 0:
                                                list12.Add("완전 자립");
                                                break;

                                            case 1:
                                                list12.Add("감독 필요");
                                                break;

                                            case 2:
                                                list12.Add("약간의 도움");
                                                break;

                                            case 3:
                                                list12.Add("상당한 도움");
                                                break;

                                            case 4:
                                                list12.Add("전적인 도움");
                                                break;

                                            case 8:
                                                list12.Add("행위 발생안함");
                                                break;
                                        }
                                        // 70 is 0x46. It goes into list18, which feeds the 방밖으로나오기
                                        // column, placed before the 0x47 column that follows.
                                        switch (Convert.ToInt32(itemArray[70]))
                                        {
                                            case 0:
                                                list18.Add("완전 자립");
                                                break;

                                            case 1:
                                                list18.Add("감독 필요");
                                                break;

                                            case 2:
                                                list18.Add("약간의 도움");
                                                break;

                                            case 3:
                                                list18.Add("상당한 도움");
                                                break;

                                            case 4:
                                                list18.Add("전적인 도움");
                                                break;

                                            case 8:
                                                list18.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x47]))
                                        {
                                            case 0:
                                                list19.Add("완전 자립");
                                                break;

                                            case 1:
                                                list19.Add("감독 필요");
                                                break;

                                            case 2:
                                                list19.Add("약간의 도움");
                                                break;

                                            case 3:
                                                list19.Add("상당한 도움");
                                                break;

                                            case 4:
                                                list19.Add("전적인 도움");
                                                break;

                                            case 8:
                                                list19.Add("행위 발생안함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x49]))
                                        {
                                            case 0:
                                                list14.Add("조절할 수 있음");
                                                break;

                                            case 1:
                                                list14.Add("가끔 실금함");
                                                break;

                                            case 2:
                                                list14.Add("자주 실금함");
                                                break;

                                            case 3:
                                                list14.Add("조절 못함");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x51]))
                                        {
                                            case 0:
                                                list24.Add("안함");
                                                break;

                                            case 1:
                                                list24.Add("삽입");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x76]))
                                        {
                                            case 0:
                                                list15.Add("아님");
                                                break;

                                            case 1:
                                                list15.Add("사지마비");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x75]))
                                        {
                                            case 0:
                                                list16.Add("아님");
                                                break;

                                            case 1:
                                                list16.Add("하지마비");
                                                break;
                                        }
                                        switch (Convert.ToInt32(itemArray[0x7b]))
                                        {
                                            case 0:
                                                list17.Add("아님");
                                                break;

                                            case 1:
                                                list17.Add("척수손상");
                                                break;
                                        }
                                        // Convert.ToInt32 throws FormatException on a blank value
                                        // in 0xb6 or 0xb7.
                                        list22.Add(Convert.ToInt32(itemArray[0xb6].ToString()));
                                        list23.Add(Convert.ToInt32(itemArray[0xb7].ToString()));
                                        item++;
                                        DataRow row2 = tb.NewRow();
                                        // Cells come from the last element of each list, which are
                                        // the values just added for this row. A list's number is
                                        // not its column position: list13 feeds 작성의, and list18
                                        // and list19 come before list14.
                                        row2["이름"] = list[list.Count - 1];
                                        row2["생년"] = list2[list2.Count - 1];
                                        row2["평가구분"] = list3[list3.Count - 1];
                                        row2["작성의"] = list13[list13.Count - 1];
                                        row2["혼수"] = list4[list4.Count - 1];
                                        row2["옷벗고입기"] = list5[list5.Count - 1];
                                        row2["세수하기"] = list6[list6.Count - 1];
                                        row2["양치질하기"] = list7[list7.Count - 1];
                                        row2["목욕하기"] = list8[list8.Count - 1];
                                        row2["식사하기"] = list9[list9.Count - 1];
                                        row2["체위변경하기"] = list10[list10.Count - 1];
                                        row2["일어나앉기"] = list11[list11.Count - 1];
                                        row2["옮겨앉기"] = list12[list12.Count - 1];
                                        row2["방밖으로나오기"] = list18[list18.Count - 1];
                                        row2["화장실사용하기"] = list19[list19.Count - 1];
                                        row2["대변조절"] = list14[list14.Count - 1];
                                        row2["사지마비"] = list15[list15.Count - 1];
                                        row2["하지마비"] = list16[list16.Count - 1];
                                        row2["척수손상"] = list17[list17.Count - 1];
                                        row2["압박궤양3단계"] = list22[list22.Count - 1];
                                        row2["압박궤양4단계"] = list23[list23.Count - 1];
                                        row2["유치도뇨관삽입"] = list24[list24.Count - 1];
                                        tb.Rows.Add(row2);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return tb;
        }
        /// <summary>
        /// Sorts one month's dementia rows (0x87 or 0xe8 is "1", and 0x21 is not "1") into the
        /// caller's lists. Every such name goes to _listdemName and to exactly one of _listMMSEName
        /// or _listMMSE_Excep. The lists are appended to, not cleared, so reusing them across calls
        /// accumulates names.
        /// </summary>
        public string GetProprietyEstimate_dem_MMSE(string _year, string _month, ref List<string> _listMMSEName, ref List<string> _listdemName, ref List<string> _listMMSE_Excep)
        {
            string str = "";
            int item = 0;
            int num2 = 0;
            int count = 0;
            string str2 = _year;
            string str3 = Convert.ToInt32(_year).ToString("0###");
            string str4 = Convert.ToInt32(_month).ToString("0#");
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[0xec][1] + ", 10, 6) = '" + str3 + str4 + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[0xec][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC, " + this.fieldDB.listInfoField_SAM[2][1] + " ASC, " + this.fieldDB.listInfoField_SAM[4][1] + " DESC";
            if (this.tb_SAMData.DefaultView.Count > 0)
            {
                int[] numArray = this.GetNoUsedData(this.tb_SAMData, 1);
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = this.tb_SAMData.DefaultView[i].Row;
                    object[] itemArray = row.ItemArray;
                    if (numArray[i] != 1)
                    {
                        if (((itemArray[0x87].ToString() == "1") || (itemArray[0xe8].ToString() == "1")) && (itemArray[0x21].ToString() != "1"))
                        {
                            _listdemName.Add(Convert.ToString(itemArray[1]).Trim());
                            item++;
                            // Without 0x35 = "1" and either 0x38 or 0x3b = "1", the name goes
                            // straight to the exception list, with no score or date checks.
                            if ((itemArray[0x35].ToString() == "1") && ((itemArray[0x38].ToString() == "1") || (itemArray[0x3b].ToString() == "1")))
                            {
                                bool flag = false;
                                // The MMSE score in 0x36 must be 0–30. Its date in 0x37 must be
                                // exactly eight characters and not after the assessment date in
                                // itemArray[6]. yyyyMMdd values compare correctly as integers:
                                // 20230105 < 20230210. The length test runs before Convert.ToInt32
                                // on 0x37, so a blank date fails the test instead of throwing. A
                                // blank itemArray[6] still throws.
                                if (((Convert.ToInt32(itemArray[0x36]) <= 30) && (Convert.ToInt32(itemArray[0x36]) >= 0)) && ((itemArray[0x37].ToString().Length == 8) && (Convert.ToInt32(itemArray[0x37]) <= Convert.ToInt32(itemArray[6]))))
                                {
                                    string[] textArray1 = this.GetCheckDate(itemArray[6].ToString());
                                    string[] textArray2 = this.GetCheckDate(itemArray[0x37].ToString());
                                    // The parts are joined as "yyyy-MM-dd" text and parsed by
                                    // Convert.ToDateTime under the current culture. An impossible
                                    // date such as month 13 throws FormatException.
                                    DateTime time = Convert.ToDateTime(textArray1[0] + "-" + textArray1[1] + "-" + textArray1[2]);
                                    DateTime time2 = Convert.ToDateTime(textArray2[0] + "-" + textArray2[1] + "-" + textArray2[2]);
                                    TimeSpan span = (TimeSpan)(time - time2);
                                    // TimeSpan.Days counts whole days. Example: 2023-07-15 minus
                                    // 2023-01-16 is 180 days and passes, and one day later fails.
                                    if (span.Days <= 180)
                                    {
                                        // CDR in 0x39 must be 0–50 with its date in 0x3a, under
                                        // the same date rules as the MMSE. GDS in column 60 (0x3c)
                                        // must be 1–7 with its date in 0x3d. Either test within
                                        // 365 days sets flag, so a recent GDS counts even beside a
                                        // CDR older than 365 days.
                                        if (((Convert.ToInt32(itemArray[0x39]) <= 50) && (Convert.ToInt32(itemArray[0x39]) >= 0)) && ((itemArray[0x3a].ToString().Length == 8) && (Convert.ToInt32(itemArray[0x3a]) <= Convert.ToInt32(itemArray[6]))))
                                        {
                                            textArray1 = this.GetCheckDate(itemArray[6].ToString());
                                            textArray2 = this.GetCheckDate(itemArray[0x3a].ToString());
                                            time = Convert.ToDateTime(textArray1[0] + "-" + textArray1[1] + "-" + textArray1[2]);
                                            time2 = Convert.ToDateTime(textArray2[0] + "-" + textArray2[1] + "-" + textArray2[2]);
                                            span = (TimeSpan)(time - time2);
                                            if (span.Days <= 365)
                                            {
                                                flag = true;
                                            }
                                        }
                                        if (((Convert.ToInt32(itemArray[60]) <= 7) && (Convert.ToInt32(itemArray[60]) >= 1)) && ((itemArray[0x3d].ToString().Length == 8) && (Convert.ToInt32(itemArray[0x3d]) <= Convert.ToInt32(itemArray[6]))))
                                        {
                                            textArray1 = this.GetCheckDate(itemArray[6].ToString());
                                            textArray2 = this.GetCheckDate(itemArray[0x3d].ToString());
                                            time = Convert.ToDateTime(textArray1[0] + "-" + textArray1[1] + "-" + textArray1[2]);
                                            time2 = Convert.ToDateTime(textArray2[0] + "-" + textArray2[1] + "-" + textArray2[2]);
                                            span = (TimeSpan)(time - time2);
                                            if (span.Days <= 365)
                                            {
                                                flag = true;
                                            }
                                        }
                                    }
                                }
                                if (flag)
                                {
                                    _listMMSEName.Add(Convert.ToString(itemArray[1]).Trim());
                                    num2++;
                                }
                                else
                                {
                                    _listMMSE_Excep.Add(Convert.ToString(itemArray[1]).Trim());
                                    count++;
                                }
                            }
                            else
                            {
                                _listMMSE_Excep.Add(Convert.ToString(itemArray[1]).Trim());
                                count++;
                            }
                        }
                        if (item == 0)
                        {
                            item = 1;
                        }
                    }
                }
            }
            return str;
        }
        /// <summary>
        /// Lists one month's dementia rows whose tests pass the checks below, one row per
        /// assessment. As in GetProprietyEstimate_dem_MMSE, rows with 0x21 = "1" are left out.
        /// Rows that fail the checks are left out instead of being listed elsewhere.
        /// </summary>
        public DataTable ProprietyEstimate_MMSEDetail(string _year, string _month)
        {
            DataTable tb = new DataTable();
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();
            List<string> list3 = new List<string>();
            List<string> list4 = new List<string>();
            List<string> list5 = new List<string>();
            List<string> list6 = new List<string>();
            List<string> list7 = new List<string>();
            List<string> list8 = new List<string>();
            List<string> list9 = new List<string>();
            List<string> list10 = new List<string>();
            List<string> list11 = new List<string>();
            List<string> list12 = new List<string>();
            string str = Convert.ToInt32(_year).ToString("0###");
            string str2 = Convert.ToInt32(_month).ToString("0#");
            this.tb_SAMData.DefaultView.RowFilter = "";
            this.tb_SAMData.DefaultView.RowFilter = "Substring(" + this.fieldDB.listInfoField_SAM[0xec][1] + ", 10, 6) = '" + str + str2 + "'";
            this.tb_SAMData.DefaultView.Sort = this.fieldDB.listInfoField_SAM[0xec][1] + " ASC, " + this.fieldDB.listInfoField_SAM[1][1] + " ASC, " + this.fieldDB.listInfoField_SAM[2][1] + " ASC, " + this.fieldDB.listInfoField_SAM[4][1] + " DESC";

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
                int[] numArray = this.GetNoUsedData(this.tb_SAMData, 1);
                for (int i = 0; i < this.tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = this.tb_SAMData.DefaultView[i].Row;
                    object[] itemArray = row.ItemArray;
                    if (numArray[i] == 1)
                    {
                        continue;
                    }
                    if (((itemArray[0x87].ToString() == "1") || (itemArray[0xe8].ToString() == "1")) && (itemArray[0x21].ToString() != "1"))
                    {
                        if ((itemArray[0x35].ToString() == "1") && ((itemArray[0x38].ToString() == "1") || (itemArray[0x3b].ToString() == "1")))
                        {
                            bool flag = false;
                            if (((Convert.ToInt32(itemArray[0x36]) <= 30) && (Convert.ToInt32(itemArray[0x36]) >= 0)) && ((itemArray[0x37].ToString().Length == 8) && (Convert.ToInt32(itemArray[0x37]) <= Convert.ToInt32(itemArray[6]))))
                            {
                                string[] textArray1 = this.GetCheckDate(itemArray[6].ToString());
                                string[] textArray2 = this.GetCheckDate(itemArray[0x37].ToString());
                                DateTime time = Convert.ToDateTime(textArray1[0] + "-" + textArray1[1] + "-" + textArray1[2]);
                                DateTime time2 = Convert.ToDateTime(textArray2[0] + "-" + textArray2[1] + "-" + textArray2[2]);
                                TimeSpan span = (TimeSpan)(time - time2);
                                if (span.Days <= 180)
                                {
                                    if (((Convert.ToInt32(itemArray[0x39]) <= 50) && (Convert.ToInt32(itemArray[0x39]) >= 0)) && ((itemArray[0x3a].ToString().Length == 8) && (Convert.ToInt32(itemArray[0x3a]) <= Convert.ToInt32(itemArray[6]))))
                                    {
                                        textArray1 = this.GetCheckDate(itemArray[6].ToString());
                                        textArray2 = this.GetCheckDate(itemArray[0x3a].ToString());
                                        time = Convert.ToDateTime(textArray1[0] + "-" + textArray1[1] + "-" + textArray1[2]);
                                        time2 = Convert.ToDateTime(textArray2[0] + "-" + textArray2[1] + "-" + textArray2[2]);
                                        span = (TimeSpan)(time - time2);
                                        if (span.Days <= 365)
                                        {
                                            flag = true;
                                        }
                                    }
                                    if (((Convert.ToInt32(itemArray[60]) <= 7) && (Convert.ToInt32(itemArray[60]) >= 1)) && ((itemArray[0x3d].ToString().Length == 8) && (Convert.ToInt32(itemArray[0x3d]) <= Convert.ToInt32(itemArray[6]))))
                                    {
                                        textArray1 = this.GetCheckDate(itemArray[6].ToString());
                                        textArray2 = this.GetCheckDate(itemArray[0x3d].ToString());
                                        time = Convert.ToDateTime(textArray1[0] + "-" + textArray1[1] + "-" + textArray1[2]);
                                        time2 = Convert.ToDateTime(textArray2[0] + "-" + textArray2[1] + "-" + textArray2[2]);
                                        span = (TimeSpan)(time - time2);
                                        if (span.Days <= 365)
                                        {
                                            flag = true;
                                        }
                                    }
                                }
                            }
                            if (flag)
                            {
                                list.Add(itemArray[1].ToString().Trim());
                                // Same rule: column 2 needs at least six characters or Substring
                                // throws.
                                list2.Add(itemArray[2].ToString().Substring(0, 6));
                                list3.Add(itemArray[0xe5].ToString().Trim());
                                switch (Convert.ToInt32(itemArray[5]))
                                {
                                    case 1:
                                        list4.Add("입원평가");
                                        break;

                                    case 2:
                                        list4.Add("계속입원평가");
                                        break;

                                    case 3:
                                        list4.Add("이전환자평가표적용");
                                        break;
                                }
                                // The row came in through 0x87 or 0xe8 = "1", so either flag marks it 치매.
                                switch ((itemArray[0xe8].ToString() == "1") ? 1 : Convert.ToInt32(itemArray[0x87]))
                                {
                                    case 0:
                                        list5.Add("아님"); //치매없음
                                        break;

                                    case 1:
                                        list5.Add("치매"); // 치매
                                        break;
                                }
                                // Dates and scores are copied as stored strings. Only the CDR
                                // value goes through GetCDRValue.
                                list6.Add(itemArray[6].ToString());
                                list7.Add(itemArray[0x36].ToString());
                                list8.Add(itemArray[0x37].ToString());
                                list9.Add(this.GetCDRValue(itemArray[0x39].ToString()));
                                list10.Add(itemArray[0x3a].ToString());
                                //GDS점수
                                list11.Add(itemArray[60].ToString());
                                //GDS실시일
                                list12.Add(itemArray[61].ToString());

                                DataRow row2 = tb.NewRow();
                                // Index writes follow the Columns.Add order. list4 (assessment
                                // type) goes to column 2 and list3 (column 0xe5) to column 3, the
                                // reverse of their list numbers.
                                row2[0] = list[list.Count - 1];
                                row2[1] = list2[list2.Count - 1];
                                row2[2] = list4[list4.Count - 1];
                                row2[3] = list3[list3.Count - 1];
                                row2[4] = list5[list5.Count - 1];
                                row2[5] = list6[list6.Count - 1];
                                row2[6] = list7[list7.Count - 1];
                                row2[7] = list8[list8.Count - 1];
                                row2[8] = list9[list9.Count - 1];
                                row2[9] = list10[list10.Count - 1];
                                row2[10] = list11[list11.Count - 1];
                                row2[11] = list12[list12.Count - 1];
                                tb.Rows.Add(row2);
                            }
                        }
                    }
                }
            }
            return tb;
        }
    }
}
