using Newtonsoft.Json;

namespace JalraRo.Exchange
{
    public class UserData : IUserData
    {
        public string     LoginAccount     { get; set; }
        public string     Password         { get; set; }
        public string     AutodiscoverUrl  { get; set; }
        public string     EmailAddress     { get; set; }
        public bool       IsImpersonation  { get; set; }

        [JsonConstructor]
        private UserData() { }

        public static UserData GetUserData(
            string    loginAccount,
            string    password,
            string    emailAddress,
            string    autodiscoverUrl,
            bool      impersonate)
        {
            // Only a null or empty email is replaced with the login; a whitespace-only email is
            // kept as it is.
            if (string.IsNullOrEmpty(emailAddress)) emailAddress = loginAccount;

            UserData lData = new UserData
            {
                LoginAccount    = loginAccount.Trim (),
                Password        = password,
                EmailAddress    = emailAddress,
                IsImpersonation = impersonate
            };

            // A blank URL leaves AutodiscoverUrl null, which makes the connect path use
            // autodiscovery.
            if (!string.IsNullOrWhiteSpace(autodiscoverUrl))
            {
                lData.AutodiscoverUrl = autodiscoverUrl;
            }

            return lData;
        }
    }
}
