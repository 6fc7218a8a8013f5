/*
 * Holds fixed Korean display text for a high-risk pressure-ulcer rate: title, numerator,
 * denominator and exception labels.
 */
namespace DradaRel
{
    public class PEClass_NewHigh
    {
        public string Title = "욕창이 새로 생긴 환자분율(고위험군)";
        public string PENumeratorText = "해당월에 2단계 이상의 욕창이 새로 생긴 환자";
        /// <summary>
        /// Denominator counts patients assessed in both months and high-risk in both.
        /// </summary>
        public string PEDenominatorText = "전월 평가 및 해당월 평가를 모두 실시한 환자 중 전월과 해당월 모두 고위험군에 해당하는 환자";
        public string PEExceptionText = "";
        public string PENumeratorDetText = "2단계 이상의 욕창이 새로생긴 환자 보기";
        public string PEDenominatorDetText = "";
        public string PEExceptionDetText = "";
    }
}
