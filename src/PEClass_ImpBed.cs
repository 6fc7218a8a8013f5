/*
 * Public, mutable fields holding Korean label text for the pressure-ulcer improvement rate and its
 * numerator and denominator.
 */
namespace DradaRel
{
    public class PEClass_ImpBed
    {
        public string Title = "욕창 개선 환자분율";
        public string PENumeratorText = "해당 월 평가 욕창이 전월 평가보다 개선된 환자";
        public string PEDenominatorText = "해당 월 평가와 전월 평가를 모두 받은 환자 중 전월 평가에서 2단계이상 욕창이 있는 환자";
        /// <summary>
        /// Exclusion label: patients with both improvement and worsening.
        /// </summary>
        public string PEExceptionText1 = "개선과 악화가 모두 발생한 경우";
    }
}
