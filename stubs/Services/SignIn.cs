// Part of the web-services stand-in: the sign-in service's accounts (an e-mail with a password, or a
// Facebook id), kept in memory. Each path takes the game's AuthProfileModel as a JSON body and
// answers {"ResponseCode": n, "UserId": id} with the codes of the game's enums:
// Profile/RegisterUser (RegisterUserResponseCodes) makes an account; Profile/GetUserCredential
// (GetUserCredentialResponseCodes) logs in by e-mail and password: an unknown e-mail is UserNotFound,
// a wrong password BadRequest; Profile/AuthenticateUser (AuthenticateUserResponseCodes) logs in by
// Facebook id: an unknown one is UserNotFound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Services
{
    public sealed class SignIn
    {
        private const string Prefix = "/UserService.svc/Profile/";
        private const uint BadRequest = 400;
        private const uint UserNotFound = 2048;
        private const uint EmailInvalid = 2048;
        private const uint EmailRequired = 4096;
        private const uint EmailAlreadyExists = 16384;
        private const uint PasswordRequired = 2097152;
        private const uint PasswordTooLong = 4194304;
        private const uint PasswordTooShort = 134217728;
        private const uint FacebookUserAlreadyRegistered = 536870912;

        private readonly object sync = new object();
        private readonly List<Account> accounts = new List<Account>();

        /// <summary>The Facebook id of an account; empty for none.</summary>
        public string FacebookIdOf(int userId)
        {
            lock (sync)
            {
                Account account = accounts.FirstOrDefault(a => a.Id == userId);
                return account == null ? string.Empty : account.FaceBookId ?? string.Empty;
            }
        }

        /// <summary>An account that no one signs in to (no e-mail, no Facebook id), as a seeded player has; its id.</summary>
        public int AddAccount()
        {
            lock (sync)
            {
                var account = new Account { Id = accounts.Count + 1 };
                accounts.Add(account);
                return account.Id;
            }
        }

        internal string Answer(string path, string body)
        {
            if (!path.StartsWith(Prefix, StringComparison.Ordinal))
            {
                return null;
            }

            Account model;
            try
            {
                model = JsonSerializer.Deserialize<Account>(body);
            }
            catch (JsonException)
            {
                return Reply(BadRequest, null);
            }

            lock (sync)
            {
                switch (path.Substring(Prefix.Length))
                {
                    case "RegisterUser":
                        return Register(model);
                    case "GetUserCredential":
                        Account byEmail = accounts.FirstOrDefault(a => a.Email != null && string.Equals(a.Email, model.Email, StringComparison.OrdinalIgnoreCase));
                        return byEmail == null ? Reply(UserNotFound, null) : byEmail.Password != model.Password ? Reply(BadRequest, null) : Reply(0, byEmail);
                    case "AuthenticateUser":
                        Account byFacebook = accounts.FirstOrDefault(a => !string.IsNullOrEmpty(model.FaceBookId) && a.FaceBookId == model.FaceBookId);
                        return byFacebook == null ? Reply(UserNotFound, null) : Reply(0, byFacebook);
                    default:
                        return null;
                }
            }
        }

        private string Register(Account model)
        {
            uint code = 0;
            if (!string.IsNullOrEmpty(model.FaceBookId))
            {
                code = accounts.Any(a => a.FaceBookId == model.FaceBookId) ? FacebookUserAlreadyRegistered : 0;
            }
            else
            {
                string email = model.Email ?? string.Empty;
                string password = model.Password ?? string.Empty;
                code |= email.Length == 0 ? EmailRequired : email.IndexOf('@') <= 0 ? EmailInvalid : 0;
                code |= password.Length == 0 ? PasswordRequired : password.Length < 6 ? PasswordTooShort : password.Length > 20 ? PasswordTooLong : 0;
                code |= accounts.Any(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase)) ? EmailAlreadyExists : 0;
            }

            if (code != 0)
            {
                return Reply(code, null);
            }

            var account = new Account { Id = accounts.Count + 1, Email = model.Email, Password = model.Password, FaceBookId = model.FaceBookId };
            accounts.Add(account);
            return Reply(0, account);
        }

        private static string Reply(uint code, Account account)
        {
            return JsonSerializer.Serialize(new Dictionary<string, object> { { "ResponseCode", code }, { "UserId", account == null ? 0 : account.Id } });
        }

        private sealed class Account
        {
            public int Id { get; set; }
            public string Email { get; set; }
            public string Password { get; set; }
            public string FaceBookId { get; set; }
        }
    }
}
