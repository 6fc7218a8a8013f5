namespace DradaRel
{
    /// <summary>
    /// 진료부분: 욕창관리 - 욕창이 새로 생긴 환자분율
    /// </summary>
    public class DlgInfo10 : DlgInfo
    {
        public DlgInfo10()
        {
            PEClass_BedsoreNew pe = new PEClass_BedsoreNew();
            this.SetInfo(pe.Title,
                "분자 : " + pe.PENumeratorText,
                "분모 : " + pe.PEDenominatorText,
                "",
                구간모름);
        }
    }
}
