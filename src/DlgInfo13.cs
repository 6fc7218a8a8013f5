namespace DradaRel
{
    /// <summary>
    /// 진료부분: 일상생활수행능력 (ADL) 개선 환자분율
    /// </summary>
    public class DlgInfo13 : DlgInfo
    {
        public DlgInfo13()
        {
            this.SetInfo("일상생활수행능력 (ADL) 개선 환자분율", 구간모름);
        }
    }
}
