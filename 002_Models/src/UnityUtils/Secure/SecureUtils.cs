// SecureUtils, as the request clients name it from UnityUtils.Secure, is Models.SecureUtils.
global using SecureUtils = Models.SecureUtils;

namespace UnityUtils.Secure
{
}
