/*
 * Flags uint credential lookup results: NoError 0, BadRequest 400, ServerError 1024, UserNotFound
 * 2048.
 */
using System;

[Flags]
public enum GetUserCredentialResponseCodes : uint
{
    NoError = 0,
    BadRequest = 400,
    ServerError = 1024,
    UserNotFound = 2048
}
