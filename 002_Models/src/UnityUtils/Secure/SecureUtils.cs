// UnityUtils.Secure.SecureUtils, which the request clients name, is the same class as
// Models.SecureUtils: the name is joined to it here rather than written twice.
global using SecureUtils = Models.SecureUtils;

namespace UnityUtils.Secure
{
}
