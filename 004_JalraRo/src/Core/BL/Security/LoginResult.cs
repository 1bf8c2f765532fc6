using System.Collections.Generic;
using JalraRo.Core.Base.Common;

namespace JalraRo.Core.BL.Security
{
    /// <summary>
    /// User found by a login service; the authenticate controllers turn it into token claims.
    /// </summary>
    public class LoginResult
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public List<string> Codes { get; set; }
        public string Username { get; set; }
        public UserLanguage Language { get; set; }
        public int AccessLevel { get; set; }
        public string UserGroup { get; set; }
        public string LiceseId { get; set; }
        public string Role { get; set; }
    }
}
