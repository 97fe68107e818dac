/*
 * Holds a match's setup: mode, modifier and map size, which of four player slots are active, each
 * slot's team, and a list of item counts. The constructor turns every slot off and puts each on
 * its own team, and SameTeam compares the teams of active slots only.
 */
using System.Collections.Generic;

namespace Diggers
{
    class GameOptions
    {
        public bool[] Players;
        public int[] Teams;
        public bool HasTeams;
        public List<int> NumItems;

        public GameModes GameMode;
        public GameModifiers GameModifier;
        public GameSizes GameSize;

        public int NumPlayers;

        //determines whether all players on are on the same team
        public bool SameTeam()
        {
            bool sameTeam = true;
            int id = -1;
            // Walks exactly four slots, so Players and Teams need at least four entries, and the
            // first active slot's team is the reference. With no active slots it returns true.
            // Example: active slots 0 and 2 on teams 0 and 0 give true, on teams 0 and 2 give
            // false.
            for (int i = 0; i < 4; i++)
            {
                if (Players[i])
                {
                    if (id == -1)
                    {
                        id = Teams[i];
                    }
                    else if (Teams[i] != id) { sameTeam = false; }
                }
            }

            return sameTeam;
        }

        public GameOptions(GameModes gameMode, GameModifiers modifier, GameSizes size)
        {
            NumItems = new List<int>();

            GameMode = gameMode;
            GameModifier = modifier;
            GameSize = size;

            NumPlayers = 0;

            Players = new bool[4];
            Players[0] = false;
            Players[1] = false;
            Players[2] = false;
            Players[3] = false;

            Teams = new int[4];
            // Distinct ids 0 to 3 mean no two slots share a team until Teams is changed.
            Teams[0] = 0;
            Teams[1] = 1;
            Teams[2] = 2;
            Teams[3] = 3;
        }

        internal bool IsTrialReady()
        {
            return GameMode == GameModes.Treasure && GameModifier == GameModifiers.None;
        }

        #region Enums
        public enum GameModes
        {
            Treasure,
            IdolRush,
            Arena,
            Coliseum,
            Sandbox,

            TutorialBasic,
            TutorialAdvanced
        }

        public enum GameModifiers
        {
            None,
            NoItems,
            MoreItems,
            OneHealth,
            OneLife
        }

        public enum GameSizes
        {
            Cramped,
            Medium,
            Large
        }
        #endregion

    }
}
