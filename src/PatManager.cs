using System.Configuration;

namespace DradaRel
{
    /// <summary>
    /// 병원 정보: 프로그램 설정 파일(App.config)의 appSettings 값
    /// </summary>
    public static class PatManager
    {
        public static string HospitalCode = ConfigurationManager.AppSettings["HospitalCode"];
        public static string HospitalName = ConfigurationManager.AppSettings["HospitalName"];
    }
}
