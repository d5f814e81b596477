/*
 * Flags result codes for authenticating a user: NoError is 0, ServerError 400, UserNotFound 2048.
 */
using System;

[Flags]
public enum AuthenticateUserResponseCodes
{
    NoError = 0,
    ServerError = 400,
    UserNotFound = 2048
}
