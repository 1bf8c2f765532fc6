namespace JalraRo.BL.DB
{
    /// <summary>
    /// The "OracleDbSettings" section: database user and the server's host, SID and port.
    /// </summary>
    public class OracleDbSettings
    {
        public string User { get; set; }
        public string Password { get; set; }
        public string Hostname { get; set; }
        public string SID { get; set; }
        public int Port { get; set; }
    }
}
