/*
 * Constructs ServerInformation for a tournament server, throwing ArgumentNullException when none
 * is given.
 */
using System;
using Irrelevant.Assets.Scripts.Utils.Network;
using TournamentUtils.Models;

namespace Assets.Scripts.Utils.Network
{
	public class TournamentServerInformation : ServerInformation
	{
		public TournamentServerInformation(TournamentServer tournamentServer)
		{
			if (tournamentServer == null)
			{
				throw new ArgumentNullException("tournamentServer");
			}
		}
	}
}
