/*
 * Computes month-over-month comparisons of resident assessment records held in tb_SAMData, pairing
 * each resident's record in one month with the same resident's record in the month before. All
 * three methods work through the shared tb_SAMData.DefaultView: each overwrites its RowFilter and
 * Sort, takes the skip flags from GetNoUsedData, and walks the rows in view order, so those
 * settings remain on the view after return. GetProprietyEstimate has fieldDB.ProprietyEstimate
 * spread a year of rows into per-month lists and counters, then turns matched pairs into a table
 * of percentages with one row per indicator and one column per month. GetProprietyEstimate_KeepAdL
 * and GetProprietyEstimate_ImpAdL compare a single month with the one before it and append
 * resident names to the caller's lists for ADL stability and ADL improvement. The flag
 * m_이전환자평가표적용제외할것인지 decides which evaluation types take part in every comparison.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        /// <summary>
        /// 사정평가 월(1~12)별 평균
        /// </summary>
        public DataTable GetProprietyEstimate(string _year, ref int cntNullList)
        {
            // Builds a table with twelve month columns and ten indicator rows, each cell holding a
            // percentage as text or "-1". cntNullList is never reset here; it is raised by one for
            // each month whose ten values are all "0".
            DataTable dt_result = new DataTable();
            List<string> list_이용자성명중복체크 = new List<string>();
            // Each list has thirteen month slots. The monthly loop pairs slot k-1 with slot k for
            // k = 1..12, so slot 0 is read only as the baseline for slot 1.
            List<string>[] aList_이용자성명 = new List<string>[13];
            List<string>[] aList_서비스형태 = new List<string>[13];
            List<decimal>[] aList_합계 = new List<decimal>[13];
            // Index is [item][month slot]. The aliases below read item indices up to 39, so an
            // m_항목갯수 below 40 makes those reads throw.
            List<List<int>>[] aList_가점 = new List<List<int>>[m_항목갯수];
            // Twelve counter arrays of thirteen ints, indexed [counter][month slot]. Only
            // positions 0, 1 and 4 to 10 are read back below.
            List<int[]> aList = new List<int[]>();

            for (int i = 0; i < 13; i++)
            {
                List<string> list = new List<string>();
                aList_이용자성명[i] = list;
            }
            for (int i = 0; i < 13; i++)
            {
                List<string> list = new List<string>();
                aList_서비스형태[i] = list;
            }
            for (int i = 0; i < 13; i++)
            {
                List<decimal> list = new List<decimal>();
                aList_합계[i] = list;
            }
            // Every item gets its own thirteen inner lists, so each [item][month] pair exists
            // before the lists are handed to fieldDB.ProprietyEstimate.
            for (int i = 0; i < m_항목갯수; i++)
            {
                List<List<int>> list = new List<List<int>>();
                aList_가점[i] = list;
                for (int j = 0; j < 13; j++)
                {
                    List<int> list2 = new List<int>();
                    aList_가점[i].Add(list2);
                }
            }
            for (int i = 0; i < 12; i++)
            {
                int[] cnt = new int[13];
                aList.Add(cnt);
            }
            // "0###" pads to at least four digits, so a _year of "2024" gives "2024" and prevyear
            // "2023". Convert.ToInt32 throws on text that is not a number.
            string year = Convert.ToInt32(_year).ToString("0###");
            string prevyear = (Convert.ToInt32(_year) - 1).ToString("0###");
            dt_result.Columns.Clear();
            string stMonth;
            int curYear = Convert.ToInt32(year);
            // The columns are "1월" through "12월", so month m lives in column m-1, which the row
            // filling below depends on.
            for (int i = 1; i <= 12; i++)
            {
                stMonth = i.ToString() + "월";
                dt_result.Columns.Add(new DataColumn(stMonth));
            }

            // The filter compares, as text, the six characters that start at position 10 of column
            // 236 (the year and month that the other methods read with Substring(9, 4) and
            // Substring(13, 2)). For _year 2024 the range is "202312" to "202412" inclusive. A
            // text comparison orders correctly only because both sides have fixed width.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + prevyear + "12' and Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + year + "12'";
            // noUsedData and the loop both address rows by view position i, so the filter and sort
            // must be set before GetNoUsedData runs and stay unchanged until the loop ends.
            tb_SAMData.DefaultView.Sort    = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " + fieldDB.listInfoField_SAM[4][1] + " DESC";
            string stYear = "";
            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] noUsedData = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    stYear = year;
                    DataRow dr = tb_SAMData.DefaultView[i].Row;
                    object[] os = dr.ItemArray;

                    // Any nonzero skip flag drops the row here.
                    if (noUsedData[i] != 0) continue;      //사용안함

                    // Each kept row is passed along with every list and counter by ref. stYear is
                    // reset to year on each pass.
                    fieldDB.ProprietyEstimate(os, ref aList_이용자성명, ref aList_서비스형태, ref aList_합계, ref aList_가점, ref aList, stYear, m_이전환자평가표적용제외할것인지);
                }
            }
            int cntSumFive = 0;
            int cntSumFour = 0;
            int cntSumThree = 0;
            // Fixed item indices into aList_가점. For a given month, position n in each item list is
            // read as the same record as position n in aList_이용자성명 and aList_서비스형태, so every item
            // list must be at least as long as the name list for that month.
            List<List<int>> 배회 = aList_가점[1];
            List<List<int>> 배회_가능 = aList_가점[2];
            List<List<int>> 공격행동 = aList_가점[3];
            List<List<int>> 망상 = aList_가점[4];
            List<List<int>> 불안초조 = aList_가점[5];
            List<List<int>> 환각_환청 = aList_가점[6];
            List<List<int>> 우울감 = aList_가점[7];
            List<List<int>> 슬픈모습 = aList_가점[8];
            List<List<int>> 불면 = aList_가점[9];
            List<List<int>> 식사량감소 = aList_가점[10];
            List<List<int>> 경도일상생활 = aList_가점[11];
            List<List<int>> 중등도일상생활 = aList_가점[12];
            List<List<int>> 중증도일상생활 = aList_가점[13];
            List<List<int>> 심한도일상생활 = aList_가점[14];
            List<List<int>> 평가구분 = aList_가점[15];
            List<List<int>> 대상여부 = aList_가점[26];
            List<List<int>> 수면시간_변화 = aList_가점[27];
            List<List<int>> 기분_상태_변화_최근3년간_치매또는우울로인한_입원경험 = aList_가점[28];
            List<List<int>> 우울감_Simple1 = aList_가점[30];
            List<List<int>> 수면시간_변화_Simple1 = aList_가점[31];
            List<List<int>> 경도도구적일상생활_수행 = aList_가점[32];
            List<List<int>> 중증도구적일상생활_수행 = aList_가점[33];
            List<List<int>> 고도도구적일상생활_수행 = aList_가점[34];
            List<List<int>> 경도일상생활_이동 = aList_가점[35];
            List<List<int>> 중등도일상생활_이동 = aList_가점[36];
            List<List<int>> 중증도일상생활_이동 = aList_가점[37];
            List<List<int>> 심한도일상생활_이동 = aList_가점[38];
            List<List<int>> 최고도일상생활_이동 = aList_가점[39];
            // These alias arrays inside aList rather than copying them, so writes such as the one
            // to cntGoodPat4 below land in aList[10].
            int[] cntSumZero = aList[0];
            int[] cntValidPat = aList[1];
            decimal[] rt_cntValidPat = new decimal[13];
            int[] cntGoodPat = aList[4];
            int[] cnt10ADLGood = aList[5];
            decimal[] rt_cnt10ADLGood = new decimal[13];
            int[] cntExceptionData = aList[6];
            int[] cntNoExceptionData = aList[7];
            decimal[] rt_cntExceptionData = new decimal[13];

            // Local counter pairs for the four rates computed from matched pairs in this method:
            // one array counts qualifying pairs (the denominator) and its partner counts improved
            // pairs (the numerator).
            int[] cntGood3 = new int[13];
            int[] cntGoodPat2 = new int[13];
            decimal[] rt_cntGood3 = new decimal[13];

            int[] cntGood7 = new int[13];
            int[] cntGoodPat7 = new int[13];
            decimal[] rt_cntGood7 = new decimal[13];

            int[] cntGood = aList[8];
            int[] cntGoodPat3 = aList[9];
            int[] cntGoodPat4 = aList[10];
            decimal[] rt_cntGood = new decimal[13];

            int[] cntGood6 = new int[13];
            int[] cntGoodPat6 = new int[13];
            decimal[] rt_cntGood6 = new decimal[13];

            int[] cntGoodPat5 = new int[13];
            int[] cnt10ADLGood5 = new int[13];
            decimal[] rt_cnt10ADLGood5 = new decimal[13];


            // Fills one column per pass: pairs are matched, the counts become ratios, and the ten
            // values go into column centerCnt-1.
            for (int centerCnt = 1; centerCnt <= 12; centerCnt++)       //월별
            {
                //이전달
                int preCnt = aList_이용자성명[centerCnt - 1].Count;
                //이용자 수
                int curCnt = aList_이용자성명[centerCnt].Count;

                // When either month has no entries, no pairs can form. The else branch then sets
                // the four pair-based rates to -1 so the month reads as not computable instead of
                // 0.
                if (preCnt > 0 && curCnt > 0)                           // 이전 평가실시 월이 없을 수도 있어서 체크 후 진행
                {
                    // Scans every current entry against every previous entry, so the cost grows
                    // with the product of the two counts.
                    for (int i = 0; i < curCnt; i++)                    //현재 인원
                    {
                        for (int j = 0; j < preCnt; j++)                //이전 인원
                        {
                            // Records match only when both the name text and the service-type text
                            // are equal.
                            if (aList_이용자성명[centerCnt - 1][j] == aList_이용자성명[centerCnt][i] && aList_서비스형태[centerCnt - 1][j] == aList_서비스형태[centerCnt][i])
                            {
                                // This test reads only the current entry's 평가구분. If it fails for
                                // one matching previous entry, it fails for all of them, and the
                                // current entry is paired with nothing. With the flag true only 2
                                // passes; with it false anything but 1 passes.
                                if ((m_이전환자평가표적용제외할것인지 == true && 평가구분[centerCnt][i] == 2) ||
                                    (m_이전환자평가표적용제외할것인지 == false && 평가구분[centerCnt][i] != 1))
                                {
                                    // Adds up the ten behaviour items for the previous record and,
                                    // on the next line, for the current record.
                                    int preSumValue = 배회[centerCnt - 1][j] + 배회_가능[centerCnt - 1][j] + 공격행동[centerCnt - 1][j] + 망상[centerCnt - 1][j] + 불안초조[centerCnt - 1][j]
                                                     + 환각_환청[centerCnt - 1][j] + 우울감[centerCnt - 1][j] + 슬픈모습[centerCnt - 1][j] + 불면[centerCnt - 1][j] + 식사량감소[centerCnt - 1][j];

                                    int curSumValue = 배회[centerCnt][i] + 배회_가능[centerCnt][i] + 공격행동[centerCnt][i] + 망상[centerCnt][i] + 불안초조[centerCnt][i]
                                                     + 환각_환청[centerCnt][i] + 우울감[centerCnt][i] + 슬픈모습[centerCnt][i] + 불면[centerCnt][i] + 식사량감소[centerCnt][i];


                                    // A pair enters this rate only when at least one previous
                                    // behaviour item lies outside 0 and 1. A previous record whose
                                    // ten items are all 0 or 1 is left out.
                                    if (!((배회[centerCnt - 1][j] == 0 || 배회[centerCnt - 1][j] == 1) &&
                                          (배회_가능[centerCnt - 1][j] == 0 || 배회_가능[centerCnt - 1][j] == 1) &&
                                          (공격행동[centerCnt - 1][j] == 0 || 공격행동[centerCnt - 1][j] == 1) &&
                                          (망상[centerCnt - 1][j] == 0 || 망상[centerCnt - 1][j] == 1) &&
                                          (불안초조[centerCnt - 1][j] == 0 || 불안초조[centerCnt - 1][j] == 1) &&
                                          (환각_환청[centerCnt - 1][j] == 0 || 환각_환청[centerCnt - 1][j] == 1) &&
                                          (우울감[centerCnt - 1][j] == 0 || 우울감[centerCnt - 1][j] == 1) &&
                                          (슬픈모습[centerCnt - 1][j] == 0 || 슬픈모습[centerCnt - 1][j] == 1) &&
                                          (불면[centerCnt - 1][j] == 0 || 불면[centerCnt - 1][j] == 1) &&
                                          (식사량감소[centerCnt - 1][j] == 0 || 식사량감소[centerCnt - 1][j] == 1)))
                                    {
                                        // The pair is also left out when 수면시간_변화 is 1 in both
                                        // months, or when the hospitalisation item is 1 in both
                                        // months.
                                        if (!((Convert.ToInt32(수면시간_변화[centerCnt - 1][j]) == 1) && (Convert.ToInt32(수면시간_변화[centerCnt][i]) == 1)) && !((Convert.ToInt32(기분_상태_변화_최근3년간_치매또는우울로인한_입원경험[centerCnt - 1][j]) == 1) && (Convert.ToInt32(기분_상태_변화_최근3년간_치매또는우울로인한_입원경험[centerCnt][i]) == 1)))
                                        {
                                            cnt10ADLGood5[centerCnt + 0]++;
                                            // Improvement means the ten-item sum fell by 2 or
                                            // more. For example, 7 to 5 counts, but 7 to 6 does
                                            // not.
                                            if ((preSumValue - curSumValue) > 1)
                                                cntGoodPat5[centerCnt + 0]++;
                                        }
                                    }

                                    // Adds up the four daily-living level items for each record.
                                    // These sums feed the level tests below.
                                    int preSumValue2 = 경도일상생활[centerCnt - 1][j] + 중등도일상생활[centerCnt - 1][j] + 중증도일상생활[centerCnt - 1][j] + 심한도일상생활[centerCnt - 1][j];
                                    int curSumValue2 = 경도일상생활[centerCnt][i] + 중등도일상생활[centerCnt][i] + 중증도일상생활[centerCnt][i] + 심한도일상생활[centerCnt][i];

                                    // Both records must have 대상여부 equal to 1. The numerator counts
                                    // pairs where the previous record had none of the three upper
                                    // levels and the current record has at least one.
                                    if (대상여부[centerCnt - 1][j] == 1 && 대상여부[centerCnt][i] == 1)
                                    {
                                        cntGood3[centerCnt + 0]++;
                                        if (중등도일상생활[centerCnt - 1][j] + 중증도일상생활[centerCnt - 1][j] + 심한도일상생활[centerCnt - 1][j] == 0 &&
                                            중등도일상생활[centerCnt][i] + 중증도일상생활[centerCnt][i] + 심한도일상생활[centerCnt][i] >= 1)
                                        {
                                            cntGoodPat2[centerCnt + 0]++;
                                        }
                                    }

                                    // Only pairs whose previous record shows one of the three
                                    // upper levels enter this rate.
                                    if (중등도일상생활[centerCnt - 1][j] + 중증도일상생활[centerCnt - 1][j] + 심한도일상생활[centerCnt - 1][j] > 0)
                                    {
                                        int preIndex = 0;
                                        // Each index is the highest level with a positive value,
                                        // from 4 down to 1. Because of the guard above, preIndex
                                        // is 2 to 4, while curIndex can be anything from 0 to 4.
                                        if (심한도일상생활[centerCnt - 1][j] > 0) preIndex = 4;
                                        else if (중증도일상생활[centerCnt - 1][j] > 0) preIndex = 3;
                                        else if (중등도일상생활[centerCnt - 1][j] > 0) preIndex = 2;
                                        else if (경도일상생활[centerCnt - 1][j] > 0) preIndex = 1;

                                        int curIndex = 0;
                                        if (심한도일상생활[centerCnt][i] > 0) curIndex = 4;
                                        else if (중증도일상생활[centerCnt][i] > 0) curIndex = 3;
                                        else if (중등도일상생활[centerCnt][i] > 0) curIndex = 2;
                                        else if (경도일상생활[centerCnt][i] > 0) curIndex = 1;

                                        bool isGood = false;
                                        bool isBad = false;

                                        // Improved when the sum or the highest level went down.
                                        if (preSumValue2 > curSumValue2 || preIndex > curIndex)
                                        {
                                            isGood = true;
                                        }

                                        // Worse when the sum or the highest level went up. Both
                                        // flags can be true at once.
                                        if (preSumValue2 < curSumValue2 || preIndex < curIndex)
                                        {
                                            isBad = true;
                                        }

                                        // Mixed pairs are left out of the denominator. For
                                        // example, sum 3 at level 3 moving to sum 2 at level 4
                                        // sets both flags. An unchanged pair sets neither flag and
                                        // counts only in the denominator.
                                        if (!isGood || !isBad)
                                        {
                                            cntGood7[centerCnt + 0]++;
                                            if (isGood) cntGoodPat7[centerCnt + 0]++;
                                        }
                                    }

                                    // Requires some daily-living level in the previous record and
                                    // a previous 수면시간_변화 of 0.
                                    if (preSumValue2 > 0 && Convert.ToInt32(수면시간_변화[centerCnt - 1][j]) == 0)
                                    {
                                        cntGood6[centerCnt + 0]++;
                                        // && binds tighter than ||. The numerator counts current
                                        // records whose 중등도, 중증도 and 심한도 이동 are all 1 and that
                                        // either also have 최고도 이동 equal to 1 or have all three
                                        // upper daily-living levels at 0.
                                        if (중등도일상생활_이동[centerCnt][i] == 1 && 중증도일상생활_이동[centerCnt][i] == 1 && 심한도일상생활_이동[centerCnt][i] == 1 && 최고도일상생활_이동[centerCnt][i] == 1 ||
                                            중등도일상생활_이동[centerCnt][i] == 1 && 중증도일상생활_이동[centerCnt][i] == 1 && 심한도일상생활_이동[centerCnt][i] == 1 &&
                                            중등도일상생활[centerCnt][i] == 0 && 중증도일상생활[centerCnt][i] == 0 && 심한도일상생활[centerCnt][i] == 0)
                                        {
                                            cntGoodPat6[centerCnt + 0]++;
                                        }
                                    }
                                    // Only the first passing previous record is used for each
                                    // current record, so each current record counts at most once
                                    // per rate.
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // These -1 values reach the table as "-1", and they stop the month from
                    // counting toward cntNullList.
                    rt_cntGood6[centerCnt + 0] = -1;
                    rt_cntGood3[centerCnt + 0] = -1;
                    rt_cntGood7[centerCnt + 0] = -1;
                    rt_cnt10ADLGood5[centerCnt + 0] = -1;
                }

                #region 비율 
                // Each ratio is numerator / denominator * 100 rounded to two places. For example,
                // 3 / 8 gives 37.5. A zero denominator leaves the rate at 0.
                if (cntSumZero[centerCnt] != 0)
                    rt_cntValidPat[centerCnt] = Math.Round((decimal)cntValidPat[centerCnt] / cntSumZero[centerCnt] * 100, 2);

                if (cntGoodPat[centerCnt] != 0)
                    rt_cnt10ADLGood[centerCnt] = Math.Round((decimal)cnt10ADLGood[centerCnt] / cntGoodPat[centerCnt] * 100, 2);

                if (cntExceptionData[centerCnt] != 0)
                    rt_cntExceptionData[centerCnt] = Math.Round((decimal)cntNoExceptionData[centerCnt] / cntExceptionData[centerCnt] * 100, 2);

                if (cntGood[centerCnt] != 0)
                {
                    // The numerator is derived here and written back into aList[10]. For example,
                    // 20 - 5 = 15 gives 75.
                    cntGoodPat4[centerCnt] = cntGood[centerCnt] - cntGoodPat3[centerCnt];
                    rt_cntGood[centerCnt] = Math.Round((decimal)cntGoodPat4[centerCnt] / cntGood[centerCnt] * 100, 2);
                }


                // Uses the same guard as the matching loop, so the -1 markers set above stay in
                // place. A zero denominator inside the guard leaves 0.
                if (preCnt > 0 && curCnt > 0)
                {
                    if (cntGood6[centerCnt] != 0)
                        rt_cntGood6[centerCnt + 0] = Math.Round((decimal)cntGoodPat6[centerCnt + 0] / cntGood6[centerCnt + 0] * 100, 2);

                    if (cntGood3[centerCnt] != 0)
                        rt_cntGood3[centerCnt + 0] = Math.Round((decimal)cntGoodPat2[centerCnt + 0] / cntGood3[centerCnt + 0] * 100, 2);

                    if (cntGood7[centerCnt] != 0)
                        rt_cntGood7[centerCnt + 0] = Math.Round((decimal)cntGoodPat7[centerCnt + 0] / cntGood7[centerCnt + 0] * 100, 2);

                    if (cnt10ADLGood5[centerCnt] != 0)
                        rt_cnt10ADLGood5[centerCnt + 0] = Math.Round((decimal)(cntGoodPat5[centerCnt + 0]) / cnt10ADLGood5[centerCnt + 0] * 100, 2);
                }
                #endregion

                // The order of the ten items fixes which table row each indicator lands in.
                // Positions 4 and 5 are always "0".
                List<string> items = new List<string>();
                items.Add(Convert.ToString(rt_cntValidPat[centerCnt]));
                items.Add(Convert.ToString(rt_cnt10ADLGood[centerCnt]));
                items.Add(Convert.ToString(rt_cntExceptionData[centerCnt]));
                items.Add(Convert.ToString(rt_cntGood[centerCnt]));
                items.Add(Convert.ToString(0));
                items.Add(Convert.ToString(0));
                items.Add(Convert.ToString(rt_cntGood6[centerCnt + 0]));
                items.Add(Convert.ToString(rt_cntGood3[centerCnt + 0]));
                items.Add(Convert.ToString(rt_cntGood7[centerCnt + 0]));
                items.Add(Convert.ToString(rt_cnt10ADLGood5[centerCnt + 0]));

                // The scan stops at the first value other than "0". Only when the last item is
                // reached with every value still "0" does cntNullList go up by one.
                int cntList = 0;
                for (cntList = 0; cntList < items.Count; cntList++)
                {
                    if (items[cntList] != "0")
                    {
                        break;
                    }
                    if (cntList == items.Count - 1)
                        cntNullList = cntNullList + 1;
                }




                #region Row추가
                // The first pass, at centerCnt 1, creates the ten rows with their values in column
                // 0. Later passes write column centerCnt-1 of the existing rows, so the row order
                // set by items must stay the same for every month.
                if (dt_result.Rows.Count == 0)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        DataRow dr = dt_result.NewRow();
                        dr[0] = items[i];
                        dt_result.Rows.Add(dr);
                    }
                }
                else
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        DataRow dr = dt_result.Rows[i];
                        dr[centerCnt - 1] = items[i];
                    }
                }
                #endregion
            }

            return dt_result;
        }

        #region 인지 실무관리지침서 작성 방법(07.08.14)
        /// <summary>
        /// 유지안정도
        /// </summary>
        public string GetProprietyEstimate_KeepAdL(string _curYear, string _curMonth, ref List<string> _list10ADLGood, ref List<string> _list의료최고도, ref List<string> _listKeepADLPat, ref List<string> _listKeepADL)
        {
            // Compares each resident's record in _curMonth with their record in the month before.
            // Results are appended to the four caller lists, which are never cleared here, and the
            // returned error string stays empty on every path.
            string error = "";
            string year = _curYear;

            string stYear = "";

            // "0#" pads the month to two digits, so 3 becomes "03". This matches the two-character
            // month slice compared below.
            string endYear = Convert.ToInt32(_curYear).ToString("0###");
            string endMonth = Convert.ToInt32(_curMonth).ToString("0#");

            string startYear;
            // January minus one formats as "00", which rolls back to December of the previous
            // year. For example, 2024 and 1 give the range "202312" to "202401", while 2024 and 5
            // give "202404" to "202405".
            string startMonth = (Convert.ToInt32(_curMonth) - 1).ToString("0#");
            if (startMonth == "00")
            {
                startYear = (Convert.ToInt32(_curYear) - 1).ToString("0###");
                startMonth = "12";
            }
            else
                startYear = Convert.ToInt32(_curYear).ToString("0###");
            


            // These are parallel baseline lists built only from start-month rows, so position n in
            // each of them belongs to the same record.
            List<string> listName = new List<string>();
            List<string> listResident = new List<string>();
            List<string> listBehosDate = new List<string>();
            List<int> list옷벗고입기 = new List<int>();
            List<int> list세수하기 = new List<int>();
            List<int> list양치질하기 = new List<int>();
            List<int> list목욕하기 = new List<int>();
            List<int> list식사하기 = new List<int>();
            List<int> list체위변경하기 = new List<int>();
            List<int> list일어나앉기 = new List<int>();
            List<int> list옮겨앉기 = new List<int>();
            List<int> list방밖으로나오기 = new List<int>();
            List<int> list화장실사용하기 = new List<int>();
            List<int> list혼수 = new List<int>();
            List<int> list중심정맥영양 = new List<int>();
            List<int> list인공호흡기 = new List<int>();         





            bool is전월최고도 = false;
            bool is당월최고도 = false;


            // The filter keeps exactly two year-month values: the baseline month and _curMonth.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + startYear + startMonth + "' and Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + endYear + endMonth + "'";
            // An end-month row can pair only with baseline rows already added, so this sort order
            // decides which baselines are available when each row is reached.
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " + fieldDB.listInfoField_SAM[4][1] + " DESC";
            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] noUsedData = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow dr = tb_SAMData.DefaultView[i].Row;
                    object[] os = dr.ItemArray;
                    stYear = os[236].ToString().Substring(9, 4);

                    // Here only a flag of exactly 1 skips a row.
                    if (noUsedData[i] == 1) continue;

                    //받침 자료됨
                    if (os[236].ToString().Substring(13, 2) == startMonth)
                    {
                        // The month is the only thing checked; the year is not. Inside the
                        // two-month filter this still separates baseline rows from end-month rows.
                        // Columns 62 to 71 are the ten ADL items, and 33, 226 and 223 are the
                        // three flags read by the 최고도 test.
                        listName.Add(os[1].ToString());
                        listResident.Add(os[2].ToString());
                        listBehosDate.Add(os[3].ToString());
                        list옷벗고입기.Add(Convert.ToInt32(os[62]));
                        list세수하기.Add(Convert.ToInt32(os[63]));
                        list양치질하기.Add(Convert.ToInt32(os[64]));
                        list목욕하기.Add(Convert.ToInt32(os[65]));
                        list식사하기.Add(Convert.ToInt32(os[66]));
                        list체위변경하기.Add(Convert.ToInt32(os[67]));
                        list일어나앉기.Add(Convert.ToInt32(os[68]));
                        list옮겨앉기.Add(Convert.ToInt32(os[69]));
                        list방밖으로나오기.Add(Convert.ToInt32(os[70]));
                        list화장실사용하기.Add(Convert.ToInt32(os[71]));
                        list혼수.Add(Convert.ToInt32(os[33]));
                        list중심정맥영양.Add(Convert.ToInt32(os[226]));
                        list인공호흡기.Add(Convert.ToInt32(os[223]));
                    }
                    else
                    {
                        // End-month rows are matched by resident number (os[2]) and admission date
                        // (os[3]) only; the name, os[1], is not compared. The evaluation test reads
                        // os[5] of the current row alone, so the first baseline with the same number
                        // and date is the only one that can ever match. If the test fails for it, it
                        // fails for all of them, and the row is compared with nothing.
                        for (int j = 0; j < listResident.Count; j++)
                        {
                            if (os[2].ToString() == listResident[j] && os[3].ToString() == listBehosDate[j])
                            {


                                // With the flag true, os[5] must read "2"; with it false, any text
                                // except "1" passes.
                                if ((m_이전환자평가표적용제외할것인지 == true && os[5].ToString() == "2") ||
                                 (m_이전환자평가표적용제외할것인지 == false && os[5].ToString() != "1"))
                                {

                                    // The baseline sum comes from the stored lists, and the
                                    // current sum from the same ten columns of this row.
                                    int preSumValue = list옷벗고입기[j] + list세수하기[j] + list양치질하기[j] + list목욕하기[j] + list식사하기[j] + list체위변경하기[j] + list일어나앉기[j] + list옮겨앉기[j] + list방밖으로나오기[j] + list화장실사용하기[j];
                                    int curSumValue = Convert.ToInt32(os[62]) + Convert.ToInt32(os[63]) + Convert.ToInt32(os[64]) + Convert.ToInt32(os[65]) + Convert.ToInt32(os[66]) + Convert.ToInt32(os[67]) + Convert.ToInt32(os[68]) + Convert.ToInt32(os[69]) + Convert.ToInt32(os[70]) + Convert.ToInt32(os[71]);

                                    // A resident whose previous ten items sum to 0 is recorded
                                    // here and still goes through the remaining tests.
                                    if (preSumValue == 0)
                                        _list10ADLGood.Add(os[1].ToString().Trim());

                                    // preAdl scores four previous-month items as value + 1, except
                                    // that a value of 8 scores 5. For example, 0, 2, 8 and 3 give
                                    // 1 + 3 + 5 + 4 = 13, which meets the threshold of 11. curAdl
                                    // scores the same four columns of the current row in the same
                                    // way.
                                    int preAdl = 0;
                                    if (list식사하기[j] == 8)
                                        preAdl = preAdl + 5;
                                    else
                                        preAdl = preAdl + list식사하기[j] + 1;


                                    if (list체위변경하기[j] == 8)
                                        preAdl = preAdl + 5;
                                    else
                                        preAdl = preAdl + list체위변경하기[j] + 1;


                                    if (list옮겨앉기[j] == 8)
                                        preAdl = preAdl + 5;
                                    else
                                        preAdl = preAdl + list옮겨앉기[j] + 1;

                                    if (list화장실사용하기[j] == 8)
                                        preAdl = preAdl + 5;
                                    else
                                        preAdl = preAdl + list화장실사용하기[j] + 1;


                                    int curAdl = 0;
                                    if (Convert.ToInt32(os[66]) == 8)
                                        curAdl = curAdl + 5;
                                    else
                                        curAdl = curAdl + Convert.ToInt32(os[66]) + 1;


                                    if (Convert.ToInt32(os[67]) == 8)
                                        curAdl = curAdl + 5;
                                    else
                                        curAdl = curAdl + Convert.ToInt32(os[67]) + 1;


                                    if (Convert.ToInt32(os[69]) == 8)
                                        curAdl = curAdl + 5;
                                    else
                                        curAdl = curAdl + Convert.ToInt32(os[69]) + 1;

                                    if (Convert.ToInt32(os[71]) == 8)
                                        curAdl = curAdl + 5;
                                    else
                                        curAdl = curAdl + Convert.ToInt32(os[71]) + 1;

                                    //의.최.상.도
                                    if ((preAdl >= 11 && (list혼수[j] == 1 || list중심정맥영양[j] == 1 || list인공호흡기[j] == 1)))
                                    {
                                        // Both flags are reassigned for every matched pair, so a
                                        // value set for an earlier resident never carries over.
                                        is전월최고도 = true;
                                    }
                                    else
                                    {
                                        is전월최고도 = false;
                                    }
                                    //최.의.중.도
                                    if (curAdl >= 11 && (Convert.ToInt32(os[33]) == 1 || Convert.ToInt32(os[226]) == 1 || Convert.ToInt32(os[223]) == 1))
                                    {
                                        is당월최고도 = true;
                                    }
                                    else
                                    {
                                        is당월최고도 = false;
                                    }

                                    // is전월최고도 comes from the previous month and is당월최고도 from the
                                    // current month. Only a resident meeting both goes into
                                    // _list의료최고도 and is left out of the stability lists.
                                    if (is전월최고도 && is당월최고도)
                                        _list의료최고도.Add(os[1].ToString().Trim());

                                    // The denominator needs a nonzero previous sum. _listKeepADL
                                    // compares only totals, so items 2 and 0 moving to 1 and 1
                                    // still count as kept.
                                    if (preSumValue != 0 && !(is전월최고도 && is당월최고도))
                                    {
                                        _listKeepADLPat.Add(os[1].ToString().Trim());

                                        if (preSumValue == curSumValue)
                                            _listKeepADL.Add(os[1].ToString().Trim());
                                    }
                                    // After the first passing baseline the scan stops, so each
                                    // end-month row adds to each list at most once. A resident
                                    // with two end-month rows can still appear twice.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return error;
        }


        #endregion

        #region 향상 잠재력
        public string GetProprietyEstimate_ImpAdL(string _curYear, string _curMonth, ref List<string> _list10ADLGood, ref List<string> _list의료최고도, ref List<string> _listImpADLPat, ref List<string> _listImpADL)
        {
            // Follows the same pairing as GetProprietyEstimate_KeepAdL. It differs in the test for
            // _list10ADLGood and in measuring improvement instead of an unchanged sum. The four
            // lists are appended to and never cleared, and the returned string stays empty.
            string error = "";
            string year = _curYear;

            string stYear = "";

            string endYear = Convert.ToInt32(_curYear).ToString("0###");
            string endMonth = Convert.ToInt32(_curMonth).ToString("0#");

            string startYear;
            // Rolls January back to December of the previous year, in the same way as the
            // stability method.
            string startMonth = (Convert.ToInt32(_curMonth) - 1).ToString("0#");
            if (startMonth == "00")
            {
                startYear = (Convert.ToInt32(_curYear) - 1).ToString("0###");
                startMonth = "12";
            }
            else
                startYear = Convert.ToInt32(_curYear).ToString("0###");



            // These are parallel baseline lists from start-month rows, indexed together by
            // position.
            List<string> listName = new List<string>();
            List<string> listResident = new List<string>();
            List<string> listBehosDate = new List<string>();
            List<int> list옷벗고입기 = new List<int>();
            List<int> list세수하기 = new List<int>();
            List<int> list양치질하기 = new List<int>();
            List<int> list목욕하기 = new List<int>();
            List<int> list식사하기 = new List<int>();
            List<int> list체위변경하기 = new List<int>();
            List<int> list일어나앉기 = new List<int>();
            List<int> list옮겨앉기 = new List<int>();
            List<int> list방밖으로나오기 = new List<int>();
            List<int> list화장실사용하기 = new List<int>();
            List<int> list혼수 = new List<int>();
            List<int> list중심정맥영양 = new List<int>();
            List<int> list인공호흡기 = new List<int>();





            bool is전월최고도 = false;
            bool is당월최고도 = false;


            // As in the stability method, the filter spans only the baseline month and _curMonth,
            // and baselines must come before end-month rows in view order to be matched.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + startYear + startMonth + "' and Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + endYear + endMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " + fieldDB.listInfoField_SAM[4][1] + " DESC";
            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] noUsedData = GetNoUsedData(tb_SAMData, 1);

                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow dr = tb_SAMData.DefaultView[i].Row;
                    object[] os = dr.ItemArray;
                    stYear = os[236].ToString().Substring(9, 4);

                    // Only a skip flag of exactly 1 drops a row.
                    if (noUsedData[i] == 1) continue;

                    //받침 자료됨
                    if (os[236].ToString().Substring(13, 2) == startMonth)
                    {
                        // Rows from the baseline month are stored. Rows of any other month in the
                        // filter are compared against what has been stored so far.
                        listName.Add(os[1].ToString());
                        listResident.Add(os[2].ToString());
                        listBehosDate.Add(os[3].ToString());
                        list옷벗고입기.Add(Convert.ToInt32(os[62]));
                        list세수하기.Add(Convert.ToInt32(os[63]));
                        list양치질하기.Add(Convert.ToInt32(os[64]));
                        list목욕하기.Add(Convert.ToInt32(os[65]));
                        list식사하기.Add(Convert.ToInt32(os[66]));
                        list체위변경하기.Add(Convert.ToInt32(os[67]));
                        list일어나앉기.Add(Convert.ToInt32(os[68]));
                        list옮겨앉기.Add(Convert.ToInt32(os[69]));
                        list방밖으로나오기.Add(Convert.ToInt32(os[70]));
                        list화장실사용하기.Add(Convert.ToInt32(os[71]));
                        list혼수.Add(Convert.ToInt32(os[33]));
                        list중심정맥영양.Add(Convert.ToInt32(os[226]));
                        list인공호흡기.Add(Convert.ToInt32(os[223]));
                    }
                    else
                    {
                        // Matching uses resident number and admission date only, and the first
                        // baseline that passes the evaluation test is used.
                        for (int j = 0; j < listResident.Count; j++)
                        {
                            if (os[2].ToString() == listResident[j] && os[3].ToString() == listBehosDate[j])
                            {


                                if ((m_이전환자평가표적용제외할것인지 == true && os[5].ToString() == "2") ||
                                 (m_이전환자평가표적용제외할것인지 == false && os[5].ToString() != "1"))
                                {

                                    int preSumValue = list옷벗고입기[j] + list세수하기[j] + list양치질하기[j] + list목욕하기[j] + list식사하기[j] + list체위변경하기[j] + list일어나앉기[j] + list옮겨앉기[j] + list방밖으로나오기[j] + list화장실사용하기[j];
                                    int curSumValue = Convert.ToInt32(os[62]) + Convert.ToInt32(os[63]) + Convert.ToInt32(os[64]) + Convert.ToInt32(os[65]) + Convert.ToInt32(os[66]) + Convert.ToInt32(os[67]) + Convert.ToInt32(os[68]) + Convert.ToInt32(os[69]) + Convert.ToInt32(os[70]) + Convert.ToInt32(os[71]);
                                    // Here the test is that every previous item is at most 1, not
                                    // a zero sum. For example, ten items of 1 (sum 10) qualify
                                    // here but not in the stability method.
                                    if (list옷벗고입기[j] <= 1 && list세수하기[j] <= 1 && list양치질하기[j] <= 1 && list목욕하기[j] <= 1 && list식사하기[j] <= 1 && list체위변경하기[j] <= 1 && list일어나앉기[j] <= 1 && list옮겨앉기[j] <= 1 && list방밖으로나오기[j] <= 1 && list화장실사용하기[j] <= 1)
                                    {
                                        _list10ADLGood.Add(os[1].ToString().Trim());
                                    }


                                    // Scores the four items exactly as the stability method does,
                                    // including counting 8 as 5.
                                    int preAdl = 0;
                                    if (list식사하기[j] == 8)
                                        preAdl = preAdl + 5;
                                    else
                                        preAdl = preAdl + list식사하기[j] + 1;


                                    if (list체위변경하기[j] == 8)
                                        preAdl = preAdl + 5;
                                    else
                                        preAdl = preAdl + list체위변경하기[j] + 1;


                                    if (list옮겨앉기[j] == 8)
                                        preAdl = preAdl + 5;
                                    else
                                        preAdl = preAdl + list옮겨앉기[j] + 1;

                                    if (list화장실사용하기[j] == 8)
                                        preAdl = preAdl + 5;
                                    else
                                        preAdl = preAdl + list화장실사용하기[j] + 1;


                                    int curAdl = 0;
                                    if (Convert.ToInt32(os[66]) == 8)
                                        curAdl = curAdl + 5;
                                    else
                                        curAdl = curAdl + Convert.ToInt32(os[66]) + 1;


                                    if (Convert.ToInt32(os[67]) == 8)
                                        curAdl = curAdl + 5;
                                    else
                                        curAdl = curAdl + Convert.ToInt32(os[67]) + 1;


                                    if (Convert.ToInt32(os[69]) == 8)
                                        curAdl = curAdl + 5;
                                    else
                                        curAdl = curAdl + Convert.ToInt32(os[69]) + 1;

                                    if (Convert.ToInt32(os[71]) == 8)
                                        curAdl = curAdl + 5;
                                    else
                                        curAdl = curAdl + Convert.ToInt32(os[71]) + 1;

                                    //의.최.상.도
                                    if ((preAdl >= 11 &&
                                           (list혼수[j] == 1 || list중심정맥영양[j] == 1 || list인공호흡기[j] == 1)))
                                    {
                                        // Both flags are recomputed for each matched pair.
                                        is전월최고도 = true;
                                    }
                                    else
                                    {
                                        is전월최고도 = false;
                                    }
                                    //최.의.중.도
                                    if (curAdl >= 11 && (Convert.ToInt32(os[33]) == 1 || Convert.ToInt32(os[226]) == 1 || Convert.ToInt32(os[223]) == 1))
                                    {
                                        is당월최고도 = true;
                                    }
                                    else
                                    {
                                        is당월최고도 = false;
                                    }

                                    // A resident who meets the threshold in both months is listed
                                    // once per matched end-month row.
                                    if (is전월최고도 && is당월최고도)
                                        _list의료최고도.Add(os[1].ToString().Trim());

                                    // _listImpADLPat holds the other residents, those with an item
                                    // above 1, minus the _list의료최고도 group. _listImpADL keeps
                                    // those whose ten-item sum fell by at least 2, e.g. 24 to 22.
                                    if (!(list옷벗고입기[j] <= 1 && list세수하기[j] <= 1 && list양치질하기[j] <= 1 && list목욕하기[j] <= 1 && list식사하기[j] <= 1 && list체위변경하기[j] <= 1 && list일어나앉기[j] <= 1 && list옮겨앉기[j] <= 1 && list방밖으로나오기[j] <= 1 && list화장실사용하기[j] <= 1) &&
                                        !(is전월최고도 && is당월최고도))
                                    {
                                        _listImpADLPat.Add(os[1].ToString().Trim());

                                        if ((preSumValue - curSumValue) > 1)
                                            _listImpADL.Add(os[1].ToString().Trim());
                                    }
                                    // Ends the baseline scan after the first passing match, so
                                    // each end-month row adds to each list at most once.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return error;
        }
        #endregion
    }
}
