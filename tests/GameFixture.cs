using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Base of the tests: each starts as the program does (a fresh engine and profile, an empty data
    /// folder), on the main menu with no alert or notification open.</summary>
    public abstract class GameTest : IDisposable
    {
        protected GameTest()
        {
            DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataPath);
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", DataPath);
            Restart();
            while (AlertHelper.IsActive)
            {
                AlertHelper.RemoveAlert();
            }

            AlertHelper.Notifications.Clear();

            while (DialogsHelper.CurrentDialog != GameDialog.MainMenu || DialogsHelper.PreviousDialog != GameDialog.MainMenu)
            {
                DialogsHelper.PopLastDialog();
            }
        }

        protected string DataPath { get; }

        /// <summary>A new start of the program: statics start over, PlayerPrefs is read from its file.</summary>
        protected static void Restart()
        {
            Engine.Reset();
            PlayerPrefsHelper.ClearCache();
            StartOver(typeof(Profile));
            typeof(NetworkManager).GetProperty("IsChatBlocked").SetValue(null, false);
        }

        /// <summary>The static state of a class as a new process has it.</summary>
        protected static void StartOver(Type type)
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsLiteral && !field.IsInitOnly)
                {
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
            type.TypeInitializer.Invoke(null, null);
        }

        /// <summary>Runs frames until done.</summary>
        protected static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Engine.Frame();
                Thread.Sleep(10);
            }

            Assert.True(done(), "no reply");
        }

        /// <summary>Pings (a ping is asked for each frame; one runs at a time) until done.</summary>
        protected static void PingUntil(Func<bool> done)
        {
            Pump(() =>
            {
                NetworkManager.CheckInternetAvailability(0);
                return done();
            });
        }

        /// <summary>The program's start: the boot scene, the loader's server check, the menu, then Photon
        /// connected again.</summary>
        protected static void StartFromBoot()
        {
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Boot);
            for (int i = 0; i < 600 && !(Engine.LoadedScene == Host.Scenes.Menu && PhotonNetwork.connected); i++)
            {
                Engine.Frame();
            }
        }

        /// <summary>The pilot put first in the profile and selected, as the profile screen leaves a pilot it made.</summary>
        protected static PilotData UsePilot(PilotData pilot)
        {
            Profile.Pilots.Insert(0, pilot);
            Profile.Pilot = pilot;
            return pilot;
        }

        /// <summary>The key's text in the game's language.</summary>
        protected static string Text(LocalizationKey key)
        {
            return LocalizationManager.ToLocalizedString(key);
        }

        /// <summary>A click at the middle of the rect, then the frames that follow it.</summary>
        protected static void Click(Rect rect, int frames = 20)
        {
            Engine.Click(rect.x + rect.width / 2, rect.y + rect.height / 2);
            Engine.Frames(frames);
        }

        /// <summary>Clicks the button that holds the last label with the text (for an icon's label, the icon's
        /// button after it), then runs 20 frames.</summary>
        protected static void ClickLabelledButton(string label)
        {
            int index = Engine.Screen.FindLastIndex(e => e.Kind == "Label" && e.Text == label);
            Rect text = Engine.Screen[index].Rect;
            GuiEntry button = Engine.Screen.LastOrDefault(e => e.Kind == "Button" && e.Rect.Contains(new Vector2(text.x, text.y)))
                ?? Engine.Screen.Skip(index).First(e => e.Kind == "Button");
            Click(button.Rect);
        }

        public virtual void Dispose()
        {
            Engine.Reset();
            StoreKitBinding.PaymentsEnabled = false;
            StoreKitManager.CleareCanMakePayments();
            Environment.SetEnvironmentVariable("GAME_DATA_PATH", null);
            try
            {
                Directory.Delete(DataPath, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>A test over real HTTP to the services stand-in, started empty and pointed at by
    /// GAME_SERVICES_URL; at the end it is stopped and the game left offline, as it starts.</summary>
    public abstract class ServicesTest : GameTest
    {
        protected readonly Services.GameServices services;

        protected ServicesTest()
        {
            services = Services.GameServices.Start();
            Environment.SetEnvironmentVariable("GAME_SERVICES_URL", services.BaseUrl);
        }

        public override void Dispose()
        {
            services.Dispose();
            PingUntil(() => !NetworkManager.IsInternetAvailable);
            Environment.SetEnvironmentVariable("GAME_SERVICES_URL", null);
            base.Dispose();
        }
    }
}
