/*
 * Groups two user records under Users. User carries profile, login and bank fields, and its
 * ToString returns the name. UserLoginResponse carries an id, token, userType and error text.
 */
using DevExpress.Diagram.Core;
using System;

namespace TeldeNia.Dtos
{
    public class Users
    {
        public class User
        {
            public int id { get; set; }
            public string email { get; set; }
            /// <summary>
            /// password and confirmPassword are independent strings, and this class does not
            /// compare them.
            /// </summary>
            public string password { get; set; }
            public string confirmPassword { get; set; }
            public string name { get; set; }
            public bool verified { get; set; }
            public string recipientName { get; set; }
            public string accountType { get; set; }
            public int bankCode { get; set; }
            public string agency { get; set; }
            public string account { get; set; }
            public string cpf { get; set; }
            /// <summary>
            /// Nullable, so a missing birth date is null rather than DateTime.MinValue.
            /// </summary>
            public DateTime? birthDate { get; set; }
            public string description { get; set; }
            public string operation { get; set; }
            public string type { get; set; }
            public string imageUrl { get; set; }
            /// <summary>
            /// balance is text, unlike the float amount in Transaction.
            /// </summary>
            public string balance { get; set; }
            public bool designerPremium { get; set; }

            /// <summary>
            /// String conversion of a User shows its name, and returns null when name is unset.
            /// </summary>
            public override string ToString()
            {
                return name;
            }
        }

        public class UserLoginResponse
        {
            public int id { get; set; }
            public string token { get; set; }
            public string userType { get; set; }
            /// <summary>
            /// error sits beside token and id, and the class itself does not decide which of them
            /// is filled.
            /// </summary>
            public string error { get; set; }

        }
    }
}
