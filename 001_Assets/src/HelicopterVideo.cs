/*
 * Plays back one recorded helicopter on screen. LoadHelicopterModel must run first: it
 * instantiates the model prefab under this object, finds the named child transforms, spawns the
 * muzzle and smoke effects and applies the skin. Callers then pass two frames and a blend offset
 * to UpdateVideoData, which moves the helicopter and stores the crosshair point and fire flags.
 * Update, run by Unity each frame, reads those flags, spins the rotors and fires bullets and
 * rockets from alternating muzzles at timed intervals.
 */
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Utils.GameVideo;
using UnityEngine;
using Irrelevant.Assets.Scripts.Utils;

public class HelicopterVideo : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances and keyed by prefab path, so each effect prefab is read from
    /// Resources once per run. The model prefab itself is loaded through HelicopterUtils and is not
    /// cached here.
    /// </summary>
    private static readonly Dictionary<string,Object> LoadedResources = new Dictionary<string, Object>();

    /// <summary>
    /// Update fires a bullet only on a frame where Tick returns true while firing is on, and then
    /// resets the timer. Rockets use the longer period on the next line.
    /// </summary>
    private readonly ActionTimer machineGunTimer = new ActionTimer(0.05f);
    private readonly ActionTimer rocketTimer = new ActionTimer(0.15f);

    public int UserId { get; private set; }

    public bool IsVisible { get; private set; }

    private HelicopterModelType helicopterModelType;
    
    private Transform baseTransform;
    private Transform helicopterModelTransform;

    private Transform bodyObject;
    public Transform Body;
    private Transform mainRotor;
    private Transform mainRotor2;
    private Transform tailRotor;

    private Vector3 crossHairPosition;

    private Transform frontCamera;

    private Transform bulletStartLeft;
    private Transform bulletStartRight;
    private Transform rocketStartLeft;
    private Transform rocketStartRight;

    /// <summary>
    /// Set in LoadGuns. Projectiles spawn this far from the muzzle along their direction of travel,
    /// not at the muzzle itself.
    /// </summary>
    private float bulletDistanceToStart;
    private float rocketDistanceToStart;

    private EffFire effectBulletStartLeft;
    private EffFire effectBulletStartRight;

    private EffRocketStart effectRocketStartLeft;
    private EffRocketStart effectRocketStartRight;

    private ParticleSystem effectDeathSmoke;
    
    private float rotorRotation;

    private HelicopterModelTypeDataBase helicopterModelTypeData;
   
    /// <summary>
    /// CalculateStartAndForward flips these after every shot, so the left and right muzzles take
    /// turns.
    /// </summary>
    private bool isLeftBullet;
    private bool isLeftRocket;

    private bool isFireBullet;
    private bool isFireRocket;

    private bool isDeathSmoke;

    /// <summary>
    /// The order of the steps matters. Body and frontCamera must be found before LoadRotors and
    /// LoadGuns run, and LoadGuns must come before LoadShootingEffects because the effects are
    /// parented to the muzzle transforms it finds.
    /// </summary>
    public void LoadHelicopterModel(int userId, HelicopterModelType modelType, Skin skin)
    {
        baseTransform = transform;

        UserId = userId;

        helicopterModelType = modelType;
        helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        Object heliPrefab = HelicopterUtils.LoadHelicopter(helicopterModelType);
        helicopterModelTransform = ((GameObject) Instantiate(heliPrefab)).transform;
        helicopterModelTransform.parent = baseTransform;
        helicopterModelTransform.localPosition = Vector3.zero;
        helicopterModelTransform.localRotation = Quaternion.identity;

        // These child names must match the prefab's children. If bodyObject is missing, the lookup
        // gives null and the next line throws.
        bodyObject = helicopterModelTransform.FindChild("bodyObject");
        Body = bodyObject.FindChild("body");
        frontCamera = helicopterModelTransform.FindChild("frontCamera");

        LoadRotors();
        LoadShadow();

        LoadGuns();
        LoadShootingEffects();

        LoadSkin(helicopterModelType, skin);
    }

    private void LoadSkin(HelicopterModelType modelType, Skin skin)
    {
        var renderer = Body.GetComponent<MeshRenderer>();

        // A non-default Ka85 skin replaces the whole material. In every other case the material is
        // kept, or for DefaultStore first replaced with the store material, and then only its
        // texture is set.
        if (modelType == HelicopterModelType.Ka85 && skin != Skin.Default && skin != Skin.DefaultStore)
        {
            renderer.material = (Material)Resources.Load(SkinHelper.GetPathForKa85Material(skin), typeof(Material));
        }
        else
        {
            if (skin == Skin.DefaultStore)
            {
                renderer.material = (Material)Resources.Load(SkinHelper.GetDefaultStoreMaterialPath(), typeof(Material));
            }

            renderer.material.mainTexture = (Texture) Resources.Load(SkinHelper.GetSkinTexturePath(skin, modelType));
        }
    }

    private void LoadRotors()
    {
        mainRotor = Body.FindChild("rotor");
        mainRotor2 = Body.FindChild("rotor2");

        tailRotor = Body.FindChild("rotor_back");
    }

    private void LoadShadow()
    {
        // The shadow is spawned only on HD-capable devices. It is placed at the origin and then
        // turned 90 degrees about its local x axis.
        if (Options.IsHdCapable)
        {
            Transform shadow = ((GameObject)Instantiate(Resources.Load("Objects/Helicopters/Prefabs/heli_shadow"))).transform;
            shadow.parent = baseTransform;
            shadow.localPosition = Vector3.zero;
            shadow.localRotation = Quaternion.identity;
            shadow.Rotate(Vector3.right, 90f);
        }
    }

    private void LoadShootingEffects()
    {
        effectBulletStartLeft = InstantiateEffect<EffFire>(bulletStartLeft, "Prefabs/eff bullet_start");
        effectBulletStartRight = InstantiateEffect<EffFire>(bulletStartRight, "Prefabs/eff bullet_start");

        effectRocketStartLeft = InstantiateEffect<EffRocketStart>(rocketStartLeft, "Prefabs/eff rocket_start");
        effectRocketStartRight = InstantiateEffect<EffRocketStart>(rocketStartRight, "Prefabs/eff rocket_start");

        effectDeathSmoke = InstantiateEffect<ParticleSystem>(bodyObject, "Prefabs/eff heli_smoke");
        effectDeathSmoke.gameObject.active = false;
    }

    private static T InstantiateEffect<T>(Transform parent, string prefab) where T : Component
    {
        Object resource;
        // If a load returns null, that null is cached too, so every later call for the same path
        // hands null to Instantiate.
        if (LoadedResources.ContainsKey(prefab))
        {
            resource = LoadedResources[prefab];
        }
        else
        {
            resource = Resources.Load(prefab);
            LoadedResources.Add(prefab, resource);
        }

        GameObject result = (GameObject)Instantiate(resource);

        result.transform.parent = parent;
        result.transform.localPosition = Vector3.zero;

        return result.GetComponent<T>();
    }

    private void LoadGuns()
    {
        bulletStartLeft = Body.FindChild("bullet_left");
        bulletStartRight = Body.FindChild("bullet_right");
        rocketStartLeft = Body.FindChild("rocket_left");
        rocketStartRight = Body.FindChild("rocket_right");

        // Only the left muzzles are measured, and the right muzzles reuse the result. For example,
        // if the camera is 2 units from the left bullet muzzle, bullets start 3 units out.
        bulletDistanceToStart = (frontCamera.position - bulletStartLeft.position).magnitude*1.5f;
        rocketDistanceToStart = (frontCamera.position - rocketStartLeft.position).magnitude*1.5f;
    }

    protected void Update()
    {
        if (GameContent.Instance.IsPaused)
        {
            return;
        }

        UpdateRotors();

        // Tick is the left operand of &&, so the timer advances every frame even when not firing.
        // Swapping the operands would freeze the timer between bursts.
        if(machineGunTimer.Tick(Time.deltaTime) && isFireBullet)
        {
            machineGunTimer.ResetTimer();
            
            Vector3 startPosition;
            Vector3 forward;
            CalculateStartAndForwardForBullet(ref isLeftBullet, out startPosition, out forward);
            
            ProjectileFactory.FireBullet(startPosition, forward, UserId, 10, 2000f);
        }
        if(rocketTimer.Tick(Time.deltaTime) && isFireRocket)
        {
            rocketTimer.ResetTimer();

            Vector3 startPosition;
            Vector3 forward;
            CalculateStartAndForwardForRocket(ref isLeftRocket, out startPosition, out forward);

            ProjectileFactory.FireRocket(startPosition, forward, UserId, 50, 1000f);
        }
    }

    /// <summary>
    /// Only the blended position, rotations and crosshair use frame2. Visibility, death smoke and
    /// the fire flags come from frame1 alone. An offset of 0 gives frame1 and 1 gives frame2.
    /// </summary>
    public void UpdateVideoData(HelicopterFrameData frame1, HelicopterFrameData frame2, float offset)
    {
        IsVisible = frame1.Visible;

        if (helicopterModelTransform.gameObject.activeSelf != IsVisible)
        {
            helicopterModelTransform.gameObject.SetActive(IsVisible);
        }

        var lerpToPosition = Vector3.Lerp(frame1.Position, frame2.Position, offset);
        var lerpToRotation = Quaternion.Lerp(frame1.Rotation, frame2.Rotation, offset);
        var lerpToBodyRotation = Quaternion.Lerp(frame1.BodyRotation, frame2.BodyRotation, offset);
        
        float distanceBetweenCurrentAndNextPosition = Vector3.Distance(baseTransform.position, lerpToPosition);
        // A gap of more than 50 units snaps straight to the target. Otherwise the object eases
        // toward it: at 60 fps, a deltaTime of 0.0167 closes about 6.7% of the gap per frame. Once
        // deltaTime passes 0.25, the factor exceeds 1 and Lerp clamps it, so the object snaps
        // anyway.
        if (distanceBetweenCurrentAndNextPosition > 50f)
        {
            baseTransform.position = lerpToPosition;
            baseTransform.localRotation = lerpToRotation;
            bodyObject.localRotation = lerpToBodyRotation;
        }
        else
        {
            baseTransform.position = Vector3.Lerp(baseTransform.position, lerpToPosition, Time.deltaTime * 4f);
            baseTransform.localRotation = Quaternion.Lerp(baseTransform.localRotation, lerpToRotation, Time.deltaTime * 5f);
            bodyObject.localRotation = Quaternion.Lerp(bodyObject.localRotation, lerpToBodyRotation, Time.deltaTime * 5f);
        }

        // The crosshair follows the frames directly without easing, so shots aim at the
        // interpolated point even while the body is still catching up.
        crossHairPosition = Vector3.Lerp(frame1.CrossHairPoint, frame2.CrossHairPoint, offset);

        if (frame1.ShowDeathEffect && !isDeathSmoke)
        {
            effectDeathSmoke.gameObject.SetActive(true);
            effectDeathSmoke.enableEmission = true;
            effectDeathSmoke.Play(true);
            isDeathSmoke = true;
        } else if (!frame1.ShowDeathEffect && isDeathSmoke)
        {
            effectDeathSmoke.gameObject.SetActive(false);
            effectDeathSmoke.enableEmission = false;
            isDeathSmoke = false;
        }

        isFireBullet = frame1.IsFireBullet;
        isFireRocket = frame1.IsFireRocket;
    }

    /// <summary>
    /// The caller owns the alternation flag. Update passes its own field, so outside calls with
    /// their own flags don't disturb Update's turn order.
    /// </summary>
    public void CalculateStartAndForwardForBullet(ref bool isLeft, out Vector3 startPos, out Vector3 forward)
    {
        CalculateStartAndForward(bulletStartLeft, bulletStartRight, effectBulletStartLeft, effectBulletStartRight, crossHairPosition,
            bulletDistanceToStart, ref isLeft, out startPos, out forward);
    }

    public void CalculateStartAndForwardForRocket(ref bool isLeft, out Vector3 startPos, out Vector3 forward)
    {
        // The rocket effects are passed into EffFire parameters, so EffRocketStart must convert to
        // EffFire for this to compile.
        CalculateStartAndForward(rocketStartLeft, rocketStartRight, effectRocketStartLeft, effectRocketStartRight, crossHairPosition,
            rocketDistanceToStart, ref isLeft, out startPos, out forward);
    }

    private static void CalculateStartAndForward(Transform startLeft, Transform startRight, EffFire leftEffFire, EffFire rightEffFire, Vector3 crossHairPoint, 
        float distanceToStart, ref bool isLeft, out Vector3 startPos, out Vector3 forward)
    {
        // Each side aims 20% of the muzzle spacing outward from the crosshair, which keeps the two
        // streams apart. With muzzles 2 units apart the shift is 0.4: the left muzzle aims 0.4
        // toward its own side and the right muzzle 0.4 toward the other.
        var offsetForNearestRangeFix = (startRight.position - startLeft.position)*0.2f;

        // Adds random scatter within a 5-unit sphere. The parameter is a copy, so the stored
        // crossHairPosition stays unchanged.
        crossHairPoint += Random.insideUnitSphere*5;

        if (isLeft)
        {
            forward = (crossHairPoint - startLeft.position - offsetForNearestRangeFix).normalized;
            startPos = startLeft.position + forward * distanceToStart;
            if (leftEffFire != null)
            {
                leftEffFire.Shoot();
            }
        }
        else
        {
            forward = (crossHairPoint - startRight.position + offsetForNearestRangeFix).normalized;
            startPos = startRight.position + forward * distanceToStart;
            if (rightEffFire != null)
            {
                rightEffFire.Shoot();
            }
        }

        // The flag is written back through ref, so the next call fires from the other muzzle.
        isLeft = !isLeft;
    }

    private void UpdateRotors()
    {
        // Quaternion.Euler takes degrees, so the rotors turn 1550 degrees per second. The angle
        // keeps growing without being reset, and Euler wraps it.
        rotorRotation += 1550*Time.deltaTime;

        RotateHorizontal(mainRotor, rotorRotation, helicopterModelTypeData.MainRotorAxis);
        // The negated angle turns the second main rotor the opposite way. A rotor the model lacks
        // is null and the helpers skip it.
        RotateHorizontal(mainRotor2, -rotorRotation, helicopterModelTypeData.MainRotorAxis);

        RotateVertical(tailRotor, rotorRotation, helicopterModelTypeData.BackRotorAxis);
    }

    /// <summary>
    /// Multiplies each axis component by the angle; for example, axis (0, 1, 0) with 90 gives a
    /// 90-degree turn about local y. RotateVertical has exactly the same body.
    /// </summary>
    public static void RotateHorizontal(Transform rotor, float rotation, Vector3 axis)
    {
        if (rotor != null)
            rotor.localRotation = Quaternion.Euler(axis.x * rotation, axis.y * rotation, axis.z * rotation);
    }

    public static void RotateVertical(Transform rotor, float rotation, Vector3 axis)
    {
        if (rotor != null)
            rotor.localRotation = Quaternion.Euler(axis.x * rotation, axis.y * rotation, axis.z * rotation);
    }
}
