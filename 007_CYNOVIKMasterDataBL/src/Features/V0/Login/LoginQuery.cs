/*
 * Defines the MediatR login request, whose handler answers with a LoginDto describing the matched
 * user.
 */
using System.Collections.Generic;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Login
{
    /// <summary>
    /// Авторизация
    /// </summary>
    public class LoginQuery : IRequest<LoginDto>
    {
        public string? username { get; set; }
        public string? password { get; set; }
        public bool? checkEmployee { get; set; }
        public string? firmaId { get; set; }
        public string? language { get; set; }
        public string? apiKey { get; set; }
        /// <summary>
        /// Internal, so only code in this assembly can switch it off; it defaults to true.
        /// </summary>
        internal bool checkPassword { get; set; } = true;
    }
    /// <summary>
    /// Авторизация
    /// </summary>
    public class LoginDto
    {
        public string? id { get; set; }
        public string? languageid { get; set; }
        public string? code { get; set; }
        public string? email { get; set; }
        public string? usercode { get; set; }
        public string? firstname { get; set; }
        public string? lastname { get; set; }
        public string? groupid { get; set; }
        /// <summary>
        /// The companies the user may access; when null, the login code check compares against code
        /// alone.
        /// </summary>
        public List<string>? codes { get; set; }
    }
}
