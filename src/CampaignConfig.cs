/*
 * Holds one campaign's settings and its level list. The level lookups scan Levels in order and
 * return the first entry whose Index or Name matches. GetCampaign reads the shared
 * CampaignSetup.Campaigns map. For a missing or null entry it returns a new config with empty
 * lists rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class CampaignConfig {

    public Campaign Campaign;
    public Race Race;
    public List<Campaign> Requirements;
    public List<LevelConfig> Levels;
    /// <summary>
    /// This is kept apart from Levels, and GetLevelCount returns this field, not Levels.Count.
    /// </summary>
    public int LevelCount;
    public List<MusicTrackKind> MusicTrack;
    public string OutroScene;
    public LevelRequirements levelRequirements = new LevelRequirementsNone();

    public qfloat DynamicDifficultyFailInterval = new qfloat();
    public qfloat DynamicDifficultyBonus = new qfloat();

    public string GetLevelName(int index) {

        // Null or empty Levels only logs a warning here and then yields "None". The other lookups
        // below iterate Levels without a null check.
        if(Levels == null || Levels.Count == 0)
            UnityEngine.Debug.LogWarning("Levels count for campaing: " + Campaign + " = " + (Levels == null ? 0 : Levels.Count));

        if(Levels == null)
            return "None";

        foreach(LevelConfig lc in Levels) {
            if(lc.Index == index) {
                return lc.Name;
            }
        }
        return "None";
    }

    public int GetLevelIndex(string levelName) {
        foreach(LevelConfig lc in Levels) {
            if(lc.Name == levelName) {
                return lc.Index;
            }
        }
        // A miss returns 0, which cannot be told apart from a real level whose Index is 0.
        return 0;
    }

    public LevelConfig GetLevelByName(string levelName) {
        foreach(LevelConfig lc in Levels) {
            if(lc.Name == levelName) {
                return lc;
            }
        }
        return null;
    }

    public bool IsUnlockedByDefault() {
        // True only when there are no prerequisite campaigns, GlobalSetup.AllowedCampaigns lists
        // this campaign, and the levelRequirements check passes. levelRequirements starts as
        // LevelRequirementsNone.
        return Requirements.Count == 0 && GlobalSetup.AllowedCampaigns.Contains(this.Campaign) && levelRequirements.Fits(this.Campaign);
    }

    public LevelConfig GetLevelByIndex(int index, bool assert = true) {
        foreach(LevelConfig lc in Levels) {
            if(lc.Index == index) {
                return lc;
            }
        }

        // Passing assert as false lets callers probe for an index that may be absent without
        // logging an error.
        if(assert) {
            UnityEngine.Debug.LogError("Index " + index + " not found for campaign " + Campaign + " ( Level count = " + Levels.Count + ")");
        }

        return null;
    }

    public int GetLevelCount() {
        return LevelCount;
    }

    public static CampaignConfig GetCampaign(Campaign campaign) {
        if(CampaignSetup.Campaigns.ContainsKey(campaign) && CampaignSetup.Campaigns[campaign] != null) {
            return CampaignSetup.Campaigns[campaign];
        } else {
            // The fallback keeps default Campaign and Race, a LevelCount of 0 and no levels. It is
            // not stored in the map, so each such call builds a new instance.
            return new CampaignConfig() {
                MusicTrack = new List<MusicTrackKind>(),
                Requirements = new List<Campaign>(),
                OutroScene = string.Empty,
                Levels = new List<LevelConfig>()
            };
        }
    }
}
