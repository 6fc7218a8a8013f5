/*
 * Computes monthly and yearly statistics, a per-person history table, a month-by-item grid and a
 * day count, all read from in-memory tables. The four tb_PatientScoreCal readers set that table's
 * shared DefaultView RowFilter and Sort, then walk the view in order. Each call leaves the view
 * filtered and sorted for whoever reads it next. Aggregation is handed to fieldDB methods, which
 * fill count arrays passed by ref. Those counts are then turned into percentages or copied into
 * new DataTables. GetProprietyEstimate2 reads tb_ST the same way, and the private day-count helper
 * is pure date arithmetic on yyyyMMdd strings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        /// <summary>
        /// Returns one percentage per category for a single year and month, counted over the rows
        /// kept by GetNoUsedData.
        /// </summary>
        public double[] GetPatScoreComPie(string _year, string _month)
        {
            int[] count = new int[m_분류군갯수];
            double[] avg = new double[m_분류군갯수];
            int patCount = 0;
            // Both inputs are parsed as integers and re-padded, so _month "5" becomes "05" and can
            // be joined to the four-digit year into one six-character key.
            string year = Convert.ToInt32(_year).ToString("0###");
            string month = Convert.ToInt32(_month).ToString("0#");

            // DataView Substring is 1-based, so characters 10 to 15 of column [3][1] must equal
            // the year-month key; C# Substring(9, 6) reads the same span.
            tb_PatientScoreCal.DefaultView.RowFilter = "Substring("
                + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) = '" + year + month + "'";
            // The sort fixes the row order that bokname is indexed by below, so the filter and
            // sort must be set before GetNoUsedData runs.
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, "
                + fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[3][1] + " ASC";

            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {
                patCount = 0;
                string resname = "";
                string datename = "13";
                // bokname[i] is read by view position i, and only rows where it is 0 are counted.
                int[] bokname = GetNoUsedData(tb_PatientScoreCal, 2);
                for (int i = 0; i < tb_PatientScoreCal.DefaultView.Count; i++)
                {
                    List<string> getScore = new List<string>();
                    DataRow row = tb_PatientScoreCal.DefaultView[i].Row;
                    object[] arrtemps = row.ItemArray;

                    if (bokname[i] == 0)
                    {
                        // PatScoreComPie adds this row's contribution into count by ref, and
                        // patCount counts the rows that took part.
                        fieldDB.PatScoreComPie(arrtemps, ref count);
                        patCount++;
                    }
                }
            }
            // Each entry is count / patCount × 100, rounded to 2 places; for example, 3 of 12
            // counted rows gives 25.
            avg[0] = Math.Round(((double)count[0] / (double)patCount) * 100.0, 2);
            avg[1] = Math.Round(((double)count[1] / (double)patCount) * 100.0, 2);
            avg[2] = Math.Round(((double)count[2] / (double)patCount) * 100.0, 2);
            avg[3] = Math.Round(((double)count[3] / (double)patCount) * 100.0, 2);
            avg[4] = Math.Round(((double)count[4] / (double)patCount) * 100.0, 2);

            return avg;
        }

        /// <summary>
        /// Builds a 4-row table whose first column is the whole year's percentage and whose next
        /// twelve columns hold the percentage for each month.
        /// </summary>
        public DataTable GetAverageClassOfDet(string _year)
        {
            int count = 0;
            int[] tempCountCal = new int[4];
            int[,] patCountCal = new int[4, 12];
            int[] patMonthCount = new int[12];

            DataTable patList = new DataTable();

            string year = Convert.ToInt32(_year).ToString("0###");

            // Only the first four characters of the same span are matched, so every month of the
            // year passes the filter.
            tb_PatientScoreCal.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 4) = '"
                + year + "'";
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, "
                + fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[3][1] + " ASC";

            patList.Columns.Clear();
            // The loop runs 13 times: column 0 is the overall average and columns 1 to 12 are the
            // months, so month j (0-based) lands in column j + 1.
            for (int i = 0; i <= 12; i++)
            {
                string name;
                if (i == 0) name = "전체평균";
                else name = i.ToString() + "월";
                patList.Columns.Add(new DataColumn(name));
            }

            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {
                int[] bokname = GetNoUsedData(tb_PatientScoreCal, 2);
                for (int i = 0; i < tb_PatientScoreCal.DefaultView.Count; i++)
                {
                    List<string> getScore = new List<string>();
                    DataRow row = tb_PatientScoreCal.DefaultView[i].Row;
                    object[] arrtemps = row.ItemArray;

                    // AverageClassOfDet updates the year total, the per-row-kind totals, the
                    // per-month matrix and the per-month denominators together by ref.
                    if (bokname[i] == 0)
                        fieldDB.AverageClassOfDet(arrtemps, ref count, ref tempCountCal, ref patCountCal, ref patMonthCount);
                }
            }
            double avg = 0;
            double monthavg = 0;
            for (int i = 0; i < 4; i++)
            {
                DataRow row = patList.NewRow();
                // The year figure divides by the shared count, rounded to 3 places; for example,
                // tempCountCal[i] = 5 with count = 20 gives 25.
                avg = Math.Round(((double)tempCountCal[i] / (double)count) * 100.0, 3);
                row[0] = avg;
                for (int j = 0; j < 12; j++)
                {
                    // A month with no counted rows reports 0 instead of dividing; otherwise, for
                    // example, patCountCal[i, 2] = 3 over patMonthCount[2] = 8 gives 37.5 in
                    // column "3월".
                    if (patMonthCount[j] == 0) monthavg = 0;
                    else monthavg = Math.Round(((double)patCountCal[i, j] / (double)patMonthCount[j]) * 100.0, 3);
                    row[j + 1] = monthavg;
                }
                patList.Rows.Add(row);
            }
            return patList;
        }

        /// <summary>
        /// Returns raw counts per decision item (one row each) and per month, split into paired 주
        /// and 부 columns.
        /// </summary>
        public DataTable GetMonthClassOfDet(string _year)
        {
            int[,] 주간count = new int[m_등급결정항목갯수, 12];
            int[,] 부간count = new int[m_등급결정항목갯수, 12];
            DataTable patList = new DataTable();

            string year = Convert.ToInt32(_year).ToString("0###");
            tb_PatientScoreCal.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 4) = '" + year + "'";
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[2][1]
                + " ASC, " + fieldDB.listInfoField_PatScoreCal[3][1] + " ASC";

            patList.Columns.Clear();
            int iyear = Convert.ToInt32(year);
            // The 24 columns alternate 주 and 부, so month j (0-based) uses columns 2j and 2j + 1.
            for (int i = 1; i <= 12; i++)
            {
                string name = i.ToString() + "월_주";
                patList.Columns.Add(new DataColumn(name));
                name = i.ToString() + "월_부";
                patList.Columns.Add(new DataColumn(name));
            }

            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {
                int[] bokname = GetNoUsedData(tb_PatientScoreCal, 2);
                for (int i = 0; i < tb_PatientScoreCal.DefaultView.Count; i++)
                {
                    List<string> getScore = new List<string>();
                    DataRow row = tb_PatientScoreCal.DefaultView[i].Row;
                    object[] arrtemps = row.ItemArray;

                    if (bokname[i] == 0)
                        fieldDB.ClassOfDet(arrtemps, ref 주간count, ref 부간count);
                }
                // Rows are added only when the filter matched something; with no data the caller
                // gets the 24 columns and zero rows.
                for (int i = 0; i < m_등급결정항목갯수; i++)
                {
                    int pos = 0;
                    DataRow row = patList.NewRow();
                    for (int j = 0; j < 12; j++)
                    {
                        row[pos] = 주간count[i, j];
                        row[pos + 1] = 부간count[i, j];
                        pos += 2;
                    }
                    patList.Rows.Add(row);
                }
            }
            return patList;
        }

        /// <summary>
        /// Lists the score history that matches a name and/or resident value: one row per source
        /// row and one extra column per row for its date key.
        /// </summary>
        public DataTable GetClassDecName(string _name, string _resident)
        {
            // Single quotes are doubled so the value stays inside the quoted RowFilter literal.
            string name = _name == null ? null : _name.Replace("'", "''");
            string resident = _resident == null ? null : _resident.Replace("'", "''");
            DataTable patList = new DataTable();
            string strFilter = null;

            // An empty name gives an exact match on the resident column, an empty resident gives a
            // substring LIKE on the name, and otherwise both must match exactly.
            if (name == "")
            {
                strFilter = fieldDB.listInfoField_PatScoreCal[2][1] + " = '" + resident + "'";
            }
            else if (resident == "")
            {
                strFilter = fieldDB.listInfoField_PatScoreCal[1][1] + " Like '%" + name + "%'";
            }
            else
            {
                strFilter = fieldDB.listInfoField_PatScoreCal[1][1] + " = '" + name + "'"
                    + " and " + fieldDB.listInfoField_PatScoreCal[2][1] + " = '" + resident + "'";
            }

            tb_PatientScoreCal.DefaultView.RowFilter = strFilter;
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, "
                + fieldDB.listInfoField_PatScoreCal[3][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, "
                + fieldDB.listInfoField_PatScoreCal[4][1] + " ASC";

            patList.Columns.Clear();
            string buf = fieldDB.listInfoField_PatScoreCal[1][1].Trim();
            patList.Columns.Add(new DataColumn(buf));
            buf = fieldDB.listInfoField_PatScoreCal[2][1].Trim();
            patList.Columns.Add(new DataColumn(buf));
            buf = fieldDB.listInfoField_PatScoreCal[3][1].Trim();
            patList.Columns.Add(new DataColumn(buf));
            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {
                string resName = "";
                string dateName = "";
                for (int i = 0; i < tb_PatientScoreCal.DefaultView.Count; i++)
                {
                    List<string> getScore = new List<string>();
                    DataRow row = tb_PatientScoreCal.DefaultView[i].Row;
                    DataRow insertRow = patList.NewRow();
                    insertRow[0] = row[fieldDB.listInfoField_PatScoreCal[1][1].Trim()].ToString().Trim();
                    insertRow[1] = row[fieldDB.listInfoField_PatScoreCal[2][1].Trim()].ToString().Trim();
                    insertRow[2] = row[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim();

                    resName = row[fieldDB.listInfoField_PatScoreCal[1][1].Trim()].ToString().Trim();
                    // Characters 9 to 14 (0-based) of column [3][1] form the date key, the same
                    // span the other methods filter on.
                    dateName = row[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6);
                    // DataColumnCollection rejects duplicate names, so a repeated key gets the row
                    // index appended, for example "_4".
                    if (patList.Columns.Contains(dateName))
                        patList.Columns.Add(new DataColumn(dateName + "_" + i.ToString(), typeof(List<string>)));
                    else
                        patList.Columns.Add(new DataColumn(dateName, typeof(List<string>)));
                    // Searches the columns after the first three for one named exactly dateName
                    // and stores the PatClassDec result there as a List<string>.
                    for (int j = 0; j < patList.Columns.Count - 3; j++)
                    {
                        if (patList.Columns[3 + j].ColumnName == dateName)
                        {
                            object[] arrtemps = row.ItemArray;

                            fieldDB.PatClassDec(arrtemps, ref getScore);
                            insertRow[3 + j] = getScore;
                            break;
                        }
                    }
                    patList.Rows.Add(insertRow);
                }
            }
            return patList;
        }
        
        /// <summary>
        /// Returns a 10-row by 12-month grid of tb_ST values for one year, and sets count to -1
        /// when that year has no rows.
        /// </summary>
        public DataTable GetProprietyEstimate2(string _year, ref int count)
        {
            DataTable patList = new DataTable();
            patList.Columns.Clear();

            string year = Convert.ToInt32(_year).ToString("0###");
            string[,] tempList = new string[10, 12];
            // Every cell starts as "0", so a month with no source row still shows "0".
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    tempList[j, i] = "0";
                }
            }
            tb_ST.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_ST[1][1] + ", 1, 4) = '" + year + "'";
            tb_ST.DefaultView.Sort = fieldDB.listInfoField_ST[1][1] + " ASC";
            if (tb_ST.DefaultView.Count > 0)
            {
                for (int idx = 0; idx < tb_ST.DefaultView.Count; idx++)
                {
                    DataRow row = tb_ST.DefaultView[idx].Row;
                    object[] arrtemps = row.ItemArray;
                    // The month is read from characters 4 and 5 (0-based) of item 1; monthno 1 to
                    // 12 maps to columns 0 to 11.
                    string strDate = arrtemps[1].ToString().Substring(4, 2);
                    int monthno = Convert.ToInt32(strDate);
                    // Rows are sorted ascending, so when two rows share a month the later one
                    // overwrites the earlier values.
                    tempList[0, monthno - 1] = arrtemps[2].ToString().Trim();
                    tempList[1, monthno - 1] = arrtemps[3].ToString().Trim();
                    tempList[2, monthno - 1] = arrtemps[4].ToString().Trim();
                    tempList[3, monthno - 1] = arrtemps[5].ToString().Trim();
                    tempList[4, monthno - 1] = arrtemps[6].ToString().Trim();
                    tempList[5, monthno - 1] = arrtemps[7].ToString().Trim();
                    tempList[6, monthno - 1] = arrtemps[8].ToString().Trim();
                    tempList[7, monthno - 1] = arrtemps[9].ToString().Trim();
                    tempList[8, monthno - 1] = arrtemps[10].ToString().Trim();
                    tempList[9, monthno - 1] = arrtemps[11].ToString().Trim();
                }
            }
            else
                count = -1;

            for (int i = 1; i <= 12; i++)
            {
                string name = i.ToString() + "월";
                patList.Columns.Add(new DataColumn(name));
            }
            // The ten source items become rows and the months become columns, which transposes
            // tempList as it is stored.
            for (int i = 0; i < 10; i++)
            {
                DataRow row = patList.NewRow();
                for (int j = 0; j < 12; j++)
                {
                    row[j] = tempList[i, j];
                }
                patList.Rows.Add(row);
            }
            return patList;
        }

        /// <summary>
        /// Returns a whole number of days, never negative, from yyyyMMdd strings, where "00000000"
        /// marks a missing value and 작성일 supplies the fallback end date.
        /// </summary>
        private int 유치도뇨관삽입일구하기(string 삽입일자, string 제거일자, string 작성일, string 전제거일자 = "")
        {
            // Any 작성일 whose first six characters equal this fixed prefix returns 0 before any
            // parsing.
            if (작성일.Substring(0, 6) == "202406") return 0;
            DateTime result;
            // These guards return 0 for an unparseable 삽입일자 (unless it is "00000000" with no
            // 전제거일자) or an unparseable 제거일자 other than "00000000"; a "00000000" 삽입일자 with a 전제거일자
            // also returns 0.
            if (!DateTime.TryParseExact(삽입일자, "yyyyMMdd", null,
                    System.Globalization.DateTimeStyles.None, out result) && 전제거일자 == "" && 삽입일자 != "00000000") return 0;
            else if (!DateTime.TryParseExact(삽입일자, "yyyyMMdd", null,
                System.Globalization.DateTimeStyles.None, out result) && 전제거일자 != "") return 0;
            else if (!DateTime.TryParseExact(제거일자, "yyyyMMdd", null,
                    System.Globalization.DateTimeStyles.None, out result) && 제거일자 != "00000000") return 0;
            else
            {
                // The default empty 전제거일자 fails to parse, so single-period calls fall to the last
                // else branch.
                if (DateTime.TryParseExact(전제거일자, "yyyyMMdd", null,
                    System.Globalization.DateTimeStyles.None, out result))
                {
                    // When the earlier removal date equals the insertion date, the span is not
                    // inclusive: insertion on the 3rd and removal on the 10th gives 7.
                    if (전제거일자 == 삽입일자)
                    {
                        DateTime 삽입일,
                            제거일;
                        TimeSpan gap;
                        삽입일 = new DateTime(int.Parse(삽입일자.Substring(0, 4)),
                            int.Parse(삽입일자.Substring(4, 2)), int.Parse(삽입일자.Substring(6, 2)));
                        // A removal date of "00000000" counts up to 작성일.
                        if (제거일자 == "00000000")
                            제거일 = new DateTime(int.Parse(작성일.Substring(0, 4)),
                                int.Parse(작성일.Substring(4, 2)), int.Parse(작성일.Substring(6, 2)));
                        else
                            제거일 = new DateTime(int.Parse(제거일자.Substring(0, 4)),
                                int.Parse(제거일자.Substring(4, 2)), int.Parse(제거일자.Substring(6, 2)));
                        gap = 제거일 - 삽입일;
                        if (gap.Days > 0) return gap.Days;
                        else return 0;
                    }
                    else if (int.Parse(전제거일자) > int.Parse(삽입일자))
                    {
                        // yyyyMMdd strings compare correctly as integers, so a later 전제거일자 becomes
                        // the start and days already counted before it are left out; this span is
                        // also not inclusive.
                        DateTime 전제거일,
                           제거일;
                        TimeSpan gap;
                        전제거일 = new DateTime(int.Parse(전제거일자.Substring(0, 4)),
                            int.Parse(전제거일자.Substring(4, 2)), int.Parse(전제거일자.Substring(6, 2)));
                        if (제거일자 == "00000000")
                            제거일 = new DateTime(int.Parse(작성일.Substring(0, 4)),
                                int.Parse(작성일.Substring(4, 2)), int.Parse(작성일.Substring(6, 2)));
                        else
                            제거일 = new DateTime(int.Parse(제거일자.Substring(0, 4)),
                                int.Parse(제거일자.Substring(4, 2)), int.Parse(제거일자.Substring(6, 2)));

                        gap = 제거일 - 전제거일;
                        if (gap.Days > 0) return gap.Days;
                        else return 0;
                    }
                    else
                    {
                        // With an earlier 전제거일자, the span counts both end days, so the 3rd to the
                        // 10th gives 8.
                        DateTime 삽입일,
                            제거일;
                        TimeSpan gap;
                        삽입일 = new DateTime(int.Parse(삽입일자.Substring(0, 4)),
                            int.Parse(삽입일자.Substring(4, 2)), int.Parse(삽입일자.Substring(6, 2)));
                        if (제거일자 == "00000000")
                            제거일 = new DateTime(int.Parse(작성일.Substring(0, 4)),
                                int.Parse(작성일.Substring(4, 2)), int.Parse(작성일.Substring(6, 2)));
                        else
                            제거일 = new DateTime(int.Parse(제거일자.Substring(0, 4)),
                                int.Parse(제거일자.Substring(4, 2)), int.Parse(제거일자.Substring(6, 2)));

                        gap = 제거일 - 삽입일;
                        if (gap.Days + 1 > 0) return gap.Days + 1;
                        else return 0;
                    }
                }
                else
                {
                    DateTime 삽입일,
                        제거일;
                    TimeSpan gap;

                    // A missing insertion date starts one calendar month before 작성일.
                    if (삽입일자 == "00000000")
                    {
                        삽입일 = new DateTime(int.Parse(작성일.Substring(0, 4)),
                            int.Parse(작성일.Substring(4, 2)), int.Parse(작성일.Substring(6, 2)));
                        삽입일 = 삽입일.AddMonths(-1);
                    }
                    else
                        삽입일 = new DateTime(int.Parse(삽입일자.Substring(0, 4)),
                            int.Parse(삽입일자.Substring(4, 2)), int.Parse(삽입일자.Substring(6, 2)));

                    if (제거일자 == "00000000")
                        제거일 = new DateTime(int.Parse(작성일.Substring(0, 4)),
                            int.Parse(작성일.Substring(4, 2)), int.Parse(작성일.Substring(6, 2)));
                    else
                        제거일 = new DateTime(int.Parse(제거일자.Substring(0, 4)),
                            int.Parse(제거일자.Substring(4, 2)), int.Parse(제거일자.Substring(6, 2)));
                    gap = 제거일 - 삽입일;
                    // Inclusive count: the 3rd to the 10th gives 7 + 1 = 8, and a removal before
                    // insertion yields 0.
                    if (gap.Days + 1 > 0) return gap.Days + 1;
                    else return 0;
                }
            }
        }
    }
}
