using System.Windows.Forms;

namespace DradaRel
{
    /// <summary>
    /// 포커스를 받을 수 있는 Panel (마우스 휠로 스크롤되도록)
    /// </summary>
    public class CustomPanel : Panel
    {
        public CustomPanel()
        {
            this.SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;
        }
    }
}
