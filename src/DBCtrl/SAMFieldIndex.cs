namespace DradaRel.DBCtrl
{
    /// <summary>
    /// fieldListSAM의 필드 위치 (SAM 행의 열 위치)
    /// </summary>
    public enum FieldSAM
    {
        Name = 1,                                                   // 환자명
        ResidentRegNo = 2,                                          // 주민등록번호
        Date_Admission = 3,                                         // 입원일
        Date_CareStart = 4,                                         // 요양개시일
        PatientFormCheckType = 5,                                   // 평가구분
        Date_CreatePatientForm = 6,                                 // 작성일
        ConsciousDisorders = 33,                                    // 혼수상태
        Dressing = 62,                                              // 옷벗고입기
        WashFace = 63,                                              // 세수하기
        BrushTeeth = 64,                                            // 양치질하기
        Bath = 65,                                                  // 목욕하기
        Eat = 66,                                                   // 식사하기
        BodyPosition = 67,                                          // 체위변경하기
        StandSit = 68,                                              // 일어나서앉기
        MoveSit = 69,                                               // 옮겨앉기
        MoveOut = 70,                                               // 방밖으로나오기
        UseToilet = 71,                                             // 화장실사용하기
        BedState = 72,                                              // 와상상태
        StoolControl = 73,                                          // 대변조절
        InsertUrethral = 81,                                        // 유치도뇨관삽입
        Diabetes = 107,                                             // 당뇨
        valHbA1C_CheckState = 111,                                  // HbA1c실시여부
        valHbA1C_Value = 112,                                       // HbA1c점수
        valHbA1C_CheckDate = 113,                                   // HbA1c검사일
        valExistDiagnosisReason_Paraparesis = 117,                  // 하지마비
        valExistDiagnosisReason_Diplegia = 118,                     // 사지마비
        valExistDiagnosisReason_SpinalCord = 123,                   // 척수손상
        WeightMeasure = 168,                                        // 체중측정여부
        BedsoreStage3 = 182,                                        // 3단계 욕창
        BedsoreStage4 = 183,                                        // 4단계 욕창
        DoctorName = 229,                                           // 작성자 의사
        RealDiabetes = 231,                                         // 실제당뇨상병
        FileName = 236,                                             // SAM File명
    }

    /// <summary>
    /// fieldListSAM의 필드 위치 (SAM 행의 열 위치)
    /// </summary>
    public enum DATA
    {
        성명 = 1,                            // 환자명
        주민등록번호 = 2,                    // 주민등록번호
        입원일 = 3,                          // 입원일
        요양개시일 = 4,                      // 요양개시일
        평가구분 = 5,                        // 평가구분
        평가표작성일 = 6,                    // 작성일
        혼수상태 = 33,                       // 혼수상태
        MMSE검사여부 = 53,                   // K실시여부
        MMSE점수 = 54,                       // K점수
        MMSE실시일 = 55,                     // K검사일
        CDR검사여부 = 56,                    // CDR실시여부
        CDR점수 = 57,                        // CDR점수
        CDR실시일 = 58,                      // CDR검사일
        GDS검사여부 = 59,                    // GDS실시여부
        GDS점수 = 60,                        // GDS점수
        GDS실시일 = 61,                      // GDS검사일
        옷벗고입기 = 62,                     // 옷벗고입기
        세수하기 = 63,                       // 세수하기
        양치질하기 = 64,                     // 양치질하기
        목욕하기 = 65,                       // 목욕하기
        식사하기 = 66,                       // 식사하기
        체위변경하기 = 67,                   // 체위변경하기
        일어나서앉기 = 68,                   // 일어나서앉기
        옮겨앉기 = 69,                       // 옮겨앉기
        방밖으로나오기 = 70,                 // 방밖으로나오기
        화장실사용하기 = 71,                 // 화장실사용하기
        진단명당뇨 = 107,                    // 당뇨
        피검사HBA1C실시여부 = 111,           // HbA1c실시여부
        HBA1C결과 = 112,                     // HbA1c점수
        HBA1C검사일자 = 113,                 // HbA1c검사일
        치매여부 = 135,                      // 치매
        담당의이름 = 229,                    // 작성자 의사
        실제당뇨상병 = 231,                  // 실제당뇨상병
        실제치매환자상병 = 232,              // 실제치매환자상병
        SAM파일명 = 236,                     // SAM File명
    }

    /// <summary>
    /// ProprietyEstimate_MMSEExceptDetail이 만드는 표의 열 위치
    /// </summary>
    public enum ENUM_MMSEExceptDetail
    {
        이름 = 0,
        생년 = 1,
        평가구분 = 2,
        작성의 = 3,
        치매 = 4,
        평가표작성일 = 5,
        MMSE점수 = 6,
        MMSE실시일 = 7,
        CDR점수 = 8,
        CDR실시일 = 9,
        GDS점수 = 10,
        GDS실시일 = 11,
    }
}
