/// <summary>
/// Holds one user's Facebook id, the texture cached for them and a flag marking a picture download
/// in progress.
/// </summary>
public class FacebookAvatar 
{
	private readonly string facebookUserId;
	
	public FacebookAvatar(string fbUserId)
	{
		this.facebookUserId = fbUserId;
	}

	public string FacebookUserId
	{
        get { return this.facebookUserId; }		
	}
	
	public bool IsFacebookPictureLoading {
        get; set;
    }

	
	public UnityEngine.Texture2D Icon 
	{ get; set; }
}
