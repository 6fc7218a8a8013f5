/*
 * Builds display tables of patient score and assessment data for one year and month. It does this
 * by filtering and sorting the DefaultView of two shared tables, tb_PatientScoreCal and
 * tb_SAMData, then copying chosen columns of the qualifying rows into new string-column
 * DataTables. Every method except IsRightCodeInFile sets RowFilter and Sort on a shared view, then
 * calls GetNoUsedData for a flag array read by the same index as the view, skips flagged rows and
 * tests each remaining row by fixed column positions. The filter and sort stay set after return,
 * so IsRightCodeInFile checks only the rows left visible by the last call that filtered
 * tb_PatientScoreCal. The SAM checks return null when no row falls in the month; otherwise they
 * return a table, possibly empty, holding the rows that meet that check's condition.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        /// <summary>
        /// Returns a 47-column table that is never null, with one row per unflagged score record
        /// whose version key matches the year, month and version. Cells are filled by position, so
        /// the list order below must match the column order.
        /// </summary>
        public DataTable GetViewPatScore(string _year, string _month, string _version)
        {
            DataTable dtRet = new DataTable();

            #region [ Creating DataSheet ]

            //===========================================================================
            // 컬럼 설정
            //===========================================================================
            dtRet.Columns.Clear();
            // The custom formats zero-pad the numbers, so month "3" becomes "03" and year "2024"
            // stays "2024". A non-numeric year or month makes Convert.ToInt32 throw
            // FormatException before any filter is set.
            string fillterYear = Convert.ToInt32(_year).ToString("0###");
            string fillterMonth = Convert.ToInt32(_month).ToString("0#");
            tb_PatientScoreCal.DefaultView.RowFilter = "";;
            // SUBSTRING in a DataColumn expression is 1-based, so this compares the 10 characters
            // starting at the 10th character of field 3 with the built key. For year 2024, month 3
            // and version "12", the key is "202403.L12".
            tb_PatientScoreCal.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 10) = '" + fillterYear + fillterMonth + ".L" + _version + "'";
            // The loop reads rows in this field 1, field 2, field 3 order, and the output keeps
            // that order.
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " + fieldDB.listInfoField_PatScoreCal[3][1] + " ASC";
            // Columns are untyped strings and the list entries below are written into them by
            // index. Adding, removing or reordering a column here needs the same change to the
            // list.
            dtRet.Columns.Add("이름");
            dtRet.Columns.Add("식사하기"); dtRet.Columns.Add("체위변경"); dtRet.Columns.Add("옮겨앉기"); dtRet.Columns.Add("화장실사용"); dtRet.Columns.Add("ADL"); dtRet.Columns.Add("혼수");
            dtRet.Columns.Add("중심정맥"); dtRet.Columns.Add("인공호흡"); dtRet.Columns.Add("뇌성마비"); dtRet.Columns.Add("척추손상"); dtRet.Columns.Add("사지마비");
            dtRet.Columns.Add("편마비"); dtRet.Columns.Add("파킨슨"); dtRet.Columns.Add("신경성질환"); dtRet.Columns.Add("후천성면역결핍증"); dtRet.Columns.Add("다발경화증");
            dtRet.Columns.Add("3·4단계피부"); dtRet.Columns.Add("발열"); dtRet.Columns.Add("2도이상화상"); dtRet.Columns.Add("격렬한통증"); dtRet.Columns.Add("경관영양"); dtRet.Columns.Add("기관절개"); dtRet.Columns.Add("당뇨드레싱");
            dtRet.Columns.Add("산소요법"); dtRet.Columns.Add("최고도/ADL10이하"); dtRet.Columns.Add("뇌성마비2"); dtRet.Columns.Add("척추손상2"); dtRet.Columns.Add("사지마비2");
            dtRet.Columns.Add("편마비2"); dtRet.Columns.Add("파킨슨2"); dtRet.Columns.Add("신경성질환2"); dtRet.Columns.Add("후천성면역결핍증2"); dtRet.Columns.Add("다발성경화증2"); dtRet.Columns.Add("2단계피부2");
            dtRet.Columns.Add("당뇨매일주사"); dtRet.Columns.Add("중등도통증"); dtRet.Columns.Add("정맥주사"); dtRet.Columns.Add("네블라이저"); dtRet.Columns.Add("수술창/개방창치료"); dtRet.Columns.Add("위루.요루.장루");
            dtRet.Columns.Add("배뇨훈련"); dtRet.Columns.Add("중도문제행동"); dtRet.Columns.Add("경도문제행동"); dtRet.Columns.Add("루관리"); dtRet.Columns.Add("전문재활");dtRet.Columns.Add("환자등급");
            #endregion

            #region [ Creating DataSheet & Column Settings ]

            // With no matching rows, the table is returned with all its columns but no rows,
            // rather than null as the SAM checks return.
            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {
                // This is called after the filter and sort are set, so its array lines up with
                // view positions. Here only a flag of exactly 1 skips a row, while the SAM checks
                // below skip any non-zero flag. The array needs at least as many entries as the
                // view has rows, or the index throws.
                int[] arr_st = GetNoUsedData(tb_PatientScoreCal, 2);

                for (int ind = 0; ind < tb_PatientScoreCal.DefaultView.Count; ind++)
                {
                    // ItemArray is read from the underlying row, so the indices below are table
                    // column positions, not field-list or view positions.
                    DataRow drPatientScoreCal = tb_PatientScoreCal.DefaultView[ind].Row;
                    object[] _arrPatientScoreCal = drPatientScoreCal.ItemArray;

                    if (arr_st[ind] == 1) continue;

                    List<String> list = new List<String>();
                    
                    list.Clear();
                    // Item 1, trimmed, becomes the name. Items 6 through 50 then fill columns 1
                    // through 45 in order: item 6 lands in 식사하기, item 11 in 혼수 and item 50 in
                    // 전문재활. Items 2 to 5 are not copied.
                    list.Add(_arrPatientScoreCal[1].ToString().Trim());
                    list.Add(_arrPatientScoreCal[6].ToString());
                    list.Add(_arrPatientScoreCal[7].ToString());
                    list.Add(_arrPatientScoreCal[8].ToString());
                    list.Add(_arrPatientScoreCal[9].ToString());
                    list.Add(_arrPatientScoreCal[10].ToString());
                    list.Add(_arrPatientScoreCal[11].ToString());             // 혼수
                    list.Add(_arrPatientScoreCal[12].ToString());
                    list.Add(_arrPatientScoreCal[13].ToString());
                    list.Add(_arrPatientScoreCal[14].ToString());
                    list.Add(_arrPatientScoreCal[15].ToString());
                    list.Add(_arrPatientScoreCal[16].ToString());
                    list.Add(_arrPatientScoreCal[17].ToString());
                    list.Add(_arrPatientScoreCal[18].ToString());
                    list.Add(_arrPatientScoreCal[19].ToString());
                    list.Add(_arrPatientScoreCal[20].ToString());
                    list.Add(_arrPatientScoreCal[21].ToString());
                    list.Add(_arrPatientScoreCal[22].ToString());
                    list.Add(_arrPatientScoreCal[23].ToString());
                    list.Add(_arrPatientScoreCal[24].ToString());
                    list.Add(_arrPatientScoreCal[25].ToString());
                    list.Add(_arrPatientScoreCal[26].ToString());
                    list.Add(_arrPatientScoreCal[27].ToString());
                    list.Add(_arrPatientScoreCal[28].ToString());
                    list.Add(_arrPatientScoreCal[29].ToString());
                    list.Add(_arrPatientScoreCal[30].ToString());
                    list.Add(_arrPatientScoreCal[31].ToString());
                    list.Add(_arrPatientScoreCal[32].ToString());
                    list.Add(_arrPatientScoreCal[33].ToString());
                    list.Add(_arrPatientScoreCal[34].ToString());
                    list.Add(_arrPatientScoreCal[35].ToString());
                    list.Add(_arrPatientScoreCal[36].ToString());  
                    list.Add(_arrPatientScoreCal[37].ToString());
                    list.Add(_arrPatientScoreCal[38].ToString());  
                    list.Add(_arrPatientScoreCal[39].ToString());
                    list.Add(_arrPatientScoreCal[40].ToString());
                    list.Add(_arrPatientScoreCal[41].ToString());  
                    list.Add(_arrPatientScoreCal[42].ToString());
                    list.Add(_arrPatientScoreCal[43].ToString());
                    list.Add(_arrPatientScoreCal[44].ToString());
                    list.Add(_arrPatientScoreCal[45].ToString());  
                    list.Add(_arrPatientScoreCal[46].ToString());  
                    list.Add(_arrPatientScoreCal[47].ToString());
                    list.Add(_arrPatientScoreCal[48].ToString());  
                    list.Add(_arrPatientScoreCal[49].ToString());
                    list.Add(_arrPatientScoreCal[50].ToString());  // 전문재활
                                        
                    // Item 56 holds a grade code from 1 to 5 that becomes the 환자등급 text. Any other
                    // value, including an empty one, leaves the cell blank so the list still
                    // reaches 47 entries.
                    switch (_arrPatientScoreCal[56].ToString())
                    {
                        case "5": list.Add("의료최고도"); break;
                        case "4": list.Add("의료고도"); break;
                        case "3": list.Add("의료중도"); break;
                        case "2": list.Add("의료경도"); break;
                        case "1": list.Add("선택입원군"); break;
                        default: list.Add(""); break;
                    }
                    // The list always holds 47 entries, one per column, so index j maps straight
                    // to column j.
                    DataRow dr = dtRet.NewRow();
                    for (int j = 0; j < list.Count; j++)
                    {
                        dr[j] = list[j];
                    }

                    dtRet.Rows.Add(dr);
                }
            }

            #endregion 
         
            return dtRet;
        }

        //===========================================================================
        // 해당 파일의 병원 코드값 체크
        //===========================================================================
        public bool IsRightCodeInFile()
        {
            // The result starts true, so an empty view counts as a match. Only rows visible under
            // the current RowFilter are walked, such as the month and version filter
            // GetViewPatScore leaves set, and the walk stops at the first row whose column 0
            // differs.
            bool bRet = true;

            try
            {
                if (tb_PatientScoreCal.DefaultView.Count > 0)
                {
                    for (int ind = 0; ind < tb_PatientScoreCal.DefaultView.Count; ind++)
                    {

                        DataRow dr = tb_PatientScoreCal.DefaultView[ind].Row;
                        string strCode = dr[0].ToString();

                        // This is plain string equality: case, spaces and padding must match
                        // HospitalCode exactly.
                        if (strCode != PatManager.HospitalCode)                        
                        {
                            bRet = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading rows is shown to the user and reported as a mismatch
                // instead of being thrown.
                MessageBox.Show(ex.Message, "MDB Error");
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        ///  Coma, NotADL 값 리턴
        /// </summary>
        /// <param name="_year">작업년도</param>
        /// <param name="_month">작업월</param>
        public DataTable IsComaNotADL(string _year, string _month)
        {
            // The result stays null when no SAM row falls in the month, so callers must check for
            // null. A month with rows but no matches returns an empty table.
            DataTable dtRet = null;

            String fillterYear = Convert.ToInt32(_year).ToString("0###");
            String fillterMonth = Convert.ToInt32(_month).ToString("0#");
            // Field 236 is matched on the 6 characters from its 10th position, e.g. "202403" for
            // year 2024 and month 3. Rows are then ordered by field 236 and field 1.
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + fillterYear + fillterMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                // Flag type 1 is requested here, where the score table uses type 2. Rows with any
                // non-zero flag are skipped.
                int[] arr_st = GetNoUsedData(tb_SAMData, 1);
                dtRet = new DataTable();
                dtRet.Columns.Clear();
                dtRet.Columns.Add("이름");
                dtRet.Columns.Add("혼수");
                dtRet.Columns.Add("옷벗고입기");
                dtRet.Columns.Add("세수하기");
                dtRet.Columns.Add("양치질하기");
                dtRet.Columns.Add("목욕하기");
                dtRet.Columns.Add("식사하기");
                dtRet.Columns.Add("체위변경하기");
                dtRet.Columns.Add("일어나앉기");
                dtRet.Columns.Add("옮겨앉기");
                dtRet.Columns.Add("방밖으로나오기");
                dtRet.Columns.Add("화장실사용하기");
                for (int ind = 0; ind < tb_SAMData.DefaultView.Count; ind ++)
                {
                    DataRow dr = tb_SAMData.DefaultView[ind].Row;
                    object[] ob = dr.ItemArray;

                    if (arr_st[ind] != 0) continue;
                    
                    // Only rows whose item 33 is exactly "1" reach the score test, so the
                    // conversions below run only for those rows.
                    if (ob[33].ToString() == "1")
                    {
                        // The row is kept when at least one of the ten items 62 to 71 is below 4.
                        // Evaluation stops at the first such item, e.g. values 4, 4, 3 keep the
                        // row after three conversions. A DBNull or non-numeric value reached here
                        // throws out of the method, since there is no try block.
                        if (Convert.ToInt32(ob[62]) < 4 || Convert.ToInt32(ob[63]) < 4 || Convert.ToInt32(ob[64]) < 4 || Convert.ToInt32(ob[65]) < 4 || Convert.ToInt32(ob[66]) < 4 || Convert.ToInt32(ob[67]) < 4 || Convert.ToInt32(ob[68]) < 4 || Convert.ToInt32(ob[69]) < 4 || Convert.ToInt32(ob[70]) < 4 || Convert.ToInt32(ob[71]) < 4)
                        {
                            DataRow drRet = dtRet.NewRow();
                            // Items 62 to 71 map in order to the ten activity columns, and item 33
                            // maps to 혼수.
                            drRet["이름"] = ob[1].ToString();
                            drRet["혼수"] = Ox(ob[33].ToString());
                            drRet["옷벗고입기"] = BodFunction(ob[62].ToString());
                            drRet["세수하기"] = BodFunction(ob[63].ToString());
                            drRet["양치질하기"] = BodFunction(ob[64].ToString());
                            drRet["목욕하기"] = BodFunction(ob[65].ToString());
                            drRet["식사하기"] = BodFunction(ob[66].ToString());
                            drRet["체위변경하기"] = BodFunction(ob[67].ToString());
                            drRet["일어나앉기"] = BodFunction(ob[68].ToString());
                            drRet["옮겨앉기"] = BodFunction(ob[69].ToString());
                            drRet["방밖으로나오기"] = BodFunction(ob[70].ToString());
                            drRet["화장실사용하기"] = BodFunction(ob[71].ToString());
                            dtRet.Rows.Add(drRet);
                        }
                    }
                }
            }

            return dtRet;
        }

        /// <summary>
        /// 예외규칙 : 척수손상 
        /// </summary>
        public DataTable IsSpineExcep(string _year, string _month)
        {
            // This uses the same month filter, sort and null-when-empty result as IsComaNotADL.
            DataTable dtRet = null;
            String fillterYear = Convert.ToInt32(_year).ToString("0###");
            String fillterMonth = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + fillterYear + fillterMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arr_st = GetNoUsedData(tb_SAMData, 1);

                // The table is created only inside this branch, which is why a month with no rows
                // returns null.
                dtRet = new DataTable();
                dtRet.Columns.Add("이름");
                dtRet.Columns.Add("척수손상");
                dtRet.Columns.Add("하지마비");
                dtRet.Columns.Add("사지마비");
                dtRet.Columns.Add("편마비");
                dtRet.Columns.Add("ADL");
                for (int ind = 0; ind < tb_SAMData.DefaultView.Count; ind++)
                {
                    // Rows are read through the DataRowView indexer, which takes a column position
                    // just as ItemArray does.
                    if (arr_st[ind] != 0) continue;

                    // The row is kept only when item 123 is "1" and items 117, 118 and 119 are all
                    // "0". The comparisons are on exact text, not numbers.
                    if (tb_SAMData.DefaultView[ind][123].ToString() == "1" && tb_SAMData.DefaultView[ind][117].ToString() == "0" && tb_SAMData.DefaultView[ind][118].ToString() == "0" && tb_SAMData.DefaultView[ind][119].ToString() == "0")
                    {
                        DataRow dr = dtRet.NewRow();
                        dr["이름"] = tb_SAMData.DefaultView[ind][1].ToString();
                        dr["척수손상"] = Ox(tb_SAMData.DefaultView[ind][123].ToString());
                        dr["하지마비"] = Ox(tb_SAMData.DefaultView[ind][117].ToString());
                        dr["사지마비"] = Ox(tb_SAMData.DefaultView[ind][118].ToString());
                        dr["편마비"] = Ox(tb_SAMData.DefaultView[ind][119].ToString());
                        // GetADL takes items 66, 67, 69 and 71, the same four items the later
                        // checks compare against 10. Its int result is stored as text in the
                        // string column.
                        dr["ADL"] = GetADL(tb_SAMData.DefaultView[ind][66].ToString(), tb_SAMData.DefaultView[ind][67].ToString(), tb_SAMData.DefaultView[ind][69].ToString(), tb_SAMData.DefaultView[ind][71].ToString());
                        dtRet.Rows.Add(dr);
                    }
                }
            }

            return dtRet;
        }

        /// <summary>
        /// 예외규칙 : 치매-배회행동 4점이상 & 기능평가 3점이상
        /// </summary>
        public DataTable IsHovering(string _year, string _month)
        {
            // Unlike the other checks, this one does not call GetADL; it tests five activity items
            // directly.
            DataTable dtRet = null;
            String fillterYear = Convert.ToInt32(_year).ToString("0###");
            String fillterMonth = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + fillterYear + fillterMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arr_st = GetNoUsedData(tb_SAMData, 1);

                dtRet = new DataTable();

                dtRet.Columns.Add("이름");
                dtRet.Columns.Add("배회");
                dtRet.Columns.Add("체위변경하기");
                dtRet.Columns.Add("일어나앉기");
                dtRet.Columns.Add("옮겨앉기");
                dtRet.Columns.Add("방밖으로나오기");
                dtRet.Columns.Add("화장실사용하기");
                for (int ind = 0; ind < tb_SAMData.DefaultView.Count; ind++)
                {
                    // Any exception in a row, such as a non-numeric score, is swallowed and that
                    // row is left out. Bad data therefore shrinks the result instead of stopping
                    // the check.
                    try
                    {
                        if (arr_st[ind] != 0) continue;

                        // Rows whose item 52 is below 1 are skipped, so any value of 1 or more
                        // passes on to the activity test.
                        if (Convert.ToInt32(tb_SAMData.DefaultView[ind][52].ToString()) < 1) continue;

                        // All five items 67 to 71 must be at least 3. For example, 3, 3, 3, 3, 2
                        // is rejected at the last item.
                        if (Convert.ToInt32(tb_SAMData.DefaultView[ind][67].ToString()) >= 3 && Convert.ToInt32(tb_SAMData.DefaultView[ind][68].ToString()) >= 3 && Convert.ToInt32(tb_SAMData.DefaultView[ind][69].ToString()) >= 3 && Convert.ToInt32(tb_SAMData.DefaultView[ind][70].ToString()) >= 3 && Convert.ToInt32(tb_SAMData.DefaultView[ind][71].ToString()) >= 3)
                        {
                            DataRow dr = dtRet.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[ind][1].ToString();
                            dr["배회"] = Behavior(tb_SAMData.DefaultView[ind][52].ToString());
                            dr["체위변경하기"] = BodFunction(tb_SAMData.DefaultView[ind][67].ToString());
                            dr["일어나앉기"] = BodFunction(tb_SAMData.DefaultView[ind][68].ToString());
                            dr["옮겨앉기"] = BodFunction(tb_SAMData.DefaultView[ind][69].ToString());
                            dr["방밖으로나오기"] = BodFunction(tb_SAMData.DefaultView[ind][70].ToString());
                            dr["화장실사용하기"] = BodFunction(tb_SAMData.DefaultView[ind][71].ToString());
                            dtRet.Rows.Add(dr);
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return dtRet;
        }

        /// <summary>
        /// 예외규칙 : 편마비 
        /// </summary>
        public DataTable IsHemi(string _year, string _month)
        {
            // This rewrites the filter and sort on tb_SAMData's shared view, replacing whatever an
            // earlier check left there.
            DataTable dtRet = null;

            String fillterYear = Convert.ToInt32(_year).ToString("0###");
            String fillterMonth = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + fillterYear + fillterMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arr_st = GetNoUsedData(tb_SAMData, 1);

                dtRet = new DataTable();
                dtRet.Columns.Add("이름");
                dtRet.Columns.Add("편마비");
                dtRet.Columns.Add("식사하기");
                dtRet.Columns.Add("체위변경하기");
                dtRet.Columns.Add("옮겨앉기");
                dtRet.Columns.Add("화장실사용하기");
                for (int ind = 0; ind < tb_SAMData.DefaultView.Count; ind++)
                {
                    if (arr_st[ind] != 0) continue;

                    // Item 119 must be exactly "1" before the ADL score is computed.
                    if (tb_SAMData.DefaultView[ind][119].ToString() == "1")
                    {
                        int a = GetADL(tb_SAMData.DefaultView[ind][66].ToString(), tb_SAMData.DefaultView[ind][67].ToString(), tb_SAMData.DefaultView[ind][69].ToString(), tb_SAMData.DefaultView[ind][71].ToString());
                        // Only rows whose GetADL result is 10 or less are listed. For example, 10
                        // passes and 11 does not.
                        if (a <= 10)
                        {
                            DataRow dr = dtRet.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[ind][1].ToString();
                            dr["편마비"] = Ox(tb_SAMData.DefaultView[ind][119].ToString());
                            dr["식사하기"] = BodFunction(tb_SAMData.DefaultView[ind][66].ToString());
                            dr["체위변경하기"] = BodFunction(tb_SAMData.DefaultView[ind][67].ToString());
                            dr["옮겨앉기"] = BodFunction(tb_SAMData.DefaultView[ind][69].ToString());
                            dr["화장실사용하기"] = BodFunction(tb_SAMData.DefaultView[ind][71].ToString());
                            dtRet.Rows.Add(dr);
                        }
                    }
                }
            }

            return dtRet;
        }

        /// <summary>
        /// 예외규칙 : 파킨슨
        /// </summary>
        public DataTable IsParkinson(string _year, string _month)
        {
            DataTable dtRet = null;
            String fillterYear = Convert.ToInt32(_year).ToString("0###");
            String fillterMonth = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + fillterYear + fillterMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arr_st = GetNoUsedData(tb_SAMData, 1);

                dtRet = new DataTable();
                dtRet.Columns.Add("이름");
                dtRet.Columns.Add("파킨슨");
                dtRet.Columns.Add("식사하기");
                dtRet.Columns.Add("체위변경하기");
                dtRet.Columns.Add("옮겨앉기");
                dtRet.Columns.Add("화장실사용하기");
                for (int ind = 0; ind < tb_SAMData.DefaultView.Count; ind++)
                {
                    if (arr_st[ind] != 0) continue;

                    // This is the same test as IsHemi, except the condition item is 122.
                    if (tb_SAMData.DefaultView[ind][122].ToString() == "1")
                    {
                        int a = GetADL(tb_SAMData.DefaultView[ind][66].ToString(), tb_SAMData.DefaultView[ind][67].ToString(), tb_SAMData.DefaultView[ind][69].ToString(), tb_SAMData.DefaultView[ind][71].ToString());
                        if (a <= 10)
                        {
                            DataRow dr = dtRet.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[ind][1].ToString();
                            dr["파킨슨"] = Ox(tb_SAMData.DefaultView[ind][122].ToString());
                            dr["식사하기"] = BodFunction(tb_SAMData.DefaultView[ind][66].ToString());
                            dr["체위변경하기"] = BodFunction(tb_SAMData.DefaultView[ind][67].ToString());
                            dr["옮겨앉기"] = BodFunction(tb_SAMData.DefaultView[ind][69].ToString());
                            dr["화장실사용하기"] = BodFunction(tb_SAMData.DefaultView[ind][71].ToString());
                            dtRet.Rows.Add(dr);
                        }
                    }
                }
            }

            return dtRet;
        }

        /// <summary>
        /// 예외규칙 : 희귀난치성 질환자
        /// </summary>
        public DataTable IsRare(string _year, string _month)
        {
            DataTable dtRet = null;
            String fillterYear = Convert.ToInt32(_year).ToString("0###");
            String fillterMonth = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + fillterYear + fillterMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arr_st = GetNoUsedData(tb_SAMData, 1);

                dtRet = new DataTable();
                dtRet.Columns.Add("이름");
                dtRet.Columns.Add("병명");
                dtRet.Columns.Add("식사하기");
                dtRet.Columns.Add("체위변경하기");
                dtRet.Columns.Add("옮겨앉기");
                dtRet.Columns.Add("화장실사용하기");
                for (int ind = 0; ind < tb_SAMData.DefaultView.Count; ind++)
                {
                    if (arr_st[ind] != 0) continue;

                    // Any one of items 124, 125 and 127 to 133 being "1" qualifies the row. Item
                    // 126 is not in this set; IsDiss tests it instead.
                    if (tb_SAMData.DefaultView[ind][124].ToString() == "1" || tb_SAMData.DefaultView[ind][125].ToString() == "1" || tb_SAMData.DefaultView[ind][127].ToString() == "1" || tb_SAMData.DefaultView[ind][128].ToString() == "1" || tb_SAMData.DefaultView[ind][129].ToString() == "1" || tb_SAMData.DefaultView[ind][130].ToString() == "1" || tb_SAMData.DefaultView[ind][131].ToString() == "1" || tb_SAMData.DefaultView[ind][132].ToString() == "1" || tb_SAMData.DefaultView[ind][133].ToString() == "1")
                    {
                        int a = GetADL(tb_SAMData.DefaultView[ind][66].ToString(), tb_SAMData.DefaultView[ind][67].ToString(), tb_SAMData.DefaultView[ind][69].ToString(), tb_SAMData.DefaultView[ind][71].ToString());
                        if (a <= 10)
                        {
                            DataRow dr = dtRet.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[ind][1].ToString();
                            // The ifs are not exclusive, so when several items are "1" the last
                            // one wins. For example, with 124 and 130 both set the cell ends as
                            // 전신위축. The outer test guarantees at least one of them sets the cell.
                            if (tb_SAMData.DefaultView[ind][124].ToString() == "1") dr["병명"] = "증증근무력증&근신경성장애";
                            if (tb_SAMData.DefaultView[ind][125].ToString() == "1") dr["병명"] = "근육의원발성장애";
                            if (tb_SAMData.DefaultView[ind][127].ToString() == "1") dr["병명"] = "헌팅톤";
                            if (tb_SAMData.DefaultView[ind][128].ToString() == "1") dr["병명"] = "유전성운동실조";
                            if (tb_SAMData.DefaultView[ind][129].ToString() == "1") dr["병명"] = "척수성근육위축";
                            if (tb_SAMData.DefaultView[ind][130].ToString() == "1") dr["병명"] = "전신위축";
                            if (tb_SAMData.DefaultView[ind][131].ToString() == "1") dr["병명"] = "안근마비";
                            if (tb_SAMData.DefaultView[ind][132].ToString() == "1") dr["병명"] = "비정형방이러스";
                            if (tb_SAMData.DefaultView[ind][133].ToString() == "1") dr["병명"] = "리이증후군";
                            dr["식사하기"] = BodFunction(tb_SAMData.DefaultView[ind][66].ToString());
                            dr["체위변경하기"] = BodFunction(tb_SAMData.DefaultView[ind][67].ToString());
                            dr["옮겨앉기"] = BodFunction(tb_SAMData.DefaultView[ind][69].ToString());
                            dr["화장실사용하기"] = BodFunction(tb_SAMData.DefaultView[ind][71].ToString());
                            dtRet.Rows.Add(dr);
                        }
                    }
                }
            }

            return dtRet;
        }

        /// <summary>
        /// 예외규칙 : 다발경화증
        /// </summary>
        public DataTable IsDiss(string _year, string _month)
        {
            DataTable dtRet = null;
            String fillterYear = Convert.ToInt32(_year).ToString("0###");
            String fillterMonth = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + fillterYear + fillterMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arr_st = GetNoUsedData(tb_SAMData, 1);

                dtRet = new DataTable();
                dtRet.Columns.Add("이름");
                dtRet.Columns.Add("다발경화증");
                dtRet.Columns.Add("식사하기");
                dtRet.Columns.Add("체위변경하기");
                dtRet.Columns.Add("옮겨앉기");
                dtRet.Columns.Add("화장실사용하기");
                for (int ind = 0; ind < tb_SAMData.DefaultView.Count; ind++)
                {
                    if (arr_st[ind] != 0) continue;

                    // Item 126 must be "1"; the ADL limit and output columns match IsHemi.
                    if (tb_SAMData.DefaultView[ind][126].ToString() == "1")
                    {
                        int a = GetADL(tb_SAMData.DefaultView[ind][66].ToString(), tb_SAMData.DefaultView[ind][67].ToString(), tb_SAMData.DefaultView[ind][69].ToString(), tb_SAMData.DefaultView[ind][71].ToString());
                        if (a <= 10)
                        {
                            DataRow dr = dtRet.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[ind][1].ToString();
                            dr["다발경화증"] = Ox(tb_SAMData.DefaultView[ind][126].ToString());
                            dr["식사하기"] = BodFunction(tb_SAMData.DefaultView[ind][66].ToString());
                            dr["체위변경하기"] = BodFunction(tb_SAMData.DefaultView[ind][67].ToString());
                            dr["옮겨앉기"] = BodFunction(tb_SAMData.DefaultView[ind][69].ToString());
                            dr["화장실사용하기"] = BodFunction(tb_SAMData.DefaultView[ind][71].ToString());
                            dtRet.Rows.Add(dr);
                        }
                    }
                }
            }

            return dtRet;
        }

        /// <summary>
        /// 예외규칙 : 사지마비
        /// </summary>
        public DataTable IsDip(string _year, string _month)
        {
            DataTable dtRet = null;
            String fillterYear = Convert.ToInt32(_year).ToString("0###");
            String fillterMonth = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + fillterYear + fillterMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";

            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arr_st = GetNoUsedData(tb_SAMData, 1);

                dtRet = new DataTable();
                dtRet.Columns.Add("이름");
                dtRet.Columns.Add("사지마비");
                dtRet.Columns.Add("식사하기");
                dtRet.Columns.Add("체위변경하기");
                dtRet.Columns.Add("옮겨앉기");
                dtRet.Columns.Add("화장실사용하기");
                for (int ind = 0; ind < tb_SAMData.DefaultView.Count; ind++)
                {
                    if (arr_st[ind] != 0) continue;

                    // Item 118 must be "1" here, while IsSpineExcep requires the same item to be
                    // "0".
                    if (tb_SAMData.DefaultView[ind][118].ToString() == "1")
                    {
                        int a = GetADL(tb_SAMData.DefaultView[ind][66].ToString(), tb_SAMData.DefaultView[ind][67].ToString(), tb_SAMData.DefaultView[ind][69].ToString(), tb_SAMData.DefaultView[ind][71].ToString());
                        if (a <= 10)
                        {
                            DataRow dr = dtRet.NewRow();
                            dr["이름"] = tb_SAMData.DefaultView[ind][1].ToString();
                            dr["사지마비"] = Ox(tb_SAMData.DefaultView[ind][118].ToString());
                            dr["식사하기"] = BodFunction(tb_SAMData.DefaultView[ind][66].ToString());
                            dr["체위변경하기"] = BodFunction(tb_SAMData.DefaultView[ind][67].ToString());
                            dr["옮겨앉기"] = BodFunction(tb_SAMData.DefaultView[ind][69].ToString());
                            dr["화장실사용하기"] = BodFunction(tb_SAMData.DefaultView[ind][71].ToString());
                            dtRet.Rows.Add(dr);
                        }
                    }
                }
            }

            return dtRet;
        }

        /// <summary>
        /// 예외규칙 : 일상생활수행능력-치매질의서
        /// </summary>
        public DataTable IsDailyCapablity(string _year, string _month)
        {
            // The ItemArray conversions below are outside any try block. One DBNull or non-numeric
            // value among items 62 to 66 stops the whole call with an exception.
            DataTable dtRet = null;

            String fillterYear = Convert.ToInt32(_year).ToString("0###");
            String fillterMonth = Convert.ToInt32(_month).ToString("0#");
            tb_SAMData.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = '" + fillterYear + fillterMonth + "'";
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " ASC, " + fieldDB.listInfoField_SAM[1][1] + " ASC";


            if (tb_SAMData.DefaultView.Count > 0)
            {
                int[] arr_st = GetNoUsedData(tb_SAMData, 1);

                dtRet = new DataTable();
                dtRet.Columns.Clear();
                dtRet.Columns.Add("이름");
                dtRet.Columns.Add("식사하기");
                dtRet.Columns.Add("옷벗고입기");
                dtRet.Columns.Add("세수하기");
                dtRet.Columns.Add("양치질하기");
                dtRet.Columns.Add("목욕하기");
                dtRet.Columns.Add("MMSE실시여부");
                dtRet.Columns.Add("MMSE점수");
                dtRet.Columns.Add("치매여부");
                for (int ind = 0; ind < tb_SAMData.DefaultView.Count; ind++)
                {
                    if (arr_st[ind] != 0) continue;

                    DataRow dr = tb_SAMData.DefaultView[ind].Row;
                    object[] ob = dr.ItemArray;
                    // The row is listed when item 65 is below any of items 62, 63, 64 and 66, or
                    // item 66 is above any of items 62 to 65. For example, 62=3, 63=3, 64=3, 65=2,
                    // 66=3 is listed at the first test, while five equal values are not.
                    if (Convert.ToInt32(ob[65]) < Convert.ToInt32(ob[64]) || Convert.ToInt32(ob[65]) < Convert.ToInt32(ob[63]) || Convert.ToInt32(ob[65]) < Convert.ToInt32(ob[62]) || Convert.ToInt32(ob[65]) < Convert.ToInt32(ob[66]) || Convert.ToInt32(ob[66]) > Convert.ToInt32(ob[65]) || Convert.ToInt32(ob[66]) > Convert.ToInt32(ob[64]) || Convert.ToInt32(ob[66]) > Convert.ToInt32(ob[63]) || Convert.ToInt32(ob[66]) > Convert.ToInt32(ob[62]))
                    {
                        // Columns are set by name, so 식사하기, though added second, still receives
                        // item 66.
                        DataRow drRet = dtRet.NewRow();
                        drRet["이름"] = ob[1].ToString();
                        drRet["옷벗고입기"] = BodFunction(ob[62].ToString());
                        drRet["세수하기"] = BodFunction(ob[63].ToString());
                        drRet["양치질하기"] = BodFunction(ob[64].ToString());
                        drRet["목욕하기"] = BodFunction(ob[65].ToString());
                        drRet["식사하기"] = BodFunction(ob[66].ToString());
                        // Item 53 is passed through Ox, while items 54 and 135 are copied as raw
                        // text.
                        drRet["MMSE실시여부"] = Ox(ob[53].ToString());
                        drRet["MMSE점수"] = ob[54].ToString();
                        drRet["치매여부"] = ob[135].ToString(); ;
                        dtRet.Rows.Add(drRet);
                    }
                }
            }

            return dtRet;
        }
    }
}
