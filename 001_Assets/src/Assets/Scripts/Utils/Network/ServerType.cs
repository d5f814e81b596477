/*
 * Names three server kinds, implicitly valued 0, 1 and 2 in declaration order.
 */
namespace Assets.Scripts.Utils.Network {
    public enum ServerType {
        General,
        Personal,
        GameCenter
    }
}
