// JsonBase, as the GameCenterUtils models and the request clients name it from UnityUtils, is
// Models.JsonBase.
global using JsonBase = Models.JsonBase;

namespace UnityUtils
{
}
