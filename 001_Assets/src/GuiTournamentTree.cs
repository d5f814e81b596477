/*
 * Builds and scrolls a bracket view of six round rows, indexed 0 to 5, each a child transform that
 * holds game icons. LoadTournament goes through rounds 5 down to 0. For each round it filters and
 * orders the games, lays icons out centred on the row from an instantiated prefab, and binds the
 * games to them. It adds placeholder icons when a round has no games. Update snaps every row's
 * horizontal position to a 90-unit grid. The row list is filled lazily by whichever of Update or
 * icon creation needs it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Utils;
using TournamentUtils.Models;
using UnityEngine;

public class GuiTournamentTree : MonoBehaviour
{
    /// <summary>
    /// Row transforms for rounds 0 to 5 in index order; GetGameIconTransform and Update index into
    /// it by round number.
    /// </summary>
    private readonly List<Transform> roundTransformList = new List<Transform>();

    /// <summary>
    /// Icon scripts for each round, in the same order as the games passed to SetGame; LoadRound
    /// reuses them when the game count is unchanged.
    /// </summary>
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound0 = new List<GuiTournamentGameIconSmall>();
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound1 = new List<GuiTournamentGameIconSmall>();
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound2 = new List<GuiTournamentGameIconSmall>();
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound3 = new List<GuiTournamentGameIconSmall>();
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound4 = new List<GuiTournamentGameIconSmall>();
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound5 = new List<GuiTournamentGameIconSmall>();

    private readonly LazyObject<UnityEngine.Object> tournamentGameIconSmall = new LazyObject<UnityEngine.Object>("GUI/Prefabs/Tournament Game Icon Small");
    private readonly LazyObject<UnityEngine.Object> tournamentGameIcon = new LazyObject<UnityEngine.Object>("GUI/Prefabs/Tournament Game Icon");
    private readonly LazyObject<UnityEngine.Object> tournamentGameIconFinal = new LazyObject<UnityEngine.Object>("GUI/Prefabs/Tournament Game Icon Final");

    /// <summary>
    /// Placeholder icon count per round index, used only when a round has no games; for example
    /// round 3 gets 4 empty icons.
    /// </summary>
    private readonly int[] roundCoundGames = { 1, 1, 2, 4, 5, 5 };

    /// <summary>
    /// Spacing for small icons (rounds 4 and 5) and the snap grid in Update; DxBig spaces rounds 0
    /// to 3.
    /// </summary>
    private const float DxSmall = 90f;
    private const float DxBig = 130f;

    public GuiTournamentView TournamentView;

    /// <summary>
    /// Fills the list once; later calls see six entries and do nothing.
    /// </summary>
    private void LoadRoundTransformList()
    {
        if (roundTransformList.Count == 0)
        {
            Transform active = transform;
            roundTransformList.Add(active.FindChild("Round 0"));
            roundTransformList.Add(active.FindChild("Round 1"));
            roundTransformList.Add(active.FindChild("Round 2"));
            roundTransformList.Add(active.FindChild("Round 3"));
            roundTransformList.Add(active.FindChild("Round 4"));
            roundTransformList.Add(active.FindChild("Round 5"));
        }
    }

    /// <summary>
    /// Localizes the round headings; round 4 has no heading label here.
    /// </summary>
    protected void Start()
    {
        Transform activeTransform = transform;

        var labelR0 = activeTransform.FindChild("Label Round 0").GetComponent<UILabel>();
        var labelR1 = activeTransform.FindChild("Label Round 1").GetComponent<UILabel>();
        var labelR2 = activeTransform.FindChild("Label Round 2").GetComponent<UILabel>();
        var labelR3 = activeTransform.FindChild("Label Round 3").GetComponent<UILabel>();
        var labelR5 = activeTransform.FindChild("Label Round 5").GetComponent<UILabel>();

        GuiTournamentLocalizer.LocalizeLabel(labelR0, LocalizationKey.RoundFinal);
        GuiTournamentLocalizer.LocalizeLabel(labelR1, LocalizationKey.RoundFinal2);
        GuiTournamentLocalizer.LocalizeLabel(labelR2, LocalizationKey.RoundFinal4);
        GuiTournamentLocalizer.LocalizeLabel(labelR3, LocalizationKey.RoundFinal8);
        GuiTournamentLocalizer.LocalizeLabel(labelR5, LocalizationKey.RoundSelection);
    }

    protected void Update()
    {
        // Snapping runs only while no finger touches the screen, so a row stays where a drag puts
        // it until release.
        if (Input.touchCount == 0)
        {
            LoadRoundTransformList();
            foreach (Transform round in roundTransformList)
            {
                Vector3 localPosition = round.localPosition;
                // Rounds to the nearest multiple of 90, e.g. x = -100 gives Round(-1.11) = -1, so
                // -90.
                float roundX = Mathf.Round(localPosition.x / DxSmall) * DxSmall;

                // Clamps to [-(n-5)*90, 0], where n is the selection-round icon count, for every
                // row; n = 7 gives [-180, 0], and n below 5 makes the lower bound positive, so the
                // target becomes 0.
                roundX = Mathf.Min(Mathf.Max(-(gameIconsRound5.Count - 5) * DxSmall, roundX), 0f);
                if (Mathf.Abs(localPosition.x - roundX) > 0.1f)
                {
                    // Eases toward the target at three times the remaining distance per second. A
                    // step below 1 unit is raised to 1 so motion does not stall, and within 1 unit
                    // the row lands exactly; e.g. 10 units away at 60 fps gives 0.5, raised to 1.
                    float dx = (roundX - localPosition.x) * 3 * Time.deltaTime;
                    if (Mathf.Abs(dx) < 1f)
                    {
                        dx = Mathf.Sign(dx);
                    }
                    if (Mathf.Abs(localPosition.x - roundX) < 1f)
                    {
                        dx = roundX - localPosition.x;
                    }

                    localPosition.x += dx;
                    round.localPosition = localPosition;
                }
            }
        }
    }

    /// <summary>
    /// Rounds 5 and 4 get draggable icons; rounds 3 to 0 are fixed.
    /// </summary>
    public void LoadTournament(Tournament tournament)
    {
        LoadRound(tournament, gameIconsRound5, 5, true);
        LoadRound(tournament, gameIconsRound4, 4, true);
        LoadRound(tournament, gameIconsRound3, 3, false);
        LoadRound(tournament, gameIconsRound2, 2, false);
        LoadRound(tournament, gameIconsRound1, 1, false);
        LoadRound(tournament, gameIconsRound0, 0, false);
    }

    /// <summary>
    /// Picks prefab and spacing by round: round 0 uses the final prefab, rounds 1 to 3 the large
    /// one, rounds 4 and 5 the small one. The new icon is placed at offsetX + gameIndex * spacing
    /// within its row.
    /// </summary>
    private Transform GetGameIconTransform(int roundLevel, int gameIndex, float offsetX, bool isDrag)
    {
        LoadRoundTransformList();

        UnityEngine.Object prefab = tournamentGameIconSmall.Value;

        float dx = DxSmall;
        if (roundLevel <= 3 && roundLevel > 0)
        {
            prefab = tournamentGameIcon.Value;
            dx = DxBig;
        }
        if (roundLevel == 0)
        {
            prefab = tournamentGameIconFinal.Value;
            dx = DxBig;
        }

        Transform gameIon = ((GameObject)Instantiate(prefab)).transform;
        gameIon.parent = roundTransformList[roundLevel];
        // Scale is reset after reparenting so the icon keeps unit scale under the row.
        gameIon.localScale = Vector3.one;
        gameIon.localPosition = new Vector3(offsetX + gameIndex*dx, 0);

        if (isDrag)
        {
            // Dragging an icon's button moves its whole round row instead of the single icon.
            gameIon.FindChild("Button").GetComponent<UIDragObject>().target = roundTransformList[roundLevel];
        }

        return gameIon;
    }

    /// <summary>
    /// Returns the round's games that have a player list. Other pilots' games are sorted by
    /// ascending Id, and the first game containing the profile's own user and pilot is put at index
    /// 0; any further own games are dropped. A null game list yields an empty list.
    /// </summary>
    private static List<TournamentGame> GetRoundGamesList(Tournament tournament, int roundLevel)
    {
        if (tournament.Games == null)
        {
            return new List<TournamentGame>();
        }

        List<TournamentGame> localGames = tournament.Games.Where(g => g.RoundLevel == roundLevel && g.Players != null && g.Players.Find(p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name) == null).ToList();
        List<TournamentGame> myGames = tournament.Games.Where(g => g.RoundLevel == roundLevel && g.Players != null && g.Players.Find(p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name) != null).ToList();

        localGames.Sort((g1, g2) => g1.Id - g2.Id);
        if (myGames.Count > 0)
        {
            localGames.Insert(0, myGames[0]);
        }

        return localGames;
    }

    /// <summary>
    /// Rebuilds the icons only when their count differs from the game count, then binds every game
    /// by index, so icon i shows game i. While a round stays empty, the placeholders from the last
    /// call differ from the zero count, so they are destroyed and recreated on each reload.
    /// </summary>
    private void LoadRound(Tournament tournament, List<GuiTournamentGameIconSmall> gameIconsRound, int round, bool isDrag)
    {
        List<TournamentGame> localGameList = GetRoundGamesList(tournament, round);
        float roundOffsetX = GetOffsetX(localGameList.Count, round);

        if (gameIconsRound.Count != localGameList.Count)
        {
            ClearRoundIcons(gameIconsRound);
            for (int index = 0; index < localGameList.Count; index++)
            {
                Transform icon = GetGameIconTransform(round, index, roundOffsetX, isDrag);
                var iconScript = icon.GetComponent<GuiTournamentGameIconSmall>();
                iconScript.TournamentView = TournamentView;
                gameIconsRound.Add(iconScript);
            }
        }

        for (int index = 0; index < localGameList.Count; index++)
        {
            gameIconsRound[index].SetGame(localGameList[index], round, index);
        }

        // After the rebuild above, an empty game list always leaves the icon list empty, so this
        // runs whenever the round has no games.
        if (localGameList.Count == 0 && gameIconsRound.Count == 0)
        {
            LoadEmptyRound(gameIconsRound, round);
        }
    }

    /// <summary>
    /// Fills an empty round with the fixed placeholder count from roundCoundGames, never draggable.
    /// </summary>
    private void LoadEmptyRound(List<GuiTournamentGameIconSmall> gameIconsRound, int round)
    {
        int gamesCount = roundCoundGames[round];
        float roundOffsetX = GetOffsetX(gamesCount, round);
        for (int index = 0; index < gamesCount; index++)
        {
            Transform icon = GetGameIconTransform(round, index, roundOffsetX, false);
            var iconScript = icon.GetComponent<GuiTournamentGameIconSmall>();
            iconScript.TournamentView = TournamentView;
            iconScript.LoadEmptyIcon(round);
            gameIconsRound.Add(iconScript);
        }
    }

    /// <summary>
    /// Destroys each icon's GameObject and empties the list so indexes restart at 0.
    /// </summary>
    private static void ClearRoundIcons(List<GuiTournamentGameIconSmall> iconsRound)
    {
        foreach (GuiTournamentGameIconSmall icon in iconsRound)
        {
            DestroyObject(icon.gameObject);
        }
        iconsRound.Clear();
    }

    /// <summary>
    /// Returns the x of the first icon so that a row of up to five icons is centred on the row
    /// origin; from five games on, the offset stays at that of five, so extra icons extend to the
    /// right. E.g. 3 games in round 2 give -(2)*130*0.5 = -130, placing icons at -130, 0 and 130; 6
    /// games in round 5 give -180, with icons from -180 to 270.
    /// </summary>
    private static float GetOffsetX(int countGames, int round)
    {
        float dx = DxSmall;

        if (round <= 3 && round > 0)
        {
            dx = DxBig;
        }
        if (round == 0)
        {
            dx = DxBig;
        }

        float offsetX = -(countGames - 1) * dx * 0.5f;

        if (countGames > 4)
        {
            offsetX = -4 * dx * 0.5f;
        }

        return offsetX;
    }
}
