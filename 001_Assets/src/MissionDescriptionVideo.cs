using Assets.Scripts.Utils.GameVideo;
using UnityEngine;

/// <summary>
/// The replay of a recorded game video on the map its header names. IsVideoPlay is set once the
/// replay starts (GetMissionStates), so the in-game menus and pickups know a video is playing; a
/// replay earns nothing.
/// </summary>
public class MissionDescriptionVideo : MissionDescriptionBase
{
    public MissionDescriptionVideo(VideoHeader videoHeader)
    {
        VideoHeader = videoHeader;
    }

    public static bool IsVideoPlay { get; private set; }

    public VideoHeader VideoHeader { get; private set; }

    public override string Description
    {
        get { return string.Empty; }
    }

    public override string FullName
    {
        get { return VideoHeader.Map.ToString(); }
    }

    public override Texture Icon
    {
        get { return null; }
    }

    public override string Key
    {
        get { return "Video"; }
    }

    public override Level Level
    {
        get { return VideoHeader.Map; }
    }

    public override Texture Picture
    {
        get { return null; }
    }

    public override string ShortName
    {
        get { return VideoHeader.Map.ToString(); }
    }

    public override float GetMissionEarning()
    {
        return 0f;
    }

    public override float GetMissionExperience()
    {
        return 0f;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        IsVideoPlay = true;
        return new MissionStateBase[0];
    }

    public override void OnUpdate()
    {
    }
}
