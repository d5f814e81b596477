/*
 * Turns game audio events into sounds through three separate playback paths. Plain and looped
 * sounds each get a fresh AudioSource on the listener object: one-shots destroy themselves on a
 * timer, and looped sources are kept in LoopedClips, one per event. Positional sounds instead
 * borrow a pooled GameObject from GetAudioObject, and three parallel lists track each borrowed
 * object until Update counts its timeout down and releases it. Two persistent sources for the
 * lock-on alarms are built on first use. Every clip comes from AudioSources.Instance, and Update
 * must run every frame for fades and pool release to happen.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.AudioManager;
using UnityEngine;

public static class AudioManager
{
    /// <summary>
    /// Created lazily by UpdateTargetedSound and then reused. If the component is destroyed,
    /// Unity's null comparison reports it as null, so the next call builds a new one.
    /// </summary>
    private static AudioSource targetedAudioSource;
    private static AudioSource targetingAudioSource;
    /// <summary>
    /// Has one entry per event and keeps that entry after the sound stops; only its Source becomes
    /// null once the component is destroyed. The 7 is an initial capacity, not a limit.
    /// </summary>
    private static readonly Dictionary<AudioEvent, LoopedClipInfo> LoopedClips = new Dictionary<AudioEvent, LoopedClipInfo>(7);
    /// <summary>
    /// These three lists run in parallel, so index i in each describes the same positional
    /// playback. Every add and remove must touch all three at the same index. Entries are appended
    /// as playback starts, so index 0 is always the oldest.
    /// </summary>
    private static readonly List<AudioClip> NowPlayingClips = new List<AudioClip>();
    private static readonly List<GameObject> NowPlayingObjects = new List<GameObject>();
    private static readonly List<float> NowPlayingTimeout = new List<float>();
    /// <summary>
    /// Every pooled emitter created so far, whether playing or idle. Only ResetSoundCache shrinks
    /// it, and it clears the list without destroying the objects.
    /// </summary>
    private static readonly List<GameObject> WholePlayingObjects = new List<GameObject>();

    private static bool canPlay = true;
    /// <summary>
    /// Round-robin counter for bullet-hit clips; only ever incremented.
    /// </summary>
    private static int lastHitClip = 0;

    public static bool CanPlay
    {
        // Sound is allowed only while the flag is set and the game is not paused. When no
        // GameContent exists yet, the flag alone decides.
        get
        {
            if (GameContent.Instance != null)
            {
                return canPlay && !GameContent.Instance.IsPaused;
            }
            return canPlay;
        }
        set { canPlay = value; }
    }

    public static AudioClip GetAudioClipForFireMachineGun()
    {
        return AudioSources.Instance.Sources[AudioSrc.FireMachineGun];
    }

    public static AudioClip GetAudioClipForFireRocketGun()
    {
        return AudioSources.Instance.Sources[AudioSrc.FireRocketWithoutTargeting];
    }

    public static AudioClip GetHelicopterEngineSound(HelicopterModelType helicopterModelType)
    {
        // Engine sounds come from per-model data, not from the AudioSources collection.
        return HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).EngineSound;
    }

    public static bool IsPlayingLoopedClip(AudioEvent audioEvent)
    {
        // Object.Destroy takes effect after the current frame, so calling this in the same frame
        // as StopPlayLoop still returns true.
        return (LoopedClips.ContainsKey(audioEvent) && (LoopedClips[audioEvent].Source != null));
    }

    public static void Play(AudioEvent audioEvent, Vector3 position)
    {
        PlayAudioClipAtPosition(GetAudioClipForAudioEvent(audioEvent), position);
    }

    /// <summary>
    /// Plays at volume 1 and skips the sound entirely when the listener is farther away than
    /// maxDistance.
    /// </summary>
    public static void Play(AudioEvent audioEvent, Vector3 position, float maxDistance)
    {
        PlayAudioClipAtPosition(GetAudioClipForAudioEvent(audioEvent), position, 1f, maxDistance);
    }

    public static void Play(AudioEvent audioEvent, int times = 1, float volume = 1)
    {
        // Not positional: with times greater than 1 the clip loops, and its source is destroyed
        // after clip length × times.
        PlayAudioClip(audioEvent, false, volume, times);
    }

    public static void ResetSoundCache()
    {
        // Only forgets the tracking state. The emitters stay in the scene as they are and are no
        // longer deactivated by Update, and with WholePlayingObjects empty, GetAudioObject starts
        // creating new objects again.
        NowPlayingTimeout.Clear();
        NowPlayingObjects.Clear();
        WholePlayingObjects.Clear();
        NowPlayingClips.Clear();
    }

    public static void StartPlayLoop(AudioEvent audioEvent, float volume = 1, bool needToFade = false, int times = 1)
    {
        // Replaces any earlier looped source for the same event. With needToFade, Update lowers
        // the volume by 1/(clip length × times) per second: a 2 s clip with times 3 falls from 1
        // to 0 over 6 s, or from 0.5 over 3 s. The source is not destroyed when it reaches 0.
        PlayAudioClip(audioEvent, true, volume, times, needToFade);
    }

    public static void StopPlayLoop(AudioEvent audioEvent)
    {
        // Destroys the source but leaves the dictionary entry in place.
        RemoveClipAtLoopList(audioEvent);
    }

    public static void StopPlayAllLoopedSounds()
    {
        if (LoopedClips != null)
        {
            foreach (var pair in LoopedClips)
            {
                // RemoveClipAtLoopList only destroys components and never changes the dictionary,
                // so enumerating it here is allowed.
                RemoveClipAtLoopList(pair.Key);
            }
        }
    }

    /// <summary>
    /// CommonGameObject calls it once per frame. It fades looped sources and returns finished
    /// positional emitters to the pool.
    /// </summary>
    public static void Update()
    {
        foreach (var pair in LoopedClips)
        {
            if (pair.Value.NeedToFade && (pair.Value.Source != null))
            {
                // The subtraction continues after volume reaches 0; the looped source stays alive
                // until it is stopped explicitly.
                pair.Value.Source.volume -= Time.deltaTime / pair.Value.WholePlayingTime;
            }
        }

        for (var i = 0; i < NowPlayingTimeout.Count; i++)
        {
            NowPlayingTimeout[i] -= Time.deltaTime;
            // An expired entry is removed from all three lists at the same index, and its object
            // is deactivated. That returns it to the pool, because GetAudioObject reuses any
            // pooled object missing from NowPlayingObjects. The object is read at index i before
            // its own RemoveAt, so the index is still valid.
            if (NowPlayingTimeout[i] < 0)
            {
                NowPlayingClips.RemoveAt(i);
                NowPlayingTimeout.RemoveAt(i);
                NowPlayingObjects[i].active = false;
                NowPlayingObjects.RemoveAt(i);
                // Steps back because the next entry has shifted into slot i. For example, with [a,
                // b, c], removing b at i = 1 moves c to 1, and the loop's i++ brings it back to 1
                // instead of skipping c.
                i--;
            }
        }
    }

    public static void UpdateTargetedSound(bool isTargeted)
    {
        if (targetedAudioSource == null)
        {
            targetedAudioSource = CommonGameObject.Instance.AudioListenerObject.AddComponent<AudioSource>();
            targetedAudioSource.playOnAwake = false;
            targetedAudioSource.clip = GetAudioClipForAimIsTargeted();
            targetedAudioSource.volume = 1f;
            targetedAudioSource.loop = true;
        }

        if (CanPlay && isTargeted)
        {
            // Checks first so that repeated calls while targeted do not restart the looping clip
            // from the beginning.
            if (!targetedAudioSource.isPlaying)
            {
                targetedAudioSource.Play();
            }
        }
        else
        {
            // Also runs when CanPlay is false, so pausing or disabling sound silences the alarm on
            // the next call.
            targetedAudioSource.Stop();
        }
    }

    /// <summary>
    /// Mirrors UpdateTargetedSound with its own persistent source and clip, so both alarms can
    /// sound at once.
    /// </summary>
    public static void UpdateTargetingSound(bool isTargeting)
    {
        if (targetingAudioSource == null)
        {
            targetingAudioSource = CommonGameObject.Instance.AudioListenerObject.AddComponent<AudioSource>();
            targetingAudioSource.playOnAwake = false;
            targetingAudioSource.clip = GetAudioClipForAimIsBeenTargeting();
            targetingAudioSource.volume = 1f;
            targetingAudioSource.loop = true;
        }

        if (CanPlay && isTargeting)
        {
            if (!targetingAudioSource.isPlaying)
            {
                targetingAudioSource.Play();
            }
        }
        else
        {
            targetingAudioSource.Stop();
        }
    }

    private static AudioClip GetAudioClipForAimIsBeenTargeting()
    {
        return AudioSources.Instance.Sources[AudioSrc.AimIsBeenTargeting];
    }

    private static AudioClip GetAudioClipForAimIsTargeted()
    {
        return AudioSources.Instance.Sources[AudioSrc.AimIsTargeted];
    }

    private static AudioClip GetAudioClipForAudioEvent(AudioEvent audioEvent)
    {
        // Water hits reuse the object-hit clips. Any event not listed throws, so every new
        // AudioEvent value needs a case here before it is played.
        switch (audioEvent)
        {
            case AudioEvent.FireMachineGun:
                return GetAudioClipForFireMachineGun();
            case AudioEvent.FireRocketWithTargeting:
                return GetAudioClipForFireRocketWithTargeting();
            case AudioEvent.FireRocketWithoutTargeting:
                return GetAudioClipForFireRocketWithoutTargeting();
            case AudioEvent.HitVehicleWithBullet:
                return GetAudioClipForHitVehicleWithBullet();
            case AudioEvent.HitVehicleWithRocket:
                return GetAudioClipForHitVehicleWithRocket();
            case AudioEvent.HitObjectWithBullet:
                return GetAudioClipForHitObjectWithBullet();
            case AudioEvent.HitObjectWithRocket:
                return GetAudioClipForHitObjectWithRocket();
            case AudioEvent.HitWaterWithBullet:
                return GetAudioClipForHitWaterWithBullet();
            case AudioEvent.HitWaterWithRocket:
                return GetAudioClipForHitWaterWithRocket();
            case AudioEvent.ExplosionObject:
                return GetAudioClipForExplosionObject();
            case AudioEvent.ExplosionHelicopter:
                return GetAudioClipForExplosionHelicopter();
            case AudioEvent.ExplosionHelicopterWater:
                return GetAudioClipForExplosionHelicopterWater();
            case AudioEvent.CollisionHelicopter:
                return GetAudioClipForCollisionHelicopter();
            case AudioEvent.PickUpHealth:
                return GetAudioClipForPickUpHealth();
            case AudioEvent.PickUpWeapon:
                return GetAudioClipForPickUpWeapon();
            case AudioEvent.UnderAttack:
                return GetAudioClipForUnderAttack();
            case AudioEvent.LowHealth:
                return GetAudioClipForLowHealth();
            case AudioEvent.AimIsBeenTargeting:
                return GetAudioClipForAimIsBeenTargeting();
            case AudioEvent.AimIsTargeted:
                return GetAudioClipForAimIsTargeted();
            case AudioEvent.MenuClick:
                return AudioSources.Instance.Sources[AudioSrc.MenuClick];
            case AudioEvent.Ring:
                return AudioSources.Instance.Sources[AudioSrc.RingPicked];
            case AudioEvent.MissionComplete:
                return AudioSources.Instance.Sources[AudioSrc.MissionComplete];
            case AudioEvent.MissionFailed:
                return AudioSources.Instance.Sources[AudioSrc.MissionFailed];
            case AudioEvent.MoneyCounter:
                return AudioSources.Instance.Sources[AudioSrc.MoneyCounter];
            case AudioEvent.ShuttleLaunch:
                return AudioSources.Instance.Sources[AudioSrc.ShuttleLaunch];
            case AudioEvent.ShuttleFly:
                return AudioSources.Instance.Sources[AudioSrc.ShuttleFly];
            case AudioEvent.TournamentStatusChange:
                return AudioSources.Instance.Sources[AudioSrc.TournamentStatusChange];
            case AudioEvent.YouWin:
                return AudioSources.Instance.Sources[AudioSrc.YouWin];
            case AudioEvent.YouLoose:
                return AudioSources.Instance.Sources[AudioSrc.YouLoose];
            case AudioEvent.Sirena:
                return AudioSources.Instance.Sources[AudioSrc.Sirena];
            default:
                throw new Exception("AudioEvent is not implemented: " + audioEvent);
        }
    }

    private static AudioClip GetAudioClipForCollisionHelicopter()
    {
        // The int overload of Random.Range excludes the upper bound, so this picks 1 to 10 with
        // equal chance; the return after the switch is a fallback outside that range.
        switch (UnityEngine.Random.Range(1, 11))
        {
            case 1:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter1];
            case 2:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter2];
            case 3:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter3];
            case 4:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter4];
            case 5:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter5];
            case 6:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter6];
            case 7:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter7];
            case 8:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter8];
            case 9:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter9];
            case 10:
                return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter10];
        }
        return AudioSources.Instance.Sources[AudioSrc.CollisionHelicopter1];
    }

    private static AudioClip GetAudioClipForExplosionHelicopter()
    {
        return AudioSources.Instance.Sources[AudioSrc.ExplosionHelicopter];
    }

    private static AudioClip GetAudioClipForExplosionHelicopterWater()
    {
        return AudioSources.Instance.Sources[AudioSrc.ExplosionHelicopterWater];
    }

    private static AudioClip GetAudioClipForExplosionObject()
    {
        return AudioSources.Instance.Sources[AudioSrc.ExplosionObject];
    }

    private static AudioClip GetAudioClipForFireRocketWithTargeting()
    {
        return AudioSources.Instance.Sources[AudioSrc.FireRocketWithTargeting];
    }

    private static AudioClip GetAudioClipForFireRocketWithoutTargeting()
    {
        return AudioSources.Instance.Sources[AudioSrc.FireRocketWithoutTargeting];
    }

    private static AudioClip GetAudioClipForHitObjectWithBullet()
    {
        return AudioSources.Instance.Sources[AudioSrc.HitObjectWithBullet];
    }

    private static AudioClip GetAudioClipForHitObjectWithRocket()
    {
        return AudioSources.Instance.Sources[AudioSrc.HitObjectWithRocket];
    }

    private static AudioClip GetAudioClipForHitVehicleWithBullet()
    {
        // Pre-increments before taking the remainder, so the first call (counter 1) gives
        // Damage02, then 03, 04, 05, 01 and so on in rotation. After wrapping past int.MaxValue
        // the counter turns negative, and C# remainders of negatives are negative, so those calls
        // fall to the default branch.
        switch (++lastHitClip%5)
        {
            case 0:
                return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage01];
            case 1:
                return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage02];
            case 2:
                return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage03];
            case 3:
                return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage04];
            case 4:
            default:
                return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithBulletDamage05];
        }
    }

    private static AudioClip GetAudioClipForHitVehicleWithRocket()
    {
        return AudioSources.Instance.Sources[AudioSrc.HitVehicleWithRocket1];
    }

    private static AudioClip GetAudioClipForHitWaterWithBullet()
    {
        return AudioSources.Instance.Sources[AudioSrc.HitObjectWithBullet];
    }

    private static AudioClip GetAudioClipForHitWaterWithRocket()
    {
        return AudioSources.Instance.Sources[AudioSrc.HitObjectWithRocket];
    }

    private static AudioClip GetAudioClipForLowHealth()
    {
        return AudioSources.Instance.Sources[AudioSrc.LowHealth];
    }

    private static AudioClip GetAudioClipForPickUpHealth()
    {
        return AudioSources.Instance.Sources[AudioSrc.PickUpHealth];
    }

    private static AudioClip GetAudioClipForPickUpWeapon()
    {
        return AudioSources.Instance.Sources[AudioSrc.PickUpWeapon];
    }

    private static AudioClip GetAudioClipForUnderAttack()
    {
        return AudioSources.Instance.Sources[AudioSrc.UnderAttack];
    }

    private static GameObject GetAudioObject(Vector3 position)
    {
        // The pool limit is 20 emitters on HD-capable devices and 10 otherwise.
        int MaxAudio = (Options.IsHdCapable) ? 20 : 10;

        if (WholePlayingObjects.Count < MaxAudio)
        {
            // While under the limit, each call creates a new object, named with its pool index. It
            // is returned active but is not yet in NowPlayingObjects; the caller adds it.
            var audioObj = new GameObject("AudioObject_" + WholePlayingObjects.Count);
            audioObj.transform.position = position;
            var audioSrc = audioObj.AddComponent<AudioSource>();
            audioSrc.rolloffMode = AudioRolloffMode.Linear;
            WholePlayingObjects.Add(audioObj);
            return audioObj;
        }

        // Reuses the first pooled object that no current playback owns and reactivates it, since
        // Update deactivated it on release.
        foreach (var obj in WholePlayingObjects)
        {
            if (!NowPlayingObjects.Contains(obj))
            {
                obj.transform.position = position;
                obj.active = true;
                return obj;
            }
        }

        // When every emitter is busy, takes the oldest playback at index 0: stops it, drops its
        // tracking entries, and hands the still-active object to the new sound.
        if (NowPlayingTimeout.Count > 0 && NowPlayingObjects.Count > 0 && NowPlayingClips.Count > 0)
        {
            GameObject obj = NowPlayingObjects[0];
            NowPlayingTimeout.RemoveAt(0);
            NowPlayingObjects.RemoveAt(0);
            NowPlayingClips.RemoveAt(0);

            obj.audio.Stop();
            obj.transform.position = position;
            return obj;
        }

        // Logs an error and grows the pool past its limit with an extra emitter, which is then
        // reused like the others.
        Debug.LogError("Incorrect GetAudioObject() behavior!!!");

        var extraObject = new GameObject("AudioObject_ERROR_" + WholePlayingObjects.Count);
        extraObject.transform.position = position;
        var extraSource = extraObject.AddComponent<AudioSource>();
        extraSource.rolloffMode = AudioRolloffMode.Linear;
        WholePlayingObjects.Add(extraObject);
        return extraObject;
    }

    private static void PlayAudioClip(AudioEvent audioEvent, bool looped = false, float volume = 1, int times = 1, bool needToFade = false)
    {
        if (CanPlay)
        {
            var listenerObj = CommonGameObject.Instance.AudioListenerObject;
            if (listenerObj == null)
            {
                // Falls back to the main camera's object when no listener object is set.
                listenerObj = Camera.mainCamera.gameObject;
            }

            AudioClip clip = GetAudioClipForAudioEvent(audioEvent);
            AudioSource src = listenerObj.AddComponent<AudioSource>();
            src.clip = clip;
            src.volume = volume;
            // A non-looped request with times greater than 1 still loops; the scheduled Destroy
            // below is what ends it. For example, a 1.5 s clip played 3 times loops and is removed
            // at 4.5 s.
            src.loop = looped || (times > 1);

            if (!looped)
            {
                // The delay counts only clip length × times. When the clip is null, no removal is
                // scheduled.
                if (clip != null) UnityEngine.Object.Destroy(src, clip.length*times);
            }
            else
            {
                if (LoopedClips.ContainsKey(audioEvent))
                {
                    if (LoopedClips[audioEvent].Source != null)
                    {
                        // Destroys the earlier source first, so each event has at most one looped
                        // source.
                        UnityEngine.Object.Destroy(LoopedClips[audioEvent].Source);
                    }
                    LoopedClips[audioEvent] = new LoopedClipInfo(src, needToFade, times);
                }
                else
                {
                    LoopedClips.Add(audioEvent, new LoopedClipInfo(src, needToFade, times));
                }
            }

            // Nothing is added or played when CanPlay is false, so a looped start during a pause
            // leaves the earlier entry untouched.
            src.Play();
        }
    }

    private static void PlayAudioClipAtPosition(AudioClip clip, Vector3 position, float volume = 1, float maxDistance = 500)
    {
        if (CanPlay)
        {
            GameObject listenerObj = CommonGameObject.Instance.AudioListenerObject;
            if (listenerObj == null)
            {
                listenerObj = Camera.mainCamera.gameObject;
            }

            // Measures the distance to the listener object, or to the camera if there is none, at
            // the moment of the request; the emitter does not follow a moving source.
            var distance = Vector3.Distance(position, listenerObj.transform.position);
            if (distance <= maxDistance)
            {
                var alreadyPlaying = NowPlayingClips.IndexOf(clip);
                // A clip that is already playing on the positional path is dropped, even at a
                // different position, so the same sound never overlaps itself here. It can play
                // again only after Update releases the earlier entry.
                if (alreadyPlaying == -1)
                {
                    GameObject obj = GetAudioObject(position);
                    obj.audio.clip = clip;
                    obj.audio.volume = volume;
                    // With the linear rolloff set in GetAudioObject, this maxDistance is where the
                    // sound fades to silence.
                    obj.audio.maxDistance = maxDistance;
                    obj.audio.Play();
                    // The timeout is the clip's plain length; Update releases the emitter after it
                    // has counted down past zero.
                    NowPlayingTimeout.Add(clip.length);
                    NowPlayingClips.Add(clip);
                    NowPlayingObjects.Add(obj);
                }
            }
        }
    }

    private static void RemoveClipAtLoopList(AudioEvent audioEvent)
    {
        // Leaves the entry in LoopedClips, so a later StartPlayLoop for the same event simply
        // replaces it.
        if (LoopedClips.ContainsKey(audioEvent) && (LoopedClips[audioEvent].Source != null))
        {
            UnityEngine.Object.Destroy(LoopedClips[audioEvent].Source);
        }
    }
}

/// <summary>
/// Holds what is needed to manage one looped source; its values are fixed at construction.
/// </summary>
class LoopedClipInfo
{
    private AudioSource source;
    private bool needToFade;
    private int repeatTimes;

    public LoopedClipInfo(AudioSource src, bool ntf, int rt)
    {
        source = src;
        needToFade = ntf;
        repeatTimes = rt;
    }

    public AudioSource Source
    {
        get { return source; }
    }

    public bool NeedToFade
    {
        get { return needToFade; }
    }

    public int RepeatTimes
    {
        get { return repeatTimes; }
    }

    public float WholePlayingTime
    {
        // Used by Update as the fade duration: a 4 s clip with repeatTimes 2 gives 8 s. The clip
        // is read from the source each time the value is needed.
        get { return source.clip.length*repeatTimes; }
    }
}
