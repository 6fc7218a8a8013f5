/*
 * Holds fixed Korean display labels for one patient-rate indicator: its title, numerator,
 * denominator, two exclusion conditions and detail-view captions.
 */
namespace DradaRel
{
    public class PEClass_UreIn
    {
        /// <summary>
        /// These are public mutable fields rather than constants, so any code holding an instance
        /// can replace a label.
        /// </summary>
        public string Title = "유치도뇨관이 있는 환자분율";
        public string PENumeratorText = "유치도뇨관이 있는 환자";
        public string PEDenominatorText = "해당 월 평가를 받은 환자";
        public string PEExceptionText1 = "평가구분이 입원";
        public string PEExceptionText2 = "해당 월 평가 '의료최고도'";
        public string PENumeratorDetText = "유치도뇨관 삽입환자 보기";
        public string PEDenominatorDetText = "";
        public string PEExceptionDetText = "";
    }
}
