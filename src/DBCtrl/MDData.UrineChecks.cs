/*
 * Builds monthly patient lists for the statistics screen from the shared table tb_SAMData, and
 * holds the code-to-label helpers that those lists and the toolbar use. Each Is... query sets a
 * RowFilter and a Sort on tb_SAMData.DefaultView for one year and month. It then takes per-row
 * flags from GetNoUsedData and copies the name and selected values of each matching row into a new
 * DataTable, turning codes into labels with Ox and GetExcrete. GetYears offers the months these
 * queries accept, read from the same character positions that the filter compares. The queries and
 * GetYears all rewrite the same DefaultView, so any other reader of that view sees whichever
 * filter and sort was set last.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        #region 주메뉴 > 통계 : 통계
        //배뇨관리 - 신규입소자
        public DataTable IsMMSEBladder(string _year, string _month)
        {
            // Every indicator query below follows the same steps: filter the shared view to one
            // month, sort it, skip the rows GetNoUsedData marks, and copy the matching patients.
            // It returns null when the month has no rows at all. It returns an empty table when
            // rows exist but none match, so callers must handle both cases.
            DataTable dbInit = null;
            // Year is padded to at least four digits and month to two, so "3" becomes "03" and the
            // pair forms a six-character key. Non-numeric input throws FormatException here.
            string year = Convert.ToInt32(_year).ToString("0###");
            // The month is not range-checked. Input "13" stays "13", the filter then matches no
            // row, and the method returns null rather than throwing.
            string month = Convert.ToInt32(_month).ToString("0#");
            // The DataColumn expression Substring is one-based, so start 10 takes the characters
            // at zero-based positions 9 to 14. Those are the same positions GetYears slices from
            // pat_file_name with String.Substring(9, 6). This filter and the sort stay on the
            // shared DefaultView after the method returns.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            // Rows are ordered by the field 236 column first and then by the field 1 column, both
            // ascending. Result rows come out in this order, because the loop walks the view index
            // and not tb_SAMData.Rows.
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            // Count is read after the filter is applied, so it counts only rows of the requested
            // month. When it is zero, no table is built and dbInit stays null.
            if (tb_SAMData.DefaultView.Count > 0)
            {
                // This is computed after the filter and sort, because its entries line up with the
                // view rows read in the loop. Entry i belongs to view row i, and only rows whose
                // entry is 0 are reported.
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                // Columns.Add with only a name creates string columns, so every cell holds text,
                // including the score.
                dbInit = new DataTable();
                // These column names are also the keys the dr[...] assignments use below. Renaming
                // one here means changing the matching assignment, or the assignment throws
                // ArgumentException.
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("MMSE실시여부");
                dbInit.Columns.Add("MMSE점수");
                dbInit.Columns.Add("방광훈련");

                // The index i addresses the filtered, sorted view. iGroupArr needs at least Count
                // entries, or iGroupArr[i] throws IndexOutOfRangeException.
                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    // A row whose entry is not 0 is skipped before its condition is evaluated, so
                    // its column values are never parsed and cannot throw.
                    if (iGroupArr[i] == 0)
                    {
                        // Column 54 is converted only when column 53 equals "1", because &&
                        // short-circuits. A blank or non-numeric value in column 54 on such a row
                        // throws. The range is 0 to 19 inclusive, so 20 is excluded.
                        if (tb_SAMData.DefaultView[i][53].ToString() == "1" && Convert.ToInt32(tb_SAMData.DefaultView[i][54].ToString()) >= 0 && Convert.ToInt32(tb_SAMData.DefaultView[i][54].ToString()) <= 19 && tb_SAMData.DefaultView[i][76].ToString() == "1")
                        {
                            // NewRow only creates a row with this table's columns. The row joins
                            // the table only at Rows.Add, after all cells are set.
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            // The condition already required column 53 to be "1", so this cell
                            // always shows ○.
                            dr["MMSE실시여부"] = Ox(tb_SAMData.DefaultView[i][53].ToString());
                            // The stored text is copied, not the parsed number, so any leading
                            // zeros or padding that Convert.ToInt32 accepted stay in the output.
                            dr["MMSE점수"] = tb_SAMData.DefaultView[i][54].ToString();
                            // Column 76 was also required to be "1", so 방광훈련 always shows ○ as
                            // well.
                            dr["방광훈련"] = Ox(tb_SAMData.DefaultView[i][76].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //배뇨관리 - 소변조절
        public DataTable IsUrineSch(string _year, string _month)
        {
            // The month filter, sort and skip rules are the same as in IsMMSEBladder.
            DataTable dbInit = null;
            // Every query rebuilds the same year-month key and filter on its own. A change to the
            // key layout must be repeated in each method and in GetYears, or the offered months
            // stop matching.
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                // As in every query, this call must come after the filter and sort are set, so
                // that its entries refer to the current view order.
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("소변조절");
                dbInit.Columns.Add("배뇨계획");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        // Only rows with column 74 equal to "0" pass, so the 소변조절 cell always
                        // shows GetExcrete("0").
                        if (tb_SAMData.DefaultView[i][74].ToString() == "0" && tb_SAMData.DefaultView[i][75].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            dr["소변조절"] = GetExcrete(tb_SAMData.DefaultView[i][74].ToString());
                            // Column 75 passed only as "1", so 배뇨계획 always shows ○.
                            dr["배뇨계획"] = Ox(tb_SAMData.DefaultView[i][75].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //배뇨관리 - 유치도뇨관
        public DataTable IsNotInUrine(string _year, string _month)
        {
            // Lists the rows of the month that have column 81 at "0", column 74 at "0" and column
            // 76 at "1". It shows each patient's name with those three values turned into labels.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            // The structure and the null or empty results are the same as in IsMMSEBladder. Only
            // the columns tested and copied differ.
            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("유치도뇨관삽입");
                dbInit.Columns.Add("소변조절");
                dbInit.Columns.Add("방광훈련");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        // Column 81 must be "0" here, the reverse of IsInUnrination, so the
                        // 유치도뇨관삽입 cell always shows X. Column 74 is also fixed at "0".
                        if (tb_SAMData.DefaultView[i][81].ToString() == "0" && tb_SAMData.DefaultView[i][74].ToString() == "0" && tb_SAMData.DefaultView[i][76].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            dr["유치도뇨관삽입"] = Ox(tb_SAMData.DefaultView[i][81].ToString());
                            dr["소변조절"] = GetExcrete(tb_SAMData.DefaultView[i][74].ToString());
                            // Column 76 passed only as "1", so 방광훈련 always shows ○ in this table.
                            dr["방광훈련"] = Ox(tb_SAMData.DefaultView[i][76].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //배뇨관리 - 간헐적도뇨관
        public DataTable IsInterUrine(string _year, string _month)
        {
            // Lists the rows of the month with column 74 at "0" and column 77 at "1", showing the
            // name, the urine control label and the 규칙적 도뇨 mark.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("소변조절");
                dbInit.Columns.Add("규칙적 도뇨");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        // As in IsUrineSch, only column 74 equal to "0" passes, so 소변조절 always
                        // shows the same label.
                        if (tb_SAMData.DefaultView[i][74].ToString() == "0" && tb_SAMData.DefaultView[i][77].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            dr["소변조절"] = GetExcrete(tb_SAMData.DefaultView[i][74].ToString());
                            // Column 77 passed only as "1", so this cell is always ○.
                            dr["규칙적 도뇨"] = Ox(tb_SAMData.DefaultView[i][77].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //배뇨유형 - 하지마비
        public DataTable IsParaTrain(string _year, string _month)
        {
            // Lists the rows of the month whose column 117 and column 76 are both "1", with the
            // name and a mark for each of the two flags.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("하지마비");
                dbInit.Columns.Add("방광훈련");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        // Both flags must be exactly "1". Blank or any other code excludes the
                        // row.
                        if (tb_SAMData.DefaultView[i][117].ToString() == "1" && tb_SAMData.DefaultView[i][76].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            // The condition fixed both codes at "1", so both this cell and 방광훈련
                            // print ○ for every listed row.
                            dr["하지마비"] = Ox(tb_SAMData.DefaultView[i][117].ToString());
                            dr["방광훈련"] = Ox(tb_SAMData.DefaultView[i][76].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //배뇨유형 - 하지마비
        public DataTable IsParaSch(string _year, string _month)
        {
            // Same shape as IsParaTrain, but it pairs column 117 with column 75 and reports it
            // under 배뇨계획 instead of 방광훈련.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("하지마비");
                dbInit.Columns.Add("배뇨계획");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        // Both codes must be exactly "1". A blank or any other code leaves the row
                        // out, so both cells below always print ○.
                        if (tb_SAMData.DefaultView[i][117].ToString() == "1" && tb_SAMData.DefaultView[i][75].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            dr["하지마비"] = Ox(tb_SAMData.DefaultView[i][117].ToString());
                            dr["배뇨계획"] = Ox(tb_SAMData.DefaultView[i][75].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //배뇨유형 - 사지마비
        public DataTable IsDipTrain(string _year, string _month)
        {
            // Same shape as IsParaTrain, with column 118 in place of column 117 and reported under
            // 사지마비.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("사지마비");
                dbInit.Columns.Add("방광훈련");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        // Only rows with the text "1" in both column 118 and column 76 are listed.
                        // The two marks written below are therefore always ○.
                        if (tb_SAMData.DefaultView[i][118].ToString() == "1" && tb_SAMData.DefaultView[i][76].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            dr["사지마비"] = Ox(tb_SAMData.DefaultView[i][118].ToString());
                            dr["방광훈련"] = Ox(tb_SAMData.DefaultView[i][76].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }


        //배뇨유형 - 사지마비
        public DataTable IsDipSch(string _year, string _month)
        {
            // Pairs column 118 with column 75, in the same way IsParaSch pairs column 117 with
            // column 75.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("사지마비");
                dbInit.Columns.Add("배뇨계획");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        // Exact "1" in both columns is required, so 사지마비 and 배뇨계획 always print ○.
                        if (tb_SAMData.DefaultView[i][118].ToString() == "1" && tb_SAMData.DefaultView[i][75].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            dr["사지마비"] = Ox(tb_SAMData.DefaultView[i][118].ToString());
                            dr["배뇨계획"] = Ox(tb_SAMData.DefaultView[i][75].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //감염 - 유치도뇨관
        public DataTable IsInUnrination(string _year, string _month)
        {
            // Lists the rows of the month whose column 214 and column 81 are both "1". The result
            // columns appear in the order name, 유치도뇨관, then 배뇨관련 루 관리.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("유치도뇨관");
                dbInit.Columns.Add("배뇨관련 루 관리");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        // Column 81 must be "1" here, the reverse of IsNotInUrine.
                        if (tb_SAMData.DefaultView[i][214].ToString() == "1" && tb_SAMData.DefaultView[i][81].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            // Both marks are ○ for every listed row, because the condition fixed
                            // both codes at "1".
                            dr["유치도뇨관"] = Ox(tb_SAMData.DefaultView[i][81].ToString());
                            dr["배뇨관련 루 관리"] = Ox(tb_SAMData.DefaultView[i][214].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //감염 - 방광훈련
        public DataTable IsTrainUnri(string _year, string _month)
        {
            // Pairs column 214 with column 76. It reuses the 방광훈련 column that IsMMSEBladder and
            // IsNotInUrine also test.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("방광훈련");
                dbInit.Columns.Add("배뇨관련 루 관리");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        // Both columns must hold exactly "1", so the two marks written below are
                        // always ○.
                        if (tb_SAMData.DefaultView[i][214].ToString() == "1" && tb_SAMData.DefaultView[i][76].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            dr["방광훈련"] = Ox(tb_SAMData.DefaultView[i][76].ToString());
                            dr["배뇨관련 루 관리"] = Ox(tb_SAMData.DefaultView[i][214].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //감염 - 중심정맥영양
        public DataTable IsCVNIntra(string _year, string _month)
        {
            // Lists the rows of the month with column 226 and column 175 both "1", reported as
            // 중심정맥영양 and 정맥내 영양.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("중심정맥영양");
                dbInit.Columns.Add("정맥내 영양");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        if (tb_SAMData.DefaultView[i][226].ToString() == "1" && tb_SAMData.DefaultView[i][175].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            dr["중심정맥영양"] = Ox(tb_SAMData.DefaultView[i][226].ToString());
                            dr["정맥내 영양"] = Ox(tb_SAMData.DefaultView[i][175].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //감염 - 경관영양
        public DataTable IsCVNIntub(string _year, string _month)
        {
            // Same as IsCVNIntra except that column 176 replaces column 175, reported as 경관영양.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("중심정맥영양");
                dbInit.Columns.Add("경관영양");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        // Column 226 is tested first. Because && short-circuits, column 176 is
                        // read only when column 226 is "1". Only exact "1" values pass.
                        if (tb_SAMData.DefaultView[i][226].ToString() == "1" && tb_SAMData.DefaultView[i][176].ToString() == "1")
                        {
                            DataRow dr = dbInit.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                            dr["중심정맥영양"] = Ox(tb_SAMData.DefaultView[i][226].ToString());
                            dr["경관영양"] = Ox(tb_SAMData.DefaultView[i][176].ToString());
                            dbInit.Rows.Add(dr);
                        }
                    }
                }
            }

            return dbInit;
        }

        //감염 - 영양
        public DataTable IsUnder20(string _year, string _month)
        {
            // Lists the rows of the month with column 168 at "1" and a weight value below 20. It
            // adds an age derived from column 2 and keeps only patients aged 19 or over.
            DataTable dbInit = null;
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] iGroupArr = GetNoUsedData(tb_SAMData, 1);

                dbInit = new DataTable();
                dbInit.Columns.Add("이름");
                dbInit.Columns.Add("나이");
                dbInit.Columns.Add("체중");

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    if (iGroupArr[i] == 0)
                    {
                        if (tb_SAMData.DefaultView[i][168].ToString() == "1" && Convert.ToDouble(tb_SAMData.DefaultView[i][169].ToString()) < 20.0)
                        {
                            // Age is taken from the first two characters of column 2 as an offset
                            // from 1900. It counts whole years only and ignores month and day.
                            // Column 2 needs at least seven characters, or the Substring calls
                            // throw.
                            int year2 = Convert.ToInt32(tb_SAMData.DefaultView[i][2].ToString().Substring(0, 2));
                            // For example, prefix "85" with a "1" or "2" at index 6 gives a base
                            // of 1985, so the age is the current year minus 1985. No birthday
                            // adjustment is made, so the age can be one year too high before the
                            // birthday.
                            int age = System.DateTime.Now.Year - (year2 + 1900);
                            // A "3" or "4" at index 6 moves the base by 100 years. For example,
                            // prefix "05" gives 1905, and subtracting 100 from the age matches a
                            // 2005 base. Any other character keeps the 1900 base.
                            if (tb_SAMData.DefaultView[i][2].ToString().Substring(6, 1) == "3" || tb_SAMData.DefaultView[i][2].ToString().Substring(6, 1) == "4") age -= 100;

                            // Only patients aged 19 or over are listed, even when the weight
                            // condition matched.
                            if (age >= 19)
                            {
                                DataRow dr = dbInit.NewRow();
                                dr["이름"] = tb_SAMData.DefaultView[i][1].ToString();
                                // The age gets a "세" suffix, and the weight below is the stored
                                // text of column 169 with "kg" appended, not the parsed number.
                                dr["나이"] = age.ToString() + "세";
                                dr["체중"] = tb_SAMData.DefaultView[i][169].ToString() + "kg";
                                dbInit.Rows.Add(dr);
                            }
                        }
                    }
                }
            }

            // Besides the null and empty cases shared with the other queries, rows that pass the
            // weight test but are under 19 add nothing to the table.
            return dbInit;
        }
        #endregion

        #region 주메뉴 > 통계 : 셋팅

        /// <summary>
        /// Returns six-character slices of pat_file_name, in descending order of field 236, as the
        /// months offered for selection, each month once. It clears the RowFilter the queries leave
        /// on the shared view and leaves its own sort in place.
        /// </summary>
        public List<string> GetYears()
        {
            // The list keeps the order of first appearance, so months come out newest first as
            // long as field 236 sorts in the same order as the file-name slice.
            List<string> years = new List<string>();
            // Setting the filter to null removes the month filter a query may have left, so every
            // row's file name is considered.
            tb_SAMData.DefaultView.RowFilter = null;
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " DESC";
            // Distinct applies to whole file names, so several files of one month are left to the
            // Contains test below. ToTable keeps the view's sort order. A name shorter than 15
            // characters throws at Substring below.
            DataTable tb_groupYears = tb_SAMData.DefaultView.ToTable(true, new string[] { "pat_file_name" });

            // An empty table gives an empty list, not null, unlike the queries.
            for (int i = 0; i < tb_groupYears.Rows.Count; i++)
            {
                // The slice is read from the same characters that the queries' Substring(..., 10,
                // 6) filter compares, so every returned value is a valid key for them.
                string month = tb_groupYears.Rows[i][0].ToString().Substring(9, 6);
                if (!years.Contains(month))
                    years.Add(month);
            }

            return years;
        }


        #endregion


        #region ToolBar 관련 함수

        /// <summary>
        /// Each code must parse as an integer, or Int32.Parse throws. Codes 0 to 4 become 1 to 5,
        /// and 8 counts as 5, so valid input totals 4 to 20. For example, "0", "2", "8", "4" gives
        /// 1+3+5+5 = 14. Other codes are shifted by one without any check.
        /// </summary>
        int GetADL(string eat, string bodyPosition, string moveSit, string useToilet)
        {
            // Int32.Parse throws FormatException on blank or non-numeric text and
            // ArgumentNullException on null, so the caller must pass four parsed-ready codes.
            int ieat = Int32.Parse(eat);
            int ibodyPosition = Int32.Parse(bodyPosition);
            int imoveSit = Int32.Parse(moveSit);
            int iuseToilet = Int32.Parse(useToilet);
            // The same rule is applied to each of the four items independently: 8 is pinned to 5,
            // and every other code gets one added.
            if (ieat == 8) ieat = 5; else ieat++;
            if (ibodyPosition == 8) ibodyPosition = 5; else ibodyPosition++;
            if (imoveSit == 8) imoveSit = 5; else imoveSit++;
            if (iuseToilet == 8) iuseToilet = 5; else iuseToilet++;

            // The total is the plain sum with no weighting. For example, all four at code "0" give
            // 4, and all four at "4" or "8" give 20.
            return ieat + ibodyPosition + imoveSit + iuseToilet;
        }
        /// <summary>
        /// Splits eight-character text into four, two and two characters, so "12345678" gives
        /// "1234", "56", "78". The empty catch means short or null input returns the array with
        /// unfilled parts left null.
        /// </summary>
        string[] GetCheckDate(string strDate)
        {
            // The array always has three slots, whatever the input, so callers can index 0 to 2
            // without a length check.
            string[] strCheckDate = new string[3];
            try
            {
                // Only the first eight characters are read, and anything after them is ignored. No
                // check is made that the parts are digits.
                strCheckDate[0] = strDate.Substring(0, 4);
                strCheckDate[1] = strDate.Substring(4, 2);
                strCheckDate[2] = strDate.Substring(6, 2);
            }
            catch { }
            return strCheckDate;
        }
        /// <summary>
        /// Code 8 means the activity did not occur and is kept apart from the 0 to 4 levels. Any
        /// other value shows "값없음".
        /// </summary>
        string BodFunction(string strElement)
        {
            string strResult;
            // The switch compares exact strings, so " 1" or "01" falls to the default label rather
            // than matching "1".
            switch (strElement)
            {
                case "0": strResult = "완전자립"; break;
                case "1": strResult = "감독필요"; break;
                case "2": strResult = "약간의도움"; break;
                case "3": strResult = "상당한도움"; break;
                case "4": strResult = "전적인도움"; break;
                case "8": strResult = "행위발생안함"; break;
                default: strResult = "값없음"; break;
            }
            return strResult;
        }
        /// <summary>
        /// Maps frequency codes 0 to 3 to labels. Like BodFunction, anything else returns "값없음".
        /// </summary>
        string Behavior(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "없음"; break;
                case "1": strResult = "가끔(1일)"; break;
                case "2": strResult = "자주(2일 이상)"; break;
                case "3": strResult = "매우자주(매일)"; break;
                default: strResult = "값없음"; break;
            }
            return strResult;
        }
        /// <summary>
        /// Unknown codes give an empty string here and in Fluid, unlike the "값없음" of BodFunction
        /// and Behavior.
        /// </summary>
        string Calory(string strElement)
        {
            // Codes 1 to 4 name quarter-range bands, and 0 means none.
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "없음"; break;
                case "1": strResult = "1~25%"; break;
                case "2": strResult = "26~50%"; break;
                case "3": strResult = "51~75%"; break;
                case "4": strResult = "76~100%"; break;
                default: strResult = ""; break;
            }
            return strResult;
        }
        /// <summary>
        /// Codes 1 to 4 are 500 ㎖ bands. Code 5's label has no upper bound.
        /// </summary>
        string Fluid(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "없음"; break;
                case "1": strResult = "일일 1~500㎖"; break;
                case "2": strResult = "일일 501~1000㎖"; break;
                case "3": strResult = "일일 1001~1500㎖"; break;
                case "4": strResult = "일일 1501~2000㎖"; break;
                case "5": strResult = "일일 2001㎖"; break;
                default: strResult = ""; break;
            }
            return strResult;
        }
        /// <summary>
        /// Only exact "1" and "0" map to marks. Null, blank or any other code shows "표시없음", which
        /// is what the reports print for unexpected values.
        /// </summary>
        string Ox(string strElement)
        {
            string strResult;
            // The comparison is exact and case-sensitive on the full string, so "1 " or "01" gives
            // "표시없음".
            if (strElement == "1") strResult = "○"; else if (strElement == "0") strResult = "X"; else strResult = "표시없음";

            return strResult;
        }
        /// <summary>
        /// Maps codes 0 to 3 to four increasingly impaired decision-making labels. Unknown codes
        /// give "표시없음", the same fallback as Ox.
        /// </summary>
        string Implement(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "스스로 일관성있고 합리적인 의사결정을 함"; break;
                case "1": strResult = "새로운 상황에서만 의사결정이 어려움이 있음"; break;
                case "2": strResult = "인식기술이 다소 손상됨"; break;
                case "3": strResult = "인식기술이 심하게 손상됨"; break;
                default: strResult = "표시없음"; break;
            }

            return strResult;
        }
        /// <summary>
        /// Returns true only when a value is present: not null, not empty and not "00000000". Each
        /// of those three gives false.
        /// </summary>
        bool IsEmptyOrNull(string strElement)
        {
            bool bResult = false;
            // Only the exact eight-zero string is treated as empty. Whitespace, or zeros of
            // another length such as "0000", count as present and give true.
            if (strElement != null && strElement != string.Empty && strElement != "00000000") bResult = true;

            return bResult;
        }
        /// <summary>
        /// Codes start at 1 here, not 0, and unknown codes give an empty string.
        /// </summary>
        string GetScoreDiv(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "1": strResult = "입원 평가"; break;
                case "2": strResult = "계속 입원"; break;
                case "3": strResult = "이전 환자평가표"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Codes 1 to 7 map to places of prior residence, with 7 as 기타. Any other code, including
        /// 0, gives an empty string.
        /// </summary>
        string GetBeforeLive(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "1": strResult = "집거주(간호받음)"; break;
                case "2": strResult = "집거주(간호받지않음)"; break;
                case "3": strResult = "요양시설/그룹홈"; break;
                case "4": strResult = "급성기병원"; break;
                case "5": strResult = "요양병원"; break;
                case "6": strResult = "정신병원/정신시설"; break;
                case "7": strResult = "기타"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Codes 1 to 6 run from no schooling up to university, with 6 for cannot be confirmed.
        /// Other codes give an empty string.
        /// </summary>
        string GetEduStan(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "1": strResult = "무학"; break;
                case "2": strResult = "초졸(퇴)"; break;
                case "3": strResult = "중졸(퇴)"; break;
                case "4": strResult = "고졸(퇴)"; break;
                case "5": strResult = "대졸(퇴) 이상"; break;
                case "6": strResult = "확인 불가"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Codes 1 to 6 describe the application status. 5 and 6 split within-grade from
        /// outside-grade.
        /// </summary>
        string Get장기요양등급및신청(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "1": strResult = "해당사항 없음"; break;
                case "2": strResult = "미신청"; break;
                case "3": strResult = "신청 중"; break;
                case "4": strResult = "신청하였으나 인정 못 받음"; break;
                case "5": strResult = "등급 내 자"; break;
                case "6": strResult = "등급 외 자"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Code 4 covers grades 4 and 5 together in one label, and code 6 means cannot be
        /// confirmed. Unknown codes give an empty string.
        /// </summary>
        string Get장기요양등급및이용서비스등급(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "1": strResult = "1등급 "; break;
                case "2": strResult = "2등급"; break;
                case "3": strResult = "3등급"; break;
                case "4": strResult = "4~5등급"; break;
                case "5": strResult = "인지지원등급"; break;
                case "6": strResult = "확인 불가"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Code 1 and code 2 differ only by whether the episode falls within the last 7 days.
        /// </summary>
        string GetDelirium(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "섬망 없음"; break;
                case "1": strResult = "섬망 있으나, 지난 7일 이전에 발생함"; break;
                case "2": strResult = "섬망 있으나, 지난 7일 이내에 발생, 악화"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Code 2 is a separate cannot-confirm answer, not a worse degree of 이상 있음.
        /// </summary>
        string GetShortMemory(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "정상"; break;
                case "1": strResult = "이상 있음"; break;
                case "2": strResult = "확인 불가"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Codes 0 to 3 run from fully understood to hardly or never understood.
        /// </summary>
        string GetUnderAbility(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "이해시킴"; break;
                case "1": strResult = "대부분 이해시킴"; break;
                case "2": strResult = "가끔 이해시킴"; break;
                case "3": strResult = "거의/전혀 이해시키지 못함"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Used by IsUrineSch, IsNotInUrine and IsInterUrine. Those queries admit only code "0", so
        /// from them this always returns "조절할 수 있음".
        /// </summary>
        string GetExcrete(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "조절할 수 있음"; break;
                case "1": strResult = "가끔 실금함"; break;
                case "2": strResult = "자주 실금함"; break;
                case "3": strResult = "조절 못함"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Codes 0 to 2 grade pain frequency. Unknown codes give an empty string.
        /// </summary>
        string GetAche(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "통증 없음"; break;
                case "1": strResult = "통증 있으나 매일은 아님"; break;
                case "2": strResult = "매일 통증이 있음"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Uses the same ○ and X marks as Ox, plus a separate label for "2". Unknown codes give an
        /// empty string rather than "표시없음".
        /// </summary>
        string GetUnknown(string strElement)
        {
            // Note that "0" maps to X and "1" to ○, the same pairing as Ox.
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "X"; break;
                case "1": strResult = "○"; break;
                case "2": strResult = "확인 불가"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// Code 0 combines not given and not given daily. Codes 1 and 2 split daily dosing by
        /// count.
        /// </summary>
        string GetInject(string strElement)
        {
            string strResult;
            switch (strElement)
            {
                case "0": strResult = "투여되지 않았거나,투여되었지만 매일은 아님"; break;
                case "1": strResult = "매일 1회 투여됨"; break;
                case "2": strResult = "매일 2회 이상 투여됨"; break;
                default: strResult = ""; break;
            }

            return strResult;
        }
        /// <summary>
        /// A two-character code is read as one digit and one decimal place, so "05" becomes "0.5"
        /// and "10" becomes "1.0". Other lengths pass through unchanged, and null throws on Length.
        /// </summary>
        string GetCDRValue(string value)
        {
            string result;
            // Length is counted in UTF-16 characters. A single digit such as "5", an empty string,
            // or a three-character value is returned unchanged.
            if (value.Length == 2) result = value[0] + "." + value[1]; else result = value;

            return result;
        }
        #endregion
    }
}
