/*
 * Computes four monitoring indicators over the rows of tb_SAMData and reports patient names, taken
 * from column 1 and trimmed, through the caller's ref lists. Each method narrows the table's
 * shared DefaultView with a RowFilter on a yyyyMM slice of column 236 and a fixed sort, then walks
 * the view, skipping positions that GetNoUsedData flags with 1. The bedsore-improvement,
 * new-bedsore and weight-reduction methods first store previous-month rows in parallel lists. They
 * then pair each current-month row with its earlier entry by columns 2 and 3, so they depend on
 * previous-month rows coming first in the view. The long-admission method looks at current-month
 * rows only and gives each the first grade it meets out of 의료최고도, 의료고도 and 의료중도, or else checks it
 * for a stay of 181 days or more. Every method leaves its filter and sort on
 * tb_SAMData.DefaultView and returns an empty string.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DradaRel.DBCtrl
{
	public partial class MDData
	{
        /// <summary>
		/// 적정성평가자료를 모니터링 처리하는 프로시져
		/// </summary>
		/// <param name="_curYear">자료년</param>
		/// <param name="_curMonth">자료월</param>
		public string GetProprietyEstimate_ImpBed( string _curYear, string _curMonth,
           ref List<String> _listImpWorseBed, ref List<String> _listImpBedPat, ref List<String> _listImpBed )
		{
            // Nothing ever assigns a new value, so the method always returns an empty string. The
            // results go only into the three ref lists, which are appended to and never cleared
            // here, so the caller must pass fresh or empty lists.
            string resultValue = "";

			#region 1. 욕창 개선 - 기본
            string curYear = _curYear;
            string curDataYear = "";
            // The "0###" and "0#" formats zero-pad the year and month, e.g. month 3 becomes "03".
            // The view filter compares these as strings, so the padding is required.
            string modelYear = Convert.ToInt32(_curYear).ToString("0###");
            string modelMonth = Convert.ToInt32(_curMonth).ToString("0#");
            string preYear;
            // The previous month wraps into the prior year: for 2024 and 1, the month minus one
            // formats as "00", which becomes preYear "2023" and preMonth "12".
            string preMonth = (Convert.ToInt32(_curMonth) - 1).ToString("0#");
            if( preMonth == "00" ) { preYear = (Convert.ToInt32(_curYear) - 1).ToString("0###"); preMonth = "12"; }
            else { preYear = Convert.ToInt32(_curYear).ToString("0###"); }
            // These lists are parallel: index j in each one describes the same previous-month row.
            // The stage lists hold columns 180 to 183 in that order.
            List<String> pre_listName = new List<String>();
            List<String> pre_listResident = new List<String>();
            List<String> pre_listBehosDate = new List<String>();
            List<Int32> pre_listStage1 = new List<Int32>();
            List<Int32> pre_listStage2 = new List<Int32>();
            List<Int32> pre_listStage3 = new List<Int32>();
            List<Int32> pre_listStage4 = new List<Int32>();
            int sumPre;
            int sumNow;
            #endregion

			#region 모니터링 계산 로직

			#region 욕창 개선 모니터링 처리
			// 당월 또는 전월 자료만 따로 모아서 조회하는 테이블 생성
			DataView dv = tb_SAMData.DefaultView;
			// DataView's Substring is 1-based, so Substring(col, 10, 6) takes characters 10 to 15,
			// which the loop reads as Substring(9, 4) for the year and Substring(13, 2) for the
			// month. For 2024/01 the filter keeps values from "202312" to "202401" inclusive.
			dv.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '"+preYear+preMonth+"' and "+
			    "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '"+modelYear+modelMonth+"'";
			// DataTable.DefaultView is one shared view, so dv, dvm and tb_SAMData.DefaultView are
			// the same object. The filter and sort set here stay on the table after the method
			// returns.
			DataView dvm = tb_SAMData.DefaultView;
			// Ascending order on column 236 is meant to put previous-month rows before
			// current-month ones. Among rows that tie on 236, 1 and 2, the largest column 4 comes
			// first, so the inner lookup's first hit is that row.
			dvm.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " +
        	    fieldDB.listInfoField_SAM[1][1] + " ASC, " +
			    fieldDB.listInfoField_SAM[2][1] + " ASC, " +
                fieldDB.listInfoField_SAM[4][1] + " DESC";

			if( tb_SAMData.DefaultView.Count > 0 )
			{
                // ckUsed is indexed by position in the filtered, sorted view. It is read as
                // ckUsed[i], so it has to be built after the filter and sort above.
                int[] ckUsed = GetNoUsedData( tb_SAMData, 1 );
                for( int i = 0; i < tb_SAMData.DefaultView.Count; i++ )
                {
                    DataRow drow = tb_SAMData.DefaultView[i].Row;
                    Object[] arrObj11 = drow.ItemArray;

                    // Substring(9, 4) throws if column 236 has fewer than 13 characters, and it
                    // runs before the skip check, so even skipped rows must be long enough.
                    curDataYear = arrObj11[236].ToString().Substring(9, 4);

                    // A flag of 1 drops the row from both roles: it is neither stored as a
                    // previous-month entry nor matched as a current-month one.
                    if( ckUsed[i] == 1 ) { continue; }

                    #region 전월 데이터 저장
                    // The view holds only two months, so checking the month alone is enough. "12"
                    // cannot be confused with the current January when the range is 202312 to
                    // 202401.
                    if( arrObj11[236].ToString().Substring(13, 2) == preMonth )
					{
                        pre_listName.Add(arrObj11[1].ToString());
                        pre_listResident.Add(arrObj11[2].ToString());
                        pre_listBehosDate.Add(arrObj11[3].ToString());

                        pre_listStage1.Add(Convert.ToInt32(arrObj11[180]));
                        pre_listStage2.Add(Convert.ToInt32(arrObj11[181]));
                        pre_listStage3.Add(Convert.ToInt32(arrObj11[182]));
                        pre_listStage4.Add(Convert.ToInt32(arrObj11[183]));
					}
                    #endregion
                    #region 당월 데이터 체크
                    else
                    {
                        // This is a linear search over previous-month rows already seen, keyed on
                        // columns 2 and 3. A current-month row with no earlier match adds nothing
                        // to any list.
                        for (int j = 0; j < pre_listResident.Count; j++) 
                        {
                            if (arrObj11[2].ToString() == pre_listResident[j] && arrObj11[3].ToString() == pre_listBehosDate[j])
                            {
                                // When the flag is true, only column 5 equal to "2" counts. When
                                // it is false, any value except "1" counts. A key match that fails
                                // this test does not stop the search, so a later entry with the
                                // same key can still be used.
                                if ((m_이전환자평가표적용제외할것인지 && arrObj11[5].ToString() == "2")
                                    || (!m_이전환자평가표적용제외할것인지 && arrObj11[5].ToString() != "1"))
                                {
                                    // The totals count all four stage columns. Example: previous
                                    // 0,1,1,0 gives sumPre 2.
                                    sumPre = pre_listStage1[j] + pre_listStage2[j] + pre_listStage3[j] + pre_listStage4[j];
                                    sumNow = int.Parse(arrObj11[180].ToString()) + int.Parse(arrObj11[181].ToString()) + int.Parse(arrObj11[182].ToString()) + int.Parse(arrObj11[183].ToString());

                                    // 전월 자료에 데이터가 있는 환자인지 체크 - int로 변경해서 체크(sql로 처리하려면 속도 문제 발생)
                                    if (pre_listStage2[j] + pre_listStage3[j] + pre_listStage4[j] > 0)
                                    {
                                        // 전월 자료 중증도 체크
                                        int weightPre = 0;
                                        // The weight is the highest stage column that holds a
                                        // nonzero value, 4 for column 183 down to 1 for 180. For
                                        // previous 0,1,1,0, weightPre is 3.
                                        if (pre_listStage4[j] > 0) weightPre = 4;
                                        else if (pre_listStage3[j] > 0) weightPre = 3;
                                        else if (pre_listStage2[j] > 0) weightPre = 2;
                                        else if (pre_listStage1[j] > 0) weightPre = 1;

                                        // 당월 자료 중증도 체크
                                        int weightNow = 0;
                                        // The current weight is found the same way from the
                                        // current row. It is 0 when all four columns are zero.
                                        if (int.Parse(arrObj11[183].ToString()) > 0) weightNow = 4;
                                        else if (int.Parse(arrObj11[182].ToString()) > 0) weightNow = 3;
                                        else if (int.Parse(arrObj11[181].ToString()) > 0) weightNow = 2;
                                        else if (int.Parse(arrObj11[180].ToString()) > 0) weightNow = 1;

                                        // 자료 체크 - 전월 대비 당월 감소/증가 여부
                                        bool ckMoreThenUset = false, ckLessUset = false;
                                        // ckMoreThenUset means the total or the weight dropped.
                                        // Example: previous 0,1,1,0 (sum 2, weight 3) and now
                                        // 1,1,0,0 (sum 2, weight 2) sets only this flag.
                                        if (sumPre > sumNow || weightPre > weightNow) ckMoreThenUset = true;
                                        // ckLessUset means the total or the weight rose. With no
                                        // change at all, both flags stay false.
                                        if (sumPre < sumNow || weightPre < weightNow) ckLessUset = true;

                                        // Both flags are set when the two measures move in
                                        // opposite directions. Example: previous 0,0,1,0 (sum 1,
                                        // weight 3) and now 2,0,0,0 (sum 2, weight 1). Such a
                                        // patient goes only to _listImpWorseBed.
                                        if (ckMoreThenUset && ckLessUset)
                                        {
                                            _listImpWorseBed.Add(arrObj11[1].ToString().Trim());
                                        }

                                        // 지표 미충족
                                        if (!ckMoreThenUset || !ckLessUset)
                                        {
                                            // Every patient whose change is not mixed is counted
                                            // here: improved, worsened or unchanged.
                                            _listImpBedPat.Add(arrObj11[1].ToString().Trim());
                                            if (ckMoreThenUset)
                                            {
                                                // Only a change that drops without any rise counts
                                                // as improved.
                                                _listImpBed.Add(arrObj11[1].ToString().Trim());
                                            }
                                        }
                                    }

                                    // The break ends the search after the first entry that passes
                                    // the column-5 test, so each current-month row is counted at
                                    // most once. Several current-month rows can still add the same
                                    // name more than once.
                                    break;
                                }
                            }
                        }
                    }
                    #endregion
                    
                }
			}
			#endregion

			#endregion

			// The return value is always the empty string set at the start.
			return resultValue;
		}

        // 욕창신규 적정성 분석
        public string GetProprietyEstimate_BedsoreNew(string _curYear, string _curMonth,
           ref List<String> _listBedsoreNew, ref List<String> _listPreNowPat)
        {
            // The method always returns this empty string. Its results go to _listBedsoreNew and
            // _listPreNowPat, which are appended to.
            string resultValue = "";

            #region 1. 당월 신규 욕창 - 기본
            string 기준년 = _curYear;
            string curDataYear = "";
            string 현재년 = Convert.ToInt32(_curYear).ToString("0###");
            string 현재월 = Convert.ToInt32(_curMonth).ToString("0#");
            string 지난년;
            string 지난월 = (Convert.ToInt32(_curMonth) - 1).ToString("0#");
            // This uses the same year wrap as the improvement method: January pairs with December
            // of the year before.
            if (지난월 == "00") { 지난년 = (Convert.ToInt32(_curYear) - 1).ToString("0###"); 지난월 = "12"; }
            else { 지난년 = Convert.ToInt32(_curYear).ToString("0###"); }
            // These are parallel lists indexed together. k욕창0 to k욕창3 hold columns 180 to 183 of
            // the previous-month row.
            List<String> s환자명 = new List<String>();
            List<String> s주민등록번호 = new List<String>();
            List<String> s입원일 = new List<String>();
            List<Int32> k욕창0 = new List<Int32>();
            List<Int32> k욕창1 = new List<Int32>();
            List<Int32> k욕창2 = new List<Int32>();
            List<Int32> k욕창3 = new List<Int32>();
            int sumPre;
            int sumNow;
            #endregion

            #region 모니터링 계산 로직

            #region 신규 욕창 모니터링 처리
            // 당월 또는 전월 자료만 따로 모아서 조회하는 테이블 생성
            DataView dv = tb_SAMData.DefaultView;
            // This keeps the previous and current month by the yyyyMM slice of column 236, using
            // the same 1-based Substring as above.
            dv.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + 지난년 + 지난월 + "' and " +
                "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + 현재년 + 현재월 + "'";
            DataView dvm = tb_SAMData.DefaultView;
            dvm.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " +
                fieldDB.listInfoField_SAM[1][1] + " ASC, " +
                fieldDB.listInfoField_SAM[2][1] + " ASC, " +
                fieldDB.listInfoField_SAM[4][1] + " DESC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                // The skip flags are built from the view after the new filter and sort, and
                // indexed by view position.
                int[] ckUsed = GetNoUsedData(tb_SAMData, 1);
                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow drow = tb_SAMData.DefaultView[i].Row;
                    Object[] arrObj11 = drow.ItemArray;

                    curDataYear = arrObj11[236].ToString().Substring(9, 4);

                    if (ckUsed[i] == 1) { continue; }

                    #region 전월 데이터 저장
                    // Previous-month rows are only stored. The current month is everything else
                    // that the two-month filter kept.
                    if (arrObj11[236].ToString().Substring(13, 2) == 지난월)
                    {
                        s환자명.Add(arrObj11[1].ToString());
                        s주민등록번호.Add(arrObj11[2].ToString());
                        s입원일.Add(arrObj11[3].ToString());

                        k욕창0.Add(Convert.ToInt32(arrObj11[180]));
                        k욕창1.Add(Convert.ToInt32(arrObj11[181]));
                        k욕창2.Add(Convert.ToInt32(arrObj11[182]));
                        k욕창3.Add(Convert.ToInt32(arrObj11[183]));
                    }
                    #endregion
                    #region 당월 데이터 체크
                    else
                    {
                        // Pairing is on columns 2 and 3, using the first stored entry that also
                        // passes the column-5 test.
                        for (int j = 0; j < s주민등록번호.Count; j++)
                        {
                            if (arrObj11[2].ToString() == s주민등록번호[j]
                                && arrObj11[3].ToString() == s입원일[j])
                            {
                                if ((m_이전환자평가표적용제외할것인지 && arrObj11[5].ToString() == "2")
                                    || (!m_이전환자평가표적용제외할것인지 && arrObj11[5].ToString() != "1"))
                                {
                                    // Every paired patient is added here, with or without a
                                    // bedsore, so this list is the base the new cases are counted
                                    // against.
                                    _listPreNowPat.Add(arrObj11[1].ToString().Trim());
                                    // Both sums cover stage columns 180 to 183.
                                    sumPre = k욕창0[j] + k욕창1[j] + k욕창2[j] + k욕창3[j];
                                    sumNow = int.Parse(arrObj11[180].ToString()) + int.Parse(arrObj11[181].ToString()) + int.Parse(arrObj11[182].ToString()) + int.Parse(arrObj11[183].ToString());

                                    // 지표 미충족
                                    if (sumPre == 0 && sumNow >= 1)
                                    {
                                        // A new case needs no count at all in the previous month
                                        // and at least one now. Example: previous 0,0,0,0 and
                                        // current 0,1,0,0 adds the patient. Previous 1,0,0,0 and
                                        // current 2,0,0,0 does not.
                                        _listBedsoreNew.Add(arrObj11[1].ToString().Trim());
                                    }
                                    // Only the first qualifying previous entry is used for each
                                    // current-month row.
                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                }
            }
            #endregion

            #endregion

            return resultValue;
        }

        // 체중감소 적정성 분석
        public string GetProprietyEstimate_WeightReduce(string _curYear, string _curMonth,
           ref List<String> _list비만환자, ref List<String> _list말기환자, ref List<String> _listWeightReduce, ref List<String> _listWeightPat)
        {
            // The method always returns this empty string. The four ref lists carry the results.
            string resultValue = "";

            #region
            string 기준년 = _curYear;
            string curDataYear = "";
            string 현재년 = Convert.ToInt32(_curYear).ToString("0###");
            string 현재월 = Convert.ToInt32(_curMonth).ToString("0#");
            string 지난년;
            string 지난월 = (Convert.ToInt32(_curMonth) - 1).ToString("0#");
            if (지난월 == "00") { 지난년 = (Convert.ToInt32(_curYear) - 1).ToString("0###"); 지난월 = "12"; }
            else { 지난년 = Convert.ToInt32(_curYear).ToString("0###"); }
            List<String> s환자명 = new List<String>();
            List<String> s주민등록번호 = new List<String>();
            List<String> s입원일 = new List<String>();
            // Parallel to the name lists: column 168 as an integer and column 169 as a decimal
            // from the previous-month row.
            List<Int32> k체중측정여부 = new List<Int32>();
            List<decimal> k몸무게 = new List<decimal>();
            bool 비만 = false;
            bool 말기 = false;
            #endregion

            #region 모니터링 계산 로직

            #region 체중감소 모니터링 처리
            // 당월 또는 전월 자료만 따로 모아서 조회하는 테이블 생성
            DataView dv = tb_SAMData.DefaultView;
            // This is the same two-month filter on column 236 as the bedsore methods, and it
            // replaces any filter left on the shared view.
            dv.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) >= '" + 지난년 + 지난월 + "' and " +
                "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) <= '" + 현재년 + 현재월 + "'";
            DataView dvm = tb_SAMData.DefaultView;
            dvm.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " +
                fieldDB.listInfoField_SAM[1][1] + " ASC, " +
                fieldDB.listInfoField_SAM[2][1] + " ASC, " +
                fieldDB.listInfoField_SAM[4][1] + " DESC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] ckUsed = GetNoUsedData(tb_SAMData, 1);
                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow drow = tb_SAMData.DefaultView[i].Row;
                    Object[] arrObj11 = drow.ItemArray;

                    curDataYear = arrObj11[236].ToString().Substring(9, 4);

                    if (ckUsed[i] == 1) { continue; }

                    #region 전월 데이터 저장
                    if (arrObj11[236].ToString().Substring(13, 2) == 지난월)
                    {
                        s환자명.Add(arrObj11[1].ToString());
                        s주민등록번호.Add(arrObj11[2].ToString());
                        s입원일.Add(arrObj11[3].ToString());

                        // Convert.ToInt32 and Convert.ToDecimal throw on blank or non-numeric
                        // values here, so every previous-month row must hold numbers in 168 and
                        // 169.
                        k체중측정여부.Add(Convert.ToInt32(arrObj11[168]));
                        k몸무게.Add(Convert.ToDecimal(arrObj11[169]));
                    }
                    #endregion
                    #region 당월 데이터 체크
                    else
                    {
                        // The first stored entry with equal columns 2 and 3 that also passes the
                        // column-5 test is used.
                        for (int i1 = 0; i1 < s주민등록번호.Count; i1++)
                        {
                            if (arrObj11[2].ToString() == s주민등록번호[i1]
                               && arrObj11[3].ToString() == s입원일[i1])
                            {
                                if ((m_이전환자평가표적용제외할것인지 && arrObj11[5].ToString() == "2")
                                || (!m_이전환자평가표적용제외할것인지 && arrObj11[5].ToString() != "1"))
                                {
                                    // The weight is compared only when column 168 is 1 in both
                                    // months. Otherwise the patient is matched, counted in no
                                    // list, and the search still ends at the break.
                                    if (arrObj11[168].ToString() == "1" && k체중측정여부[i1] == 1)
                                    {
                                        // bmi 25이상 : 비만
                                        비만 = false;
                                        // Both flags are reset for each pair, so one patient's
                                        // result does not carry over to the next.
                                        말기 = false;
                                        // BMI is computed only when column 172 is "1" and neither
                                        // column 173 nor column 169 is zero. The zero check on 173
                                        // keeps the division below from dividing by zero.
                                        if (arrObj11[172].ToString() == "1" && Convert.ToDecimal(arrObj11[173].ToString()) != 0 && Convert.ToDecimal(arrObj11[169].ToString()) != 0)
                                        {
                                            // The ratio is column 169 over column 173 squared.
                                            // Example: 80 and 1.7 give about 27.7, which is at
                                            // least 25, so the patient goes to _list비만환자.
                                            if (Convert.ToDecimal(arrObj11[169].ToString()) / (Convert.ToDecimal(arrObj11[173].ToString()) * Convert.ToDecimal(arrObj11[173].ToString())) >= 25)
                                            {
                                                _list비만환자.Add(arrObj11[1].ToString().Trim());
                                                비만 = true;
                                            }
                                        }

                                        // This check is independent of the BMI test, so a patient
                                        // can be added to both _list비만환자 and _list말기환자.
                                        if (arrObj11[166].ToString() == "1")
                                        {
                                            _list말기환자.Add(arrObj11[1].ToString().Trim());
                                            말기 = true;
                                        }

                                        // Only patients in neither group are measured for weight
                                        // loss.
                                        if (!비만 && !말기)
                                        {
                                            _listWeightPat.Add(arrObj11[1].ToString().Trim());
                                            // The loss counts when the drop is at least 5% of the
                                            // previous weight. Example: 60 to 57 is a drop of 3,
                                            // which equals 60 × 0.05 = 3, so the patient is added.
                                            // 60 to 57.5 is not.
                                            if (k몸무게[i1] - Convert.ToDecimal(arrObj11[169]) >= k몸무게[i1] * Convert.ToDecimal(0.05))
                                            {
                                                _listWeightReduce.Add(arrObj11[1].ToString().Trim());
                                            }
                                        }
                                    }

                                    // The break ends the search once a pair passes the column-5
                                    // test, even if column 168 kept the weight check from running.
                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                }
            }
            #endregion

            #endregion

            return resultValue;
        }

        // 장기입원 적정성 분석
        public string GetProprietyEstimate_LongAdm(string _curYear, string _curMonth,
            ref List<String> _list의료최고도, ref List<String> _list의료고도, ref List<String> _list의료중도,
            ref List<String> _listLongAdm, ref List<String> _listLongAdmPat)
        {
            // The method always returns this empty string. The five ref lists carry the results.
            string resultValue = "";

            #region 1. 입원등급기준표 - 기본
            string 기준년 = _curYear;
            string curDataYear = "";
            string 현재년 = Convert.ToInt32(_curYear).ToString("0###");
            string 현재월 = Convert.ToInt32(_curMonth).ToString("0#");
            // 점수 is the sum of four items and picks which rules below can apply. 등급 records the
            // first grade a row gets, so later grades are skipped.
            int 점수 = 0;
            string 등급 = "";

            #endregion

            #region 모니터링 계산 로직

            #region 장기입원 처리
            // 당월 자료만 따로 모아서 조회하는 테이블 생성
            DataView dv = tb_SAMData.DefaultView;
            // Only the current month is kept. No previous-month rows are stored or paired, and no
            // column-5 test is applied.
            dv.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + 현재년 + 현재월 + "'";
            DataView dvm = tb_SAMData.DefaultView;
            dvm.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " +
                fieldDB.listInfoField_SAM[1][1] + " ASC, " +
                fieldDB.listInfoField_SAM[2][1] + " ASC, " +
                fieldDB.listInfoField_SAM[4][1] + " DESC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                // Skip flags from GetNoUsedData are indexed by position in this one-month view.
                int[] ckUsed = GetNoUsedData(tb_SAMData, 1);
                for (int i = 0; i < tb_SAMData.DefaultView.Count; i++)
                {
                    DataRow drow = tb_SAMData.DefaultView[i].Row;
                    Object[] arrObj11 = drow.ItemArray;

                    curDataYear = arrObj11[236].ToString().Substring(9, 4);

                    if (ckUsed[i] == 1) { continue; }

                    #region 장기입원
                    // The score and grade are reset for each row before any rule is tested.
                    점수 = 0;
                    등급 = "";
                    #region 의료최고도 점수 합산
                    // The value "8" scores 5, and any other value scores itself plus 1. Example:
                    // 66=0, 67=2, 69=8, 71=3 gives 1+3+5+4 = 13. A blank or non-numeric value
                    // makes Convert.ToInt32 throw.
                    if (arrObj11[66].ToString() == "8") { 점수 += 5; }
                    else { 점수 += Convert.ToInt32(arrObj11[66].ToString()) + 1; }

                    if (arrObj11[67].ToString() == "8") { 점수 += 5; }
                    else { 점수 += Convert.ToInt32(arrObj11[67].ToString()) + 1; }

                    if (arrObj11[69].ToString() == "8") { 점수 += 5; }
                    else { 점수 += Convert.ToInt32(arrObj11[69].ToString()) + 1; }

                    if (arrObj11[71].ToString() == "8") { 점수 += 5; }
                    else { 점수 += Convert.ToInt32(arrObj11[71].ToString()) + 1; }
                    #endregion
                    #region 의료최고도
                    // 의료최고도 needs a score of 11 or more and a "1" in any of columns 33, 226 or
                    // 223. The example score of 13 qualifies if one of them is set.
                    if ((점수 >= 11) && 
                        (arrObj11[33].ToString() == "1" 
                        || arrObj11[226].ToString() == "1" 
                        || arrObj11[223].ToString() == "1"))
                    {
                        _list의료최고도.Add(arrObj11[1].ToString().Trim());
                        등급 = "의료최고도";
                    }
                    #endregion
                    #region 의료고도
                    // This block runs only for rows that did not reach 의료최고도. Any one flag below
                    // at 1 grants 의료고도.
                    if (등급 == "")
                    {
                        // Most items here need a score of at least 18. n욕창, n발열, n화상, n통증, n경관영양,
                        // n기관절개 and n산소요법 have no score condition; n당뇨발 needs at least 9, and n인공호흡기
                        // needs 10 or less.
                        int n뇌성마비 = (Convert.ToInt32(arrObj11[120].ToString()) == 1 && 점수 >= 18) ? 1 : 0;
                        // Spinal injury also needs a "1" in at least one of columns 117, 118 or
                        // 119.
                        int n척수손상 = (Convert.ToInt32(arrObj11[123].ToString()) == 1 && 점수 >= 18
                            && (Convert.ToInt32(arrObj11[117].ToString()) == 1
                                || Convert.ToInt32(arrObj11[118].ToString()) == 1
                                || Convert.ToInt32(arrObj11[119].ToString()) == 1)) ? 1 : 0;
                        int n사지마비 = (Convert.ToInt32(arrObj11[118].ToString()) == 1 && 점수 >= 18) ? 1 : 0;
                        int n편마비 = (Convert.ToInt32(arrObj11[119].ToString()) == 1 && 점수 >= 18) ? 1 : 0;
                        int n파킨슨 = (Convert.ToInt32(arrObj11[122].ToString()) == 1 && 점수 >= 18) ? 1 : 0;
                        int n희귀난치 = ((Convert.ToInt32(arrObj11[124].ToString()) == 1
                                || Convert.ToInt32(arrObj11[125].ToString()) == 1
                                || Convert.ToInt32(arrObj11[127].ToString()) == 1
                                || Convert.ToInt32(arrObj11[128].ToString()) == 1
                                || Convert.ToInt32(arrObj11[129].ToString()) == 1
                                || Convert.ToInt32(arrObj11[130].ToString()) == 1
                                || Convert.ToInt32(arrObj11[131].ToString()) == 1
                                || Convert.ToInt32(arrObj11[132].ToString()) == 1
                                || Convert.ToInt32(arrObj11[133].ToString()) == 1) && 점수 >= 18) ? 1 : 0;
                        int n면역결핍 = (Convert.ToInt32(arrObj11[134].ToString()) == 1 && 점수 >= 18) ? 1 : 0;
                        int n다발경화증 = (Convert.ToInt32(arrObj11[126].ToString()) == 1 && 점수 >= 18) ? 1 : 0;
                        // The sum of columns 196 to 199 must be at least 2, and at least one of
                        // columns 182, 183, 186 or 187 must be 1 or more.
                        int n욕창 = (Convert.ToInt32(arrObj11[196].ToString()) + Convert.ToInt32(arrObj11[197].ToString()) + Convert.ToInt32(arrObj11[198].ToString()) + Convert.ToInt32(arrObj11[199].ToString()) >= 2 &&
                            (Convert.ToInt32(arrObj11[182].ToString()) >= 1 || Convert.ToInt32(arrObj11[183].ToString()) >= 1 ||
                                 Convert.ToInt32(arrObj11[186].ToString()) >= 1 || Convert.ToInt32(arrObj11[187].ToString()) >= 1)) ? 1 : 0;
                        // A blank column 171 is set to "2", so Convert.ToInt32 reads a number that
                        // fails the "== 1" test instead of throwing.
                        if (arrObj11[171].ToString().Trim() == "") arrObj11[171] = "2";
                        // Fever needs columns 149 and 151 at 1, any of 153, 154 or 171 at 1, and
                        // column 152 at 3 or more.
                        int n발열 = (Convert.ToInt32(arrObj11[149].ToString()) == 1
                            && Convert.ToInt32(arrObj11[151].ToString()) == 1
                            && (Convert.ToInt32(arrObj11[153].ToString()) == 1
                                || Convert.ToInt32(arrObj11[154].ToString()) == 1
                                || Convert.ToInt32(arrObj11[171].ToString()) == 1
                            )
                            && Convert.ToInt32(arrObj11[152].ToString()) >= 3) ? 1 : 0;
                        int n화상 = (Convert.ToInt32(arrObj11[191].ToString()) == 1
                            && Convert.ToInt32(arrObj11[206].ToString()) == 1) ? 1 : 0;
                        int n통증 = 0;
                        // Pain here needs column 158 equal to 2, a "1" in column 162, and 159 or
                        // 160 at 7 or more or 161 at 4 or more.
                        if (Convert.ToInt32(arrObj11[158]) == 2
                            && ((Convert.ToInt32(arrObj11[159]) >= 7 || Convert.ToInt32(arrObj11[160]) >= 7 || Convert.ToInt32(arrObj11[161]) >= 4) && Convert.ToInt32(arrObj11[162]) == 1)
                            ) { n통증 = 1; }
                        // Blank fields 178 and 179 count as 0, so the n경관영양 test fails on them
                        // instead of throwing.
                        if (arrObj11[178].ToString().Trim() == "") arrObj11[178] = "0";
                        if (arrObj11[179].ToString().Trim() == "") arrObj11[179] = "0";
                        // Tube feeding needs column 176 at 1 and column 177 at 7 or more. Column
                        // 178 must be at least 3, or exactly 2 with column 179 at least 2.
                        // Example: 178=2 and 179=1 fails.
                        int n경관영양 = (Convert.ToInt32(arrObj11[176]) == 1
                            && (Convert.ToInt32(arrObj11[178]) >= 3 ||
                                (Convert.ToInt32(arrObj11[178]) == 2 && Convert.ToInt32(arrObj11[179]) >= 2))
                            && Convert.ToInt32(arrObj11[177]) >= 7) ? 1 : 0;
                        int n기관절개 = (Convert.ToInt32(arrObj11[222].ToString()) == 1) ? 1 : 0;
                        int n당뇨발 = (Convert.ToInt32(arrObj11[107]) == 1
                            && Convert.ToInt32(arrObj11[194]) == 1
                            && Convert.ToInt32(arrObj11[202]) == 1
                            && Convert.ToInt32(arrObj11[203]) == 1 && 점수 >= 9) ? 1 : 0;
                        // Column 218 times 10 must be at most 900, so 88.5 passes (885) and 90.1
                        // fails (901). Columns 217 at 1 and 219 at 7 or more are also required.
                        int n산소요법 = (Convert.ToInt32(arrObj11[217].ToString()) == 1
                            && Convert.ToDecimal(arrObj11[218].ToString()) * 10 <= 900
                            && Convert.ToInt32(arrObj11[219]) >= 7) ? 1 : 0;
                        // Rows with 223 or 226 at 1 and a score of 11 or more already took 의료최고도,
                        // so this covers the same columns at 10 or below. In effect, either column
                        // set places a row in at least 의료고도.
                        int n인공호흡기 = (Convert.ToInt32(arrObj11[223]) == 1 || Convert.ToInt32(arrObj11[226]) == 1) && 점수 <= 10 ? 1 : 0;
                        // The negated "< 1" test passes when at least one flag above is 1.
                        if (!(n뇌성마비 + n척수손상 + n사지마비 + n편마비
                            + n파킨슨 + n희귀난치 + n면역결핍 + n다발경화증
                            + n욕창 + n발열
                            + n화상 + n통증 + n경관영양 + n기관절개 + n당뇨발 + n산소요법 + n인공호흡기 < 1))
                        {
                            _list의료고도.Add(arrObj11[1].ToString().Trim());
                            등급 = "의료고도";
                        }
                    }
                    #endregion
                    #region 의료중도
                    // This block runs only for rows that reached neither higher grade, and any one
                    // flag at 1 grants 의료중도.
                    if (등급 == "")
                    {
                        // The diagnosis items n뇌성마비 to n다발경화증 need a score from 11 to 17. A
                        // patient at 18 or above who missed 의료고도 can still qualify through the
                        // items without a score condition.
                        int n뇌성마비 = (Convert.ToInt32(arrObj11[120].ToString()) == 1 && (점수 >= 11 && 점수 <= 17)) ? 1 : 0;
                        int n척수손상 = (Convert.ToInt32(arrObj11[123].ToString()) == 1 && (점수 >= 11 && 점수 <= 17)
                            && (Convert.ToInt32(arrObj11[117].ToString()) == 1
                                || Convert.ToInt32(arrObj11[118].ToString()) == 1
                                || Convert.ToInt32(arrObj11[119].ToString()) == 1)) ? 1 : 0;
                        int n사지마비 = (Convert.ToInt32(arrObj11[118].ToString()) == 1 && (점수 >= 11 && 점수 <= 17)) ? 1 : 0;
                        int n편마비 = (Convert.ToInt32(arrObj11[119].ToString()) == 1 && (점수 >= 11 && 점수 <= 17)) ? 1 : 0;
                        int n파킨슨 = (Convert.ToInt32(arrObj11[122].ToString()) == 1 && (점수 >= 11 && 점수 <= 17)) ? 1 : 0;
                        int n희귀난치 = ((Convert.ToInt32(arrObj11[124].ToString()) == 1
                                || Convert.ToInt32(arrObj11[125].ToString()) == 1
                                || Convert.ToInt32(arrObj11[127].ToString()) == 1
                                || Convert.ToInt32(arrObj11[128].ToString()) == 1
                                || Convert.ToInt32(arrObj11[129].ToString()) == 1
                                || Convert.ToInt32(arrObj11[130].ToString()) == 1
                                || Convert.ToInt32(arrObj11[131].ToString()) == 1
                                || Convert.ToInt32(arrObj11[132].ToString()) == 1
                                || Convert.ToInt32(arrObj11[133].ToString()) == 1) && (점수 >= 11 && 점수 <= 17)) ? 1 : 0;
                        int n면역결핍 = (Convert.ToInt32(arrObj11[134].ToString()) == 1 && (점수 >= 11 && 점수 <= 17)) ? 1 : 0;
                        int n다발경화증 = (Convert.ToInt32(arrObj11[126]) == 1 && (점수 >= 11 && 점수 <= 17)) ? 1 : 0;
                        // This keeps the same test on columns 196 to 199, but the second part
                        // looks at columns 181 and 185 instead of the 의료고도 columns.
                        int n욕창 = (Convert.ToInt32(arrObj11[196].ToString()) + Convert.ToInt32(arrObj11[197].ToString()) + Convert.ToInt32(arrObj11[198].ToString()) + Convert.ToInt32(arrObj11[199].ToString()) >= 2 &&
                            (Convert.ToInt32(arrObj11[181].ToString()) >= 1 || Convert.ToInt32(arrObj11[185].ToString()) >= 1)) ? 1 : 0;
                        // Needs columns 107 and 108 at 1 and column 208 at 2.
                        int n인슐린 = (Convert.ToInt32(arrObj11[107]) == 1 && Convert.ToInt32(arrObj11[108]) == 1 &&
                            Convert.ToInt32(arrObj11[208]) == 2) ? 1 : 0;
                        int n통증 = 0;
                        // Pain qualifies in either of two ways. One is column 158 equal to 2, 162
                        // equal to 1, and 159 or 160 at 4 or more or 161 at 3 or more. The other
                        // is 158 at 1 or more with 163 equal to 1.
                        if ((Convert.ToInt32(arrObj11[158]) == 2
                            && ((Convert.ToInt32(arrObj11[159]) >= 4 || Convert.ToInt32(arrObj11[160]) >= 4 || Convert.ToInt32(arrObj11[161]) >= 3) && Convert.ToInt32(arrObj11[162]) == 1))
                            || (Convert.ToInt32(arrObj11[158]) >= 1 && (Convert.ToInt32(arrObj11[163]) == 1))) { n통증 = 1; }
                        // Needs column 212 at 1 and column 213 at 3 or more.
                        int n정맥주사 = (Convert.ToInt32(arrObj11[212]) == 1 && Convert.ToInt32(arrObj11[213]) >= 3) ? 1 : 0;
                        int n네블라이저 = (Convert.ToInt32(arrObj11[220].ToString()) == 1) ? 1 : 0;
                        // Either pair qualifies: columns 193 and 205 both 1, or columns 192 and
                        // 202 both 1.
                        int n개방창 = (((Convert.ToInt32(arrObj11[193]) == 1 && Convert.ToInt32(arrObj11[205]) == 1) || (Convert.ToInt32(arrObj11[192]) == 1 && Convert.ToInt32(arrObj11[202]) == 1))) ? 1 : 0;
                        // Needs column 155 or 156 at 1, together with any of columns 214, 215 or
                        // 216 at 1.
                        int n루관리 = ((Convert.ToInt32(arrObj11[155]) == 1 || Convert.ToInt32(arrObj11[156]) == 1) &&
                                (Convert.ToInt32(arrObj11[214]) == 1 || Convert.ToInt32(arrObj11[215]) == 1 || Convert.ToInt32(arrObj11[216]) == 1)) ? 1 : 0;
                        // Needs any of columns 75, 76 or 77 at 1, plus column 105 at 1 and column
                        // 106 at 7 or more.
                        int n배뇨훈련 = ((Convert.ToInt32(arrObj11[75]) == 1 || Convert.ToInt32(arrObj11[76]) == 1 || Convert.ToInt32(arrObj11[77]) == 1) && 
                            (Convert.ToInt32(arrObj11[105]) == 1 && Convert.ToInt32(arrObj11[106]) >= 7)) ? 1 : 0;
                        // Needs columns 135 and 209 at 1 and at least one of columns 39, 40, 41,
                        // 46, 51 or 52 at 2 or more.
                        int n문제행동 = (Convert.ToInt32(arrObj11[135]) == 1 && Convert.ToInt32(arrObj11[209]) == 1 &&
                            (Convert.ToInt32(arrObj11[39]) >= 2 || Convert.ToInt32(arrObj11[40]) >= 2 || Convert.ToInt32(arrObj11[41]) >= 2 || Convert.ToInt32(arrObj11[46]) >= 2 || Convert.ToInt32(arrObj11[51]) >= 2 || Convert.ToInt32(arrObj11[52]) >= 2)) ? 1 : 0;

                        // As in the block above, a sum of 1 or more grants the grade.
                        if (!(n뇌성마비 + n척수손상 + n사지마비 + n편마비 + n파킨슨 + n희귀난치 +
                            n면역결핍 + n다발경화증 + n욕창 + n인슐린 + n통증 + n정맥주사 + n네블라이저 + n개방창 + n루관리 + n배뇨훈련 + n문제행동 < 1))
                        {
                            _list의료중도.Add(arrObj11[1].ToString().Trim());
                            등급 = "의료중도";
                        }
                    }
                    #endregion
                    #region 등급 외 환자 : 입원일수 181일 이상 체크
                    // Every row without a grade is counted in _listLongAdmPat, which is the base
                    // the long-stay cases are counted against.
                    if (등급 == "")
                    {
                        _listLongAdmPat.Add(arrObj11[1].ToString().Trim());
                        // GetCheckDate's first three entries are joined as year-month-day and
                        // parsed. A result that does not parse makes Convert.ToDateTime throw.
                        string[] checkDate1 = this.GetCheckDate(arrObj11[3].ToString());
                        DateTime day1 = Convert.ToDateTime(checkDate1[0] + "-" + checkDate1[1] + "-" + checkDate1[2]);
                        string[] checkDate2 = this.GetCheckDate(arrObj11[4].ToString());
                        DateTime day2 = Convert.ToDateTime(checkDate2[0] + "-" + checkDate2[1] + "-" + checkDate2[2]);
                        // The day count includes both end dates. Column 3 at January 1 and column
                        // 4 at June 30 of a non-leap year give 180 + 1 = 181, which qualifies,
                        // while June 29 gives 180.
                        TimeSpan t = day2 - day1;
                        // A "1" in column 233 also adds the row to _listLongAdm, whatever the day
                        // count.
                        if (t.Days + 1 >= 181 || Convert.ToInt32(arrObj11[233].ToString()) == 1)
                        {
                            _listLongAdm.Add(arrObj11[1].ToString().Trim());
                        }
                    }
                    #endregion
                    #endregion

                }
            }
            #endregion

            #endregion

            // The return value is always the empty string set at the start.
            return resultValue;
        }
    }
}
