using System.Collections.Generic;
using System.Linq;
using System.Xml;
using UnityEngine;
using PilotData = Assets.Scripts.World.Players.PilotData.PilotData;

/// <summary>
/// The player's profile: the settings and data of the whole game and its pilots.
/// The roster is kept in the PlayerPrefs keys PilotsNames (names joined by ',') and
/// IndexOfSelectedPilot (-1 for none) that Player reads and writes too, so a pilot created,
/// selected or deleted through either is seen through both; the pilots' own data is kept as XML
/// under the key Profile.
/// </summary>
public static class Profile
{
	private const string KeyIndexOfSelectedPilot = "IndexOfSelectedPilot";
	private const string KeyPilotsNames = "PilotsNames";
	private const string KeyProfile = "Profile";
	private const string KeyPrices = "Prices";
	private const string PilotsNamesSeparator = ",";
	private const int IndexIfNoPilotIsSelected = -1;
	private const string TagPilot = "pilot";
	private const string TagProfile = "profile";
	private const string KeyUserId = "UserId";

	private static readonly ProfileData profileData = new ProfileData();

	private static List<PilotData> pilots;
	private static PilotData pilot;

	/// <summary>
	/// The roster as last read or written, to see when Player has changed it.
	/// </summary>
	private static string knownPilotsNames;
	private static int knownIndexOfSelectedPilot;

	/// <summary>
	/// While set, SynchronizeWithPlayerPrefs writes only the roster, which Player reads; the pilots'
	/// data is written on demand (SynchronizeWithPlayerPrefsImmediately, or a call with immediately).
	/// </summary>
	private static bool onDemandOnly;

	public static ProfileData ProfileData
	{
		get { return profileData; }
	}

	/// <summary>
	/// The cloud region with the lowest ping (CheckBestServer): the region the player plays in.
	/// </summary>
	public static int BestRegion
	{
		get { return (int)profileData.RegionalServerType; }
		set { profileData.RegionalServerType = (CloudServerRegion)value; }
	}

	/// <summary>
	/// The account the player is signed in to on this device (PlayerProfileHelper); 0 for none.
	/// </summary>
	public static int UserId
	{
		get { return PlayerPrefsHelper.GetInt(KeyUserId, 0); }
		set { PlayerPrefsHelper.SetInt(KeyUserId, value); }
	}

	/// <summary>
	/// The pilots in the order of PilotsNames; the newest is inserted first.
	/// </summary>
	public static List<PilotData> Pilots
	{
		get
		{
			Refresh();
			return pilots;
		}
	}

	/// <summary>
	/// The selected pilot, or null when there is none. As in Player, when pilots exist and none is
	/// selected, the first one is selected.
	/// </summary>
	public static PilotData Pilot
	{
		get
		{
			Refresh();
			return pilot;
		}
		set
		{
			Refresh();
			pilot = value;
		}
	}

	public static bool NoPilots
	{
		get { return Pilots.Count == 0; }
	}

	public static int PilotsCount
	{
		get { return Pilots.Count; }
	}

	/// <summary>
	/// Index of the selected pilot in Pilots; -1 when there is none.
	/// </summary>
	public static int IndexOfPilot
	{
		get { return Pilots.IndexOf(Pilot); }
	}

	/// <summary>
	/// The last price list the backend sent (PriceManager.SetPrices), kept for the store's products.
	/// </summary>
	public static string GetPricesStringFromProfile()
	{
		return PlayerPrefs.GetString(KeyPrices, string.Empty);
	}

	public static void SetPricesStringToProfile(string prices)
	{
		PlayerPrefs.SetString(KeyPrices, prices);
	}

	/// <summary>
	/// Writes what is pending now, and from then on every synchronization at once.
	/// </summary>
	public static void SynchronizeWithPlayerPrefsImmediately()
	{
		onDemandOnly = false;
		SynchronizeWithPlayerPrefs(true);
	}

	/// <summary>
	/// Whether the profile is written only on demand from now on.
	/// </summary>
	public static bool SynchronizeWithPlayerPrefsOnDemandOnly
	{
		get { return onDemandOnly; }
		set { onDemandOnly = value; }
	}

	/// <summary>
	/// Writes the roster, and every pilot's data unless the profile is written on demand only;
	/// immediately writes all of it in any case and flushes PlayerPrefs to disk.
	/// </summary>
	public static void SynchronizeWithPlayerPrefs(bool immediately = false)
	{
		Refresh();

		if (!onDemandOnly || immediately)
		{
			var document = new System.Text.StringBuilder();
			document.AppendFormat("<{0}>", TagProfile);
			foreach (PilotData pilotData in pilots)
			{
				document.Append(pilotData.Serialize());
			}
			document.AppendFormat("</{0}>", TagProfile);
			PlayerPrefsHelper.SetString(KeyProfile, document.ToString());
		}

		// A pilot dropped from the roster loses Player's per-pilot keys too, as Player's own delete
		// does, so a new pilot of the same name starts fresh.
		foreach (string name in knownPilotsNames.Split(PilotsNamesSeparator.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries).Except(pilots.Select(p => p.Name)))
		{
			Player.AllPilots.DeletePilotByIndex(Player.AllPilots.GetIndexOfPilot(name));
		}

		knownPilotsNames = string.Join(PilotsNamesSeparator, pilots.Select(p => p.Name).ToArray());
		knownIndexOfSelectedPilot = pilot == null ? IndexIfNoPilotIsSelected : pilots.IndexOf(pilot);
		PlayerPrefsHelper.SetString(KeyPilotsNames, knownPilotsNames);
		PlayerPrefsHelper.SetInt(KeyIndexOfSelectedPilot, knownIndexOfSelectedPilot);

		if (immediately)
		{
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Loads the profile on first use, and follows the roster keys when Player has changed them:
	/// pilots Player added get a PilotData, pilots Player deleted are dropped.
	/// </summary>
	private static void Refresh()
	{
		if (pilots == null)
		{
			pilots = Load();
			knownPilotsNames = null;
		}

		string pilotsNames = PlayerPrefsHelper.GetString(KeyPilotsNames);
		if (pilotsNames != knownPilotsNames)
		{
			var byName = pilots.ToDictionary(p => p.Name);
			pilots.Clear();
			foreach (string name in pilotsNames.Split(PilotsNamesSeparator.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries))
			{
				PilotData pilotData;
				pilots.Add(byName.TryGetValue(name, out pilotData) ? pilotData : new PilotData(name));
			}
			knownPilotsNames = pilotsNames;
			knownIndexOfSelectedPilot = int.MinValue;
		}

		int index = PlayerPrefsHelper.GetInt(KeyIndexOfSelectedPilot, IndexIfNoPilotIsSelected);
		if (index != knownIndexOfSelectedPilot)
		{
			if (index == IndexIfNoPilotIsSelected && pilots.Count != 0)
			{
				index = 0;
				PlayerPrefsHelper.SetInt(KeyIndexOfSelectedPilot, index);
			}
			pilot = index >= 0 && index < pilots.Count ? pilots[index] : null;
			knownIndexOfSelectedPilot = index;
		}
	}

	private static List<PilotData> Load()
	{
		var result = new List<PilotData>();
		string text = PlayerPrefsHelper.GetString(KeyProfile);
		if (text != string.Empty)
		{
			var document = new XmlDocument();
			document.LoadXml(text);
			foreach (XmlElement element in document.DocumentElement.SelectNodes(TagPilot))
			{
				result.Add(PilotData.Deserialize(element));
			}
		}
		return result;
	}
}
