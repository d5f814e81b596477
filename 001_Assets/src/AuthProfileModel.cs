/// <summary>
/// Holds login credentials that are set only through the constructor, with an optional Facebook id,
/// and serializes them to JSON with JsonUtils.
/// </summary>
public class AuthProfileModel
{
    public AuthProfileModel(string deviceId, string email, string password, string faceBookId = null)
    {
        DeviceId    =  deviceId;
        Email = email;
        Password = password;
        FaceBookId = faceBookId;
    }

    public string DeviceId{ get; private set; }
    public string Email { get; private set; }
    public string Password { get; private set; }
    public string FaceBookId { get; private set; }

    public string GetSerializedModel()
    {
        return JsonUtils.SerializeToJson(this);
    }
}
