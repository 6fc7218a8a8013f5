using System.Data.OleDb;
using System.IO;

namespace DradaRel.DBCtrl
{
    /// <summary>
    /// Access DB 파일 생성, 연결 문자열, 테이블 생성
    /// </summary>
    public class DBCtrl
    {
        /// <summary>
        /// DB 파일(과 폴더)을 만들고 연결 문자열을 돌려줌
        /// </summary>
        public static string MakeDBFile(string fileName, string password, bool IsMakeFolder)
        {
            if (IsMakeFolder)
            {
                Directory.CreateDirectory(fileName.Substring(0, fileName.LastIndexOf("\\") + 1));
            }

            string conn = ConnectMDBFile(fileName, password);

            ADOX.Catalog cat = new ADOX.Catalog();
            cat.Create(conn);

            return conn;
        }

        /// <summary>
        /// 기존 DB 파일의 연결 문자열
        /// </summary>
        public static string ConnectMDBFile(string fileName, string password)
        {
            string conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName;
            if (password != "")
            {
                conn += ";Jet OLEDB:Database Password=" + password;
            }

            return conn;
        }

        /// <summary>
        /// ClassField의 필드 문자열로 테이블 생성
        /// </summary>
        public static void CreateTable(string conn, string tableName, string fieldString)
        {
            OleDbConnection agConnect = new OleDbConnection(conn);
            agConnect.Open();
            OleDbCommand myCmd = agConnect.CreateCommand();
            myCmd.CommandText = "CREATE TABLE [" + tableName + "] (" + fieldString + ")";
            myCmd.ExecuteNonQuery();
            agConnect.Close();
        }
    }
}
