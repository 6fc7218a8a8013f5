/*
 * Holds Korean display text for the rate of patients with newly developed pressure ulcers.
 */
namespace DradaRel
{
    public class PEClass_BedsoreNew
    {
        public string Title = "욕창이 새로 생긴 환자분율";
        public string PENumeratorText = "전월에 욕창이 없었으나 해당월에 1단계이상의 욕창이 새로 생긴 환자";
        /// <summary>
        /// Denominator: patients assessed in both the current and the previous month.
        /// </summary>
        public string PEDenominatorText = "해당월평가와 전월 평가를 모두 받은 환자";
        public string PENumeratorTextDetail = "욕창이 새로 생긴 환자 보기";
    }
}
