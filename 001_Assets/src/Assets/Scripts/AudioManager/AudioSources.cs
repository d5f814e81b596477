/*
 * Lets the rest of the game fetch audio clips by resource path from one place. AudioSrc holds each
 * path as a string, the AudioSources component builds its Sources collection from those same
 * paths, and Awake publishes the component through the static Instance so that AudioManager can
 * look clips up with calls such as Sources[AudioSrc.MenuClick]. Instance stays null until a scene
 * object carrying this component has run Awake, so any lookup made before then throws a
 * NullReferenceException.
 */
using UnityEngine;
using Assets.Scripts.AudioManager;

/// <summary>
/// Скрипт обеспечивает простой доступ к звукам
/// </summary>
public class AudioSources : UnityBehaviour
{
    /// <summary>
    /// Holds the most recently awoken component; if a scene has several, the last one to run Awake
    /// wins and the others are reachable only through their own references.
    /// </summary>
    private static AudioSources instance;
    /// <summary>
    /// The array lists every path declared in AudioSrc exactly once, 41 in all. Building this field
    /// reads AudioSrc's static fields, so the language runs AudioSrc's static initialisers first
    /// and the strings are already set when they are copied into the array. A path added to
    /// AudioSrc must also be added here to become part of this collection.
    /// </summary>
    public LazyObjects<AudioClip> Sources = new LazyObjects<AudioClip>(new []
    {
        AudioSrc.CollisionHelicopter1,
        AudioSrc.CollisionHelicopter10,
        AudioSrc.CollisionHelicopter2,
        AudioSrc.CollisionHelicopter3,
        AudioSrc.CollisionHelicopter4,
        AudioSrc.CollisionHelicopter5,
        AudioSrc.CollisionHelicopter6,
        AudioSrc.CollisionHelicopter7,
        AudioSrc.CollisionHelicopter8,
        AudioSrc.CollisionHelicopter9,
        AudioSrc.ExplosionHelicopter,
        AudioSrc.ExplosionHelicopterWater,
        AudioSrc.ExplosionObject,
        AudioSrc.FireMachineGun,
        AudioSrc.FireRocketWithTargeting,
        AudioSrc.FireRocketWithoutTargeting,
        AudioSrc.HitObjectWithBullet,
        AudioSrc.HitObjectWithRocket,
        AudioSrc.HitVehicleWithBulletDamage01,
        AudioSrc.HitVehicleWithBulletDamage02,
        AudioSrc.HitVehicleWithBulletDamage03,
        AudioSrc.HitVehicleWithBulletDamage04,
        AudioSrc.HitVehicleWithBulletDamage05,
        AudioSrc.HitVehicleWithRocket1,
        AudioSrc.LowHealth,
        AudioSrc.PickUpHealth,
        AudioSrc.PickUpWeapon,
        AudioSrc.UnderAttack,
        AudioSrc.AimIsBeenTargeting,
        AudioSrc.AimIsTargeted,
        AudioSrc.MenuClick,
        AudioSrc.RingPicked,
        AudioSrc.MissionComplete,
        AudioSrc.MissionFailed,
        AudioSrc.MoneyCounter,
        AudioSrc.ShuttleFly,
        AudioSrc.TournamentStatusChange,
        AudioSrc.YouWin,
        AudioSrc.YouLoose,
        AudioSrc.ShuttleLaunch,
        AudioSrc.Sirena
    });

    /// <summary>
    /// Read-only from outside; Awake is the only writer.
    /// </summary>
    public static AudioSources Instance
    {
        get { return instance; }
    }

    protected override void Awake()
    {
        // Set in Awake rather than Start, so the Start methods of other components loaded with the
        // scene already see a non-null Instance.
        instance = this;
    }
}

namespace Assets.Scripts.AudioManager
{
    using System;

    /// <summary>
    /// Holds the resource path strings that serve both as the entries of AudioSources.Sources and
    /// as the keys passed to its indexer. The fields are static but not readonly, so reassigning
    /// one at run time changes the key used by later lookups but not the array that AudioSources
    /// has already built.
    /// </summary>
    internal class AudioSrc
    {
        public static String AimIsBeenTargeting = "AudioSources/MissileTargetLock";
        public static String AimIsTargeted = "AudioSources/MissilLocked";
        public static String CollisionHelicopter1 = "AudioSources/HelicopterHit4";
        public static String CollisionHelicopter10 = "AudioSources/Hit8";
        public static String CollisionHelicopter2 = "AudioSources/HelicopterHit7";
        public static String CollisionHelicopter3 = "AudioSources/Hit1";
        public static String CollisionHelicopter4 = "AudioSources/Hit2";
        public static String CollisionHelicopter5 = "AudioSources/Hit3";
        public static String CollisionHelicopter6 = "AudioSources/Hit4";
        public static String CollisionHelicopter7 = "AudioSources/Hit5";
        public static String CollisionHelicopter8 = "AudioSources/Hit6";
        public static String CollisionHelicopter9 = "AudioSources/Hit7";
        public static String ExplosionHelicopter = "AudioSources/Blow1";
        public static String ExplosionHelicopterWater = "AudioSources/ExplodeWater2";
        public static String ExplosionObject = "AudioSources/Blow2";
        public static String FireMachineGun = "AudioSources/MachineGunNew";
        public static String FireRocketWithTargeting = "AudioSources/Rocket_Fire2";
        public static String FireRocketWithoutTargeting = "AudioSources/Rocket_Fire4";
        public static String HitObjectWithBullet = "AudioSources/BulletHit5";
        public static String HitObjectWithRocket = "AudioSources/RocketBlow";
        public static String HitVehicleWithBulletDamage01 = "AudioSources/Bullet1";
        public static String HitVehicleWithBulletDamage02 = "AudioSources/Bullet2";
        public static String HitVehicleWithBulletDamage03 = "AudioSources/Bullet3";
        public static String HitVehicleWithBulletDamage04 = "AudioSources/Bullet4";
        public static String HitVehicleWithBulletDamage05 = "AudioSources/Bullet5";
        public static String HitVehicleWithRocket1 = "AudioSources/RocketHit1";
        public static String LowHealth = "AudioSources/MissileAlert";
        public static String MenuClick = "AudioSources/Click1";
        public static String MissionComplete = "AudioSources/Mission_complete";
        public static String MissionFailed = "AudioSources/Mission_failed";
        public static String MoneyCounter = "AudioSources/CounterXP";
        public static String PickUpHealth = "AudioSources/airwrench";
        public static String PickUpWeapon = "AudioSources/WeaponTake";
        public static String RingPicked = "AudioSources/Kolechko";
        public static String UnderAttack = "AudioSources/Alert1";
        public static String ShuttleLaunch = "AudioSources/shuttle_start";
        public static String ShuttleFly = "AudioSources/shuttle_fly_loop";
        public static String TournamentStatusChange = "AudioSources/status_update";
        public static String YouWin = "AudioSources/YouWin";
        public static String YouLoose = "AudioSources/YouLoose";
        /// <summary>
        /// Unlike every other path here, this one sits one folder deeper, under Sounds.
        /// </summary>
        public static String Sirena = "AudioSources/Sounds/Sirena";
    }
}
