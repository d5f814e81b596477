/*
 * Byte-sized authentication provider kinds, where None takes 255, apart from the provider values 0
 * to 2.
 */
using UnityEngine;

public enum CustomAuthenticationType : byte
{
    Custom = 0,
    Steam = 1,
    Facebook = 2,

    None = 255
}
