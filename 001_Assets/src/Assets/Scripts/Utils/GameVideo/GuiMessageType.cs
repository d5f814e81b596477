/*
 * Names two GUI message kinds, numbered zero and one in declaration order.
 */
namespace Assets.Scripts.Utils.GameVideo {
    public enum GuiMessageType {
        UserCrashed,
        UserHit
    }
}
