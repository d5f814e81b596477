/*
 * Exercises the in-app gold purchase through StoreKitManager, with one known product and a pilot
 * whose gold is compared before and after each step. The constructor subscribes OnFailed to both
 * the failure and the cancellation events, so `failure` holds the last error reported. Dispose
 * removes those handlers and resets the jailbreak flag, so no static state carries into the next
 * test. A payment is simulated with StoreKitBinding.ReportPurchasePaid. A verifier verdict is
 * built by VerifierReply in the encrypted form NetworkManager reads.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Services;
using Assets.Scripts.Utils.StoreKit;
using Assets.Scripts.World.Players.PilotData;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The in-app store: StoreKitManager over the store stand-in, which is never paid.</summary>
    public class StoreTests : GameTest
    {
        // The identifier StoreKitManager.Start gives the cheapest gold pack of this edition.
        private const string GoldPack = "com.lorrobexlite.gold2buy";

        /// <summary>
        /// MoneyToBuy 100 plus BonusValue 10 make the 110 gold the paid-purchase test expects.
        /// </summary>
        private readonly StoreKitProduct product = new StoreKitProduct
        {
            Type = PurchaseType.Gold, ProductIdentifier = GoldPack, MoneyToBuy = 100, BonusValue = 10
        };

        private readonly PilotData pilot = new PilotData("Ace");
        /// <summary>
        /// Written only by OnFailed, so null means no failure or cancellation has been reported
        /// since construction.
        /// </summary>
        private string failure;

        public StoreTests()
        {
            UsePilot(pilot);
            // The product list is static and shared by all tests, so it is cleared before this
            // product is added as the only one known.
            StoreKitManager.StoreKitProducts.Clear();
            StoreKitManager.StoreKitProducts.Add(product);
            StoreKitManager.PurchaseFailed += OnFailed;
            StoreKitManager.PurchaseCancelled += OnFailed;
            var store = new GameObject("store");
            store.AddComponent<StoreKitManager>();
            // Awake turns the store off on a desktop; on a phone it stays on and takes payments: play a phone.
            store.active = true;
            StoreKitBinding.PaymentsEnabled = true;
            // One frame runs the manager's start-up before any test calls Purchase.
            Engine.Frames(1);
        }

        public override void Dispose()
        {
            Application.Quit();
            StoreKitManager.PurchaseFailed -= OnFailed;
            StoreKitManager.PurchaseCancelled -= OnFailed;
            // Reset because one test turns the flag on, and later tests would otherwise run as on
            // a jailbroken device.
            StoreKitBinding.DeviceJailbroken = false;
            base.Dispose();
        }

        private void OnFailed(string error)
        {
            failure = error;
        }

        [Fact]
        public void APurchaseEndsUnpaidAndGrantsNothing()
        {
            int gold = pilot.Gold;
            // Purchase returns true because the request is made, yet a failure still arrives,
            // since no payment follows.
            Assert.True(product.Purchase());
            Assert.NotNull(failure);
            Assert.Equal(gold, pilot.Gold);
        }

        [Fact]
        public void APaidPurchaseGrantsTheGoldWithItsBonusOnceAndAFakeVerdictTakesItBack()
        {
            int gold = pilot.Gold;
            product.Purchase();
            // The gold is checked right after this report, so the grant happens without waiting
            // for any verifier reply.
            StoreKitBinding.ReportPurchasePaid(GoldPack, "receipt", 1);
            Assert.Equal(gold + 110, pilot.Gold);

            // The verdict goes straight to the validation handler, and this status takes the 110
            // gold back and raises the localized invalid-purchase notice.
            StoreKitManager.onEndValidationPurchaseHandler(null, VerifierReply("{\"Status\":2,\"ProductId\":\"" + GoldPack + "\"}"));
            Assert.Equal(gold, pilot.Gold);
            Assert.Contains(LocalizationManager.ToLocalizedString(LocalizationKey.InvalidPurchase), AlertHelper.Notifications);
        }

        [Fact]
        public void OnAJailbrokenDeviceAPaymentReportedWithoutTheStoreShowingIsRefused()
        {
            StoreKitBinding.DeviceJailbroken = true;
            int gold = pilot.Gold;
            product.Purchase();
            StoreKitBinding.ReportPurchasePaid(GoldPack, "receipt", 1);
            Assert.Equal("IAP Cracker detected!", failure);
            Assert.Equal(gold, pilot.Gold);
        }

        [Fact]
        public void AnApkThatCannotShowItCameFromGooglePlayIsNotValid()
        {
            Assert.False(ValidationManager.IsValidApk);
        }

        /// <summary>The verifier's answer as NetworkManager reads it: an AES key sealed with the game's RSA key, then the text.</summary>
        private static string VerifierReply(string json)
        {
            // A fresh 1024-bit pair is made on each call, and its private half is handed to
            // NetworkManager as XML so the game can open the key block.
            using var rsa = RSA.Create(1024);
            NetworkManager.PrivateRsaParameters = rsa.ToXmlString(true);
            using var aes = Aes.Create();
            byte[] text = aes.EncryptCbc(Encoding.UTF8.GetBytes(json), aes.IV);
            // The RSA block holds one length byte, then the AES key, then the IV: 1 + 32 + 16 = 49
            // bytes with the default 256-bit key. That fits the 117-byte limit of PKCS#1 v1.5
            // padding under a 1024-bit key.
            byte[] key = rsa.Encrypt(new[] { (byte)aes.Key.Length }.Concat(aes.Key).Concat(aes.IV).ToArray(), RSAEncryptionPadding.Pkcs1);
            // The leading byte is the RSA block's length, 128 for this key size, which tells the
            // reader where the CBC ciphertext begins.
            return Convert.ToBase64String(new[] { (byte)key.Length }.Concat(key).Concat(text).ToArray());
        }
    }
}
