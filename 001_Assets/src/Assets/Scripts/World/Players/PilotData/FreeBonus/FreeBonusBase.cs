/*
 * Tracks a player's progress through a multi-stage free bonus and stores it in the pilot profile.
 * Subclasses supply the stage list, the action count done so far and display data. The base class
 * keeps the number of completed stages and derives the current stage and whether the bonus can be
 * claimed from it. The count is saved in a semicolon-separated profile string with one slot per
 * bonus, indexed by the bonus enum value.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
    public abstract class FreeBonusBase
    {
        protected List<FreeBonusState> states;
        private int completedStateCount;

        public bool IsTaken
        {
            get { return this.CompletedStateCount == this.StatesCount; }
        }

        public int StatesCount
        {
            get { return this.States.Count; }
        }

        public int CompletedStateCount
        {
            get { return this.completedStateCount; }
        }

        public int CurrentStateIndex
        {
            // Once every stage is done, the index stays on the last stage. For example, with 3
            // states and 3 completed the index is 2, so CurrentState stays in range.
            get { return CompletedStateCount < this.StatesCount ? CompletedStateCount : CompletedStateCount - 1; }
        }

        public FreeBonusState CurrentState
        {
            get { return this.States[this.CurrentStateIndex]; }
        }

        public bool CanGetBonus
        {
            get
            {
                // The bonus is claimable only while stages remain and CompletedActions has reached
                // the current stage's ActionsCountToDo.
                return !IsTaken && !(this.CompletedActions < this.CurrentState.ActionsCountToDo);
            }
        }

        protected FreeBonusBase()
        {
        }

        public abstract string Name { get; }
        public abstract string Description { get; }

        public abstract FreeBonus FreeBonus { get; }

        public abstract List<FreeBonusState> States { get; }

        public abstract int CompletedActions { get; }

        public abstract Texture Texture { get; }

        public void ResetBonus()
        {
            this.SetCompletedStateCount(0, true);
        }

        public void SetCompletedStateCount(int count, bool saveCompletedStateInProfile = true)
        {
            // Counts above StatesCount are ignored. Negative counts are not checked here.
            if (count > this.StatesCount)
                return;

            this.completedStateCount = count;

            if (saveCompletedStateInProfile)
            {
                SaveCompletedStateInProfile(this.FreeBonus, count);
            }
        }

        public static void SaveCompletedStateInProfile(FreeBonus bonus, int complitedStateCount)
        {
            var compliteStatesByBonuses = Profile.Pilot.FreeBonusesState.Split(';');
            var newCompliteStatesByBonusesSting = string.Empty;

            for (int i = 0; i < FreeBonusHelper.TotalFreeBonuses; i++)
            {
                // The stored string ends with ';', so Split yields a trailing empty element. For
                // example, "2;1;" gives 3 parts, so only indices 0 and 1 are copied and later
                // slots become "0;" unless they belong to this bonus.
                if(i < compliteStatesByBonuses.Length - 1)
                {
                    newCompliteStatesByBonusesSting += ((int)bonus == i) ? complitedStateCount + ";" : compliteStatesByBonuses[i] + ";";
                }
                else
                {
                    newCompliteStatesByBonusesSting += ((int)bonus == i) ? complitedStateCount + ";" : "0;";
                }
            }

            Profile.Pilot.FreeBonusesState = newCompliteStatesByBonusesSting;
        }
    }
}
