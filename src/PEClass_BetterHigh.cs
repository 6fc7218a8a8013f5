/*
 * Holds fixed Korean labels for a high-risk patients' pressure-ulcer improvement rate.
 */
namespace DradaRel
{
    public class PEClass_BetterHigh
    {
        public string Title = "욕창이 개선된 환자율";
        public string PENumeratorText = "전월 평가에 비해 해당월 평가에서 욕창이 개선된 환자";
        /// <summary>
        /// Denominator: high-risk patients assessed both last month and this month.
        /// </summary>
        public string PEDenominatorText = "전월평가 및 해당 월 평가를 모두 실시한 환자 중 고위험군 환자";
        public string PENumeratorTextDetail = "욕창이 개선된 환자 상세";
    }
}
