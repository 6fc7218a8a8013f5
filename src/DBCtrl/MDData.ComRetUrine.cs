/*
 * Sorts one month's assessment rows from tb_SAMData into patient-id lists for three estimates: a
 * three-tier medical grouping with a fallback group, a urinary-training split, and an
 * indwelling-catheter duration check. Each method sets the same RowFilter and Sort on the shared
 * default view, so each call replaces the view state left by the previous call. Each method then
 * gets a per-position skip array from GetNoUsedData, indexed to match that view. Rows are read
 * from ItemArray by fixed column positions, and results come back only through the ref lists,
 * which are appended to and never cleared. ComRet and UreIn compute the same 4-to-20 score from
 * columns 66, 67, 69 and 71 and apply the same top-tier test.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        // 요양병원 의료판단도 알고리즘
        public string GetProprietyEstimate_ComRet(string _curYear, string _curMonth, ref List<string> _list의료최고도, ref List<string> _list의료고도, ref List<string> _list의료중도, ref List<string> _listComRet, ref List<string> _listComRetPat, ref List<string> _listReAdm)
        {
            // Each unskipped row goes into at most one of 의료최고도, 의료고도 or 의료중도, tested in that
            // order. levelSelect blocks the later tiers once one matches. Rows that match no tier
            // may go to the ComRet lists. The method always returns an empty string.
            string _res = string.Empty;
            string year = _curYear;
            string before_year = "";
            string before_day = "";
            string itemCode = "13";
            // The "0###" and "0#" formats zero-pad to four and two digits, so year "2024" and
            // month "3" build the filter value "202403". Non-numeric input makes Convert.ToInt32
            // throw before the view is touched.
            string year_part = Convert.ToInt32(_curYear).ToString("0###");
            string month_part = Convert.ToInt32(_curMonth).ToString("0#");
            int iDataCnt = 0;
            string levelSelect = "";

            // DataColumn expression Substring is 1-based, so characters 10 to 15 of field 236 are
            // compared here. That is zero-based index 9, the same position the year is read from
            // inside the loop.
            tb_SAMData.DefaultView.RowFilter =
                "Substring(" + fieldDB.listInfoField_SAM[236][(int)ClassField.EFieldList.필드명] + ", 10, 6) = '" + year_part + month_part + "'";
            // Rows are ordered by field 236, then fields 1 and 2 ascending, then field 4
            // descending. The skip array below is indexed by position in this order.
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][(int)ClassField.EFieldList.필드명] + " ASC, " + fieldDB.listInfoField_SAM[1][(int)ClassField.EFieldList.필드명] + " ASC, " + fieldDB.listInfoField_SAM[2][(int)ClassField.EFieldList.필드명] + " ASC, " + fieldDB.listInfoField_SAM[4][(int)ClassField.EFieldList.필드명] + " DESC";
            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arrayControlYN;
                // arrayControlYN is read with the same index i as the view. It is fetched only
                // after the filter and sort are in place, and a row whose entry is 1 is passed
                // over entirely.
                arrayControlYN = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    Object[] ColumnValue = row.ItemArray;
                    // Each row that passes the filter has at least 15 characters in field 236, so
                    // Substring(9, 4) stays in range. This runs before the skip check.
                    before_year = ColumnValue[236].ToString().Substring(9, 4);
                    if (arrayControlYN[i] == 1) continue;

                    #region 의료최고도

                    // The score adds value+1 for each of four columns, and a code of "8" adds 5.
                    // For example, 3, 3, 3 and "8" give 4+4+4+5 = 17. Four zeros give the minimum
                    // of 4, and four "8" codes give 20.
                    iDataCnt = 0;
                    levelSelect = "";
                    if (ColumnValue[66].ToString() == "8") iDataCnt = iDataCnt + 5;
                    else iDataCnt = iDataCnt + Convert.ToInt32(ColumnValue[66].ToString()) + 1;
                    if (ColumnValue[67].ToString() == "8") iDataCnt = iDataCnt + 5;
                    else iDataCnt = iDataCnt + Convert.ToInt32(ColumnValue[67].ToString()) + 1;

                    if (ColumnValue[69].ToString() == "8") iDataCnt = iDataCnt + 5;
                    else iDataCnt = iDataCnt + Convert.ToInt32(ColumnValue[69].ToString()) + 1;

                    if (ColumnValue[71].ToString() == "8") iDataCnt = iDataCnt + 5;
                    else iDataCnt = iDataCnt + Convert.ToInt32(ColumnValue[71].ToString()) + 1;

                    #region 의료최고도

                    // Top tier needs a score of at least 11 plus a "1" in column 33, 226 or 223.
                    // These are string comparisons, so a value such as "01" does not match.
                    if (iDataCnt >= 11 && (ColumnValue[33].ToString() == "1" || ColumnValue[226].ToString() == "1" || ColumnValue[223].ToString() == "1"))
                    {
                        // The id in column 1 is trimmed and added once per matching row, so a
                        // patient with several unskipped rows in the month can appear more than
                        // once.
                        _list의료최고도.Add(ColumnValue[1].ToString().Trim());
                        levelSelect = "의료최고도";
                    }

                    #endregion

                    #endregion
                    #region 의료고도

                    // Reached only when the top tier did not match. Each of the 17 checks yields 0
                    // or 1.
                    if (levelSelect == "")
                    {
                        // Steps 1 to 8 pair a single flag with a score of 18 or more. With a score
                        // of 17, the same flag is picked up instead by the matching 의료중도 step,
                        // which uses the 11-to-17 window.
                        int iStepCnt1 = Convert.ToInt32(ColumnValue[120].ToString()) == 1 && iDataCnt >= 18 ? 1 : 0;
                        int iStepCnt2 = Convert.ToInt32(ColumnValue[123].ToString()) == 1 && iDataCnt >= 18 && (Convert.ToInt32(ColumnValue[117].ToString()) == 1 || Convert.ToInt32(ColumnValue[118].ToString()) == 1 || Convert.ToInt32(ColumnValue[119].ToString()) == 1) ? 1 : 0;
                        int iStepCnt3 = Convert.ToInt32(ColumnValue[118].ToString()) == 1 && iDataCnt >= 18 ? 1 : 0;
                        int iStepCnt4 = Convert.ToInt32(ColumnValue[119].ToString()) == 1 && iDataCnt >= 18 ? 1 : 0;
                        int iStepCnt5 = Convert.ToInt32(ColumnValue[122].ToString()) == 1 && iDataCnt >= 18 ? 1 : 0;
                        int iStepCnt6 = (Convert.ToInt32(ColumnValue[124].ToString()) == 1 || Convert.ToInt32(ColumnValue[125].ToString()) == 1
                                     || Convert.ToInt32(ColumnValue[127].ToString()) == 1 || Convert.ToInt32(ColumnValue[128].ToString()) == 1
                                     || Convert.ToInt32(ColumnValue[129].ToString()) == 1 || Convert.ToInt32(ColumnValue[130].ToString()) == 1
                                     || Convert.ToInt32(ColumnValue[131].ToString()) == 1 || Convert.ToInt32(ColumnValue[132].ToString()) == 1
                                     || Convert.ToInt32(ColumnValue[133].ToString()) == 1) && iDataCnt >= 18 ? 1 : 0;
                        int iStepCnt7 = Convert.ToInt32(ColumnValue[134].ToString()) == 1 && iDataCnt >= 18 ? 1 : 0;
                        int iStepCnt8 = Convert.ToInt32(ColumnValue[126].ToString()) == 1 && iDataCnt >= 18 ? 1 : 0;
                        // Step 9 needs columns 196 to 199 to sum to 2 or more, plus a count of at
                        // least 1 in column 182, 183, 186 or 187. For example, 1+1+0+0 = 2 with
                        // column 183 = 1 qualifies.
                        int iStepCnt9 = (Convert.ToInt32(ColumnValue[196].ToString()) + Convert.ToInt32(ColumnValue[197].ToString()) +
                                         Convert.ToInt32(ColumnValue[198].ToString()) + Convert.ToInt32(ColumnValue[199].ToString())) >= 2
                                        && (Convert.ToInt32(ColumnValue[182].ToString()) >= 1 || Convert.ToInt32(ColumnValue[183].ToString()) >= 1 ||
                                            Convert.ToInt32(ColumnValue[186].ToString()) >= 1 || Convert.ToInt32(ColumnValue[187].ToString()) >= 1) ? 1 : 0;
                        // A blank column 171 is treated as "2", meaning not 1, so that
                        // Convert.ToInt32 does not throw on an empty string. ColumnValue comes
                        // from ItemArray, so only this local array changes, not the DataRow.
                        if (ColumnValue[171].ToString().Trim() == "")
                            ColumnValue[171] = "2";
                        // Step 10 requires 149 and 151 to equal 1, one of 153, 154 or 171 to equal
                        // 1, and column 152 to be at least 3.
                        int iStepCnt10 = Convert.ToInt32(ColumnValue[149].ToString()) == 1 &&
                                         Convert.ToInt32(ColumnValue[151].ToString()) == 1 &&
                                        (Convert.ToInt32(ColumnValue[153].ToString()) == 1 || Convert.ToInt32(ColumnValue[154].ToString()) == 1 ||
                                         Convert.ToInt32(ColumnValue[171].ToString()) == 1) && Convert.ToInt32(ColumnValue[152].ToString()) >= 3 ? 1 : 0;
                        int iStepCnt11 = Convert.ToInt32(ColumnValue[191].ToString()) == 1 && Convert.ToInt32(ColumnValue[206].ToString()) == 1 ? 1 : 0;
                        int iStepCnt12 = 0;
                        // This and later checks pass the cell object straight to Convert. Only
                        // columns 171, 178 and 179 get blank defaults, so an empty or DBNull value
                        // in any other read column makes the conversion throw and ends the method.
                        if (Convert.ToInt32(ColumnValue[158]) == 2 &&
                            ((Convert.ToInt32(ColumnValue[159]) >= 7 ||
                              Convert.ToInt32(ColumnValue[160]) >= 7 ||
                              Convert.ToInt32(ColumnValue[161]) >= 4) &&
                              Convert.ToInt32(ColumnValue[162]) == 1))
                        {
                            iStepCnt12 = 1;
                        }
                        // Blank 178 and 179 become "0" so that step 13 can convert them. A zero
                        // fails both branches of its count test.
                        if (ColumnValue[178].ToString().Trim() == "") ColumnValue[178] = "0";
                        if (ColumnValue[179].ToString().Trim() == "") ColumnValue[179] = "0";
                        // Step 13 needs 176 = 1 and 177 ≥ 7, and either 178 ≥ 3, or 178 = 2 with
                        // 179 ≥ 2. For example, 178 = 2 and 179 = 1 fails, while 178 = 2 and 179 =
                        // 2 passes.
                        int iStepCnt13 = Convert.ToInt32(ColumnValue[176]) == 1 &&
                                         ((Convert.ToInt32(ColumnValue[178]) >= 3 || (Convert.ToInt32(ColumnValue[178]) == 2 && Convert.ToInt32(ColumnValue[179]) >= 2)) &&
                                         Convert.ToInt32(ColumnValue[177]) >= 7) ? 1 : 0;
                        int iStepCnt14 = Convert.ToInt32(ColumnValue[222].ToString()) == 1 ? 1 : 0;
                        // Step 15 uses a lower score threshold of 9 and requires four flags
                        // together.
                        int iStepCnt15 = Convert.ToInt32(ColumnValue[107]) == 1 && Convert.ToInt32(ColumnValue[194]) == 1 && Convert.ToInt32(ColumnValue[202]) == 1 && Convert.ToInt32(ColumnValue[203]) == 1 && iDataCnt >= 9 ? 1 : 0;
                        // Multiplying by 10 and comparing with 900 tests column 218 ≤ 90. For
                        // example, 90.0 gives 900 and passes, while 90.1 gives 901 and fails. The
                        // string is parsed as a decimal, so it must be numeric.
                        int iStepCnt16 = Convert.ToInt32(ColumnValue[217].ToString()) == 1 && Convert.ToDecimal(ColumnValue[218].ToString()) * 10 <= 900 && Convert.ToInt32(ColumnValue[219]) >= 7 ? 1 : 0;
                        // Step 17 can only match for scores of 10 or less, because a row with 223
                        // or 226 equal to 1 and a score of 11 or more was already placed in the
                        // top tier.
                        int iStepCnt17 = (Convert.ToInt32(ColumnValue[223]) == 1 || Convert.ToInt32(ColumnValue[226]) == 1) && iDataCnt <= 10 ? 1 : 0;
                        // The step values are 0 or 1, so a sum of at least 1 means any single step
                        // is enough.
                        if (iStepCnt1 + iStepCnt2 + iStepCnt3 + iStepCnt4 + iStepCnt5 + iStepCnt6 + iStepCnt7 + iStepCnt8 + iStepCnt9 +
                            iStepCnt10 + iStepCnt11 + iStepCnt12 + iStepCnt13 + iStepCnt14 + iStepCnt15 + iStepCnt16 + iStepCnt17 >= 1)
                        {
                            _list의료고도.Add(ColumnValue[1].ToString().Trim());
                            levelSelect = "의료고도";
                        }
                    }

                    #endregion
                    #region 의료중도

                    // Reached only when neither higher tier matched.
                    if (levelSelect == "")
                    {
                        // Steps 1 to 8 repeat the 의료고도 flags but limit the score to 11 through 17.
                        // A row scoring 10 or less cannot qualify through these eight steps.
                        int iStepCnt1 = Convert.ToInt32(ColumnValue[120].ToString()) == 1 && iDataCnt >= 11 && iDataCnt <= 17 ? 1 : 0;
                        int iStepCnt2 = Convert.ToInt32(ColumnValue[123].ToString()) == 1 && iDataCnt >= 11 && iDataCnt <= 17 && (Convert.ToInt32(ColumnValue[117].ToString()) == 1 || Convert.ToInt32(ColumnValue[118].ToString()) == 1 || Convert.ToInt32(ColumnValue[119].ToString()) == 1) ? 1 : 0;
                        int iStepCnt3 = Convert.ToInt32(ColumnValue[118].ToString()) == 1 && iDataCnt >= 11 && iDataCnt <= 17 ? 1 : 0;
                        int iStepCnt4 = Convert.ToInt32(ColumnValue[119].ToString()) == 1 && iDataCnt >= 11 && iDataCnt <= 17 ? 1 : 0;
                        int iStepCnt5 = Convert.ToInt32(ColumnValue[122].ToString()) == 1 && iDataCnt >= 11 && iDataCnt <= 17 ? 1 : 0;
                        int iStepCnt6 = (Convert.ToInt32(ColumnValue[124].ToString()) == 1 || Convert.ToInt32(ColumnValue[125].ToString()) == 1
                                        || Convert.ToInt32(ColumnValue[127].ToString()) == 1 || Convert.ToInt32(ColumnValue[128].ToString()) == 1
                                        || Convert.ToInt32(ColumnValue[129].ToString()) == 1 || Convert.ToInt32(ColumnValue[130].ToString()) == 1
                                        || Convert.ToInt32(ColumnValue[131].ToString()) == 1 || Convert.ToInt32(ColumnValue[132].ToString()) == 1
                                        || Convert.ToInt32(ColumnValue[133].ToString()) == 1) && (iDataCnt >= 11 && iDataCnt <= 17) ? 1 : 0;
                        int iStepCnt7 = Convert.ToInt32(ColumnValue[134].ToString()) == 1 && iDataCnt >= 11 && iDataCnt <= 17 ? 1 : 0;
                        int iStepCnt8 = Convert.ToInt32(ColumnValue[126]) == 1 && iDataCnt >= 11 && iDataCnt <= 17 ? 1 : 0;
                        // Step 9 keeps the same 196 to 199 sum of 2 or more but checks columns 181
                        // and 185 instead of the 의료고도 set.
                        int iStepCnt9 = (Convert.ToInt32(ColumnValue[196].ToString()) + Convert.ToInt32(ColumnValue[197].ToString()) +
                                         Convert.ToInt32(ColumnValue[198].ToString()) + Convert.ToInt32(ColumnValue[199].ToString())) >= 2
                                        && (Convert.ToInt32(ColumnValue[181].ToString()) >= 1 || Convert.ToInt32(ColumnValue[185].ToString()) >= 1) ? 1 : 0;
                        // Step 10 requires 107 and 108 to equal 1, with 208 equal to 2.
                        int iStepCnt10 = Convert.ToInt32(ColumnValue[107]) == 1 && Convert.ToInt32(ColumnValue[108]) == 1 && Convert.ToInt32(ColumnValue[208]) == 2 ? 1 : 0;
                        int iStepCnt11 = 0;
                        // && binds tighter than ||, so this is two alternatives. The first is 158
                        // = 2 with 162 = 1 and one of the lowered thresholds (159 ≥ 4, 160 ≥ 4 or
                        // 161 ≥ 3). The second is 163 = 1 with 158 ≥ 1.
                        if (Convert.ToInt32(ColumnValue[158]) == 2 &&
                            ((Convert.ToInt32(ColumnValue[159]) >= 4 ||
                              Convert.ToInt32(ColumnValue[160]) >= 4 ||
                              Convert.ToInt32(ColumnValue[161]) >= 3) &&
                              Convert.ToInt32(ColumnValue[162]) == 1) ||
                              Convert.ToInt32(ColumnValue[163]) == 1 && Convert.ToInt32(ColumnValue[158]) >= 1)
                        {
                            iStepCnt11 = 1;
                        }
                        // Step 12 requires 212 = 1 and 213 ≥ 3.
                        int iStepCnt12 = Convert.ToInt32(ColumnValue[212].ToString()) == 1 && Convert.ToInt32(ColumnValue[213].ToString()) >= 3 ? 1 : 0;
                        int iStepCnt13 = Convert.ToInt32(ColumnValue[220].ToString()) == 1 ? 1 : 0;
                        // By precedence, this reads as either the pair (193 and 205) or the pair
                        // (192 and 202), each pair needing both to equal 1.
                        int iStepCnt14 = (Convert.ToInt32(ColumnValue[193].ToString()) == 1 && Convert.ToInt32(ColumnValue[205].ToString()) == 1 ||
                                          Convert.ToInt32(ColumnValue[192].ToString()) == 1 && Convert.ToInt32(ColumnValue[202].ToString()) == 1) ? 1 : 0;
                        // Step 15 needs 155 or 156 equal to 1, and also one of 214, 215 or 216
                        // equal to 1.
                        int iStepCnt15 = (Convert.ToInt32(ColumnValue[155]) == 1 || Convert.ToInt32(ColumnValue[156]) == 1) &&
                                          (Convert.ToInt32(ColumnValue[214]) == 1 || Convert.ToInt32(ColumnValue[215]) == 1 || Convert.ToInt32(ColumnValue[216]) == 1) ? 1 : 0;
                        // Columns 75 to 77 are the same flags that UrineTrain checks. Here one of
                        // them must be 1, with 105 = 1 and 106 ≥ 7.
                        int iStepCnt16 = (Convert.ToInt32(ColumnValue[75]) == 1 || Convert.ToInt32(ColumnValue[76]) == 1 || Convert.ToInt32(ColumnValue[77]) == 1) && (Convert.ToInt32(ColumnValue[105]) == 1 && Convert.ToInt32(ColumnValue[106]) >= 7) ? 1 : 0;
                        // Step 17 requires 135 and 209 to equal 1, plus a value of at least 2 in
                        // any of columns 39, 40, 41, 46, 51 or 52.
                        int iStepCnt17 = Convert.ToInt32(ColumnValue[135]) == 1 && Convert.ToInt32(ColumnValue[209]) == 1 && (Convert.ToInt32(ColumnValue[39]) >= 2 || Convert.ToInt32(ColumnValue[40]) >= 2 || Convert.ToInt32(ColumnValue[41]) >= 2 || Convert.ToInt32(ColumnValue[46]) >= 2 || Convert.ToInt32(ColumnValue[51]) >= 2 || Convert.ToInt32(ColumnValue[52]) >= 2) ? 1 : 0;
                        if (iStepCnt1 + iStepCnt2 + iStepCnt3 + iStepCnt4 + iStepCnt5 + iStepCnt6 + iStepCnt7 + iStepCnt8 + iStepCnt9 +
                            iStepCnt10 + iStepCnt11 + iStepCnt12 + iStepCnt13 + iStepCnt14 + iStepCnt15 + iStepCnt16 + iStepCnt17 >= 1)
                        {
                            _list의료중도.Add(ColumnValue[1].ToString().Trim());
                            levelSelect = "의료중도";
                        }
                    }

                    #endregion

                    // Only rows that matched no tier and have column 234 = 1 reach the ComRet
                    // group.
                    if (levelSelect == "" && Convert.ToInt32(ColumnValue[234]) == 1)
                    {
                        _listComRetPat.Add(ColumnValue[1].ToString().Trim());
                        // Column 235 = 0 adds the id to _listComRet as well, so that list is
                        // always a subset of _listComRetPat.
                        if (Convert.ToInt32(ColumnValue[235].ToString()) == 0)
                        {
                            _listComRet.Add(ColumnValue[1].ToString().Trim());
                        }
                    }
                }
            }
            return _res;
        }

        public string GetProprietyEstimate_UrineTrain(string _year, string _month, ref List<string> _listUrineTrain, ref List<string> _listUrinePat, ref List<string> _listNonUrineTrain)
        {
            // Same filter, sort and skip handling as ComRet. Unskipped rows with column 74 equal
            // to "2" or "3" are split into training and non-training lists. Local counters are not
            // returned, and the method returns an empty string.
            string _res = string.Empty;
            string year = _year;
            string year_part = Convert.ToInt32(_year).ToString("0###");
            string month_part = Convert.ToInt32(_month).ToString("0#");
            int iAllCount = 0;
            int iItemCount = 0;
            int iStepCnt7 = 0;
            string before_year = "";
            string itemCode = "13";
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][(int)ClassField.EFieldList.필드명] + ", 10, 6) = '" + year_part + month_part + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][(int)ClassField.EFieldList.필드명] + " ASC, " + fieldDB.listInfoField_SAM[1][(int)ClassField.EFieldList.필드명] + " ASC, " + fieldDB.listInfoField_SAM[2][(int)ClassField.EFieldList.필드명] + " ASC, " + fieldDB.listInfoField_SAM[4][(int)ClassField.EFieldList.필드명] + " DESC";
            string PatName = "";
            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arrayControlYN;
                arrayControlYN = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    Object[] ColumnValue = row.ItemArray;
                    before_year = ColumnValue[236].ToString().Substring(9, 4);
                    if (arrayControlYN[i] == 1) continue;
                    // This is a string match, so only the exact values "2" and "3" qualify. Every
                    // qualifying row is added to _listUrinePat before the split.
                    if (ColumnValue[74].ToString() == "2" || ColumnValue[74].ToString() == "3")
                    {
                        _listUrinePat.Add(ColumnValue[1].ToString().Trim());
                        iItemCount = iItemCount + 1;
                        // A "1" in any of columns 75 to 77 puts the id in _listUrineTrain.
                        // Otherwise it goes to _listNonUrineTrain, so each id in _listUrinePat
                        // lands in exactly one of the two.
                        if (ColumnValue[75].ToString() == "1" || ColumnValue[76].ToString() == "1" || ColumnValue[77].ToString() == "1")
                        {
                            _listUrineTrain.Add(ColumnValue[1].ToString().Trim());
                            iAllCount = iAllCount + 1;
                        }
                        else
                        {
                            _listNonUrineTrain.Add(ColumnValue[1].ToString().Trim());
                            iStepCnt7 = iStepCnt7 + 1;
                        }
                    }
                    if (iItemCount == 0) iItemCount = 1;
                }
            }
            return _res;
        }

        //도뇨관.타급여/입원평가의 급성기병원을 목적으로 한 입원병 평가
        public string GetProprietyEstimate_UreIn(string _year, string _month, ref List<string> _listUreIn, ref List<string> _listAllPat, ref List<string> _list입원평가, ref List<string> _list의료최고도)
        {
            // Every unskipped row goes into exactly one of _listAllPat, _list의료최고도 or _list입원평가.
            // Within _listAllPat, rows whose catheter days sum to more than 14 are also added to
            // _listUreIn.
            string _res = string.Empty;
            string year = _year;
            string year_part = Convert.ToInt32(_year).ToString("0###");
            string month_part = Convert.ToInt32(_month).ToString("0#");
            int iAllCount = 0;
            int iItemCount = 0;
            int iStepCnt7 = 0;
            int iStepCnt9 = 0;
            int iStepCnt = 0;
            int iDataCnt = 0;
            string levelSelect = "";
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][(int)ClassField.EFieldList.필드명] + ", 10, 6) = '" + year_part + month_part + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][(int)ClassField.EFieldList.필드명] + " ASC, " + fieldDB.listInfoField_SAM[1][(int)ClassField.EFieldList.필드명] + " ASC, " + fieldDB.listInfoField_SAM[2][(int)ClassField.EFieldList.필드명] + " ASC, " + fieldDB.listInfoField_SAM[4][(int)ClassField.EFieldList.필드명] + " DESC";
            string before_year = "";
            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arrayControlYN;
                arrayControlYN = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow row = tb_SAMData.DefaultView[i].Row;
                    Object[] ColumnValue = row.ItemArray;
                    before_year = ColumnValue[236].ToString().Substring(9, 4);
                    if (arrayControlYN[i] == 1) continue;
                    // The day total, score and level are reset for each row so that nothing
                    // carries over from the previous row.
                    iStepCnt = 0;
                    iDataCnt = 0;
                    levelSelect = "";
                    // Same four-column score as ComRet, used here only for the top-tier test.
                    if (ColumnValue[66].ToString() == "8") iDataCnt = iDataCnt + 5;
                    else iDataCnt = iDataCnt + Convert.ToInt32(ColumnValue[66].ToString()) + 1;
                    if (ColumnValue[67].ToString() == "8") iDataCnt = iDataCnt + 5;
                    else iDataCnt = iDataCnt + Convert.ToInt32(ColumnValue[67].ToString()) + 1;

                    if (ColumnValue[69].ToString() == "8") iDataCnt = iDataCnt + 5;
                    else iDataCnt = iDataCnt + Convert.ToInt32(ColumnValue[69].ToString()) + 1;

                    if (ColumnValue[71].ToString() == "8") iDataCnt = iDataCnt + 5;
                    else iDataCnt = iDataCnt + Convert.ToInt32(ColumnValue[71].ToString()) + 1;

                    #region 의료최고도

                    // The top-tier match is only recorded here. The id is added to _list의료최고도
                    // further down, after the admission check has excluded these rows.
                    if (iDataCnt >= 11 && (ColumnValue[33].ToString() == "1" || ColumnValue[226].ToString() == "1" || ColumnValue[223].ToString() == "1"))
                    {
                        levelSelect = "의료최고도";
                    }

                    #endregion

                    // GetCheckDate's result is read as [0] year and [1] month, both parsed with
                    // int.Parse, which throws on non-numeric text.
                    int iFY = int.Parse(GetCheckDate(ColumnValue[3].ToString())[0]); 
                    int iFM = int.Parse(GetCheckDate(ColumnValue[3].ToString())[1]); 
                    // The month after column 3 is computed with rollover. For example, December
                    // 2023 becomes January 2024.
                    iFM = iFM + 1;
                    if (iFM > 12)
                    {
                        iFM = 1;
                        iFY = iFY + 1;
                    }
                    // The year and month of column 4 are compared with the month after column 3 in
                    // the condition below.
                    int iTY = int.Parse(GetCheckDate(ColumnValue[4].ToString())[0]); 
                    int iTM = int.Parse(GetCheckDate(ColumnValue[4].ToString())[1]); 

                    // Code "2" always qualifies. Code "3" qualifies when m_이전환자평가표적용제외할것인지 is
                    // false. When it is true, code "3" qualifies only if column 4 is not in the
                    // month right after column 3: column 3 in 2023-12 with column 4 in 2024-01 is
                    // excluded and falls to _list입원평가. Top-tier rows never qualify.
                    if ((ColumnValue[5].ToString() == "2" || 
                        (m_이전환자평가표적용제외할것인지 == false && ColumnValue[5].ToString() == "3") || 
                        (m_이전환자평가표적용제외할것인지 == true && (ColumnValue[5].ToString() == "3" && (iFY != iTY || iFM != iTM)))) 
                        && levelSelect != "의료최고도")
                    {
                        _listAllPat.Add(ColumnValue[1].ToString().Trim());
                        iItemCount = iItemCount + 1;
                        // Only rows with column 81 equal to "1" get a catheter day total. Other
                        // qualifying rows stay in _listAllPat only.
                        if (ColumnValue[81].ToString() == "1")
                        {
                            iStepCnt = 0;
                            // The day counts come from ten column pairs, 82/83 through 100/101,
                            // each with column 6. Every call after the first also receives the
                            // previous pair's second column, and the first call receives "".
                            iStepCnt = iStepCnt + 유치도뇨관삽입일구하기(ColumnValue[82].ToString(), ColumnValue[83].ToString(), ColumnValue[6].ToString(), "");
                            // Each further pair is added only while the total is 14 or less. Once
                            // the total passes 14, the remaining pairs and column 102 are not
                            // read.
                            if (iStepCnt <= 14) iStepCnt = iStepCnt + 유치도뇨관삽입일구하기(ColumnValue[84].ToString(), ColumnValue[85].ToString(), ColumnValue[6].ToString(), ColumnValue[83].ToString());
                            if (iStepCnt <= 14) iStepCnt = iStepCnt + 유치도뇨관삽입일구하기(ColumnValue[86].ToString(), ColumnValue[87].ToString(), ColumnValue[6].ToString(), ColumnValue[85].ToString());
                            if (iStepCnt <= 14) iStepCnt = iStepCnt + 유치도뇨관삽입일구하기(ColumnValue[88].ToString(), ColumnValue[89].ToString(), ColumnValue[6].ToString(), ColumnValue[87].ToString());
                            if (iStepCnt <= 14) iStepCnt = iStepCnt + 유치도뇨관삽입일구하기(ColumnValue[90].ToString(), ColumnValue[91].ToString(), ColumnValue[6].ToString(), ColumnValue[89].ToString());
                            if (iStepCnt <= 14) iStepCnt = iStepCnt + 유치도뇨관삽입일구하기(ColumnValue[92].ToString(), ColumnValue[93].ToString(), ColumnValue[6].ToString(), ColumnValue[91].ToString());
                            if (iStepCnt <= 14) iStepCnt = iStepCnt + 유치도뇨관삽입일구하기(ColumnValue[94].ToString(), ColumnValue[95].ToString(), ColumnValue[6].ToString(), ColumnValue[93].ToString());
                            if (iStepCnt <= 14) iStepCnt = iStepCnt + 유치도뇨관삽입일구하기(ColumnValue[96].ToString(), ColumnValue[97].ToString(), ColumnValue[6].ToString(), ColumnValue[95].ToString());
                            if (iStepCnt <= 14) iStepCnt = iStepCnt + 유치도뇨관삽입일구하기(ColumnValue[98].ToString(), ColumnValue[99].ToString(), ColumnValue[6].ToString(), ColumnValue[97].ToString());
                            if (iStepCnt <= 14) iStepCnt = iStepCnt + 유치도뇨관삽입일구하기(ColumnValue[100].ToString(), ColumnValue[101].ToString(), ColumnValue[6].ToString(), ColumnValue[99].ToString());
                            // Column 102 is added as a plain number through int.Parse, so a blank
                            // value throws.
                            if (iStepCnt <= 14) iStepCnt = iStepCnt + int.Parse(ColumnValue[102].ToString());
                            // The total must be 15 or more. For example, 10 days from the first
                            // pair and 6 from the second give 16, which qualifies without reading
                            // any later pair.
                            if (iStepCnt > 14)
                            {
                                _listUreIn.Add(ColumnValue[1].ToString().Trim());
                                iAllCount = iAllCount + 1;
                            }
                        }
                    }
                    else if (levelSelect == "의료최고도")
                    {
                        // Top-tier rows from the earlier test are listed here instead of being
                        // assessed for catheter days.
                        _list의료최고도.Add(ColumnValue[1].ToString().Trim());
                        iStepCnt7 = iStepCnt7 + 1;
                    }
                    else
                    {
                        // Remaining rows are non-top-tier rows that failed the admission test,
                        // including rows whose column 5 is neither "2" nor "3".
                        _list입원평가.Add(ColumnValue[1].ToString().Trim());
                        iStepCnt9 = iStepCnt9 + 1;
                    }
                    if (iItemCount == 0) iItemCount = 1;
                }
            }
            // Results come back only through the ref lists, and the method returns an empty
            // string.
            return _res;
        }
    }
}
