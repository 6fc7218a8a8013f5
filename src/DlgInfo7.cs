namespace DradaRel
{
    /// <summary>
    /// 진료부분: 당뇨병 환자 중 HbA1c 검사결과 적정범위 환자분율
    /// </summary>
    public class DlgInfo7 : DlgInfo
    {
        public DlgInfo7()
        {
            this.SetInfo("당뇨병 환자 중 HbA1c 검사결과 적정범위 환자분율", 구간모름);
        }
    }
}
