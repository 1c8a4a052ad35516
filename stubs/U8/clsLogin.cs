// Stand-in for U8's login object (U8Login.clsLogin), the sign-in service that the U8 host
// hands to each plug-in. It is not rebuilt: the host fills the two properties the form reads.
namespace U8Login
{
    public class clsLogin
    {
        /// <summary>当前操作员</summary>
        public string cUserName { get; set; }

        /// <summary>账套库的 OLE DB 连接串（Provider=...;Data Source=...）</summary>
        public string UfDbName { get; set; }
    }
}
