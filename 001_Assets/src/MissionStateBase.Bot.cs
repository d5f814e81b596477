using UnityEngine;

/// <summary>
/// A mission stage's bots: LoadBot puts a helicopter flown by the game in the level, as the round's
/// bot is made (GameContent.CreateBot), of the model and team given, at the position given.
/// </summary>
public abstract partial class MissionStateBase
{
    protected HelicopterAI LoadBot(HelicopterModelType modelType, Vector3 position, Team team)
    {
        var bot = new GameObject("Bot").AddComponent<HelicopterAI>();
        bot.transform.position = position;
        bot.IsLocal = true;
        bot.IsAi = true;
        bot.UserId = -1;
        bot.UserName = "Bot";
        bot.PlayerTeam = team;
        bot.HelicopterModelType = modelType;
        bot.Model = new HelicopterModel(modelType);
        bot.HelicopterInfo = HelicopterInfoHelper.GetHelicopterInfoForBot(bot, 50);
        PlayerFactory.HelicopterCreated(bot);
        return bot;
    }
}
