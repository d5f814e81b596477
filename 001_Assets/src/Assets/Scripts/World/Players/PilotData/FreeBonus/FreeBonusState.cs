namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
    /// <summary>
    /// One stage of a free bonus: the number of actions (flights, frags, wins...) it needs.
    /// </summary>
    public class FreeBonusState
    {
        public FreeBonusState(int actionsCountToDo)
        {
            ActionsCountToDo = actionsCountToDo;
        }

        public int ActionsCountToDo { get; private set; }
    }
}
