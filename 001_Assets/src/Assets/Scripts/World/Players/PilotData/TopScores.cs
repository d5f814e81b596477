using System;
using System.Collections.Generic;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData
{
	/// <summary>
	/// Таблица рекордов игроков.
	/// </summary>
	public class TopScores
	{
		/// <summary>
		/// Загружается ли таблица.
		/// </summary>
		public bool IsLoading { get; private set; }

		/// <summary>
		/// Упорядочнение записей в таблице.
		/// </summary>
		public OrderBy OrderBy { get; private set; }

		/// <summary>
		/// Количество записей в таблице.
		/// </summary>
		public int Top { get; private set; }

		/// <summary>
		/// Время последней загрузки таблицы рекордов.
		/// </summary>
		private DateTime loadedTime = DateTime.MinValue;

		/// <summary>
		/// Получить таблицу рекордов.
		/// </summary>
		public List<PilotScore> ScoresTable
		{
			get
			{
				// Callers see an empty table during loading, even when an older cached table
				// exists.
				return IsLoading ? new List<PilotScore>() : topScoresCache;
			}
		}

		/// <summary>
		/// Устарела ли загруженная таблица рекордов.
		/// </summary>
		public bool IsObsolete { get { return DateTime.Now - loadedTime > TopScoresManager.ObsoleteTime; } }

		/// <summary>
		/// Кэш загруженной таблицы.
		/// </summary>
		private List<PilotScore> topScoresCache = new List<PilotScore>();

		public TopScores(int top, OrderBy orderBy)
		{
			Top = top;
			OrderBy = orderBy;
		}

		public void Refresh()
		{
			if (IsLoading) return;

			IsLoading = true;

			var query = string.Format("http://leaderboard.example/GetTopScores.ashx?top={0}&order={1}", Top, (int)OrderBy);
			WebRequestManager.AddWebRequest(query, 60, OnLoadedHandler);
		}

		private void OnLoadedHandler(WwwRequest sender, string result)
		{
			var scores = PilotScore.ParseScores(result);

			// An empty parse counts as a failure: the old cache and loadedTime stay, so the table
			// remains obsolete and reloads on the next GetBy.
			if (scores.Count > 0)
			{
				topScoresCache = scores;
				loadedTime = DateTime.Now;
			}
			else
			{
				UnityBehaviour.WriteToLog("TopScoresLoadingError", result);
			}

			IsLoading = false;
		}
	}

	public class TopScoresManager
	{
		public const int Top = 100;

		public static readonly TimeSpan ObsoleteTime = new TimeSpan(0, 5, 0);

		/// <summary>
		/// Загружатся ли снапшоты.
		/// </summary>
		public static bool IsLoadingSnapshots { get; private set; }

		/// <summary>
		/// Загружается ли мой рекорд.
		/// </summary>
		public static bool IsLoadingMineScore { get; private set; }

		/// <summary>
		/// Кэш рекордов игрока.
		/// </summary>
		public static Dictionary<OrderBy, PilotScore> MineScoresCache;

		/// <summary>
		/// Кэш таблиц рекордов в разных упорядочениях.
		/// </summary>
		public static Dictionary<OrderBy, TopScores> TopScoresCache;

		/// <summary>
		/// Упорядочнение, по которому загружается мой рекорд.
		/// </summary>
		private static OrderBy loadingOrderBy;

		/// <summary>
		/// Период, за который загружаются снапшоты.
		/// </summary>
		private static SnaphotPeriod loadingSnaphotPeriod;

		/// <summary>
		/// Кэш снапшотов.
		/// </summary>
		private static Dictionary<SnaphotPeriod, List<UnityUtils.SnapshotItem>> snapshotsCache;

		/// <summary>
		/// Guards snapshotsCache, which is also written from a background thread.
		/// </summary>
		private static readonly object snapshotsLock = new object();

		static TopScoresManager()
		{
			ClearCashe();
		}

		/// <summary>
		/// Возвращает таблицу рекордов, упорядоченную по заданному orderBy.
		/// </summary>
		public static TopScores GetBy(OrderBy orderBy)
		{
			TopScores topScores;

			if (!TopScoresCache.TryGetValue(orderBy, out topScores))
			{
				topScores = new TopScores(Top, orderBy);
				TopScoresCache.Add(orderBy, topScores);
			}

			// Refresh returns at once if a load is already running, so calling GetBy every frame
			// starts at most one request per table.
			if (topScores.IsObsolete) topScores.Refresh();

			return topScores;
		}

		/// <summary>
		/// Возвращает рекорд игрока, упорядоченный по заданному orderBy.
		/// </summary>
		public static PilotScore GetMineScoreBy(OrderBy orderBy)
		{
			PilotScore mineScore;

			if (!MineScoresCache.TryGetValue(orderBy, out mineScore) || mineScore.IsObsolete)
			{
				// Null tells the caller the score is missing or stale and a load has been started.
				mineScore = null;
				LoadMineScoreBy(orderBy);
			}

			return mineScore;
		}

		/// <summary>
		/// Возвращает загруженный снапшот за заданный период.
		/// </summary>
		public static List<UnityUtils.SnapshotItem> GetSnapshots(SnaphotPeriod snaphotPeriod)
		{
			lock (snapshotsLock)
			{
				if (!snapshotsCache.ContainsKey(snaphotPeriod))
				{
					LoadSnapshots(snaphotPeriod);
					// Returns an empty list while the first load for this period is still pending, so
					// callers must poll again later; a cached period is never reloaded here.
					return new List<UnityUtils.SnapshotItem>();
				}

				return snapshotsCache[snaphotPeriod];
			}
		}

		/// <summary>
		/// Загружает снапшот за заданный период.
		/// </summary>
		public static void LoadSnapshots(SnaphotPeriod snaphotPeriod)
		{
			// Only one snapshot request runs at a time, because its handler reads the single
			// shared loadingSnaphotPeriod; a second call during loading is dropped, not queued.
			lock (snapshotsLock)
			{
				if (snaphotPeriod == SnaphotPeriod.NoData || IsLoadingSnapshots || snapshotsCache.ContainsKey(snaphotPeriod)) return;
			}

			IsLoadingSnapshots = true;
			loadingSnaphotPeriod = snaphotPeriod;

			var query = string.Format("http://leaderboard.example/SnapshotService.svc/Snapshot/GetProgressDeltaBySnapshotsForLastWeek?numberOfDays={0}", (int)snaphotPeriod);
			WebRequestManager.AddWebRequest(query, 60, OnSnapshotsLoadedHandler);
		}

		public static void ClearCashe()
		{
			TopScoresCache = new Dictionary<OrderBy, TopScores>();
			// Capacity 3 is only a size hint; more periods can still be added.
			lock (snapshotsLock) snapshotsCache = new Dictionary<SnaphotPeriod, List<UnityUtils.SnapshotItem>>(3);
			ClearUserDataCashe();
		}

		public static void ClearUserDataCashe()
		{
			MineScoresCache = new Dictionary<OrderBy, PilotScore>();
			// The loading flag is reset here, so a request still in flight may finish afterwards
			// and write into the new cache.
			IsLoadingMineScore = false;
		}

		/// <summary>
		/// Загружает рекорд игрока для заданного orderBy.
		/// </summary>
		private static void LoadMineScoreBy(OrderBy orderBy)
		{
			// A request for another ordering while one is loading is dropped; GetMineScoreBy keeps
			// returning null until a later call starts it.
			if (IsLoadingMineScore) return;

			IsLoadingMineScore = true;
			MineScoresCache.Remove(orderBy);
			loadingOrderBy = orderBy;

			var query = string.Format("http://leaderboard.example/GetTopScores.ashx?id={0}&name={1}&order={2}",
				Profile.UserId, Uri.EscapeDataString(Profile.Pilot.Name), (int)loadingOrderBy);

			WebRequestManager.AddWebRequest(query, 60, OnLoadedHandler);
		}

		/// <summary>
		/// Обработчик запроса на загрузку рекорда игрока.
		/// </summary>
		private static void OnLoadedHandler(WwwRequest sender, string result)
		{
			// The entry is cached even when it belongs to no player, so a failed or empty answer
			// is not requested again until it becomes obsolete.
			var pilotScore = new PilotScore(result);

			// Removing before adding keeps Add from throwing when an entry for this ordering is
			// already present.
			MineScoresCache.Remove(loadingOrderBy);
			MineScoresCache.Add(loadingOrderBy, pilotScore);

			// Запись бывает пустой, когда у игрока нет записей в таблице.
			if (pilotScore.ProfileUserId != Profile.UserId)
			{
				UnityBehaviour.WriteToLog("MineScoreLoadingError", result);
			}

			IsLoadingMineScore = false;
		}

		private static void OnSnapshotsLoadedHandler(WwwRequest sender, string result)
		{
			WebRequestManager.InvokeInBackgroundThread(() =>
				{
					try
					{
						// Stored under the period captured when the request started; this runs on
						// a background thread and writes the shared dictionary.
						var items = JsonUtils.DeserializeJsonList<UnityUtils.SnapshotItem>(result);
						lock (snapshotsLock) snapshotsCache[loadingSnaphotPeriod] = items;
					}
					catch
					{
						UnityBehaviour.WriteToLog("SnapshotsLoadingError", result);
					}
					// Cleared even on a parse failure, so a failed period stays uncached and the
					// next GetSnapshots call requests it again.
					IsLoadingSnapshots = false;
				}, null);
		}
	}
}
