/*
 * Imports SAM patient-evaluation text files into per-hospital Access tables through OLE DB,
 * removes them again, and shapes the stored scores into month-by-month grids. AddPatientScoreCal
 * validates a file with CheckSamFile and checks that every record carries PatManager.HospitalCode.
 * It then writes each record twice: as a raw row in the SAM table and as a derived row in the
 * PatientScoreCal table. The import and both delete methods end by calling LoadSAMDBFile and
 * SetIsUploadSAMFile. Several methods here reassign the shared adapters ad_sam and
 * ad_PatientScoreCal, and the query methods set filters and sorts on the DefaultView of the shared
 * tables, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

using System.Data.OleDb;
using System.IO;


namespace DradaRel.DBCtrl
{
    public partial class MDData
    {
        /// <summary>
        /// Imports one SAM file. _IsRightPatCode is set to false when any record's hospital code
        /// differs from PatManager.HospitalCode, and IsExistMonth is set to true when the file name
        /// is already registered. Both flags are only ever set here, never reset, so the caller
        /// must initialise them. Only OleDbException is caught, so other failures reach the caller,
        /// such as a record shorter than the fixed offsets read below.
        /// </summary>
        public void AddPatientScoreCal(string _fileName, ref bool _IsRightPatCode, ref bool IsExistMonth)
        {
            // CheckSamFile fills these from the file name: the bare 19-character name, its first 8
            // characters, the 6-digit year-month, and the 2-digit number after ".L".
            string SAM_md_filename = "", pat_code = "";
            string yearmonth = "";
            int fileNumber = 0;

            // Without a loaded DB file, only a message is shown and nothing is read or written.
            if(IsLoadedSAMDB)
            {
                if (File.Exists(_fileName))
                {
                    //파일 포멧 맞는지 확인
                    if (CheckSamFile(_fileName, ref SAM_md_filename, ref pat_code, ref yearmonth, ref fileNumber) == false)
                    {
                        MessageBox.Show(_fileName + "은(는) SAM 파일 형식이 아닙니다.", "주의");
                        return;
                    }

                    try
                    {
                        // yearmonth is six digits taken from the file name, so it compares as a
                        // number. Files older than the cutoff are refused with a message before
                        // any table is touched.
                        if (int.Parse(yearmonth) < 202406)
                        {
                            MessageBox.Show("2024년 6월 이전의 환자평가표는 등록할수 없습니다. download.example에서 091버전을 다운받아서 등록하시기 바랍니다.", "주의");
                            return;
                        }

                        bool IsExistTable_Sam = false;
                        bool IsExistTable_Cal = false;

                        //테이블 이름 생성
                        string strTableName_SAM_tmp = strTableName_SAM_DB + "_" + PatManager.HospitalCode;
                        // Every table is per hospital: "_" plus the hospital code is appended to
                        // the base name. The SELECT and DELETE statements below use the same
                        // suffix.
                        string strTableName_PatientScoreCal_tmp = strTableName_PatientScoreCal + "_" + PatManager.HospitalCode;
                        string strTableName_ST_tmp = strTableName_ST + "_" + PatManager.HospitalCode;
                        OleDbConnection odbc_con = new OleDbConnection(strMDBConnection);

                        string query_reload_PatientScoreCal;
                        List<string> tmpfilelist;
                        string frame_date, frame_yearmonth;

                        string localHospitalcode;

                        OleDbCommand odbc_cmd;
                        string insertQuery_SAM, insertQuery_PatCal;
                        List<string> lst_eachPatScoreCal;
                        object[] tmpvalue_SAM;

                        //DB 파일에 테이블이 없으면 만들어줌
                        if (IsExistTableSAMAndPatScoreCal(PatManager.HospitalCode, ref IsExistTable_Sam, ref IsExistTable_Cal) == false)
                        {
                            //SAM 테이블만 존재시 cal 테이블 생성
                            if (IsExistTable_Sam == true && IsExistTable_Cal == false)
                            {
                                // This path runs when the existence check returns false. It
                                // creates the absent tables and then inserts every record without
                                // looking for earlier copies. MID is 1-based, so MID(name, 10, 6)
                                // reads characters 10 to 15 of the stored file name, which are the
                                // year-month.
                                query_reload_PatientScoreCal = "SELECT * FROM [" + strTableName_PatientScoreCal_tmp + "] WHERE MID(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) = ?";
                                DBCtrl.CreateTable(strMDBConnection, strTableName_PatientScoreCal_tmp, fieldDB.fieldString_PatScoreCal);
                                ad_PatientScoreCal = new OleDbDataAdapter(query_reload_PatientScoreCal, strMDBConnection);
                                ad_PatientScoreCal.SelectCommand.Parameters.AddWithValue("?", yearmonth);
                                db_PatientScoreCal = new OleDbCommandBuilder(ad_PatientScoreCal);
                                // Loads the PatientScoreCal rows of this file's year-month into
                                // the shared tb_PatientScoreCal through the newly assigned shared
                                // adapter.
                                ad_PatientScoreCal.Fill(tb_PatientScoreCal);
                            }
                            //둘다 없을 시 테이블생성
                            else if (IsExistTable_Sam == false && IsExistTable_Cal == false)
                            {
                                query_reload_PatientScoreCal = "SELECT * FROM [" + strTableName_PatientScoreCal_tmp + "] WHERE MID(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) = ?";
                                // When neither table exists, the ST table is created too, before
                                // the PatientScoreCal table.
                                DBCtrl.CreateTable(strMDBConnection, strTableName_SAM_tmp, fieldDB.fieldString_SAM);
                                DBCtrl.CreateTable(strMDBConnection, strTableName_ST_tmp, fieldDB.fieldString_ST);
                                DBCtrl.CreateTable(strMDBConnection, strTableName_PatientScoreCal_tmp, fieldDB.fieldString_PatScoreCal);
                                ad_PatientScoreCal = new OleDbDataAdapter(query_reload_PatientScoreCal, strMDBConnection);
                                ad_PatientScoreCal.SelectCommand.Parameters.AddWithValue("?", yearmonth);
                                db_PatientScoreCal = new OleDbCommandBuilder(ad_PatientScoreCal);
                                ad_PatientScoreCal.Fill(tb_PatientScoreCal);
                            }

                            tmpfilelist = new List<string>();
                            // The file is read with Encoding.Default because the record layout is
                            // measured in bytes of the system code page, as the byte-offset reads
                            // of name and number further down show.
                            tmpfilelist.AddRange(File.ReadAllLines(_fileName, Encoding.Default));

                            // After the last backslash, 9 characters (hospital code and
                            // underscore) are skipped, so frame_date is the 6-digit year-month of
                            // the file name. A path with no backslash gives LastIndexOf -1, so the
                            // read starts at the name itself. The next step, frame_yearmonth,
                            // takes the 3-character form code that opens the first line.
                            frame_date = _fileName.Substring(_fileName.LastIndexOf("\\") + 1 + 9, 6);

                            //프레임번호추출
                            frame_yearmonth = tmpfilelist[0].Substring(0, 3);

                            //모든 레코드의 병원코드 확인
                            for (int i = 0; i < tmpfilelist.Count; i++)
                            {
                                localHospitalcode = string.Empty;
                                // An empty line ends the scan. Records after a blank line are
                                // neither checked here nor inserted by the later loop, which stops
                                // at the same place.
                                if (tmpfilelist[i] == "")
                                {
                                    break;
                                }

                                // In a 091 or 092 record, characters 3 to 10 are the hospital
                                // code. The 3-character prefix is then cut off in place, so every
                                // later step sees each record starting with the hospital code. Any
                                // other prefix leaves the code empty, which fails the comparison
                                // below.
                                if (tmpfilelist[i].Substring(0, 3).Equals("091") || tmpfilelist[i].Substring(0, 3).Equals("092"))
                                {
                                    localHospitalcode = tmpfilelist[i].Substring(3, 8);
                                    tmpfilelist[i] = tmpfilelist[i].Substring(3, tmpfilelist[i].Length - 3);
                                }

                                // The first mismatching record aborts the whole import. The
                                // connection has not been opened yet, so nothing has been written.
                                if (localHospitalcode != PatManager.HospitalCode)
                                {
                                    _IsRightPatCode = false;
                                    return;
                                }
                            }

                            //open
                            odbc_con.Open();

                            odbc_cmd = odbc_con.CreateCommand();

                            lst_eachPatScoreCal = new List<string>();

                            // One value buffer is reused for every record.
                            // GetEachInsertStr_SAMRecord fills it by ref, and it is then handed to
                            // the PatientScoreCal builder.
                            tmpvalue_SAM = new object[fieldDB.listInfoField_SAM.Count];

                            //각 레코드를 DB에 추가
                            for (int i = 0; i < tmpfilelist.Count; i++)
                            {
                                if (tmpfilelist[i] == "")
                                {
                                    break;
                                }

                                // This returns the VALUES list for the SAM row without the file
                                // name. The next line appends the name as the last column.
                                insertQuery_SAM = GetEachInsertStr_SAMRecord(frame_date, tmpfilelist[i], ref tmpvalue_SAM, frame_yearmonth);

                                insertQuery_SAM = insertQuery_SAM + ", '" + SAM_md_filename + "'";
                                //레코드를 sam에 추가
                                odbc_cmd.CommandText = "INSERT INTO " + strTableName_SAM_tmp + " VALUES (" + insertQuery_SAM + ")";
                                odbc_cmd.ExecuteNonQuery();

                                // Index 236 is the file-name field of the SAM layout, the same
                                // field the queries below read with MID. Setting it here lets the
                                // derived PatientScoreCal row carry the file name too.
                                tmpvalue_SAM[236] = SAM_md_filename;

                                //레코드를 cal에 추가
                                insertQuery_PatCal = fieldDB.GetEachPatScoreCal_FromSAMData_ForInsertQuery(tmpvalue_SAM, ref lst_eachPatScoreCal);
                                odbc_cmd.CommandText = "INSERT INTO " + strTableName_PatientScoreCal_tmp + " VALUES (" + insertQuery_PatCal + ")";
                                odbc_cmd.ExecuteNonQuery();
                            }

                            // Reopening and filling tb_SAMData through ad_sam brings the rows just
                            // inserted into the in-memory table.
                            odbc_con.Close();

                            //open
                            odbc_con.Open();

                            //데이터 로드
                            ad_sam.Fill(tb_SAMData);
                            odbc_con.Close();
                        }
                        else
                        {
                            // Both tables exist on this path. The same hospital-code check runs
                            // first. The file is then refused if it is already registered. Finally
                            // each record replaces older data for the same patient and month, but
                            // only when its file number is not lower.
                            localHospitalcode = string.Empty;

                            tmpfilelist = new List<string>();
                            tmpfilelist.AddRange(File.ReadAllLines(_fileName, Encoding.Default));

                            frame_date = _fileName.Substring(_fileName.LastIndexOf("\\") + 1 + 9, 6);

                            //프레임번호추출
                            frame_yearmonth = tmpfilelist[0].Substring(0, 3);

                            //모든 레코드의 병원코드 확인
                            for (int i = 0; i < tmpfilelist.Count; i++)
                            {
                                if (tmpfilelist[i] == "")
                                {
                                    break;
                                }
                                localHospitalcode = string.Empty;

                                if (tmpfilelist[i].Substring(0, 3).Equals("091") || tmpfilelist[i].Substring(0, 3).Equals("092"))
                                {
                                    localHospitalcode = tmpfilelist[i].Substring(3, 8);
                                    tmpfilelist[i] = tmpfilelist[i].Substring(3, tmpfilelist[i].Length - 3);
                                }

                                if (localHospitalcode != PatManager.HospitalCode)
                                {
                                    _IsRightPatCode = false;
                                    return;
                                }
                            }

                            //이미 등록된 파일인지 확인
                            DataTable tmpdb = new DataTable();
                            string strConn = strMDBConnection;
                            // A file counts as registered when the hospital's pat_score_card table
                            // already has a row with this institution code and this bare file
                            // name. After the loop passes, localHospitalcode holds the code of the
                            // last record checked, which equals PatManager.HospitalCode.
                            string query_create = "SELECT * FROM [pat_score_card_" + PatManager.HospitalCode + "] where pat_md_institution = ? and pat_file_name = ?";
                            OleDbDataAdapter ad = new OleDbDataAdapter(query_create, strConn);
                            ad.SelectCommand.Parameters.AddWithValue("?", localHospitalcode);
                            ad.SelectCommand.Parameters.AddWithValue("?", _fileName.Substring(_fileName.LastIndexOf("\\") + 1));
                            OleDbCommandBuilder db = new OleDbCommandBuilder(ad);
                            ad.Fill(tmpdb);

                            // IsExistMonth reports the duplicate to the caller, and nothing is
                            // written.
                            if (tmpdb.Rows.Count > 0)
                            {
                                IsExistMonth = true;
                                return;
                            }

                            //open
                            odbc_con.Open();

                            // Separate commands keep the parameter lists of the lookup, the two
                            // deletes and the inserts apart, while all of them share one open
                            // connection.
                            OleDbCommand insert_cmd = odbc_con.CreateCommand();
                            odbc_cmd = odbc_con.CreateCommand();
                            OleDbCommand delete_cmd_cal = odbc_con.CreateCommand();
                            OleDbCommand delete_cmd_sam = odbc_con.CreateCommand();

                            lst_eachPatScoreCal = new List<string>();

                            tmpvalue_SAM = new object[fieldDB.listInfoField_SAM.Count];

                            for (int i = 0; i < tmpfilelist.Count; i++)
                            {
                                if (tmpfilelist[i] == "")
                                {
                                    break;
                                }

                                insertQuery_SAM = GetEachInsertStr_SAMRecord(frame_date, tmpfilelist[i], ref tmpvalue_SAM, frame_yearmonth);

                                // Fields are cut from the record by byte offset, and the record's
                                // first 8 bytes are the hospital code. Bytes 8 to 19 are the
                                // patient name, bytes 20 to 32 the patient number, and bytes 33 to
                                // 40 the pat_behos_date value.
                                string patName = Encoding.Default.GetString(Encoding.Default.GetBytes(tmpfilelist[i]), 8, 12).Trim();

                                // A name shorter than two characters marks the file as broken. The
                                // message names the file, and DeleteSAMFile_FromDB removes every
                                // row stored under it, which here means the rows inserted earlier
                                // in this same loop. No further records are processed.
                                if (patName.Length < 2)
                                {
                                    int lastSlash = _fileName.LastIndexOf('\\');
                                    // Exactly 19 characters are taken after the last backslash,
                                    // the length CheckSamFile required.
                                    string samFileName = _fileName.Substring(lastSlash + 1, 19);
                                    MessageBox.Show(samFileName + "파일의 내용을 확인하세요.", "내용 불일치");
                                    string deleteFileName = samFileName.Substring(samFileName.LastIndexOf("\\") + 1);
                                    DeleteSAMFile_FromDB(tmpfilelist[i].Substring(0, 8), deleteFileName);
                                    break;
                                }

                                string patNum = Encoding.Default.GetString(Encoding.Default.GetBytes(tmpfilelist[i]), 20, 13).Trim();
                                string behosDate = Encoding.Default.GetString(Encoding.Default.GetBytes(tmpfilelist[i]), 33, 8).Trim();

                                //같은 환자, 같은 년월의 기존 레코드 조회
                                string query_select = "SELECT " + fieldDB.listInfoField_SAM[236][1] + ", MID(" + fieldDB.listInfoField_SAM[236][1] + ", 18, 2) as lastnum from " + strTableName_SAM_tmp +
                                    " where pat_patient_name = ? and " + fieldDB.listInfoField_SAM[2][1] + " = ? and MID(" + fieldDB.listInfoField_SAM[236][1] + ", 10, 6) = ? and pat_behos_date = ?";

                                // The lookup finds stored SAM rows with the same name, number,
                                // year-month and pat_behos_date. MID(file name, 18, 2) is the
                                // 2-digit number after ".L" and comes back as lastnum.
                                odbc_cmd.CommandText = query_select;
                                odbc_cmd.Parameters.Clear();
                                odbc_cmd.Parameters.AddWithValue("?", patName);
                                odbc_cmd.Parameters.AddWithValue("?", patNum);
                                odbc_cmd.Parameters.AddWithValue("?", yearmonth);
                                odbc_cmd.Parameters.AddWithValue("?", behosDate);
                                odbc_cmd.ExecuteNonQuery();

                                OleDbDataReader reader_sam = odbc_cmd.ExecuteReader();

                                // IsInsert ends with the verdict of the last row read. With a
                                // stored file number of 2 and this file's number 3, 2 <= 3, so the
                                // old rows are deleted and the new record is inserted. With a
                                // stored number of 5, the record is skipped. If no row is found,
                                // IsInsert stays true.
                                bool IsInsert = true;

                                while (reader_sam.Read())
                                {
                                    object oldFileName = reader_sam[0];
                                    object lastNum = reader_sam[1];

                                    //기존 레코드가 새 레코드보다 이전이면 삭제
                                    if (Convert.ToInt16(lastNum.ToString()) <= fileNumber)
                                    {
                                        // Deletes the old derived and raw rows of this patient
                                        // whose file-name field starts with the old 19-character
                                        // name, PatientScoreCal first and SAM second.
                                        delete_cmd_cal.CommandText = "DELETE FROM " + strTableName_PatientScoreCal_tmp + " WHERE " + fieldDB.listInfoField_PatScoreCal[1][1] + " = ? and " +
                                            fieldDB.listInfoField_PatScoreCal[2][1] + " = ? and MID(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 1, 19) = ?";
                                        delete_cmd_cal.Parameters.Clear();
                                        delete_cmd_cal.Parameters.AddWithValue("?", patName);
                                        delete_cmd_cal.Parameters.AddWithValue("?", patNum);
                                        delete_cmd_cal.Parameters.AddWithValue("?", oldFileName.ToString().Trim());
                                        delete_cmd_cal.ExecuteNonQuery();

                                        delete_cmd_sam.CommandText = "DELETE FROM " + strTableName_SAM_tmp + " WHERE " + fieldDB.listInfoField_SAM[1][1] + " = ? and " +
                                            fieldDB.listInfoField_SAM[2][1] + " = ? and MID(" + fieldDB.listInfoField_SAM[236][1] + ", 1, 19) = ?";
                                        delete_cmd_sam.Parameters.Clear();
                                        delete_cmd_sam.Parameters.AddWithValue("?", patName);
                                        delete_cmd_sam.Parameters.AddWithValue("?", patNum);
                                        delete_cmd_sam.Parameters.AddWithValue("?", oldFileName.ToString().Trim());
                                        delete_cmd_sam.ExecuteNonQuery();

                                        IsInsert = true;
                                    }
                                    else
                                    {
                                        IsInsert = false;
                                    }
                                }

                                reader_sam.Close();

                                if (IsInsert)
                                {
                                    // These are the same two inserts as in the table-creating
                                    // branch, run only when no stored row has a higher file
                                    // number.
                                    insertQuery_SAM = insertQuery_SAM + ", '" + SAM_md_filename + "'";
                                    //레코드를 sam에 추가
                                    insert_cmd.CommandText = "INSERT INTO " + strTableName_SAM_tmp + " VALUES (" + insertQuery_SAM + ")";
                                    insert_cmd.ExecuteNonQuery();

                                    tmpvalue_SAM[236] = SAM_md_filename;

                                    //레코드를 cal에 추가
                                    insertQuery_PatCal = fieldDB.GetEachPatScoreCal_FromSAMData_ForInsertQuery(tmpvalue_SAM, ref lst_eachPatScoreCal);
                                    insert_cmd.CommandText = "INSERT INTO " + strTableName_PatientScoreCal_tmp + " VALUES (" + insertQuery_PatCal + ")";
                                    insert_cmd.ExecuteNonQuery();
                                }
                            }

                            // tb_SAMData is cleared before the Fill so it does not hold both the
                            // replaced rows and the fresh ones.
                            odbc_con.Close();

                            //open
                            odbc_con.Open();

                            //데이터 로드
                            tb_SAMData.Clear();
                            ad_sam.Fill(tb_SAMData);
                            odbc_con.Close();
                        }

                        // This runs after either branch finishes. The early returns above skip it.
                        LoadSAMDBFile(DBFilePath + DBFileName);

                        SetIsUploadSAMFile();
                    }
                    catch (OleDbException ex)
                    {
                        // Database errors are shown in a message box and the method returns
                        // normally. Rows written before the error stay in the tables.
                        MessageBox.Show(ex.Message, "Insert Values");
                    }
                }
                else
                    MessageBox.Show(_fileName + "이(가) 존재하지 않습니다.", "주의");
            }
            else
            MessageBox.Show("DB 파일이 열리지 않았습니다.", "주의");
        }

        /// <summary>
        /// SAM 파일 형식 확인: 파일명(요양기호 8자리 + "_" + 년월 6자리 + ".L" + 번호 2자리)과 레코드의 평가표 버전(091, 092)
        /// </summary>
        public bool CheckSamFile(string _fileName, ref string SAM_md_filename, ref string pat_code, ref string yearmonth, ref int fileNumber)
        {
            // Returns false unless the name is 8 characters, "_", 6 digits, ".L", then 2 digits,
            // and the first line starts with 091 or 092. Characters after the 19th are not
            // checked. For a name ending in ".L03", fileNumber becomes 3 and yearmonth the six
            // digits at positions 9 to 14. fileNumber is written by TryParse whenever that check
            // is reached.
            string fileName = _fileName.Substring(_fileName.LastIndexOf("\\") + 1);
            int tmp;

            if (fileName.Length < 19 || fileName[8] != '_' || !int.TryParse(fileName.Substring(9, 6), out tmp) || fileName.Substring(15, 2) != ".L" || !int.TryParse(fileName.Substring(17, 2), out fileNumber))
                return false;

            // The file is read only after the name passes, and only its first line is examined
            // here. The caller checks the other lines.
            string[] lines = File.ReadAllLines(_fileName, Encoding.Default);
            if (lines.Length == 0 || !(lines[0].StartsWith("091") || lines[0].StartsWith("092")))
                return false;

            // The other outputs are set only on success, so on false they keep the caller's
            // values.
            SAM_md_filename = fileName;
            pat_code = fileName.Substring(0, 8);
            yearmonth = fileName.Substring(9, 6);

            return true;
        }

        /// <summary>
        /// Returns the distinct file names in the hospital's PatientScoreCal table, newest first.
        /// All the names share the hospital-code prefix, so descending text order follows
        /// year-month and then file number. Before returning, it calls GetStartYearMonth to refresh
        /// strStartYearMonth.
        /// </summary>
        public List<string> GetSAMFileList(string _hospitalCode)
        {
            DataTable tb1 = new DataTable();

            //DB 파일 조회: pat_file_name 내림 차순 정렬로 list로 리턴
            string query_create = "select distinct pat_file_name as datPknum from pat_score_cal_" + _hospitalCode
                + " where pat_md_institution = ? order by pat_file_name desc";

            OleDbConnection odbc_con = new OleDbConnection(strMDBConnection);

            //open
            odbc_con.Open();

            OleDbCommand odbc_cmd = odbc_con.CreateCommand();
            // The adapter is kept in the shared field ad_SAMFileList. Because it is built from the
            // connection string, Fill opens its own connection.
            ad_SAMFileList = new OleDbDataAdapter(query_create, strMDBConnection);
            ad_SAMFileList.SelectCommand.Parameters.AddWithValue("?", _hospitalCode);
            db_SAMFileList = new OleDbCommandBuilder(ad_SAMFileList);
            //Table must be filled
            ad_SAMFileList.Fill(tb1);

            //close
            odbc_con.Close();

            List<string> lst_MDFile = new List<string>();
            string strtmp;

            foreach (DataRow dr in tb1.Rows)
            {
                strtmp = dr.ItemArray[0].ToString().Trim();
                lst_MDFile.Add(strtmp);
            }

            //강제로 시작년월 구하기
            GetStartYearMonth();

            return lst_MDFile;
        }

        /// <summary>
        /// Removes every SAM and PatientScoreCal row of one file for one hospital. Afterwards it
        /// refreshes the loaded data and the start year-month.
        /// </summary>
        public void DeleteSAMFile_FromDB(string _hospitalCode, string pat_filename)
        {
            DataTable tmpdb = new DataTable();

            string strConn = strMDBConnection;

            string query_create = "SELECT * FROM [pat_score_card_" + PatManager.HospitalCode + "] where pat_md_institution = ? and pat_file_name = ?";
            OleDbDataAdapter ad = new OleDbDataAdapter(query_create, strConn);
            ad.SelectCommand.Parameters.AddWithValue("?", _hospitalCode);
            ad.SelectCommand.Parameters.AddWithValue("?", pat_filename);
            OleDbCommandBuilder db = new OleDbCommandBuilder(ad);
            ad.Fill(tmpdb);

            string parPathName = "";

            List<string> lst_tmp = new List<string>();
            lst_tmp.Clear();

            //SAM DB, PAT Score 테이블의 레코드 삭제
            query_create = "delete from pat_score_card_" + _hospitalCode +
                " where pat_md_institution = ? and pat_file_name = ?";

            // The DELETE statements are run through DataAdapter.Fill, which executes the command
            // text. A DELETE returns no rows, so the only effect is the deletion. ad_sam and
            // ad_PatientScoreCal keep these DELETE commands after this method, until they are
            // reassigned.
            parPathName = "delete from pat_score_cal_" + _hospitalCode + " where pat_md_institution = ? and pat_file_name = ?";

            OleDbConnection con = new OleDbConnection(strConn);

            con.Open();

            OleDbCommand cmd = con.CreateCommand();

            //with병원코드
            ad_sam = new OleDbDataAdapter(query_create, strMDBConnection);
            ad_sam.SelectCommand.Parameters.AddWithValue("?", _hospitalCode);
            ad_sam.SelectCommand.Parameters.AddWithValue("?", pat_filename);
            db_sam = new OleDbCommandBuilder(ad_sam);
            ad_sam.Fill(tb_SAMData);

            ad_PatientScoreCal = new OleDbDataAdapter(parPathName, strMDBConnection);
            ad_PatientScoreCal.SelectCommand.Parameters.AddWithValue("?", _hospitalCode);
            ad_PatientScoreCal.SelectCommand.Parameters.AddWithValue("?", pat_filename);
            db_PatientScoreCal = new OleDbCommandBuilder(ad_PatientScoreCal);
            ad_PatientScoreCal.Fill(tb_PatientScoreCal);

            //삭제하고 데이터 셋 갱신
            LoadSAMDBFile(DBFilePath + DBFileName);

            // After the deletes, LoadSAMDBFile reloads from the DB file, SetIsUploadSAMFile runs,
            // and GetStartYearMonth recomputes strStartYearMonth.
            SetIsUploadSAMFile();

            //강제로 시작년월 구하기
            GetStartYearMonth();

            con.Close();
        }

        /// <summary>
        /// Works like DeleteSAMFile_FromDB but matches on the institution code alone, so the rows
        /// of every file for that hospital are removed.
        /// </summary>
        public void DeleteSAMFile_AllKill(string _hospitalCode)
        {
            DataTable tmpdb = new DataTable();

            string strConn = strMDBConnection;

            string query_create = "SELECT * FROM [pat_score_card_" + PatManager.HospitalCode + "] where pat_md_institution = ?";
            OleDbDataAdapter ad = new OleDbDataAdapter(query_create, strConn);
            ad.SelectCommand.Parameters.AddWithValue("?", _hospitalCode);
            OleDbCommandBuilder db = new OleDbCommandBuilder(ad);
            ad.Fill(tmpdb);

            string parPathName = "";

            //SAM DB, PAT Score 테이블의 레코드 삭제
            query_create = "delete from pat_score_card_" + _hospitalCode +
                " where pat_md_institution = ?";

            parPathName = "delete from pat_score_cal_" + _hospitalCode + " where pat_md_institution = ?";

            OleDbConnection con = new OleDbConnection(strConn);

            con.Open();

            OleDbCommand cmd = con.CreateCommand();

            //with병원코드
            ad_sam = new OleDbDataAdapter(query_create, strMDBConnection);
            ad_sam.SelectCommand.Parameters.AddWithValue("?", _hospitalCode);
            db_sam = new OleDbCommandBuilder(ad_sam);
            ad_sam.Fill(tb_SAMData);

            ad_PatientScoreCal = new OleDbDataAdapter(parPathName, strMDBConnection);
            ad_PatientScoreCal.SelectCommand.Parameters.AddWithValue("?", _hospitalCode);
            db_PatientScoreCal = new OleDbCommandBuilder(ad_PatientScoreCal);
            ad_PatientScoreCal.Fill(tb_PatientScoreCal);

            //삭제하고 데이터 셋 갱신
            LoadSAMDBFile(DBFilePath + DBFileName);

            SetIsUploadSAMFile();

            //강제로 시작년월 구하기
            GetStartYearMonth();

            con.Close();
        }

        /// <summary>
        /// Finds the first month of a window of _periodMonth months that ends at
        /// _endYear/_endMonth, with both ends counted, so it steps back _periodMonth - 1 months.
        /// The start year goes into _startYear and the start month into _startMonth.
        /// </summary>
        public void GetStartYearMonthFromPeriod(string _endYear, string _endMonth, int _periodMonth, ref string _startYear, ref string _startMonth)
        {
            int i_startYear, i_startMonth;
            // Example: end month 3 with a period of 6 steps back 0 years and 5 months. 3 - 5 = -2,
            // so the start moves to the previous year, month 12 - 2 = 10, and the window covers
            // months 10, 11, 12, 1, 2 and 3. A period of 13 steps back 1 year and 0 months, giving
            // the same month a year earlier.
            int periodYears = (_periodMonth-1) / 12, periodMonths = (_periodMonth-1) % 12;

            i_startYear = Convert.ToInt32(_endYear);
            i_startMonth = Convert.ToInt32(_endMonth);

            i_startYear = i_startYear - periodYears;
            i_startMonth = i_startMonth - periodMonths;

            if (i_startMonth < 0)
            {
                i_startYear -= 1;
                i_startMonth = 12 + i_startMonth;
            }
            else if (i_startMonth >= 0)
            {
                // A result of exactly 0 means December of the previous year. End month 5 with a
                // period of 6 gives 5 - 5 = 0, so the start is month 12 of the year before.
                if (i_startMonth == 0)
                {
                    i_startYear -= 1;
                    i_startMonth = 12;
                }
            }
               
            _startYear = i_startYear.ToString();
            // The month is returned zero-padded to two digits, and the year as plain digits.
            _startMonth = i_startMonth.ToString("0#");
        }

        /// <summary>
        /// Sets strStartYearMonth to the year-month of the newest file in tb_SAMData. A null or
        /// empty table leaves it unchanged.
        /// </summary>
        public void GetStartYearMonth()
        {
            if (tb_SAMData == null) return;

            if (tb_SAMData.Rows.Count == 0) return;

            string yearmonth = "";

            tb_SAMData.DefaultView.RowFilter = "";
            // The RowFilter is cleared so no earlier filter hides rows. All stored names share one
            // fixed layout, so sorting the file-name field descending puts the latest year-month
            // and highest file number on top. This also changes the shared DefaultView that other
            // users of tb_SAMData see.
            tb_SAMData.DefaultView.Sort = fieldDB.listInfoField_SAM[236][1] + " DESC, " + fieldDB.listInfoField_SAM[2][1] + " DESC";



            DataRow dr;
            List<string> lst_yearmonth = new List<string>();

            dr = tb_SAMData.DefaultView[0].Row;
            // The column is looked up by the PatientScoreCal file-name field name. Substring here
            // is 0-based, so index 9 for 6 characters is the year-month, the same span that MID(…,
            // 10, 6) reads in SQL.
            yearmonth = dr[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6);
            strStartYearMonth = yearmonth;
        }

        //Get Data to memory
        public bool GetADLPeriodData(string _startYear, string _startMonth, string _endYear, string _endMonth, ref List<List<string>> _retData)
        {
            // This only reports whether tb_PatientScoreCal has rows between the two year-months.
            // The filter and sort it sets on the shared DefaultView stay in place for the caller
            // to read.
            bool ret = false;

            // Months are zero-padded, so month 3 becomes 03 and the six-character keys compare in
            // calendar order as text. The DataView Substring function is 1-based, so position 10
            // for 6 characters is the year-month of the file name.
            string ex_startMonth = Convert.ToInt32(_startMonth).ToString("0#");
            string ex_endMonth = Convert.ToInt32(_endMonth).ToString("0#");

            //ADL List Data
            tb_PatientScoreCal.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) >= '" +
                                                    _startYear + ex_startMonth + "' and Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) <= '" +
                                                    _endYear + ex_endMonth + "'";

            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, " +
                                         fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " +
                                         fieldDB.listInfoField_PatScoreCal[3][1] + " ASC";

            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {
                ret = true;
            }

            return ret;
        }

        //ADL 조회 화면을 위해 스프레드 데이터 생성
        public DataTable GetADLPeriodData(string _endYear, string _endMonth, int _periodMonth)
        {
            // Builds the grid for the ADL view: one row per patient number and three identity
            // columns from PatientScoreCal fields 1 to 3. After those comes one column per month
            // of the window, named by its six-digit year-month and holding a List<string> of that
            // month's scores.
            DataTable tmp = new DataTable();
            string cmp_startMonth = "", cmp_endMonth = "";

            string stryearmonth = "";

            int startYearVal = 0;
            int startMonthVal = 0;

            string beforeVal_priNum = "";
            string beforeVal_yearMonth = "";
            DataRow newRow;

            

            // GetStartYearMonthFromPeriod writes the start year into cmp_startMonth and the start
            // month into cmp_endMonth, and the code below reads them in that sense.
            GetStartYearMonthFromPeriod(_endYear, _endMonth, _periodMonth, ref cmp_startMonth, ref cmp_endMonth);

            string ex_startMonth = Convert.ToInt32(cmp_endMonth).ToString("0#");
            string ex_endMonth = Convert.ToInt32(_endMonth).ToString("0#");

            //ADL List Data
            tb_PatientScoreCal.DefaultView.RowFilter = "Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) >= '" +
                                                    cmp_startMonth + ex_startMonth + "' and Substring(" + fieldDB.listInfoField_PatScoreCal[3][1] + ", 10, 6) <= '" +
                                                    _endYear + ex_endMonth + "'";

            // The sort groups rows by field 1 and patient number, then by file name, so one
            // patient's months arrive together and in order. The grouping below depends on this
            // order.
            tb_PatientScoreCal.DefaultView.Sort = fieldDB.listInfoField_PatScoreCal[1][1] + " ASC, " +
                                         fieldDB.listInfoField_PatScoreCal[2][1] + " ASC, " +
                                         fieldDB.listInfoField_PatScoreCal[3][1] + " ASC, " +
                                         fieldDB.listInfoField_PatScoreCal[4][1] + " ASC";
            
            tmp.Columns.Clear();

            stryearmonth = fieldDB.listInfoField_PatScoreCal[1][1].Trim();
            tmp.Columns.Add(new DataColumn(stryearmonth));

            stryearmonth = fieldDB.listInfoField_PatScoreCal[2][1].Trim();
            tmp.Columns.Add(new DataColumn(stryearmonth));

            stryearmonth = fieldDB.listInfoField_PatScoreCal[3][1].Trim();
            tmp.Columns.Add(new DataColumn(stryearmonth));

            startYearVal = Convert.ToInt32(cmp_startMonth);
            startMonthVal = Convert.ToInt32(cmp_endMonth);

            // Column names advance one month at a time and wrap to month 1 of the next year after
            // 12. A period of 6 starting at month 10 gives columns for months 10, 11, 12, 1, 2 and
            // 3.
            for (int i = 0; i < _periodMonth; i++)
            {
                stryearmonth = startYearVal.ToString("0###") + startMonthVal.ToString("0#");
                tmp.Columns.Add(new DataColumn(stryearmonth, typeof(List<string>)));
                startMonthVal++;

                if (startMonthVal > 12)
                {
                    startYearVal++;
                    startMonthVal = 1;
                }
            }

            //fill data
            if (tb_PatientScoreCal.DefaultView.Count > 0)
            {

                List<string> lst_eachMonthPatScore = new List<string>();

                beforeVal_priNum = "";
                beforeVal_yearMonth = "";

                // GetNoUsedData returns one flag per row, read here in DefaultView order. Rows
                // flagged 1 are left out of the grid.
                int[] tmpVal = GetNoUsedData(tb_PatientScoreCal, 2);

                int dr_count = tb_PatientScoreCal.DefaultView.Count;
                for (int i = 0; i < dr_count; i++)
                {
                    lst_eachMonthPatScore = new List<string>();
                    DataRow dr = tb_PatientScoreCal.DefaultView[i].Row;

                    if (tmpVal[i] == 1)
                    {
                        continue;
                    }

                    // A new grid row starts whenever the patient number differs from the previous
                    // kept row. Following rows with the same number add to the last grid row.
                    if (beforeVal_priNum != dr[fieldDB.listInfoField_PatScoreCal[2][1].Trim()].ToString().Trim())
                    {
                        //new data
                        newRow = tmp.NewRow();
                        newRow[0] = dr[fieldDB.listInfoField_PatScoreCal[1][1].Trim()].ToString().Trim();
                        newRow[1] = dr[fieldDB.listInfoField_PatScoreCal[2][1].Trim()].ToString().Trim();
                        newRow[2] = dr[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim();

                        beforeVal_priNum = dr[fieldDB.listInfoField_PatScoreCal[2][1].Trim()].ToString().Trim();
                        beforeVal_yearMonth = dr[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6);

                        for (int j = 0; j < _periodMonth; j++)
                        {
                            // If the row's year-month has no matching column, every month cell of
                            // the new grid row stays empty.
                            if (tmp.Columns[(3 + j)].ColumnName == beforeVal_yearMonth)
                            {
                                object[] itemArray;

                                itemArray = dr.ItemArray;

                                fieldDB.Monthpatscore(itemArray, ref lst_eachMonthPatScore);

                                newRow[(3 + j)] = lst_eachMonthPatScore;
                                break;
                            }
                        }
                        tmp.Rows.Add(newRow);
                    }
                    else
                    {
                        DataRow prevRow = tmp.Rows[tmp.Rows.Count - 1];

                        // For the same patient and the same month again, the existing list is cut
                        // back to its first 16 entries and this row's entries are appended. After
                        // any merge, the list holds those 16 entries plus the entries of the
                        // latest merged row.
                        if (beforeVal_yearMonth == dr[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6))
                        {
                            //같은 년월이면 합침
                            beforeVal_yearMonth = dr[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6);

                            object[] itemArray;

                            itemArray = dr.ItemArray;

                            fieldDB.Monthpatscore(itemArray, ref lst_eachMonthPatScore);

                            List<string> tmparr = (List<string>)prevRow[beforeVal_yearMonth];

                            //16개를 넘는 필드 삭제
                            if (tmparr.Count > 16) tmparr.RemoveRange(16, tmparr.Count - 16);

                            for (int j = 0; j < lst_eachMonthPatScore.Count; j++)
                            {
                                tmparr.Add(lst_eachMonthPatScore[j]);
                            }

                            prevRow[beforeVal_yearMonth] = tmparr;
                        }
                        else
                        {
                            // A later month of the same patient is written into that month's
                            // column of the last grid row. If no column matches, the row is left
                            // as it was.
                            beforeVal_yearMonth = dr[fieldDB.listInfoField_PatScoreCal[3][1].Trim()].ToString().Trim().Substring(9, 6);

                            for (int j = 0; j < _periodMonth; j++)
                            {
                                if (tmp.Columns[(3 + j)].ColumnName == beforeVal_yearMonth)
                                {
                                    object[] itemArray;

                                    itemArray = dr.ItemArray;

                                    fieldDB.Monthpatscore(itemArray, ref lst_eachMonthPatScore);

                                    prevRow[(3 + j)] = lst_eachMonthPatScore;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Months with no data keep empty cells in the returned table.
            return tmp;
        }

    }
}
