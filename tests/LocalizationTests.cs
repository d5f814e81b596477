/*
 * Checks that localized texts follow the pilot's language, and that every LocalizationKey name
 * found in the game's sources has a text in each language. Both tests change
 * Profile.ProfileData.Language, which Dispose sets back to English for the tests that follow.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Assets.Scripts.Localization;
using Xunit;

namespace Tests
{
    public class LocalizationTests : GameTest
    {
        public override void Dispose()
        {
            Profile.ProfileData.Language = Language.English;
            base.Dispose();
        }

        [Fact]
        public void KeyGivesTheTextOfThePilotsLanguage()
        {
            Profile.ProfileData.Language = Language.English;
            Assert.Equal("Tournament", LocalizationManager.ToLocalizedString(LocalizationKey.Tournament));

            Profile.ProfileData.Language = Language.Russian;
            Assert.Equal("Турнир", LocalizationManager.ToLocalizedString(LocalizationKey.Tournament));
            Assert.Equal("Да", LocalizationManager.ToLocalizedString(LocalizationKey.Yes));

            Profile.ProfileData.Language = Language.Japanese;
            Assert.Equal("トーナメント", LocalizationManager.ToLocalizedString(LocalizationKey.Tournament));
            Assert.Equal("はい", LocalizationManager.ToLocalizedString(LocalizationKey.Yes));
        }

        [Fact]
        public void EveryKeyTheCodeReadsHasAText()
        {
            string root = AppContext.BaseDirectory;
            // Climbs from the test binaries' folder one parent at a time to the folder holding
            // Game.csproj, the root the three source folders below are taken from.
            while (!File.Exists(Path.Combine(root, "Game.csproj")))
            {
                root = Path.GetDirectoryName(root);
            }

            // Every regex match, comments included, becomes a key through Enum.Parse, which throws
            // on a name the enum lacks, so a stale reference fails the test.
            var keys = new[] { "001_Assets", "002_Models", "003_GameCenterUtilsModels" }
                .SelectMany(part => Directory.GetFiles(Path.Combine(root, part, "src"), "*.cs", SearchOption.AllDirectories))
                .SelectMany(file => Regex.Matches(File.ReadAllText(file), @"LocalizationKey\.(\w+)").Select(m => m.Groups[1].Value))
                // PlayerFactory.GetHint reads Hint1 to Hint47 by name.
                .Concat(Enumerable.Range(1, 47).Select(i => "Hint" + i))
                .Distinct()
                .Select(name => (LocalizationKey)Enum.Parse(typeof(LocalizationKey), name))
                .ToList();

            // More than 200 keys shows the scan found the sources; an empty list would pass the
            // loop below unchecked.
            Assert.True(keys.Count > 200);
            foreach (Language language in Enum.GetValues(typeof(Language)))
            {
                Profile.ProfileData.Language = language;
                foreach (LocalizationKey key in keys)
                {
                    string text = LocalizationManager.ToLocalizedString(key);
                    // English must give a non-empty text; other languages may give an empty one
                    // but never null.
                    Assert.True(text != null && (text.Length > 0 || language != Language.English), key + " in " + language);
                }
            }
        }
    }
}
