/*
 * Holds the puzzle level configuration as a Unity-serialized asset made of lists of chapters, test
 * chapters and orange-throne events. Each chapter is a list of variants, and each variant carries
 * its own levels and challenge levels. The nested classes are plain serializable data wrapped in
 * properties, and the top-level lists have no setters, so callers change their contents rather
 * than replace them. Each data class has a Clone method so a caller can edit a copy without
 * touching the serialized asset, but how deep each copy goes differs by class.
 */
using leash.core.config;
using leash.game.resourcemanager;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace leash.game.puzzle
{
    public class PuzzleLevelConfig : ConfigAsset<PuzzleLevelConfig>
    {
        /// <summary>
        /// Main chapter list; the Chapters getter returns this same list object, so any edit made
        /// through it changes the asset's data.
        /// </summary>
        [SerializeField]
        private List<ChapterData> m_Chapters = new List<ChapterData>();

        /// <summary>
        /// A separate chapter list with the same ChapterData shape, returned by reference from
        /// TestChapters.
        /// </summary>
        [SerializeField]
        private List<ChapterData> m_TestChapters = new List<ChapterData>();

        /// <summary>
        /// Event entries, each with its own levels and reward tiers; like the chapter lists, it is
        /// exposed by reference with no setter.
        /// </summary>
        [SerializeField]
        private List<OrangeThroneEventData> m_OrangeThroneEvents = new List<OrangeThroneEventData>();

        public List<ChapterData> Chapters
        {
            get { return m_Chapters; }
        }

        public List<ChapterData> TestChapters
        {
            get { return m_TestChapters; }
        }

        public List<OrangeThroneEventData> OrangeThroneEvents
        {
            get { return m_OrangeThroneEvents; }
        }

        [Serializable]
        public class ChapterData
        {
            [SerializeField]
            private List<ChapterVariant> m_ChapterVariants = new List<ChapterVariant>();

            public List<ChapterVariant> ChapterVariants
            {
                get { return m_ChapterVariants; }
                set { m_ChapterVariants = value; }
            }
        }

        [Serializable]
        public class ChapterVariant
        {
            /// <summary>
            /// Serialized as a plain int that defaults to 0; no unit or range check is applied
            /// here.
            /// </summary>
            [SerializeField]
            private int m_ViralGateUnlockDuration = 0;

            [SerializeField]
            private List<LevelData> m_Levels = new List<LevelData>();

            [SerializeField]
            private List<LevelData> m_ChallengeLevels = new List<LevelData>();

            [SerializeField]
            private string m_ChapterName;

            [SerializeField]
            private Sprite m_CharacterIcon;

            [SerializeField]
            private MapZoneConfig.MapZoneType m_MapZoneType;

            public List<LevelData> Levels
            {
                get { return m_Levels; }
                set { m_Levels = value; }
            }

            public List<LevelData> ChallengeLevels
            {
                get { return m_ChallengeLevels; }
                set { m_ChallengeLevels = value; }
            }

            public int ViralGateUnlockDuration
            {
                get { return m_ViralGateUnlockDuration; }
                set { m_ViralGateUnlockDuration = value; }
            }

            public string ChapterName
            {
                get { return m_ChapterName; }
                set { m_ChapterName = value; }
            }

            public Sprite CharacterIcon
            {
                get { return m_CharacterIcon; }
                set { m_CharacterIcon = value; }
            }

            public MapZoneConfig.MapZoneType ZoneType
            {
                get { return m_MapZoneType; }
                set { m_MapZoneType = value; }
            }

            /// <summary>
            /// MemberwiseClone copies every field directly, so the name, duration, zone type and
            /// the CharacterIcon Sprite reference are shared as they are. Both level lists are then
            /// replaced with new lists of cloned LevelData, so editing levels on the copy leaves
            /// the original's levels untouched.
            /// </summary>
            public ChapterVariant Clone()
            {
                ChapterVariant chapter = (ChapterVariant)this.MemberwiseClone();
              
                chapter.Levels = CloneLevels(Levels);
                chapter.ChallengeLevels = CloneLevels(ChallengeLevels);
                return chapter;
            }

            /// <summary>
            /// Builds a list sized to the input and adds LevelData.Clone of each item in order, so
            /// an empty input gives an empty list. A null list throws NullReferenceException at
            /// levels.Count, and a null element throws when Clone is called on it.
            /// </summary>
            public static List<LevelData> CloneLevels(List<LevelData> levels)
            {
                List<LevelData> newLevels = new List<LevelData>(levels.Count);
                for (int i = 0; i < levels.Count; ++i)
                {
                    newLevels.Add(levels[i].Clone());
                }

                return newLevels;
            }
        }

        [Serializable]
        public class LevelData
        {
            /// <summary>
            /// Both asset references are identified by a GUID and an asset name, the two values
            /// that Clone uses to rebuild them.
            /// </summary>
            [SerializeField]
            [WeakAssetReference]
            private WeakAssetReference m_LevelReference;

            [SerializeField]
            [WeakAssetReference]
            private WeakAssetReference m_FtuePopupPrefab;

            [SerializeField]
            private bool m_IsHardLevel = false;

            [SerializeField]
            private string m_CharacterIntroducedInLevel;

            [SerializeField]
            private string m_SceneObjectAssetName;

            [SerializeField]
            private List<PuzzleFTUESteps> m_FTUESteps = new List<PuzzleFTUESteps>();

            public WeakAssetReference LevelReference
            {
                get { return m_LevelReference; }
                set { m_LevelReference = value; }
            }

            public WeakAssetReference FtuePopupPrefab
            {
                get { return m_FtuePopupPrefab; }
                set { m_FtuePopupPrefab = value; }
            }

            public List<PuzzleFTUESteps> FTUESteps
            {
                get { return m_FTUESteps; }
                set { m_FTUESteps = value; }
            }

            public bool IsHardLevel
            {
                get { return m_IsHardLevel; }
                set { m_IsHardLevel = value; }
            }

            public string CharacterIntroducedInLevel
            {
                get { return m_CharacterIntroducedInLevel; }
                set { m_CharacterIntroducedInLevel = value; }
            }

            /// <summary>
            /// True for any non-empty name; null and an empty string both count as no character.
            /// </summary>
            public bool IsCharacterIntroducedInLevel
            {
                get { return !String.IsNullOrEmpty(CharacterIntroducedInLevel); }
            }

            public string SceneObjectAssetName
            {
                get { return m_SceneObjectAssetName; }
                set { m_SceneObjectAssetName = value; }
            }

            /// <summary>
            /// True when either FTUE source is present: a popup prefab reference with a non-empty
            /// AssetName, or a non-null steps list with at least one step. For example, a null
            /// popup with 2 steps gives true, while a popup with an empty AssetName and no steps
            /// gives false.
            /// </summary>
            public bool HasFTUEData
            {
                get
                {
                    return (m_FtuePopupPrefab != null && !String.IsNullOrEmpty(m_FtuePopupPrefab.AssetName)) || (m_FTUESteps != null && m_FTUESteps.Count > 0);
                }
            }

            /// <summary>
            /// Deep-copies the level. Each WeakAssetReference becomes a new object built from the
            /// same GUID and AssetName, with null staying null. FTUE steps are cloned one by one,
            /// and the strings and the bool are copied directly. FTUESteps gets no null check,
            /// unlike the reference fields, so a null list throws inside CloneFTUESteps.
            /// </summary>
            public LevelData Clone()
            {
                LevelData clone = new LevelData();
                clone.IsHardLevel = IsHardLevel;
                clone.LevelReference = LevelReference == null ? null : new WeakAssetReference(LevelReference.GUID, LevelReference.AssetName);
                clone.FtuePopupPrefab = FtuePopupPrefab == null ? null : new WeakAssetReference(FtuePopupPrefab.GUID, FtuePopupPrefab.AssetName);
                clone.FTUESteps = CloneFTUESteps(FTUESteps);
                clone.CharacterIntroducedInLevel = CharacterIntroducedInLevel;
                clone.SceneObjectAssetName = SceneObjectAssetName;
                return clone;
            }
            
            /// <summary>
            /// Same pattern as CloneLevels: a list pre-sized to the input, with each step's Clone
            /// added in order.
            /// </summary>
            public static List<PuzzleFTUESteps> CloneFTUESteps(List<PuzzleFTUESteps> ftueSteps)
            {
                List<PuzzleFTUESteps> newFTUESteps = new List<PuzzleFTUESteps>(ftueSteps.Count);
                for (int i = 0; i < ftueSteps.Count; ++i)
                {
                    newFTUESteps.Add(ftueSteps[i].Clone());
                }

                return newFTUESteps;
            }
        }

        [Serializable]
        public class OrangeThroneEventData
        {
            [SerializeField]
            private long m_EventID;

            [SerializeField]
            private List<LevelData> m_Levels = new List<LevelData>();

            [SerializeField]
            private long m_StartTime;

            [SerializeField]
            private long m_EndTime;

            [SerializeField]
            private List<string> m_SnowballDefeatedRewards = new List<string>();

            [SerializeField]
            private List<OrangeThroneRewardTierData> m_RewardTiers = new List<OrangeThroneRewardTierData>();

            public long EventID
            {
                get { return m_EventID; }
                set { m_EventID = value; }
            }

            public List<LevelData> Levels
            {
                get { return m_Levels; }
            }

            public long StartTime
            {
                get { return m_StartTime; }
                set { m_StartTime = value; }
            }

            public long EndTime
            {
                get { return m_EndTime; }
                set { m_EndTime = value; }
            }

            public List<string> SnowballDefeatedRewards
            {
                get { return m_SnowballDefeatedRewards; }
            }

            public List<OrangeThroneRewardTierData> RewardTiers
            {
                get { return m_RewardTiers; }
            }

            /// <summary>
            /// Copies at mixed depth. The levels list and the snowball reward list become new lists
            /// holding the same LevelData objects and strings, so adding or removing items on the
            /// copy is independent, but editing a shared LevelData shows in both. Reward tiers are
            /// each cloned. Fields are assigned directly because Levels, SnowballDefeatedRewards
            /// and RewardTiers have no setters.
            /// </summary>
            public OrangeThroneEventData Clone()
            {
                OrangeThroneEventData clone = new OrangeThroneEventData();
                clone.m_EventID = m_EventID;
                clone.m_StartTime = m_StartTime;
                clone.m_EndTime = m_EndTime;
                clone.m_Levels = new List<LevelData>(m_Levels);
                clone.m_SnowballDefeatedRewards = new List<string>(m_SnowballDefeatedRewards);
                clone.m_RewardTiers = new List<OrangeThroneRewardTierData>();
                for (int i = 0; i < m_RewardTiers.Count; ++i)
                {
                    clone.m_RewardTiers.Add(m_RewardTiers[i].Clone());
                }

                return clone;
            }
        }

        [Serializable]
        public class OrangeThroneRewardTierData
        {
            [SerializeField]
            private int m_RequiredCarrots;

            [SerializeField]
            private List<string> m_Rewards = new List<string>();

            public List<string> Rewards
            {
                get { return m_Rewards; }
            }

            public int RequiredCarrots
            {
                get { return m_RequiredCarrots; }
                set { m_RequiredCarrots = value; }
            }

            /// <summary>
            /// Strings are immutable, so copying the list gives rewards that are fully independent
            /// of the original tier.
            /// </summary>
            public OrangeThroneRewardTierData Clone()
            {
                OrangeThroneRewardTierData clone = new OrangeThroneRewardTierData();
                clone.m_RequiredCarrots = m_RequiredCarrots;
                clone.m_Rewards = new List<string>(m_Rewards);
                return clone;
            }
        }
    }
}
