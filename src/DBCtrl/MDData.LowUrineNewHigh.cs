/*
 * Produces monthly review data for two assessment checks from the shared tb_SAMData table: a
 * detail table for the urinary-function check, and, for the new-pressure-ulcer check, two name
 * lists plus a detail table. Each method narrows tb_SAMData.DefaultView with a RowFilter on six
 * characters of the year-month field at position 236 and sorts it. It then walks the view, drops
 * rows that GetNoUsedData marks with 1, and reads fields by fixed position in each row's
 * ItemArray. The urinary check covers one month and keeps only rows that pass three exclusion
 * tests. The pressure-ulcer methods cover the chosen month and the month before: they store
 * previous-month rows as they meet them and match each later row to a stored one by the values at
 * positions 2 and 3. Both pressure-ulcer methods apply the same matching rules, so for the same
 * inputs the detail table holds one pair of rows for each name added to _listNewHighName.
 */
using System;
using System.Collections.Generic;

using System.Data;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        // 평가적절성평가 > 대소변 기능저하 환자
        public DataTable ProprietyEstimate_lowurineDetail(string _year, string _month)
        {
            // Returns one row per assessment in the chosen year and month that passes the
            // exclusion tests below, with each coded answer turned into its Korean label.
            DataTable tb_Out = new DataTable();

            // Goes up by one for each listed row, so it ends equal to tb_Out.Rows.Count.
            int m_failCount = 0;

            // Each list gains one entry per listed row, and the output row reads the last entry of
            // each list, so each list must receive exactly one entry per row for the columns to
            // line up.
            List<string> m_Name = new List<string>();   // 이름
            List<string> m_born = new List<string>();   // 생일
            List<string> m_eval = new List<string>();   // 평가구분
            List<string> m_coma = new List<string>();   // 혼수
            List<string> m_remb = new List<string>();   // 단기기억
            List<string> m_rcgn = new List<string>();   // 인식
            List<string> m_wtop = new List<string>();   // 옷벗고입기
            List<string> m_wish = new List<string>();   // 세수하기
            List<string> m_toth = new List<string>();   // 양치질하기
            List<string> m_bath = new List<string>();   // 목욕하기
            List<string> m_ieat = new List<string>();   // 식사하기
            List<string> m_txcg = new List<string>();   // 체위변경하기
            List<string> m_rtsu = new List<string>();   // 일어나앉기
            List<string> m_trbt = new List<string>();   // 옮겨앉기
            List<string> m_wgrm = new List<string>();   // 방밖으로나오기
            List<string> m_taoi = new List<string>();   // 화장실사용하기
            List<string> m_dict = new List<string>();   // 소변조절
            List<string> m_irdp = new List<string>();   // 유치도뇨관삽입
            List<string> m_cdif = new List<string>();   // 배뇨관련루 관리

            string strDateName = "";
            string strDateValue = ""; // DB에 저장된 년월…

            // The custom formats pad the values: "0###" gives four digits and "0#" gives two. Year
            // "2024" and month "3" therefore become "2024" and "03", the same six-character shape
            // as the year-month the filter compares. Non-numeric input makes Convert.ToInt32
            // throw.
            string out_year = Convert.ToInt32(_year).ToString("0###");
            string out_month = Convert.ToInt32(_month).ToString("0#");

            // dv and sortView are the same object, tb_SAMData.DefaultView, so the filter and the
            // sort both land on the view the loop reads. Both also stay set on that shared view
            // after the method returns.
            DataView dv = tb_SAMData.DefaultView;
            // DataColumn expression Substring is 1-based, so this takes six characters starting at
            // the tenth. The pressure-ulcer loops read the same span with zero-based Substring(9,
            // 4) and Substring(13, 2). For 2024/3, only rows whose span reads "202403" stay
            // visible.
            dv.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + out_year + out_month + "'";

            DataView sortView = tb_SAMData.DefaultView;
            // Orders rows by the year-month field, then by positions 1 and 2 ascending, then by
            // position 4 descending; listed rows appear in tb_Out in this order.
            sortView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, "
                            + fieldDB.listInfoField_SAM[1][1] + " ASC, "
                            + fieldDB.listInfoField_SAM[2][1] + " ASC, "
                            + fieldDB.listInfoField_SAM[4][1] + " DESC";

            // Columns are added before the empty check so that an empty result still carries all
            // nineteen headers. These header strings are also the keys used when the row is filled
            // below.
            tb_Out.Columns.Add("이름");
            tb_Out.Columns.Add("생년");
            tb_Out.Columns.Add("평가구분");
            tb_Out.Columns.Add("혼수");
            tb_Out.Columns.Add("단기기억");
            tb_Out.Columns.Add("인식기술");
            tb_Out.Columns.Add("옷벗고입기");
            tb_Out.Columns.Add("세수하기");
            tb_Out.Columns.Add("양치질하기");
            tb_Out.Columns.Add("목욕하기");
            tb_Out.Columns.Add("식사하기");
            tb_Out.Columns.Add("체위변경하기");
            tb_Out.Columns.Add("일어나앉기");
            tb_Out.Columns.Add("옮겨앉기");
            tb_Out.Columns.Add("방밖으로나오기");
            tb_Out.Columns.Add("화장실 사용하기");
            tb_Out.Columns.Add("소변조절");
            tb_Out.Columns.Add("유치도뇨관삽입");
            tb_Out.Columns.Add("배뇨관련 루 관리");

            // An empty filtered view returns the header-only table without calling GetNoUsedData.
            if (tb_SAMData.DefaultView.Count > 0)
            {
                // nNoUse is indexed by each row's position in the filtered, sorted view, so it is
                // fetched only after the filter and sort are set.
                int[] nNoUse = GetNoUsedData(tb_SAMData, 1);

                // After the early exits, a row is listed only when none of three exclusion tests,
                // applied in order, matches. First: coma text "1" at 33 with all ten items at
                // 62-71 at 4 or more. Second: "3" at 36 with "1" at 35, or 67 or 68 at 4 or more
                // together with both 69 and 70 at 4 or more. Third: text at 74 other than "2" or
                // "3". Example: 33 "0", 36 "2", 67 3, 68 3, 69 4, 70 4, 74 "3" escapes all three
                // and is listed; with 67 at 4 the second test drops it.
                for (int cntRow = 0; cntRow < tb_SAMData.DefaultView.Count; cntRow++)
                {
                    // The view supplies the order, but fields are read by position in the
                    // underlying row's ItemArray, so each index below depends on the table's
                    // column order.
                    DataRow curRow = tb_SAMData.DefaultView[cntRow].Row;
                    // Before the tests, rows flagged by nNoUse are skipped, as are rows whose text
                    // at position 5, 81 or 214 is exactly "1"; these checks compare strings, not
                    // numbers.
                    object[] m_objItems = curRow.ItemArray;

                    // 비급여 또는 사용하지 않는…
                    if (nNoUse[cntRow] == 1) continue;
                    // 입원평가이면 체크제외
                    if (m_objItems[5].ToString() == "1") continue;
                    // 유치도뇨관 삽입이면 체크제외
                    if (m_objItems[81].ToString() == "1") continue;
                    // 배뇨관련 루 관리이면 체크제외
                    if (m_objItems[214].ToString() == "1") continue;

                    // 평가기준
                    if (m_objItems[33].ToString() == "1"
                        && Convert.ToInt32(m_objItems[62]) >= 4 && Convert.ToInt32(m_objItems[63]) >= 4 && Convert.ToInt32(m_objItems[64]) >= 4
                        && Convert.ToInt32(m_objItems[65]) >= 4 && Convert.ToInt32(m_objItems[66]) >= 4 && Convert.ToInt32(m_objItems[67]) >= 4
                        && Convert.ToInt32(m_objItems[68]) >= 4 && Convert.ToInt32(m_objItems[69]) >= 4 && Convert.ToInt32(m_objItems[70]) >= 4
                        && Convert.ToInt32(m_objItems[71]) >= 4)
                    {
                        // 혼수이고 옷벗고입기 ~ 화장실사용하기 까지 모두 전적인도움이면 체크 안함.
                        // 제외
                    }
                    else if ((m_objItems[36].ToString() == "3" && m_objItems[35].ToString() == "1")
                         || ((Convert.ToInt32(m_objItems[67]) >= 4 || Convert.ToInt32(m_objItems[68]) >= 4)
                             && Convert.ToInt32(m_objItems[69]) >= 4 && Convert.ToInt32(m_objItems[70]) >= 4))
                    {
                        // 의사결정 심하게손상하고 + 단기기억 이상있음…
                        // 제외
                    }
                    else if (m_objItems[74].ToString() != "2" && m_objItems[74].ToString() != "3")
                    {
                        // 지금까지는 체크 완료
                        // 최근 3달동안 소변실금조절사항 0~1점 이면 제외
                        // 제외
                    }
                    else
                    {
                        // 통과된 대상.
                        m_Name.Add(m_objItems[1].ToString().Trim());
                        // Keeps the first six characters of position 2 for the 생년 column;
                        // Substring throws if the value is shorter than six characters.
                        m_born.Add(m_objItems[2].ToString().Substring(0, 6));
                        // 평가구분 코드값이 1=입원, 2=계속입원, 3=이전환자평가표적용
                        switch (Convert.ToInt32(m_objItems[5]))
                        {
                            // Maps the evaluation code at position 5 to its label. Each switch in
                            // this block adds to its own list only for the codes it names.
                            case 1:
                                m_eval.Add("입원평가");
                                break;
                            case 2:
                                m_eval.Add("계속입원평가");
                                break;
                            case 3:
                                m_eval.Add("이전환자평가표적용");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[33]))
                        {
                            case 0:
                                m_coma.Add("아님");
                                break;
                            // A coma row gets this far only when at least one of the ten items at
                            // 62-71 is below 4, because otherwise the first test excluded it.
                            case 1:
                                m_coma.Add("혼수");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[35]))
                        {
                            case 0:
                                m_remb.Add("정상");
                                break;
                            case 1:
                                m_remb.Add("이상 있음");
                                break;
                            case 2:
                                m_remb.Add("확인 불가");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[36]))
                        {
                            case 0:
                                m_rcgn.Add("합리적의사결정");
                                break;
                            case 1:
                                m_rcgn.Add("의사결정어려움");
                                break;
                            case 2:
                                m_rcgn.Add("다소 손상");
                                break;
                            case 3:
                                m_rcgn.Add("심하게손상");
                                break;
                        }
                        // The ten items at 62-71 share one scale: 0 to 4 run from 완전 자립 to 전적인 도움,
                        // and 8 stands for 행위 발생안함. The tests compare these as integers with >= 4,
                        // so a code of 8 also counts as 4 or more.
                        switch (Convert.ToInt32(m_objItems[62]))
                        {
                            case 0:
                                m_wtop.Add("완전 자립");
                                break;
                            case 1:
                                m_wtop.Add("감독 필요");
                                break;
                            case 2:
                                m_wtop.Add("약간의 도움");
                                break;
                            case 3:
                                m_wtop.Add("상당한 도움");
                                break;
                            case 4:
                                m_wtop.Add("전적인 도움");
                                break;
                            case 8:
                                m_wtop.Add("행위 발생안함");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[63]))
                        {
                            case 0:
                                m_wish.Add("완전 자립");
                                break;
                            case 1:
                                m_wish.Add("감독 필요");
                                break;
                            case 2:
                                m_wish.Add("약간의 도움");
                                break;
                            case 3:
                                m_wish.Add("상당한 도움");
                                break;
                            case 4:
                                m_wish.Add("전적인 도움");
                                break;
                            case 8:
                                m_wish.Add("행위 발생안함");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[64]))
                        {
                            case 0:
                                m_toth.Add("완전 자립");
                                break;
                            case 1:
                                m_toth.Add("감독 필요");
                                break;
                            case 2:
                                m_toth.Add("약간의 도움");
                                break;
                            case 3:
                                m_toth.Add("상당한 도움");
                                break;
                            case 4:
                                m_toth.Add("전적인 도움");
                                break;
                            case 8:
                                m_toth.Add("행위 발생안함");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[65]))
                        {
                            case 0:
                                m_bath.Add("완전 자립");
                                break;
                            case 1:
                                m_bath.Add("감독 필요");
                                break;
                            case 2:
                                m_bath.Add("약간의 도움");
                                break;
                            case 3:
                                m_bath.Add("상당한 도움");
                                break;
                            case 4:
                                m_bath.Add("전적인 도움");
                                break;
                            case 8:
                                m_bath.Add("행위 발생안함");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[66]))
                        {
                            case 0:
                                m_ieat.Add("완전 자립");
                                break;
                            case 1:
                                m_ieat.Add("감독 필요");
                                break;
                            case 2:
                                m_ieat.Add("약간의 도움");
                                break;
                            case 3:
                                m_ieat.Add("상당한 도움");
                                break;
                            case 4:
                                m_ieat.Add("전적인 도움");
                                break;
                            case 8:
                                m_ieat.Add("행위 발생안함");
                                break;
                        }
                        // Items 67-70 are the ones the second test combines. A row still here has
                        // either both 67 and 68 below 4, or at least one of 69 and 70 below 4,
                        // unless it was excluded by the 36/35 pair.
                        switch (Convert.ToInt32(m_objItems[67]))
                        {
                            case 0:
                                m_txcg.Add("완전 자립");
                                break;
                            case 1:
                                m_txcg.Add("감독 필요");
                                break;
                            case 2:
                                m_txcg.Add("약간의 도움");
                                break;
                            case 3:
                                m_txcg.Add("상당한 도움");
                                break;
                            case 4:
                                m_txcg.Add("전적인 도움");
                                break;
                            case 8:
                                m_txcg.Add("행위 발생안함");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[68]))
                        {
                            case 0:
                                m_rtsu.Add("완전 자립");
                                break;
                            case 1:
                                m_rtsu.Add("감독 필요");
                                break;
                            case 2:
                                m_rtsu.Add("약간의 도움");
                                break;
                            case 3:
                                m_rtsu.Add("상당한 도움");
                                break;
                            case 4:
                                m_rtsu.Add("전적인 도움");
                                break;
                            case 8:
                                m_rtsu.Add("행위 발생안함");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[69]))
                        {
                            case 0:
                                m_trbt.Add("완전 자립");
                                break;
                            case 1:
                                m_trbt.Add("감독 필요");
                                break;
                            case 2:
                                m_trbt.Add("약간의 도움");
                                break;
                            case 3:
                                m_trbt.Add("상당한 도움");
                                break;
                            case 4:
                                m_trbt.Add("전적인 도움");
                                break;
                            case 8:
                                m_trbt.Add("행위 발생안함");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[70]))
                        {
                            case 0:
                                m_wgrm.Add("완전 자립");
                                break;
                            case 1:
                                m_wgrm.Add("감독 필요");
                                break;
                            case 2:
                                m_wgrm.Add("약간의 도움");
                                break;
                            case 3:
                                m_wgrm.Add("상당한 도움");
                                break;
                            case 4:
                                m_wgrm.Add("전적인 도움");
                                break;
                            case 8:
                                m_wgrm.Add("행위 발생안함");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[71]))
                        {
                            case 0:
                                m_taoi.Add("완전 자립");
                                break;
                            case 1:
                                m_taoi.Add("감독 필요");
                                break;
                            case 2:
                                m_taoi.Add("약간의 도움");
                                break;
                            case 3:
                                m_taoi.Add("상당한 도움");
                                break;
                            case 4:
                                m_taoi.Add("전적인 도움");
                                break;
                            case 8:
                                m_taoi.Add("행위 발생안함");
                                break;
                        }
                        // Past the third test, the text at this position is "2" or "3", so the
                        // labels that reach the output here are 자주 실금함 and 조절 못함.
                        switch (Convert.ToInt32(m_objItems[74]))
                        {
                            case 0:
                                m_dict.Add("조절할 수 있음");
                                break;
                            case 1:
                                m_dict.Add("가끔 실금함");
                                break;
                            case 2:
                                m_dict.Add("자주 실금함");
                                break;
                            case 3:
                                m_dict.Add("조절 못함");
                                break;
                        }
                        // Rows whose text at 81 or 214 was exactly "1" were skipped before the
                        // tests, so these two columns come from rows that were not skipped there.
                        switch (Convert.ToInt32(m_objItems[81]))
                        {
                            case 0:
                                m_irdp.Add("안함");
                                break;
                            case 1:
                                m_irdp.Add("삽입");
                                break;
                        }
                        switch (Convert.ToInt32(m_objItems[214]))
                        {
                            case 0:
                                m_cdif.Add("안함");
                                break;
                            case 1:
                                m_cdif.Add("관리");
                                break;
                        }
                        // 화면 출력
                        m_failCount++;

                        // Builds the output row from the last entry of each list, which is the
                        // value just added for this row, and writes it under the header names
                        // created above.
                        DataRow m_Row = tb_Out.NewRow();
                        m_Row["이름"] = m_Name[m_Name.Count - 1];
                        m_Row["생년"] = m_born[m_born.Count - 1];
                        m_Row["평가구분"] = m_eval[m_eval.Count - 1];
                        m_Row["혼수"] = m_coma[m_coma.Count - 1];
                        m_Row["단기기억"] = m_remb[m_remb.Count - 1];
                        m_Row["인식기술"] = m_rcgn[m_rcgn.Count - 1];
                        m_Row["옷벗고입기"] = m_wtop[m_wtop.Count - 1];
                        m_Row["세수하기"] = m_wish[m_wish.Count - 1];
                        m_Row["양치질하기"] = m_toth[m_toth.Count - 1];
                        m_Row["목욕하기"] = m_bath[m_bath.Count - 1];
                        m_Row["식사하기"] = m_ieat[m_ieat.Count - 1];
                        m_Row["체위변경하기"] = m_txcg[m_txcg.Count - 1];
                        m_Row["일어나앉기"] = m_rtsu[m_rtsu.Count - 1];
                        m_Row["옮겨앉기"] = m_trbt[m_trbt.Count - 1];
                        m_Row["방밖으로나오기"] = m_wgrm[m_wgrm.Count - 1];
                        m_Row["화장실 사용하기"] = m_taoi[m_taoi.Count - 1];
                        m_Row["소변조절"] = m_dict[m_dict.Count - 1];
                        m_Row["유치도뇨관삽입"] = m_irdp[m_irdp.Count - 1];
                        m_Row["배뇨관련 루 관리"] = m_cdif[m_cdif.Count - 1];
                        tb_Out.Rows.Add(m_Row);
                    }
                }
            }

            // Rows come back in the view's sort order, one per passing assessment; repeated names
            // are not merged.
            return tb_Out;
        }

        // 평가적절성평가 > 신규 욕창 발생환자
        public string GetProprietyEstimate_newhigh(string _year, string _month, ref List<string> _listNewHighName, ref List<string> _listHighName)
        {
            // Finds patients assessed in both the chosen month and the month before who score high
            // on the movement items in both months, and adds their names to _listHighName. Those
            // among them with no stage 2-4 ulcer value in the earlier month but at least one in
            // the chosen month also go to _listNewHighName. Both lists are only appended to, so
            // names from earlier calls stay.
            string m_strOut = "";

            string paramYear = _year;
            string searchYear = Convert.ToInt32(_year).ToString("0###");
            string searchMonth = Convert.ToInt32(_month).ToString("0#");
            // nextMonth and nextYear hold the month before the chosen one. Month minus one
            // formatted with "0#" gives "00" for January, and the branch turns that into December
            // of the previous year. Example: 2024 and "1" give nextYear "2023" and nextMonth "12";
            // 2024 and "3" give "2024" and "02".
            string nextMonth = (Convert.ToInt32(_month) - 1).ToString("0#");
            string nextYear;

            if (nextMonth == "00")
            {
                nextYear = (Convert.ToInt32(_year) - 1).ToString("0###");
                nextMonth = "12";
            }
            else
            {
                nextYear = Convert.ToInt32(_year).ToString("0###");
            }

            // m_pFulCount counts stored previous-month rows, m_failCount counts high-risk matches
            // and m_pSucCount counts new-ulcer names.
            int m_pSucCount = 0;
            int m_pFulCount = 0;
            int m_failCount = 0;

            // These are parallel lists holding one entry per stored previous-month row, all at the
            // same index. m_born and m_cmt (positions 2 and 3) are the matching keys, and the
            // other lists keep that row's movement items and ulcer stages for comparison.
            List<string> m_Name = new List<string>();   // 이름
            List<string> m_born = new List<string>();
            List<string> m_cmt = new List<string>();
            List<int> m_bat1 = new List<int>();     // 체위변경하기
            List<int> m_bat2 = new List<int>();     // 일어나앉기
            List<int> m_bat3 = new List<int>();     // 옮겨 앉기
            List<int> m_bat4 = new List<int>();     // 방밖으로 나오기
            List<int> m_pul1 = new List<int>();     // 압박궤양 1단계
            List<int> m_pul2 = new List<int>();     // 압박궤양 2단계
            List<int> m_pul3 = new List<int>();     // 압박궤양 3단계
            List<int> m_pul4 = new List<int>();     // 압박궤양 4단계

            string dateValue = "";         // DB에 저장된 년월…
            string strDateName = "";       // 검토환자…

            DataView dv = tb_SAMData.DefaultView;
            // Keeps rows whose year-month lies between the previous month and the chosen one, both
            // ends included; for 2024/1 the range is "202312" to "202401". Both bounds are
            // six-digit strings of equal length, so the string comparison follows numeric order
            // and crosses the year boundary correctly.
            dv.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + nextYear + nextMonth + "' and Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + searchYear + searchMonth + "'";

            DataView sortView = tb_SAMData.DefaultView;
            // Matching a chosen-month row only searches previous-month rows already stored, so a
            // pair is found only when the previous-month row comes earlier in the view. The
            // ascending sort on the year-month field is what puts it there.
            sortView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, "
                            + fieldDB.listInfoField_SAM[1][1] + " ASC, "
                            + fieldDB.listInfoField_SAM[2][1] + " ASC, "
                            + fieldDB.listInfoField_SAM[4][1] + " DESC";

            // 조건에 맞는 SAM 레코드가 비어있지 않으면…
            strDateName = "";
            // With an empty view, both lists are left unchanged.
            if (tb_SAMData.DefaultView.Count > 0)
            {
                // The array is indexed by view position, so it is fetched after the filter and
                // sort are set.
                int[] nNoUse = GetNoUsedData(tb_SAMData, 1);

                for (int cntRow = 0; cntRow < tb_SAMData.DefaultView.Count; cntRow++)
                {
                    DataRow curRow = tb_SAMData.DefaultView[cntRow].Row;
                    object[] m_objItems = curRow.ItemArray;

                    // 비급여 또는 더이상 사용하지 않는…
                    dateValue = m_objItems[236].ToString().Substring(9, 4);

                    if (nNoUse[cntRow] == 1) continue;

                    // Only the two-digit month is compared, which is enough because the filter
                    // admits just two consecutive months. A previous-month row is stored and the
                    // loop moves on; any other visible row belongs to the chosen month and is
                    // matched.
                    if (m_objItems[236].ToString().Substring(13, 2) == nextMonth)
                    {
                        // 이전달 자료 저장
                        m_Name.Add(m_objItems[1].ToString());
                        m_born.Add(m_objItems[2].ToString());
                        m_cmt.Add(m_objItems[3].ToString());
                        m_bat1.Add(Convert.ToInt32(m_objItems[67]));
                        m_bat2.Add(Convert.ToInt32(m_objItems[68]));
                        m_bat3.Add(Convert.ToInt32(m_objItems[69]));
                        m_bat4.Add(Convert.ToInt32(m_objItems[70]));
                        m_pul1.Add(Convert.ToInt32(m_objItems[180]));
                        m_pul2.Add(Convert.ToInt32(m_objItems[181]));
                        m_pul3.Add(Convert.ToInt32(m_objItems[182]));
                        m_pul4.Add(Convert.ToInt32(m_objItems[183]));
                        m_pFulCount++;
                        continue;
                    }
                    else
                    {
                        // 이전달의 자료검색
                        for (int cntRowDate = 0; cntRowDate < m_born.Count; cntRowDate++)
                        {
                            // Looks for a stored previous-month row with the same values at
                            // positions 2 and 3; both must be equal.
                            if (m_objItems[2].ToString() == m_born[cntRowDate])
                            {
                                if (m_objItems[3].ToString() == m_cmt[cntRowDate])
                                {
                                    // m_이전환자평가표적용제외할것인지 decides which evaluation codes at position
                                    // 5 qualify. When it is true only "2" qualifies; when it is
                                    // false anything except "1" qualifies, so code "3" counts only
                                    // when the flag is false.
                                    if ((m_이전환자평가표적용제외할것인지 && m_objItems[5].ToString() == "2") || (!m_이전환자평가표적용제외할것인지 && m_objItems[5].ToString() != "1"))
                                    {
                                        // High risk needs at least one of the four movement items
                                        // (67-70) at 3 or more in the stored earlier row, and at
                                        // least one at 3 or more in the current row; a code of 8
                                        // meets 3 or more. Example: an earlier 67=3 with the
                                        // others at 1, plus a current 69=4, qualifies. An earlier
                                        // row with all four at 2 fails whatever the current values
                                        // are.
                                        if ((Convert.ToInt32(m_bat1[cntRowDate]) >= 3 || Convert.ToInt32(m_bat2[cntRowDate]) >= 3
                                            || Convert.ToInt32(m_bat3[cntRowDate]) >= 3 || Convert.ToInt32(m_bat4[cntRowDate]) >= 3)
                                            && (Convert.ToInt32(m_objItems[67]) >= 3 || Convert.ToInt32(m_objItems[68]) >= 3
                                            || Convert.ToInt32(m_objItems[69]) >= 3 || Convert.ToInt32(m_objItems[70]) >= 3))
                                        {
                                            // Each high-risk match is listed here, trimmed,
                                            // whether or not a new ulcer follows.
                                            _listHighName.Add(m_objItems[1].ToString().Trim());
                                            m_failCount++;
                                            // A new ulcer needs the earlier stage 2-4 values
                                            // (181-183) to sum to 0 and the current ones to sum to
                                            // 1 or more; stage 1 at 180 plays no part. Example:
                                            // earlier 0,0,0 and current 0,1,0 add the name.
                                            // Earlier 1,0,0 with current 0,0,0 does not.
                                            if ((m_pul2[cntRowDate] + m_pul3[cntRowDate] + m_pul4[cntRowDate]) == 0
                                                && (Convert.ToInt32(m_objItems[181].ToString())
                                                + Convert.ToInt32(m_objItems[182].ToString())
                                                + Convert.ToInt32(m_objItems[183].ToString())) >= 1)
                                            {
                                                _listNewHighName.Add(m_objItems[1].ToString().Trim());
                                                m_pSucCount++;
                                            }
                                        }
                                        // Stops at the first stored row that passed the
                                        // evaluation-code test, so each chosen-month row is listed
                                        // at most once. When the code test fails, the scan moves
                                        // on to later stored rows.
                                        break;
                                    }
                                }
                            }
                        }

                    }
                }
                // Floors the high-risk count at one when the view had rows but none matched.
                if (m_failCount == 0)
                    m_failCount = 1;
            }

            // The names travel back through the ref lists; the returned string is m_strOut as set
            // at the top.
            return m_strOut;
        }

        public DataTable ProprietyEstimate_newhighDetail(string _year, string _month)
        {
            // For each patient that the rules of GetProprietyEstimate_newhigh put on the new-ulcer
            // list, builds two rows: the previous month's movement labels and ulcer values, then
            // the chosen month's. Both rows start with the name and the first six characters of
            // position 2. High-risk patients without a new ulcer produce no rows.
            DataTable tb_Out = new DataTable();

            string paramYear = _year;

            string searchYear;
            string searchMonth;       // 기준월
            string nextYear;
            string nextMonth;         // 이전월

            int m_pSucCount = 0;
            int m_pFulCount = 0;
            int m_failCount = 0;

            List<string> m_Name = new List<string>();   // 이름
            List<string> m_born = new List<string>();
            List<string> m_cmt = new List<string>();
            List<int> m_bat1 = new List<int>();     // 체위변경하기
            List<int> m_bat2 = new List<int>();     // 일어나앉기
            List<int> m_bat3 = new List<int>();     // 옮겨 앉기
            List<int> m_bat4 = new List<int>();     // 방밖으로 나오기
            List<int> m_pul1 = new List<int>();     // 압박궤양 1단계
            List<int> m_pul2 = new List<int>();     // 압박궤양 2단계
            List<int> m_pul3 = new List<int>();     // 압박궤양 3단계
            List<int> m_pul4 = new List<int>();     // 압박궤양 4단계

            // m_Month holds the nine cells of the previous-month row and m_Temp those of the
            // chosen month. Each holds a month label, four movement labels, then four ulcer
            // values.
            List<string> m_Month = new List<string>();  // 이전월
            List<string> m_Temp = new List<string>();   // 기준월
            string m_strName = "";
            string m_strBorn = "";

            string dateValue = "";          // DB에 저장된 년월…

            // 대상환자 추출
            searchYear = Convert.ToInt32(_year).ToString("0###");
            searchMonth = Convert.ToInt32(_month).ToString("0#");
            // Same previous-month calculation as the list method: January rolls back to "12" of
            // the previous year.
            nextMonth = (Convert.ToInt32(_month) - 1).ToString("0#");
            if (nextMonth == "00")
            {
                nextYear = (Convert.ToInt32(_year) - 1).ToString("0###");
                nextMonth = "12";
            }
            else
                nextYear = Convert.ToInt32(_year).ToString("0###");

            // Same two-month inclusive range as the list method, set on the shared default view.
            DataView dv = tb_SAMData.DefaultView;
            dv.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + nextYear + nextMonth + "' and Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + searchYear + searchMonth + "'";

            // Same sort, which lets previous-month rows be stored before the chosen-month rows
            // that look them up.
            DataView sortView = tb_SAMData.DefaultView;
            sortView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, "
                            + fieldDB.listInfoField_SAM[1][1] + " ASC, "
                            + fieldDB.listInfoField_SAM[2][1] + " ASC, "
                            + fieldDB.listInfoField_SAM[4][1] + " DESC";

            // There are eleven columns: name and birth at 0 and 1, then nine cells filled by
            // position from index 2. The order in which m_Month and m_Temp are built must
            // therefore follow the header order here.
            tb_Out.Columns.Add("이름");
            tb_Out.Columns.Add("생년월일");
            tb_Out.Columns.Add("달");
            tb_Out.Columns.Add("체위변경");
            tb_Out.Columns.Add("일어나앉기");
            tb_Out.Columns.Add("옮겨앉기");
            tb_Out.Columns.Add("방 밖으로 나오기");
            tb_Out.Columns.Add("압박궤양1단계");
            tb_Out.Columns.Add("압박궤양2단계");
            tb_Out.Columns.Add("압박궤양3단계");
            tb_Out.Columns.Add("압박궤양4단계");

            if (tb_SAMData.DefaultView.Count > 0)
            {
                // Fetched after the filter and sort because it is indexed by view position.
                int[] nNoUse = GetNoUsedData(tb_SAMData, 1);

                for (int cntRow = 0; cntRow < tb_SAMData.DefaultView.Count; cntRow++)
                {
                    DataRow curRow = tb_SAMData.DefaultView[cntRow].Row;
                    object[] m_objItems = curRow.ItemArray;

                    // 비급여 또는 더이상 사용하지 않는…
                    dateValue = m_objItems[236].ToString().Substring(9, 4);

                    if (nNoUse[cntRow] == 1) continue;
                    // A month equal to the previous month marks a row to store; the filter leaves
                    // only two months, so any other row is from the chosen month.
                    if (m_objItems[236].ToString().Substring(13, 2) == nextMonth)
                    {
                        // 이전달 자료 저장
                        m_Name.Add(m_objItems[1].ToString());
                        m_born.Add(m_objItems[2].ToString());
                        m_cmt.Add(m_objItems[3].ToString());
                        m_bat1.Add(Convert.ToInt32(m_objItems[67]));
                        m_bat2.Add(Convert.ToInt32(m_objItems[68]));
                        m_bat3.Add(Convert.ToInt32(m_objItems[69]));
                        m_bat4.Add(Convert.ToInt32(m_objItems[70]));
                        m_pul1.Add(Convert.ToInt32(m_objItems[180]));
                        m_pul2.Add(Convert.ToInt32(m_objItems[181]));
                        m_pul3.Add(Convert.ToInt32(m_objItems[182]));
                        m_pul4.Add(Convert.ToInt32(m_objItems[183]));

                        continue;
                    }
                    else
                    {
                        for (int cntRow2 = 0; cntRow2 < m_born.Count; cntRow2++)
                        {
                            // Both keys, positions 2 and 3, must equal those of the stored row.
                            if (m_objItems[2].ToString() == m_born[cntRow2] && m_objItems[3].ToString() == m_cmt[cntRow2])
                            {
                                // Same evaluation-code rule as the list method, driven by the same
                                // flag.
                                if ((m_이전환자평가표적용제외할것인지 == true && m_objItems[5].ToString() == "2") ||
                                    (m_이전환자평가표적용제외할것인지 == false && m_objItems[5].ToString() != "1"))
                                {
                                    // Same high-risk test: one of 67-70 at 3 or more in both the
                                    // stored and the current row.
                                    if ((Convert.ToInt32(m_bat1[cntRow2]) >= 3 || Convert.ToInt32(m_bat2[cntRow2]) >= 3 || Convert.ToInt32(m_bat3[cntRow2]) >= 3 || Convert.ToInt32(m_bat4[cntRow2]) >= 3)
                                        && (Convert.ToInt32(m_objItems[67]) >= 3 || Convert.ToInt32(m_objItems[68]) >= 3 || Convert.ToInt32(m_objItems[69]) >= 3 || Convert.ToInt32(m_objItems[70]) >= 3))
                                    {
                                        // Same new-ulcer test on stages 2-4. Only rows that pass
                                        // both tests produce output, unlike the list method, which
                                        // also records high-risk-only names.
                                        if ((m_pul2[cntRow2] + m_pul3[cntRow2] + m_pul4[cntRow2]) == 0
                                            && (Convert.ToInt32(m_objItems[181].ToString())
                                            + Convert.ToInt32(m_objItems[182].ToString())
                                            + Convert.ToInt32(m_objItems[183].ToString())) >= 1)
                                        {
                                            // Fresh lists for each match, so every pair of rows
                                            // starts empty.
                                            m_Temp = new List<string>();
                                            m_Month = new List<string>();

                                            m_strName = m_objItems[1].ToString().Trim();
                                            // The first six characters of position 2; Substring
                                            // throws if the value is shorter.
                                            m_strBorn = m_objItems[2].ToString().Substring(0, 6);

                                            // The month labels come from _month, not from the row.
                                            // _month "03" gives "3월" here and "2월" for the earlier
                                            // row, and January gives "1월" and "12월".
                                            m_Temp.Add(Convert.ToInt32(_month).ToString() + "월");

                                            if (Convert.ToInt32(_month) == 1)
                                                m_Month.Add("12월");
                                            else
                                                m_Month.Add((Convert.ToInt32(_month) - 1).ToString() + "월");

                                            m_pFulCount++;

                                            // 추가 시작
                                            switch (Convert.ToInt32(m_objItems[67]))
                                            {
                                                // The current row's items 67-70 go into m_Temp in
                                                // the column order 체위변경, 일어나앉기, 옮겨앉기, 방 밖으로 나오기,
                                                // with the same 0-4 and 8 labels as the urinary
                                                // report.
                                                case 0:
                                                    m_Temp.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    m_Temp.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    m_Temp.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    m_Temp.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    m_Temp.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    m_Temp.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(m_objItems[68]))
                                            {
                                                case 0:
                                                    m_Temp.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    m_Temp.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    m_Temp.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    m_Temp.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    m_Temp.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    m_Temp.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(m_objItems[69]))
                                            {
                                                case 0:
                                                    m_Temp.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    m_Temp.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    m_Temp.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    m_Temp.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    m_Temp.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    m_Temp.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (Convert.ToInt32(m_objItems[70]))
                                            {
                                                case 0:
                                                    m_Temp.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    m_Temp.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    m_Temp.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    m_Temp.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    m_Temp.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    m_Temp.Add("행위 발생안함");
                                                    break;
                                            }
                                            // The stored earlier values are already ints, so they
                                            // are switched on directly and fill m_Month in the
                                            // same four-column order.
                                            switch (m_bat1[cntRow2])
                                            {
                                                case 0:
                                                    m_Month.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    m_Month.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    m_Month.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    m_Month.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    m_Month.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    m_Month.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (m_bat2[cntRow2])
                                            {
                                                case 0:
                                                    m_Month.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    m_Month.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    m_Month.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    m_Month.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    m_Month.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    m_Month.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (m_bat3[cntRow2])
                                            {
                                                case 0:
                                                    m_Month.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    m_Month.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    m_Month.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    m_Month.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    m_Month.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    m_Month.Add("행위 발생안함");
                                                    break;
                                            }
                                            switch (m_bat4[cntRow2])
                                            {
                                                case 0:
                                                    m_Month.Add("완전 자립");
                                                    break;
                                                case 1:
                                                    m_Month.Add("감독 필요");
                                                    break;
                                                case 2:
                                                    m_Month.Add("약간의 도움");
                                                    break;
                                                case 3:
                                                    m_Month.Add("상당한 도움");
                                                    break;
                                                case 4:
                                                    m_Month.Add("전적인 도움");
                                                    break;
                                                case 8:
                                                    m_Month.Add("행위 발생안함");
                                                    break;
                                            }
                                            // Ulcer stages 1-4 are written as their raw numbers:
                                            // positions 180-183 for the current row and the stored
                                            // lists for the earlier one.
                                            m_Temp.Add(m_objItems[180].ToString());
                                            m_Temp.Add(m_objItems[181].ToString());
                                            m_Temp.Add(m_objItems[182].ToString());
                                            m_Temp.Add(m_objItems[183].ToString());
                                            m_Month.Add(m_pul1[cntRow2].ToString());
                                            m_Month.Add(m_pul2[cntRow2].ToString());
                                            m_Month.Add(m_pul3[cntRow2].ToString());
                                            m_Month.Add(m_pul4[cntRow2].ToString());
                                            m_pSucCount++;

                                            // The previous-month row is added first and then the
                                            // chosen month's, so each patient appears as an
                                            // adjacent before-and-after pair in view order.
                                            DataRow workRow = tb_Out.NewRow();
                                            workRow[0] = m_strName;
                                            workRow[1] = m_strBorn;

                                            // cnt + 2 skips the name and birth columns, so the
                                            // nine cells fill columns 2 to 10.
                                            for (int cnt = 0; cnt < m_Month.Count; cnt++)
                                            {
                                                workRow[(cnt + 2)] = m_Month[cnt];
                                            }
                                            tb_Out.Rows.Add(workRow);

                                            workRow = tb_Out.NewRow();
                                            workRow[0] = m_strName;
                                            workRow[1] = m_strBorn;

                                            for (int cnt = 0; cnt < m_Temp.Count; cnt++)
                                            {
                                                workRow[(cnt + 2)] = m_Temp[cnt];
                                            }
                                            tb_Out.Rows.Add(workRow);
                                        }
                                    }
                                    // Ends the scan after the first stored row whose evaluation
                                    // code passed, whether or not that row was written out, so no
                                    // chosen-month row yields more than one pair.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Rows follow view order as pairs; with an empty view or no match, only the eleven
            // headers come back.
            return tb_Out;
        }

    }
}
