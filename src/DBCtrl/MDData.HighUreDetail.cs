/*
 * Turns one month of tb_SAMData evaluations into a display table of Korean text columns. The
 * month's rows are selected and ordered through tb_SAMData.DefaultView, and GetNoUsedData returns
 * a skip mask that follows that view order. Each remaining row then goes through three tests in
 * turn: an else-if chain of four criteria, an evaluation-type gate that may use GetCheckDate and
 * m_이전환자평가표적용제외할것인지, and a catheter check. A row that passes all three has its coded fields turned
 * into text in parallel lists. The newest entry of each list is then copied into a new result row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DradaRel.DBCtrl
{
	public partial class MDData
	{
        #region ProprietyEstimate_highureDetail
        /// <summary>
        /// Builds the high-need list for one month from tb_SAMData, one row per qualifying
        /// evaluation. The criteria are tried in order: bowel control "3", pressure ulcer, coma
        /// with full dependence, then paralysis. The first that matches decides the branch, so no
        /// evaluation is added twice. tb_SAMData.DefaultView is left filtered to the month and
        /// sorted when this returns.
        /// </summary>
        public DataTable ProprietyEstimate_highureDetail(string _year, string _month)
		{

			// Holds the result and is built fresh on every call. Every column is added by name
			// only, so each one has DataType string, and the integer ulcer stages are stored as
			// text.
			DataTable dataTable = new System.Data.DataTable();
			int i = 0;

			// These lists run in parallel, one entry per accepted evaluation. Only the last entry
			// of each is read when a row is built.
			List<string> names = new List<string>();		// 이름
			// Field 2 feeds this list after being cut to its first six characters. It fills the
			// column headed 생년.
			List<string> ages = new List<string>();		// 생년
			// Field 5 feeds this list. The same field also decides the evaluation-type gate in
			// every branch, so only its "2" and "3" values are ever added here.
			List<string> evalTypes = new List<string>();		// 평가구분
			// Field 33 feeds this list. The coma criterion tests the same field, by its text "1".
			List<string> coma = new List<string>();			// 혼수
			// Fields 62 through 71 feed the ten lists from here down to useToilet, in declaration
			// order. So dress takes field 62 and useToilet takes field 71, the same fields the
			// coma criterion requires to be 4 or more.
			List<string> dress = new List<string>();			// 옷벗고입기
			List<string> washFace = new List<string>();		// 세수하기
			List<string> brushTeeth = new List<string>();	// 양치질하기
			List<string> bathe = new List<string>();		// 목욕하기
			List<string> eat = new List<string>();			// 식사하기
			List<string> changePosition = new List<string>();	// 체위변경하기
			List<string> sitUp = new List<string>();		// 일어나앉기
			List<string> moveSeat = new List<string>();		// 옮겨앉기
			List<string> leaveRoom = new List<string>();	// 방밖으로나오기
			List<string> useToilet = new List<string>();	// 화장실사용하기
			// Field 73 feeds this list. Its text "3" is also what selects the first branch of the
			// criteria chain.
			List<string> bowelControl = new List<string>();	// 대변조절
			// These three lists take the fields that the last criterion tests. In that branch at
			// least one of them therefore holds the text for code 1.
			List<string> diplegia = new List<string>();	// 사지마비
			List<string> paraparesis = new List<string>();	// 하지마비
			List<string> spineDamage = new List<string>();	// 척수손상
            // Fields 182 and 183 feed these two lists as ints. The same two fields decide the
            // pressure ulcer criterion, so in that branch at least one of the two entries is 1 or
            // more.
            List<int> pressureUlcer3 = new List<int>();			// 압박궤양3단계
			List<int> pressureUlcer4 = new List<int>();			// 압박궤양4단계
			// Field 81 feeds this list. The check that every branch makes before building a row
			// also reads this field.
			List<string> catheter = new List<string>();		// 유치도뇨관삽입

			string _p1 = "";
			string _p2 = "";

			//----------------------------------------------------------------------------------------------------
			string year = Convert.ToInt32(_year).ToString("0###");
			// The year pads to four digits and the month to two, so "2017" and "3" give the key
			// "201703". The row filter compares it with six characters of field 236 starting at
			// position 10. A non-numeric year or month throws FormatException here.
			string month = Convert.ToInt32(_month).ToString("0#");
			//----------------------------------------------------------------------------------------------------

			this.tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + year + month + "'";
			// The filter and sort must both be set before GetNoUsedData is called, because cnt is
			// read by the same index j as DefaultView. Changing the filter or sort afterwards
			// would make cnt mark the wrong rows. Rows are ordered by field 236, then fields 1 and
			// 2 ascending, then field 4 descending.
			this.tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC, " + fieldDB.listInfoField_SAM[2][1] + " ASC, " + fieldDB.listInfoField_SAM[4][1] + " DESC";

			// The row assignments index columns by these exact names. A name changed here but not
			// there throws ArgumentException at the first accepted row.
			dataTable.Columns.Add("이름");
			// Filled with the first six characters of field 2.
			dataTable.Columns.Add("생년");

			//----------------------------
			dataTable.Columns.Add("평가구분");
			// Filled from field 33. The coma criterion needs this field's text to be "1" together
			// with high daily-living codes.
			dataTable.Columns.Add("혼수");
			//----------------------------
			dataTable.Columns.Add("옷벗고입기");
			// Together with 옷벗고입기 above, the daily-living columns through 화장실사용하기 take fields 62
			// to 71 in this order. They all use the same code-to-text table.
			dataTable.Columns.Add("세수하기");
			dataTable.Columns.Add("양치질하기");
			dataTable.Columns.Add("목욕하기");
			dataTable.Columns.Add("식사하기");
			dataTable.Columns.Add("체위변경하기");
			dataTable.Columns.Add("일어나앉기");
			dataTable.Columns.Add("옮겨앉기");	
            dataTable.Columns.Add("방밖으로나오기");
			dataTable.Columns.Add("화장실사용하기");
			// Filled from field 73, whose text "3" is the first criterion tried.
			dataTable.Columns.Add("대변조절");
			dataTable.Columns.Add("사지마비");
			dataTable.Columns.Add("하지마비");
			dataTable.Columns.Add("척수손상");
			// These two columns receive ints from pressureUlcer3 and pressureUlcer4. Because the
			// columns are string-typed, the row stores them as text, so a stage value of 2 reads
			// back as "2".
			dataTable.Columns.Add("압박궤양3단계");
			dataTable.Columns.Add("압박궤양4단계");
			// The row assignments fill columns by name. The order of the Columns.Add calls
			// therefore only sets the column order of the returned table.
			dataTable.Columns.Add("유치도뇨관삽입");

			
			// With no evaluations in the chosen month, the table is returned with its columns and
			// no rows.
			if (this.tb_SAMData.DefaultView.Count > 0)
			{
				// cnt holds one entry per row of the filtered, sorted view, and an entry of 1
				// drops that row. It must be at least DefaultView.Count long or the loop throws
				// IndexOutOfRangeException.
				int[] cnt = this.GetNoUsedData(this.tb_SAMData, 1);

				// The bound is re-read on each pass but stays fixed, because the loop adds rows
				// only to dataTable and never changes tb_SAMData or its view.
				for (int j = 0; j < this.tb_SAMData.DefaultView.Count; j++)
				{
					// DefaultView[j] follows the filter and sort, so j is a position in the view,
					// not in tb_SAMData.Rows. The numeric indexes into itemArray below are column
					// positions in tb_SAMData and must stay in step with that table's column
					// layout.
					DataRow dRow = this.tb_SAMData.DefaultView[j].Row;
					object[] itemArray = dRow.ItemArray;	

					// Skipped rows are dropped before any date parsing, so they never reach the
					// parse errors below.
					if (cnt[j] == 1)
						continue;

					// Element 0 of GetCheckDate's result is parsed as the year and element 1 as
					// the month. int.Parse throws FormatException if either is not numeric. This
					// runs for every row not skipped, before any criterion is checked.
					int nYear = int.Parse( this.GetCheckDate(itemArray[3].ToString())[0]);
					// The same field 3 text is passed to GetCheckDate a second time for the month,
					// so both calls must split it the same way.
					int nMonth = int.Parse( this.GetCheckDate(itemArray[3].ToString())[1]);
					// Moves field 3's month forward by one, rolling December into January of the
					// next year: 2016-12 becomes 2017-01. The result is only compared with field
					// 4's month in the type "3" test.
					nMonth++;
					if(nMonth > 12)
					{
						nMonth  = 1;
						nYear++;
					}
					// Field 4's year and month are used only in the type "3" comparison with the
					// shifted field 3 month.
					int nYear2 = int.Parse( this.GetCheckDate(itemArray[4].ToString())[0]);
					// Like field 3, field 4 goes through GetCheckDate twice. It must parse as
					// numbers for every row that is not skipped, even if the row then fails every
					// criterion.
					int nMonth2 = int.Parse( this.GetCheckDate(itemArray[4].ToString())[1]);

					//2017.01.09 욕창범위 유치도뇨관 추가
					if (itemArray[73].ToString() == "3")
					{
						// Only evaluation types "2" and "3" pass. Type "2" always passes, and type
						// "3" passes when m_이전환자평가표적용제외할것인지 is false. When it is true, type "3"
						// passes only if field 4's year and month differ from the month after
						// field 3. Example: under the flag, a type "3" row with field 3 in 2016-12
						// and field 4 in 2017-01 is dropped. The criteria form an else-if chain,
						// so a row whose field 73 is "3" but fails here or at the catheter check
						// is never tried against the ulcer, coma or paralysis tests.
						if ((itemArray[5].ToString() == "2" || (!m_이전환자평가표적용제외할것인지 && itemArray[5].ToString() == "3")) || ((m_이전환자평가표적용제외할것인지 && itemArray[5].ToString() == "3") && (nYear != nYear2 || nMonth != nMonth2)))
						{
                            // Every branch also requires field 81 to be "1", so the catheter
                            // column is always "삽입" in the result.
                            if (itemArray[81].ToString() == "1") 
							{
								// Field 1 is trimmed of leading and trailing spaces before it is
								// stored, so padded names appear without them in the result.
								names.Add(itemArray[1].ToString().Trim());
								// Takes the first six characters of field 2, and a shorter value
								// throws ArgumentOutOfRangeException.
								ages.Add(itemArray[2].ToString().Substring(0, 6));
									
								// Evaluation type codes 1, 2 and 3 map to display text.
								switch (Convert.ToInt32(itemArray[5]))
								{
									// Only text "2" or "3" in field 5 gets past the gate above, so
									// case 1 is not reached from it. Type 2 rows show 계속입원평가 and
									// type 3 rows show 이전환자평가표적용.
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

								// Field 33 is not tested on the way into this branch, so either
								// coma code can appear in rows admitted by bowel control.
								switch (Convert.ToInt32(itemArray[33]))
								{
									case 0:
										coma.Add("아님");
										break;
									case 1:
										coma.Add("혼수");
										break;
								}

								// Daily-living answers use codes 0 to 4 plus 8, and the same
								// mapping repeats for fields 62 through 71.
								switch (Convert.ToInt32(itemArray[62]))
								{
									// Convert.ToInt32 on an object throws InvalidCastException for
									// DBNull and FormatException for non-numeric text. Every field
									// switched on in these blocks must therefore hold a number for
									// each accepted row, or the whole call stops here.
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
									// Code 8 is the only value above 4 that has a text. A code of
									// 5, 6, 7 or 9 matches no case and adds nothing to the list.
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

								// Bowel control uses codes 0 to 3. In this branch the value is
								// always 3, shown as "조절 못함".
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

								switch (Convert.ToInt32(itemArray[81]))
								{
									case 0:
										catheter.Add("안함");
										break;
									case 1:
										catheter.Add("삽입");
										break;
								}

								// Field 118 fills the 사지마비 column, field 117 the 하지마비 column and
								// field 123 the 척수손상 column.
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

								switch (Convert.ToInt32(itemArray[123]))
								{
									case 0:
										spineDamage.Add("아님");
										break;
									case 1:
										spineDamage.Add("척수손상");
										break;		
								}
								
								// The stage values are stored as ints, unlike the text columns. An
								// empty cell gives an empty string, and Convert.ToInt32 throws
								// FormatException on it.
								pressureUlcer3.Add(Convert.ToInt32(itemArray[182].ToString()));								
								// Stage 4 comes from field 183 and fills 압박궤양4단계. Both stage
								// values are recorded in every branch, not only the ulcer branch.
								pressureUlcer4.Add(Convert.ToInt32(itemArray[183].ToString()));
								
								i++;
				
								// NewRow returns a row with the table's columns but does not
								// attach it. The row joins the table only at Rows.Add below, so an
								// exception while it is being filled adds nothing for this
								// evaluation.
								DataRow row = dataTable.NewRow();			
									
								// Each row reads the last entry of each list, so every switch
								// above must add exactly one entry per accepted evaluation. A code
								// outside the listed cases adds nothing. The row then takes the
								// previous evaluation's text, or throws
								// ArgumentOutOfRangeException while that list is still empty.
								row["이름"] = names[names.Count - 1];
								// Field 2 was already cut to six characters when it was added to
								// ages, so a shorter value failed before this point.
								row["생년"] = ages[ages.Count - 1];
								
                                //-----------------------------------------------------
								row["평가구분"] = evalTypes[evalTypes.Count - 1];
	
								row["혼수"] = coma[coma.Count - 1];				
	
								//-----------------------------------------------------
								row["옷벗고입기"] = dress[dress.Count - 1];
			
								row["세수하기"] = washFace[washFace.Count - 1];
							
								row["양치질하기"] = brushTeeth[brushTeeth.Count - 1];
							
								row["목욕하기"] = bathe[bathe.Count - 1];
				
								row["식사하기"] = eat[eat.Count - 1];
				
								row["체위변경하기"] = changePosition[changePosition.Count - 1];
				
								row["일어나앉기"] = sitUp[sitUp.Count - 1];
				
								row["옮겨앉기"] = moveSeat[moveSeat.Count - 1];
				

								row["방밖으로나오기"] = leaveRoom[leaveRoom.Count - 1];				
								
								row["화장실사용하기"] = useToilet[useToilet.Count - 1];
				
								// This branch admitted the row by bowel control alone. The other
								// criterion fields may still hold qualifying values, but because
								// the chain stops at the first match the row is added only once.
								// Example: a row with field 73 "3" and ulcer stage 2 appears once,
								// through this branch.
								row["대변조절"] = bowelControl[bowelControl.Count - 1];

								row["사지마비"] = diplegia[diplegia.Count - 1];
			
								row["하지마비"] = paraparesis[paraparesis.Count - 1];
				
								row["척수손상"] = spineDamage[spineDamage.Count - 1];
				
								row["압박궤양3단계"] = pressureUlcer3[pressureUlcer3.Count - 1];
							
								row["압박궤양4단계"] = pressureUlcer4[pressureUlcer4.Count - 1];
								
								row["유치도뇨관삽입"] = catheter[catheter.Count - 1];
  
								// Rows are appended in view order, so the result keeps the sort
								// set on the view.
								dataTable.Rows.Add(row);			 

							}
						}

					}
					else if (Convert.ToInt32(itemArray[182]) >= 1 || Convert.ToInt32(itemArray[183]) >= 1)
					{
						// Pressure ulcer criterion: this is reached only when field 73 is not "3".
						// Either the stage 3 value in field 182 or the stage 4 value in field 183
						// must be at least 1. Both are converted with Convert.ToInt32, so a DBNull
						// cell throws InvalidCastException in the test above.
						if ((itemArray[5].ToString() == "2" || (!m_이전환자평가표적용제외할것인지 && itemArray[5].ToString() == "3")) || ((m_이전환자평가표적용제외할것인지 && itemArray[5].ToString() == "3") && (nYear != nYear2 || nMonth != nMonth2)))
						{
							// The ulcer test used ||, so field 183 is converted only when field
							// 182 is below 1. Example: field 182 = 2 passes at once, while 182 = 0
							// with 183 = 1 passes on the second comparison. The type gate and
							// catheter check then apply exactly as in the first branch.
							if (itemArray[81].ToString() == "1") 
							{
								// The same field-to-text mapping as the first branch is written
								// out again. A change to any code table must be made in all four
								// branches, or rows from different criteria will show different
								// text for the same code.
								names.Add(itemArray[1].ToString().Trim());
								ages.Add(itemArray[2].ToString().Substring(0, 6));
									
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

								switch (Convert.ToInt32(itemArray[33]))
								{
									case 0:
										coma.Add("아님");
										break;
									case 1:
										coma.Add("혼수");
										break;
								}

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

								// Rows whose field 73 text is exactly "3" were taken by the first
								// branch before the ulcer test ran.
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

								switch (Convert.ToInt32(itemArray[81]))
								{
									case 0:
										catheter.Add("안함");
										break;
									case 1:
										catheter.Add("삽입");
										break;
								}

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

								switch (Convert.ToInt32(itemArray[123]))
								{
									case 0:
										spineDamage.Add("아님");
										break;
									case 1:
										spineDamage.Add("척수손상");
										break;		
								}
								
								// In this branch at least one stage is 1 or more. Example: 182 = 0
								// and 183 = 2 gives 압박궤양3단계 "0" and 압박궤양4단계 "2". Field 182 was
								// already converted in the test, but field 183 may not have been.
								// If field 183 is DBNull, its empty text throws FormatException
								// here.
								pressureUlcer3.Add(Convert.ToInt32(itemArray[182].ToString()));
								pressureUlcer4.Add(Convert.ToInt32(itemArray[183].ToString()));
								
								i++;
								
								// Rows from all four branches go into the same table in view
								// order, so rows admitted by different criteria are mixed rather
								// than grouped.
								DataRow row = dataTable.NewRow();			
									
								row["이름"] = names[names.Count - 1];
								row["생년"] = ages[ages.Count - 1];
																
								//-----------------------------------------------------
								row["평가구분"] = evalTypes[evalTypes.Count - 1];
	
								row["혼수"] = coma[coma.Count - 1];

                                //-----------------------------------------------------
								row["옷벗고입기"] = dress[dress.Count - 1];
			
								row["세수하기"] = washFace[washFace.Count - 1];
							
								row["양치질하기"] = brushTeeth[brushTeeth.Count - 1];
							
								row["목욕하기"] = bathe[bathe.Count - 1];
				
								row["식사하기"] = eat[eat.Count - 1];
				
								row["체위변경하기"] = changePosition[changePosition.Count - 1];
				
								row["일어나앉기"] = sitUp[sitUp.Count - 1];
				
								row["옮겨앉기"] = moveSeat[moveSeat.Count - 1];
				

								row["방밖으로나오기"] = leaveRoom[leaveRoom.Count - 1];				
								
								row["화장실사용하기"] = useToilet[useToilet.Count - 1];
				
								row["대변조절"] = bowelControl[bowelControl.Count - 1];

								row["사지마비"] = diplegia[diplegia.Count - 1];
			
								row["하지마비"] = paraparesis[paraparesis.Count - 1];
				
								row["척수손상"] = spineDamage[spineDamage.Count - 1];
				
								row["압박궤양3단계"] = pressureUlcer3[pressureUlcer3.Count - 1];
							
								row["압박궤양4단계"] = pressureUlcer4[pressureUlcer4.Count - 1];
								
								row["유치도뇨관삽입"] = catheter[catheter.Count - 1];
  
								dataTable.Rows.Add(row);			 

							}
						}
					}
					else if (itemArray[33].ToString() == "1" &&				(Convert.ToInt32(itemArray[62]) >= 4 &&
																					Convert.ToInt32(itemArray[63]) >= 4 &&
																					Convert.ToInt32(itemArray[64]) >= 4 &&
																					Convert.ToInt32(itemArray[65]) >= 4 &&
																					Convert.ToInt32(itemArray[66]) >= 4 &&
																					Convert.ToInt32(itemArray[67]) >= 4 &&
																					Convert.ToInt32(itemArray[68]) >= 4 &&
																					Convert.ToInt32(itemArray[69]) >= 4 &&
																					Convert.ToInt32(itemArray[70]) >= 4 &&
																					Convert.ToInt32(itemArray[71]) >= 4)
																					)
					{
						// Coma criterion: field 33 must be "1" and every daily-living code in
						// fields 62 through 71 must be at least 4. Code 8 ("행위 발생안함") also passes,
						// so a row mixing 4 and 8 qualifies. This is reached only when the bowel
						// and ulcer tests both failed.
						if ((itemArray[5].ToString() == "2" || (!m_이전환자평가표적용제외할것인지 && itemArray[5].ToString() == "3")) || ((m_이전환자평가표적용제외할것인지 && itemArray[5].ToString() == "3") && (nYear != nYear2 || nMonth != nMonth2)))
						{
                            // The coma test used &&, so fields 62 to 71 were converted only for
                            // rows whose field 33 text was "1". Example: field 33 "1" with fields
                            // 62 to 71 all at 4 passes. If one of those fields is at 3, the row
                            // moves on to the paralysis test.
                            if (itemArray[81].ToString() == "1") 
							{
								names.Add(itemArray[1].ToString().Trim());
								ages.Add(itemArray[2].ToString().Substring(0, 6));
									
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

								// Only case 1 is reached here, since the coma test required field
								// 33's text to be "1".
								switch (Convert.ToInt32(itemArray[33]))
								{
									case 0:
										coma.Add("아님");
										break;
									case 1:
										coma.Add("혼수");
										break;
								}

								// Each daily-living code in this branch passed the >= 4 test, so
								// only cases 4 and 8 can match. A value such as 5 passes the test
								// but adds no entry, and the rule stated at the first branch's row
								// assignments then applies.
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

								// Field 73 is not "3" here and both ulcer stages are below 1,
								// because the two earlier tests failed for this row.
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

								switch (Convert.ToInt32(itemArray[81]))
								{
									case 0:
										catheter.Add("안함");
										break;
									case 1:
										catheter.Add("삽입");
										break;
								}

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

								switch (Convert.ToInt32(itemArray[123]))
								{
									case 0:
										spineDamage.Add("아님");
										break;
									case 1:
										spineDamage.Add("척수손상");
										break;		
								}
								
								// Both values are below 1 in this branch because the ulcer test
								// failed first, so these columns hold values such as "0".
								pressureUlcer3.Add(Convert.ToInt32(itemArray[182].ToString()));
								pressureUlcer4.Add(Convert.ToInt32(itemArray[183].ToString()));
								
								i++;

								DataRow row = dataTable.NewRow();			
									
								row["이름"] = names[names.Count - 1];
								row["생년"] = ages[ages.Count - 1];
								
								
								//-----------------------------------------------------
								row["평가구분"] = evalTypes[evalTypes.Count - 1];
	
								row["혼수"] = coma[coma.Count - 1];

                                //-----------------------------------------------------
								row["옷벗고입기"] = dress[dress.Count - 1];
			
								row["세수하기"] = washFace[washFace.Count - 1];
							
								row["양치질하기"] = brushTeeth[brushTeeth.Count - 1];
							
								row["목욕하기"] = bathe[bathe.Count - 1];
				
								row["식사하기"] = eat[eat.Count - 1];
				
								row["체위변경하기"] = changePosition[changePosition.Count - 1];
				
								row["일어나앉기"] = sitUp[sitUp.Count - 1];
				
								row["옮겨앉기"] = moveSeat[moveSeat.Count - 1];
				

								row["방밖으로나오기"] = leaveRoom[leaveRoom.Count - 1];				
								
								row["화장실사용하기"] = useToilet[useToilet.Count - 1];
				
								row["대변조절"] = bowelControl[bowelControl.Count - 1];

								row["사지마비"] = diplegia[diplegia.Count - 1];
			
								row["하지마비"] = paraparesis[paraparesis.Count - 1];
				
								row["척수손상"] = spineDamage[spineDamage.Count - 1];
				
								row["압박궤양3단계"] = pressureUlcer3[pressureUlcer3.Count - 1];
							
								row["압박궤양4단계"] = pressureUlcer4[pressureUlcer4.Count - 1];
								
								row["유치도뇨관삽입"] = catheter[catheter.Count - 1];
  
								// Coma rows are added through the same path as the others. A row
								// that reaches this point has also passed the type gate and the
								// catheter check.
								dataTable.Rows.Add(row);			 

							}
						}

					}
					else if (itemArray[118].ToString() == "1" || itemArray[117].ToString() == "1" || itemArray[123].ToString() == "1")
					{
						// Paralysis criterion: field 118, 117 or 123 equal to "1" qualifies. This
						// is reached only when the bowel, ulcer and coma tests all failed.
						if ((itemArray[5].ToString() == "2" || (!m_이전환자평가표적용제외할것인지 && itemArray[5].ToString() == "3")) || ((m_이전환자평가표적용제외할것인지 && itemArray[5].ToString() == "3") && (nYear != nYear2 || nMonth != nMonth2)))
						{
							// As in every branch, the catheter check comes after the type gate. A
							// paralysis row whose field 81 text is not "1" is dropped even though
							// it meets the criterion.
							if (itemArray[81].ToString() == "1") 
							{
								// Reached only when field 73 is not "3", both ulcer stages are
								// below 1 and the coma test failed, so the row qualifies by
								// paralysis alone.
								names.Add(itemArray[1].ToString().Trim());
								ages.Add(itemArray[2].ToString().Substring(0, 6));
									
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

								switch (Convert.ToInt32(itemArray[33]))
								{
									case 0:
										coma.Add("아님");
										break;
									case 1:
										coma.Add("혼수");
										break;
								}

								// No criterion on the daily-living codes applied on the way to
								// this branch. Any value from the code table can appear here, and
								// a code outside it adds no entry.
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

								switch (Convert.ToInt32(itemArray[81]))
								{
									case 0:
										catheter.Add("안함");
										break;
									case 1:
										catheter.Add("삽입");
										break;
								}

								// At least one of fields 118, 117 and 123 has the text "1" here.
								// Example: 118 "0", 117 "1" and 123 "0" give 아님, 하지마비 and 아님
								// across the three columns.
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

								switch (Convert.ToInt32(itemArray[123]))
								{
									case 0:
										spineDamage.Add("아님");
										break;
									case 1:
										spineDamage.Add("척수손상");
										break;		
								}
								
								pressureUlcer3.Add(Convert.ToInt32(itemArray[182].ToString()));
								pressureUlcer4.Add(Convert.ToInt32(itemArray[183].ToString()));
								
								i++;

								DataRow row = dataTable.NewRow();			
									
								row["이름"] = names[names.Count - 1];
								row["생년"] = ages[ages.Count - 1];
								
								
								//-----------------------------------------------------
								row["평가구분"] = evalTypes[evalTypes.Count - 1];
	
								// The coma column can show 혼수 in this branch when the daily-living
								// codes did not all reach 4, because the coma test needs both
								// parts.
								row["혼수"] = coma[coma.Count - 1];

                                //-----------------------------------------------------
								row["옷벗고입기"] = dress[dress.Count - 1];
			
								row["세수하기"] = washFace[washFace.Count - 1];
							
								row["양치질하기"] = brushTeeth[brushTeeth.Count - 1];
							
								row["목욕하기"] = bathe[bathe.Count - 1];
				
								row["식사하기"] = eat[eat.Count - 1];
				
								row["체위변경하기"] = changePosition[changePosition.Count - 1];
				
								row["일어나앉기"] = sitUp[sitUp.Count - 1];
				
								row["옮겨앉기"] = moveSeat[moveSeat.Count - 1];
				

								row["방밖으로나오기"] = leaveRoom[leaveRoom.Count - 1];				
								
								row["화장실사용하기"] = useToilet[useToilet.Count - 1];
				
								row["대변조절"] = bowelControl[bowelControl.Count - 1];

								row["사지마비"] = diplegia[diplegia.Count - 1];
			
								row["하지마비"] = paraparesis[paraparesis.Count - 1];
				
								row["척수손상"] = spineDamage[spineDamage.Count - 1];
				
								// The ulcer stages are below 1 here as well, since the ulcer test
								// failed before the paralysis test was tried.
								row["압박궤양3단계"] = pressureUlcer3[pressureUlcer3.Count - 1];
							
								row["압박궤양4단계"] = pressureUlcer4[pressureUlcer4.Count - 1];
								
								row["유치도뇨관삽입"] = catheter[catheter.Count - 1];
  
								// A row that fails all four criteria falls out of the chain with
								// nothing added. The table therefore lists only rows that match at
								// least one criterion and pass both later checks.
								dataTable.Rows.Add(row);			 

							}
						}						
					}

				}
			}

			// Every accepted row is in the returned table, in view order. Nothing here catches
			// exceptions, so a bad value in any row stops the whole call and no table is returned.
			// The filter and sort set on tb_SAMData.DefaultView remain in either case.
			return dataTable;
		}
		#endregion
	}
}
