/*
 * Delegate shapes for converting an object to a string and back.
 */
namespace fastJSON
{
    public delegate string Serialize(object data);
    public delegate object Deserialize(string data);
}
