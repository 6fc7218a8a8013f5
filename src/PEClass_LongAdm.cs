/*
 * Holds the Korean display labels for a long-stay (181+ days) inpatient ratio indicator: title,
 * numerator, denominator, three exclusion cases.
 */
namespace DradaRel
{
    public class PEClass_LongAdm
    {
        public string Title = "장기입원 (181일 이상) 환자분율";
        public string PENumeratorText = "입원기간이 181일 이상인 환자";
        public string PEDenominatorText = "대상기간 동안 입원중인 환자";
        public string PEExceptionText1 = "의료최고도인 경우";
        public string PEExceptionText2 = "의료고도인 경우";
        public string PEExceptionText3 = "의료중도인 경우";
    }
}
