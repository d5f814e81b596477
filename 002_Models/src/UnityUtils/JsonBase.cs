// UnityUtils.JsonBase, which the GameCenterUtils models and the request clients name, is the same
// class as Models.JsonBase: the name is joined to it here rather than written twice.
global using JsonBase = Models.JsonBase;

namespace UnityUtils
{
}
