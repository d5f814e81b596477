/*
 * Flags uint registration errors; every value from 2048 up is a single bit, so several can be
 * combined, and uint lets FacebookIdTooLong use 2^31, which int cannot hold.
 */
using System;

[Flags]
public enum RegisterUserResponseCodes : uint
{
    NoError = 0,
    ServerError = 400,
    EmailInvalid = 2048,
    EmailRequired = 4096,
    EmailTooLong = 8192,
    EmailAlreadyExists = 16384,
    PasswordInvalid = 1048576,
    PasswordRequired = 2097152,
    PasswordTooLong = 4194304,
    PasswordTooShort = 134217728,
    UserNotFound = 268435456,
    FacebookUserAlreadyRegistered = 536870912,
    FacebookUserIdRequired = 1073741824,
    FacebookIdTooLong = 2147483648
}
