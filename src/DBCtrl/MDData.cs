/*
 * Keeps per-hospital patient tables in an OleDb database file: every table name ends in "_" plus a
 * hospital code, so each hospital gets its own SAM, st and pat_score_cal tables. InitializeField
 * creates the file if it is missing and then calls LoadSAMDBFile, which stores the connection
 * string in strMDBConnection and fills tb_SAMData, tb_ST and tb_PatientScoreCal. Every later save
 * or query opens a new connection from that string, so loading must come first. SaveST, SaveAR and
 * SaveAllAR write with hand-built commands, while SaveToDBFile and UpdateSAMDB push tb_SAMData
 * through adapters whose commands are generated. GetEachInsertStr_SAMRecord parses fixed-width
 * lines and GetNoUsedData flags superseded rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;

using System.IO;

namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        #region 변수 정의
        /// <summary>
        /// The methods here build table names from PatManager.HospitalCode or from a code passed
        /// in, never from this field.
        /// </summary>
        public string HospitalCode;
        public string HospitalName;

        // MDB Data
        public OleDbDataAdapter ad_MDData;
        /// <summary>
        /// Rebuilt by SaveToDBFile and CreateTableIntoDBFile. Each OleDbCommandBuilder is kept next
        /// to its adapter so that the adapter's Update can generate INSERT, UPDATE and DELETE
        /// commands from its SELECT.
        /// </summary>
        public OleDbCommandBuilder db_MDData;

        // 사례정리
        public OleDbDataAdapter ad_sam       ;
        /// <summary>
        /// Built by LoadSAMDBFile and LoadCalForAR. InsertSAMDB refills through it and UpdateSAMDB
        /// writes through it, so both need one of those loads to have run first.
        /// </summary>
        public OleDbCommandBuilder db_sam    ;
        // 환자평가점수
        public OleDbDataAdapter ad_PatientScoreCal;
        /// <summary>
        /// Created only when LoadSAMDBFile finds the score table. Otherwise these stay null and
        /// tb_PatientScoreCal stays empty.
        /// </summary>
        public OleDbCommandBuilder db_PatientScoreCal;

        public OleDbDataAdapter ad_SAMFileList;
        public OleDbCommandBuilder db_SAMFileList;

        /// <summary>
        /// Rebuilt on every SaveST call so that tb_ST is refilled from the table just written.
        /// </summary>
        public OleDbDataAdapter ad_ST;
        public OleDbCommandBuilder db_ST;

        // 이미 DB 파일과 연결되었는지 설정
        public string strMDBConnection = "";

        // 기간별로 이전데이터 적용안함에 표시하기 위한 시작연월
        public string strStartYearMonth = "";

        //  업로드 파일 체크
        public bool IsUploadSAMFile_fmPatScore;
        /// <summary>
        /// SetIsUploadSAMFile sets all nine of these flags to true together, and nothing in this
        /// code sets them back to false.
        /// </summary>
        public bool ISUploadSAMFile_fmPatClassDec;
        public bool IsUploadSAMFile_fmPatScoreCom;
        public bool IsUploadSAMFile_fmClassOfDet;
        public bool IsUploadSAMFile_fmProprietyEstimate3;
        public bool IsUploadSAMFile_fmPatClassDecName;
        public bool IsUploadSAMFile_fmPE;
        public bool IsUploadSAMFile_fmST;
        public bool ISUploadSAMFile_fmAR;

        #endregion 변수 선언

        #region DB처리
        /// <summary>
        /// Order matters: the field strings are built first, then the file is created if absent,
        /// then it is loaded. The load sets strMDBConnection, which every other method here needs.
        /// </summary>
        public void InitializeField()
        {
            // Environment.CurrentDirectory is the process working directory, not necessarily the
            // executable's folder. The flag is only ever set here, never cleared, so a missing
            // file leaves it at whatever value it already had.
            string fileName = Environment.CurrentDirectory + "\\PreExept.XML";
            FileInfo fi = new FileInfo(fileName);
            if (fi.Exists) {
                m_이전환자평가표적용제외할것인지 = true;
            }

            // Runs before SaveToDBFile, which passes fieldDB's field strings to
            // DBCtrl.CreateTable.
            fieldDB.MakeFieldString();
            // DB 파일 생성
            if (!File.Exists(DBFilePath + DBFileName))
                SaveToDBFile(DBFilePath + DBFileName);

            // DB 파일 Load
            LoadSAMDBFile(DBFilePath + DBFileName);
        }

        public void MakeFieldFromCSV(string fileName)
        {
            // Only forwards the call to csv.LoadFromCSVFile; the result is not used here.
            csv.LoadFromCSVFile(fileName);
        }


        /// <summary>
        /// 표준통보요율 저장
        /// </summary>
        public void SaveST(string _hospitalCode, string curYear, string[] InsertValue)
        {
            // Opens its own connection. It first deletes every row whose first four characters of
            // st_year_month equal curYear, then inserts the new rows, so each call replaces the
            // whole year.
            OleDbConnection agConnect = new OleDbConnection(strMDBConnection);
            agConnect.Open();
            OleDbCommand myCmd = agConnect.CreateCommand();

            string strSQL;

            // OleDb binds "?" placeholders by position, so the parameter name is ignored and only
            // the order in which parameters are added matters.
            strSQL = "DELETE FROM [st_" + _hospitalCode + "] WHERE MID(st_year_month, 1, 4) = ?";
            myCmd.CommandText = strSQL;
            myCmd.Parameters.AddWithValue("@curYear", curYear ?? "");
            myCmd.ExecuteNonQuery();
            // Cleared because the INSERT statements below have no placeholders.
            myCmd.Parameters.Clear();

            for (int i = 0; i < InsertValue.Length; i++)
            {
                // Each element is pasted in as the full VALUES list, so it must already hold every
                // column in table order, with string values quoted.
                strSQL = "INSERT INTO [st_" + _hospitalCode + "] VALUES (" + InsertValue[i] + ")";
                myCmd.CommandText = strSQL;
                myCmd.ExecuteNonQuery();
            }


            // Refills tb_ST after the write so it matches the table. Fill opens and closes its own
            // connection from the string, so closing agConnect first does not stop it.
            string strSQLST = "SELECT * FROM [st_"+_hospitalCode+"]";
            ad_ST = new OleDbDataAdapter(strSQLST, strMDBConnection);
            db_ST = new OleDbCommandBuilder(ad_ST);
            tb_ST.Clear();
            agConnect.Close();

            try
            {
                ad_ST.Fill(tb_ST);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MDB Error");
            }
        }

        /// <summary>
        /// Sets the three pat_real_ values on pat_score_cal_ rows that match four things: the exact
        /// name, a resident value starting with regi, the first date, and a file name starting with
        /// the hospital code, "_" and curYearMonth. For example, code "H1" with curYearMonth "X"
        /// gives the pattern "H1_X%". If no row matches, nothing changes and no error is raised.
        /// </summary>
        public void SaveAR(string _hospitalCode, string curYearMonth, string name, string regi, int firstdate, int real_diabetes, int real_dem, int real_insert)
        {
            OleDbConnection agConnect = new OleDbConnection(strMDBConnection);
            agConnect.Open();
            OleDbCommand myCmd = agConnect.CreateCommand();

            string strSQL;
            strSQL = "Update [pat_score_cal_" + _hospitalCode + "] set pat_real_diabetes = ?, pat_real_dem = ?, pat_real_insert = ?"
                + " where pat_patient_name = ? and pat_patient_resident like ? and pat_first_date = ? and pat_file_name like ?";
            // Parameters are added in the same order as the placeholders, because OleDb binds by
            // position, not by name.
            myCmd.Parameters.AddWithValue("@real_diabetes", real_diabetes);
            myCmd.Parameters.AddWithValue("@real_dem", real_dem);
            myCmd.Parameters.AddWithValue("@real_insert", real_insert);
            myCmd.Parameters.AddWithValue("@name", name ?? "");
            // A null regi becomes just "%", which matches any resident value, while a null name
            // becomes an empty string and matches only empty names.
            myCmd.Parameters.AddWithValue("@regi", regi + "%");
            myCmd.Parameters.AddWithValue("@firstdate", firstdate);
            myCmd.Parameters.AddWithValue("@fileName", _hospitalCode + "_" + curYearMonth + "%");
                        
            try
            {
                
                myCmd.CommandText = strSQL;
                myCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MDB Error");
            }
            finally
            {
                agConnect.Close();
            }
        }

        /// <summary>
        /// Runs the same kind of matched update as SaveAR, but on pat_score_card_ and its
        /// discharge, readm and longadm columns, once per entry on a single connection. Every list
        /// is read at the indexes of Name, so each must have at least Name.Count items.
        /// </summary>
        public void SaveAllAR(string _hospitalCode, string curYearMonth, List<string> Name, List<string> Regi, List<int> Firstdate, List<int> Real_1, List<int> Real_2, List<int> Real_3)
        {
            OleDbConnection agConnect = new OleDbConnection(strMDBConnection);
            agConnect.Open();
            OleDbCommand myCmd = agConnect.CreateCommand();

            // There is no transaction. If one row fails, the rows already updated stay written,
            // the rest are skipped, and the error is shown in a message box.
            try
            {
                string strSQL;
                for (int i = 0; i < Name.Count; i++)
                {
                    strSQL = "Update [pat_score_card_" + _hospitalCode + "] set pat_real_discharge = ?, pat_real_readm = ?, pat_real_longadm = ?"
                    + " where pat_patient_name = ? and pat_patient_resident like ? and pat_first_date = ?" +
                    " and pat_file_name like ?";
                    
                    myCmd.CommandText = strSQL;
                    // Cleared on every pass so that each statement binds exactly its own seven
                    // values.
                    myCmd.Parameters.Clear();
                    myCmd.Parameters.AddWithValue("@real_1", Real_1[i]);
                    myCmd.Parameters.AddWithValue("@real_2", Real_2[i]);
                    myCmd.Parameters.AddWithValue("@real_3", Real_3[i]);
                    myCmd.Parameters.AddWithValue("@name", Name[i] ?? "");
                    myCmd.Parameters.AddWithValue("@regi", Regi[i] + "%");
                    myCmd.Parameters.AddWithValue("@firstdate", Firstdate[i]);
                    myCmd.Parameters.AddWithValue("@fileName", _hospitalCode + "_" + curYearMonth + "%");
                    myCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MDB Error");
            }
            finally
            {
                agConnect.Close();
            }
        }

        /// <summary>
        /// Reloads tb_SAMData from this hospital's SAM table and then marks every upload flag as
        /// true.
        /// </summary>
        public void LoadCalForAR()
        {
            OleDbConnection Connect = new OleDbConnection(strMDBConnection);
            string patSAMTableName = strTableName_SAM_DB + "_" + PatManager.HospitalCode;
            try
            {
                Connect.Open();
                tb_SAMData.Clear();

                ad_sam = new OleDbDataAdapter("SELECT * FROM [" + patSAMTableName + "]", strMDBConnection);
                db_sam = new OleDbCommandBuilder(ad_sam);
                ad_sam.Fill(tb_SAMData);             
                // Reached only when Fill succeeds, so a failed load leaves the flags as they were.
                SetIsUploadSAMFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MDB Error");
            }
            finally
            {
                Connect.Close();
            }
        }

        /// <summary>
        /// SAM, 환자평가점수DB를 DBFile에 저장
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveToDBFile(string fileName)
        {
            // If the file is missing, it is created and the returned connection string is used. If
            // the file exists but nothing has been loaded yet, the method returns without touching
            // anything.
            string conn;
            string strPassword = "";
            if (!File.Exists(fileName))
            {
                conn = DBCtrl.MakeDBFile(fileName, strPassword, true);
            }
            else
            {
                if (strMDBConnection == "")
                    return;
                conn = strMDBConnection;
            }

            // Creates this hospital's SAM, st and pat_score_cal tables, each with its field layout
            // from fieldDB.
            DBCtrl.CreateTable(conn, strTableName_SAM_DB + "_" + PatManager.HospitalCode, fieldDB.fieldString_SAM);

            DBCtrl.CreateTable(conn, strTableName_ST + "_" + PatManager.HospitalCode, fieldDB.fieldString_ST);

            DBCtrl.CreateTable(conn, strTableName_PatientScoreCal + "_" + PatManager.HospitalCode, fieldDB.fieldString_PatScoreCal);

            //  3. 테이블에 데이터 채우기
            ad_MDData = new OleDbDataAdapter("SELECT * FROM [" + strTableName_SAM_DB + "_" + PatManager.HospitalCode + "]", conn);
            db_MDData = new OleDbCommandBuilder(ad_MDData);

           

            ad_MDData.AcceptChangesDuringFill = true;    //   ********* 중요 *********
             			
		 	try
			{
                // Update writes only the rows of tb_SAMData whose RowState is Added, Modified or
                // Deleted. Unchanged rows are not sent.
                ad_MDData.Update(tb_SAMData);
			}
			catch(Exception ex)
			{
                MessageBox.Show(ex.Message,  " DB Update Error");
                MessageBox.Show(strTableName_SAM_DB + " Error",  "DB Update Error");
			}

           
        }

        /// <summary>
        /// DBFile에서 SAM 및 환자평가점수를 DataSet으로 가지고 옴.
        /// </summary>
        /// <param name="_fileName"></param>
        public void LoadSAMDBFile(string _fileName)
        {
            // All three table names end in PatManager.HospitalCode, so the data loaded belongs to
            // that hospital only.
            string patSAMTableName = strTableName_SAM_DB + "_" + PatManager.HospitalCode;
            string patPatientScoreTableName = strTableName_PatientScoreCal + "_" + PatManager.HospitalCode;
            string patST = strTableName_ST + "_" + PatManager.HospitalCode;

            string fileName = _fileName;
            string passWord = "";

            // The connection string is stored before anything else, because
            // IsExistTableSAMAndPatScoreCal, the recursive SaveToDBFile call and all later saves
            // open connections from strMDBConnection.
            string conn = DBCtrl.ConnectMDBFile(fileName, passWord);
            strMDBConnection = conn;

            ad_sam = new OleDbDataAdapter("SELECT * FROM [" + patSAMTableName + "]", conn);
            db_sam = new OleDbCommandBuilder(ad_sam);

            ad_ST = new OleDbDataAdapter("SELECT * FROM [" + patST + "]", conn);
            db_ST = new OleDbCommandBuilder(ad_ST);

            // DB File의 Table체크
            // A check that fails (the file cannot be opened or read) leaves IsExistSAM true, so the
            // load below reports the error instead of recreating the tables and loading again.
            bool IsExistSAM = true;
            bool IsExistPatientScoreCal = false;
            // The check returns true only when both tables exist. If SAM exists but the score
            // table does not, the load goes on and tb_PatientScoreCal is left empty.
            if (IsExistTableSAMAndPatScoreCal(PatManager.HospitalCode, ref IsExistSAM, ref IsExistPatientScoreCal))
            {
            }
            else
            {
                if (IsExistSAM == false)
                {
                    // Creates the missing tables, then runs the whole load again, so the adapters
                    // and the connection string are rebuilt against the new tables.
                    SaveToDBFile(_fileName);
                    LoadSAMDBFile(_fileName);
                    return;
                }
            }
            //   ************* Load DataSet from DataAdapter *************
            tb_SAMData.Clear();
            // Clearing first stops rows from an earlier load from staying next to the rows fetched
            // now.
            tb_PatientScoreCal.Clear();
            tb_ST.Clear();
            try
            {
                ad_sam.Fill(tb_SAMData);
                ad_ST.Fill(tb_ST);
                if (IsExistPatientScoreCal)
                {
                    ad_PatientScoreCal = new OleDbDataAdapter("SELECT * FROM [" + patPatientScoreTableName + "]", conn);
                    db_PatientScoreCal = new OleDbCommandBuilder(ad_PatientScoreCal);
                    ad_PatientScoreCal.Fill(tb_PatientScoreCal);
                }

       	    }
		 	catch(Exception ex)
		 	{
                MessageBox.Show(ex.Message,  "MDB Error");
                return;
		 	}

            // Set only after all fills succeed, because the catch returns before this line.
            IsLoadedSAMDB = true;
        }
             
        /// <summary>
        /// The only caller in this code is LoadCalForAR, after a successful refill.
        /// </summary>
        private void SetIsUploadSAMFile()
        {
             IsUploadSAMFile_fmClassOfDet = true;
             ISUploadSAMFile_fmPatClassDec = true;
             IsUploadSAMFile_fmPatClassDecName = true;
             IsUploadSAMFile_fmPatScore = true;
             IsUploadSAMFile_fmPatScoreCom = true;
             IsUploadSAMFile_fmPE = true;
             IsUploadSAMFile_fmST = true;
             IsUploadSAMFile_fmProprietyEstimate3 = true;
             ISUploadSAMFile_fmAR = true;
        }

        #region ****************  SAM Insert & Update in DB **********
        /// <summary>
        /// Only refreshes tb_SAMData from the database through ad_sam. It does nothing when the
        /// adapter or its command builder has not been built yet.
        /// </summary>
        public void InsertSAMDB(string _fileName)
        {

            if (ad_sam == null)
            {
            }
            else
            {
                if (db_sam == null)
                    return ;

                //   ************* Load DataSet from DataAdapter *************
                tb_SAMData.Clear();  //   ********* 중요 *********
                ad_sam.Fill(tb_SAMData);
            }
        }      
        public void UpdateSAMDB()
        {
            // Sends the pending changes in tb_SAMData through the commands built by db_sam. Errors
            // are not caught here, so they reach the caller.
            ad_sam.Update(tb_SAMData);
        }
        #endregion
        #endregion 환자 평가표 DB 처리

        #region 기타 함수
        #region ****************  Get No Used Data Index Not Update to 평가제외  ****************
        /// <summary>
        /// SAM,PatientScoreCal의 연월과 병원명과 파일명이 동일한 것중에서 환자성명, 주민번호와 퇴원일, 
        /// 퇴원일에 해당하는 항목에서 최근 파일이 아닌 데이터에대한 인덱스 반환
        /// </summary>
        /// <param name="dt">해당 데이터테이블</param>
        /// <param name="kind">1: 날짜 기준, 2: 퇴원일 기준</param>
        /// <returns>최근파일이 아닌 데이터에 대한 인덱스</returns>
        public int[] GetNoUsedData(DataTable dt, int kind)
        {
            string patName;
            string dischargedt;
            int pat_index;
            string value;
            int[] RowIndex;
            

            // Returns one entry per row of DefaultView, in view order, not dt.Rows order: 1 marks
            // a row to exclude and 0 keeps it. Each row is compared only with the row just before
            // it, so the view must be sorted with rows for the same patient next to each other. An
            // empty view gives an empty array, and a kind other than 1 or 2 leaves every entry 0.
            RowIndex = new int[dt.DefaultView.Count];
            if (dt.DefaultView.Count > 0)
            {
                patName = "";
                // These starting values stand in as the previous row for row 0. Row 0 can only
                // match them if its trimmed name is empty.
                dischargedt = "13";
                pat_index = 0;
                value = "";

                for (int i = 0; i < dt.DefaultView.Count; i++)
                {
                    DataRow dr = dt.DefaultView[i].Row;

                    object[] values = dr.ItemArray;                    
                    RowIndex[i] = 0;
                    
                    if (kind == 1) //ger date
                    {
                        // A row is a duplicate when its trimmed column 2 equals the previous row's
                        // and the two characters at offset 13 of column 236 match too. That column
                        // must hold at least 15 characters, and column 4 must parse as an int, or
                        // an exception is thrown.
                        if (patName == values[2].ToString().Trim())
                        {
                            if (dischargedt == values[236].ToString().Substring(13, 2))
                            {
                                // If the current row's column 4 is larger, the current row is
                                // marked unless its column 5 is "1". If it is smaller, the
                                // previous row is marked unless that row's column 5 was "1". If
                                // they are equal, the current row is always marked. Example: (A,
                                // 2, "0") then (A, 3, "0") marks row 1, but (A, 3, "0") then (A,
                                // 1, "0") marks row 0.
                                if (int.Parse(values[4].ToString()) > pat_index)
                                {
                                    if (values[5].ToString() != "1")
                                    {
                                        RowIndex[i] = 1;
                                    }
                                }
                                else if (int.Parse(values[4].ToString()) < pat_index)
                                {
                                    if (value != "1")
                                    {
                                        RowIndex[i - 1] = 1;
                                    }
                                }
                                else
                                {
                                    RowIndex[i] = 1;
                                }
                            }
                        }
                        // The tracked values move to the current row every time, so in a run of
                        // three rows the third row is compared with the second, not the first.
                        patName = values[2].ToString().Trim();
                        dischargedt = values[236].ToString().Substring(13, 2);
                        pat_index = int.Parse(values[4].ToString().Trim());
                        value = values[5].ToString();
                    }
                    else if (kind == 2) //discharge date                        
                    {
                        // Same rule as kind 1, except that the two-character slice is taken from
                        // column 3 instead of column 236.
                        if (patName == values[2].ToString().Trim())
                        {
                            if (dischargedt == values[3].ToString().Substring(13, 2))
                            {
                                if (int.Parse(values[4].ToString()) > pat_index)
                                {
                                    if (values[5].ToString() != "1")
                                    {
                                        RowIndex[i] = 1;
                                    }
                                }
                                else if (int.Parse(values[4].ToString()) < pat_index)
                                {
                                    if (value != "1")
                                    {
                                        RowIndex[i - 1] = 1;
                                    }
                                }
                                else
                                {
                                    RowIndex[i] = 1;
                                }
                            }
                        }
                        patName = values[2].ToString().Trim();
                        dischargedt = values[3].ToString().Substring(13, 2);
                        pat_index = int.Parse(values[4].ToString().Trim());
                        value = values[5].ToString();
                    }
                }
            }         

            return RowIndex;
        }

        #endregion

        // 평가표 버전 - 092
        public string GetEachInsertStr_SAMRecord(string strYearMonth
                                                , string strOneLine
                                                , ref object[] objOneLineSAMData
                                                , String 평가표버전)
        {
            // Goes through every entry of fieldDB.listInfoField_SAM except the last. Entry [1] is
            // the field name, [2] its type and [3] its width. It returns a comma-separated SQL
            // value list and fills objOneLineSAMData[x] with each field's value, so the array
            // needs at least Count − 1 slots.
            string strOneLineSAM = "";
            int iNextCnt = 0;
            string strTemp,
                   FieldName = "";
            string FieldType = "";
            int FieldSize;
            // Widths count bytes in the system default encoding, not characters, so the line is
            // sliced from this byte array.
            byte[] bt = System.Text.Encoding.Default.GetBytes(strOneLine);
            for (int x = 0; x < fieldDB.listInfoField_SAM.Count - 1; x++)
            {
                // 필드명과 타입을 가져옴
                FieldName = fieldDB.listInfoField_SAM[x][1].Trim();
                FieldType = fieldDB.listInfoField_SAM[x][2].Trim();

                // For version "091", the urethral date fields are written as '' and the sum field
                // as 0. They hit continue before iNextCnt moves, so they use none of the line's
                // bytes. For "092", this applies only to pat_insert_urethral_date.
                if (평가표버전 == "091")
                {
                    if (FieldName == "pat_insert_urethral_date1_1" ||
                        FieldName == "pat_insert_urethral_date1_2" ||
                        FieldName == "pat_insert_urethral_date2_1" ||
                        FieldName == "pat_insert_urethral_date2_2" ||
                        FieldName == "pat_insert_urethral_date3_1" ||
                        FieldName == "pat_insert_urethral_date3_2" ||
                        FieldName == "pat_insert_urethral_date4_1" ||
                        FieldName == "pat_insert_urethral_date4_2" ||
                        FieldName == "pat_insert_urethral_date5_1" ||
                        FieldName == "pat_insert_urethral_date5_2" ||
                        FieldName == "pat_insert_urethral_date6_1" ||
                        FieldName == "pat_insert_urethral_date6_2" ||
                        FieldName == "pat_insert_urethral_date7_1" ||
                        FieldName == "pat_insert_urethral_date7_2" ||
                        FieldName == "pat_insert_urethral_date8_1" ||
                        FieldName == "pat_insert_urethral_date8_2" ||
                        FieldName == "pat_insert_urethral_date9_1" ||
                        FieldName == "pat_insert_urethral_date9_2" ||
                        FieldName == "pat_insert_urethral_date10_1" ||
                        FieldName == "pat_insert_urethral_date10_2"
                        ) 
                    {
                        strOneLineSAM = strOneLineSAM + "'',";
                        objOneLineSAMData[x] = "";
                        continue;
                    }
                    if (FieldName == "pat_insert_urethral_sum" )
                    {
                        strOneLineSAM = strOneLineSAM + "0,";
                        objOneLineSAMData[x] = "0";
                        continue;
                    }                    
                }
                else if (평가표버전 == "092")
                {
                    if (FieldName == "pat_insert_urethral_date") 
                    {
                        strOneLineSAM = strOneLineSAM + "'',";
                        objOneLineSAMData[x] = "";
                        continue;
                    }
                }
        

                // The last m_AR관련추가갯수 fields before the excluded final entry are not read from the
                // line; they get 0 with width 0. Example: with Count 10 and the setting 2, the
                // threshold is 7, so fields 7 and 8 become 0.
                if (x >= fieldDB.listInfoField_SAM.Count - m_AR관련추가갯수 - 1)
                {
                    strTemp = "0";
                    FieldSize = 0;
                }
                else
                {
                    // 필드의 길이를 가져옴
                    FieldSize = System.Convert.ToInt32(fieldDB.listInfoField_SAM[x][3]);

                    // Byte수로 bt를 string으로 형 변환 시킴
                    strTemp = System.Text.Encoding.Default.GetString(bt, iNextCnt, FieldSize).Trim();
                }

                // 그에 맞게 string형태로 만들어 줌

                // Type이 Int일 때
                if (FieldType.ToUpper() == "INT")
                {
                    if (strTemp == "")
                        strTemp = "0";
                    // strOneLine is reused to hold the formatted field. The input is already
                    // copied into bt, so overwriting it does not change the slicing.
                    strOneLine = strTemp;
                    objOneLineSAMData[x] = strTemp;
                }
                // Type이 String일 때
                else if (FieldType.ToUpper() == "STRING")
                {
                    // The value is wrapped in single quotes, and any quote inside it is doubled,
                    // so the literal stays valid SQL.
                    strOneLine = "'" + strTemp.Replace("'", "''") + "'";
                    objOneLineSAMData[x] = strTemp;
                }
                else if (FieldType.ToUpper() == "DOUBLE")
                {
                    if (strTemp == "")
                        strTemp = "0";
                    // The stored digits are read as tenths, so "125" becomes 12.5. A blank value
                    // becomes 0.
                    strOneLine = (Convert.ToDouble(strTemp) / 10.0).ToString();
                    objOneLineSAMData[x] = strOneLine;
                }
                else
                {
                    strOneLine = strTemp;
                    objOneLineSAMData[x] = strOneLine;
                }

                // 마지막 필드가 아니면 콤마 추가
                if (x < fieldDB.listInfoField_SAM.Count - 1 - 1) // 파일명이 제외됐으니...아무튼 한개 더 제외되어서
                {
                    // Every field except index Count − 2, the last one the loop visits, gets a
                    // trailing ", ". Example: with Count 10, fields 0 to 7 get the separator and
                    // field 8 ends the list.
                    strOneLineSAM = strOneLineSAM + strOneLine + ", ";
                }
                else
                {
                    strOneLineSAM = strOneLineSAM + strOneLine;
                }

                // 다음 데이터 시작 인덱스(filename 길이 제외)
                iNextCnt = iNextCnt + FieldSize;
            }

            return strOneLineSAM;
        }

        public bool IsExistTableSAMAndPatScoreCal(string _code, ref bool IsExistSAM, ref bool IsExistPatientScoreCal)
        {
            bool IsExistTable = false;
            bool bExistSAM = false;
            bool bExistPatientScoreCal = false;
            string TableSAM = strTableName_SAM_DB + "_" + _code;
            string TablePatientScore = strTableName_PatientScoreCal + "_" + _code;
            string TableST = strTableName_ST + "_" + _code;
            try
            {
                OleDbConnection objConn = new OleDbConnection(strMDBConnection);
                objConn.Open();
                // The restriction "TABLE" limits the result to user tables, and column 2 of the
                // Tables schema holds TABLE_NAME. Names are compared exactly, case included.
                DataTable dt = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                foreach (DataRow row in dt.Rows)
                {
                    if (row[2].ToString() == TableSAM)
                    {
                        bExistSAM = true;
                    }
                    else if (row[2].ToString() == TablePatientScore)
                    {
                        bExistPatientScoreCal = true;
                    }
                    // The scan stops early only when both tables have been found. The return value
                    // is true only in that case.
                    if (bExistSAM && bExistPatientScoreCal)
                    {
                        IsExistTable = true;
                        break;
                    }
                }
                // The ref values are written only after a successful scan. If an OleDbException is
                // thrown, they keep whatever the caller passed in. Other exception types are not
                // caught here.
                IsExistSAM = bExistSAM;
                IsExistPatientScoreCal = bExistPatientScoreCal;
                objConn.Close();
                objConn = null;
            }
            catch (System.Data.OleDb.OleDbException ex)
            {
                MessageBox.Show(ex.Message, "Exist Table");
            }
            return IsExistTable;
        }

        /// <summary>
        /// SAM, 환자평가점수DB를 DBFile에 저장
        /// </summary>
        /// <param name="fileName"></param>
        public void CreateTableIntoDBFile(string fileName,string _strTableName)
        {
            // Works like SaveToDBFile, but creates a single table with the caller's name, using
            // the SAM field layout, and then writes the pending rows of tb_SAMData into it.
            string conn;
            string strPassword = "";
            if (!File.Exists(fileName))
            {
                conn = DBCtrl.MakeDBFile(fileName, strPassword, true);
            }
            else
            {
                if (strMDBConnection == "")
                    return;
                conn = strMDBConnection;
            }

            // The table always gets fieldDB.fieldString_SAM, whatever name it is given, so
            // tb_SAMData's columns must match that layout for the Update below to succeed.
            DBCtrl.CreateTable(conn, _strTableName, fieldDB.fieldString_SAM);

            //  3. 테이블에 데이터 채우기
            ad_MDData = new OleDbDataAdapter("SELECT * FROM [" + _strTableName + "]", conn);
            db_MDData = new OleDbCommandBuilder(ad_MDData);

            ad_MDData.AcceptChangesDuringFill = true;    //   ********* 중요 *********

            try
            {
                ad_MDData.Update(tb_SAMData);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, " DB Update Error");
                MessageBox.Show(strTableName_SAM_DB + " Error", "DB Update Error");
            }
        }
    }
    #endregion
}
