// 대체 구현(stand-in): ADOX(Microsoft ADO Ext. for DDL and Security)의 Catalog.
// Jet 엔진이 없으므로 Create는 OleDb 대체 구현과 같은 SQLite 엔진으로 비어 있는 DB 파일을 만듭니다.
using System.Data.OleDb;

namespace ADOX
{
    public class Catalog
    {
        /// <summary>
        /// Jet 연결 문자열의 Data Source에 새 DB 파일을 만들고 그 연결을 돌려줍니다.
        /// </summary>
        public object Create(string ConnectString)
        {
            OleDbConnection connection = new OleDbConnection(ConnectString);
            connection.Open();
            // SQLite는 첫 쓰기에서 파일 머리를 씁니다.
            new OleDbCommand("PRAGMA user_version = 0", connection).ExecuteNonQuery();
            connection.Close();
            return connection;
        }
    }
}
