namespace DradaRel.DBCtrl
{
    /// <summary>
    /// fieldListSAM의 필드 위치 (SAM 행의 열 위치)
    /// </summary>
    public enum FieldSAM
    {
        Name = 1,                                                   // 환자명
        RecipientRegNo1 = 2,                                        // 주민등록번호
        Date_Enteringed = 3,                                        // 입원일
        Date_CheckPatientForm = 4,                                  // 요양개시일
        PatientFormCheckType = 5,                                   // 평가구분
        Date_CreatePatientForm = 6,                                 // 작성일
        ConsciousDisorders = 33,                                    // 혼수상태
        BedSummaryJudge = 62,                                       // 옷벗고입기
        NerveCenterPoint = 63,                                      // 세수하기
        Nutrition_BloodAlbuminLevel = 64,                           // 양치질하기
        Nutrition_PlethoraTotality = 65,                            // 목욕하기
        Nutrition_BloodHaemoglobinLevel = 66,                       // 식사하기
        Nutrition_MyostosisOrAdiposity = 67,                        // 체위변경하기
        Nutrition_TransitGutFunctionState = 68,                     // 일어나서앉기
        Nutrition_SufferOrNoSufferDisease = 69,                     // 옮겨앉기
        EnergyRequireAdjustNo_BreathState = 70,                     // 방밖으로나오기
        EnergyRequireAdjustNo_TransudateReason = 71,                // 화장실사용하기
        WhetherYouSufferFromObesity = 72,                           // 와상상태
        WhetheHadBedsore = 73,                                      // 대변조절
        BedSoreCntExceptNormalUrethral = 81,                        // 유치도뇨관삽입
        Beneficiary_Diabetes = 107,                                 // 당뇨
        valHbA1C_CheckState = 111,                                  // HbA1c실시여부
        valHbA1C_Value = 112,                                       // HbA1c점수
        valHbA1C_CheckDate = 113,                                   // HbA1c검사일
        valExistDiagnosisReason_SubarachnoidHaemorrhage = 117,      // 하지마비
        valExistDiagnosisReason_ProtopathicsAccidentalInjury = 118, // 사지마비
        valExistDiagnosisReason_SpinalCord = 123,                   // 척수손상
        WeightMeasure = 168,                                        // 체중측정여부
        Beneficiary_BedsoreSize3 = 182,                             // 3단계 욕창
        Beneficiary_BedsoreSize6 = 183,                             // 4단계 욕창
        WhoThatCreateChart = 229,                                   // 작성자 의사
        DiabetesGlycocolateCheckState = 231,                        // 실제당뇨상병
        FindPatientFormSerial = 236,                                // SAM File명
    }

    /// <summary>
    /// fieldListSAM의 필드 위치 (SAM 행의 열 위치)
    /// </summary>
    public enum DATA
    {
        성명 = 1,                            // 환자명
        생년월일 = 2,                        // 주민등록번호
        담당의이력서작성일 = 3,              // 입원일
        표지작성일 = 4,                      // 요양개시일
        평가구분 = 5,                        // 평가구분
        평가표작성일 = 6,                    // 작성일
        장기입원 = 33,                       // 혼수상태
        MMSE검사여부 = 53,                   // K실시여부
        MMSE점수 = 54,                       // K점수
        MMSE실시일 = 55,                     // K검사일
        CDR검사여부 = 56,                    // CDR실시여부
        CDR점수 = 57,                        // CDR점수
        CDR실시일 = 58,                      // CDR검사일
        GDS검사여부 = 59,                    // GDS실시여부
        GDS점수 = 60,                        // GDS점수
        GDS실시일 = 61,                      // GDS검사일
        SPMSQ_혼자규칙준수제외잘못된예 = 62, // 옷벗고입기
        SPMSQ_입실여부 = 63,                 // 세수하기
        SPMSQ_이동 = 64,                     // 양치질하기
        SPMSQ_행동 = 65,                     // 목욕하기
        SPMSQ_시간 = 66,                     // 식사하기
        SPMSQ_장소 = 67,                     // 체위변경하기
        SPMSQ_기억력 = 68,                   // 일어나서앉기
        SPMSQ_확인 = 69,                     // 옮겨앉기
        SPMSQ_통제력 = 70,                   // 방밖으로나오기
        SPMSQ_2걸음동안 = 71,                // 화장실사용하기
        진단명당뇨 = 107,                    // 당뇨
        피검사HBA1C실시여부 = 111,           // HbA1c실시여부
        HBA1C결과 = 112,                     // HbA1c점수
        HBA1C검사일자 = 113,                 // HbA1c검사일
        장기입원2차 = 135,                   // 치매
        치매여부 = 135,                      // 치매
        담당의이름 = 229,                    // 작성자 의사
        치매당뇨 = 231,                      // 실제당뇨상병
        노인신체기능 = 232,                  // 실제치매환자상병
        조사시작일 = 236,                    // SAM File명
    }

    /// <summary>
    /// fieldListSAM의 필드 위치 (SAM 행의 열 위치)
    /// </summary>
    public enum eFieldInfo
    {
        성명 = 1,         // 환자명
        주민등록번호 = 2, // 주민등록번호
        사정평가 = 4,     // 요양개시일
        평가서구분 = 5,   // 평가구분
        입력일자 = 236,   // SAM File명
    }

    /// <summary>
    /// fieldListSAM의 필드 위치 (SAM 행의 열 위치)
    /// </summary>
    public enum INDEX_SAM01
    {
        성명 = 1,      // 환자명
        생년월일 = 2,  // 주민등록번호
        파일ID번호 = 4, // 요양개시일
    }

    /// <summary>
    /// fieldListSAM의 필드 위치 (SAM 행의 열 위치)
    /// </summary>
    public enum INDEX_SAM06
    {
        조사시작일 = 236, // SAM File명
    }

    /// <summary>
    /// ProprietyEstimate_MMSEExceptDetail이 만드는 표의 열 위치
    /// </summary>
    public enum ENUM_MMSEKUMEKHSKEM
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
