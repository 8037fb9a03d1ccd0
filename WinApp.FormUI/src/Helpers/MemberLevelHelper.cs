/*
 * Looks up a member level's name, percent and point value by ID in the list that
 * MemberLevelService returns from GetModelListByCache, and re-evaluates a member's level from
 * their points. Each call creates a new MemberLevelService and scans that list. When no level has
 * the ID, the lookups fall back to an empty name, a percent of 1 and a point of 0.
 * UpdateMemberLevel picks the highest tier the member's points reach and saves it through
 * MemberService, unless the change would lower the level while SysConfig forbids that.
 */
namespace WinApp.FormUI.Helpers
{
    using Data.Entity;
    using iMS.AppCore;
    using System.Collections.Generic;
    using System.Linq;

    public class MemberLevelHelper
    {
        /// <summary>
        /// Returns the LevelName of the first level whose ID matches, or an empty string when none
        /// does.
        /// </summary>
        public static string IDToName(int levelID)
        {
            using (IEnumerator<ModelMemberLevel> enumerator = new MemberLevelService().GetModelListByCache().Where<ModelMemberLevel>(delegate (ModelMemberLevel current) {
                return current.ID == levelID;
            }).GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    ModelMemberLevel level = enumerator.Current;
                    return level.LevelName;
                }
            }
            return "";
        }

        public static decimal IDToPercent(int levelID)
        {
            using (IEnumerator<ModelMemberLevel> enumerator = new MemberLevelService().GetModelListByCache().Where<ModelMemberLevel>(delegate (ModelMemberLevel current) {
                return current.ID == levelID;
            }).GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    ModelMemberLevel level = enumerator.Current;
                    return level.Percent;
                }
            }
            // When no level has the ID, 1 is returned rather than 0, so a value multiplied by the
            // result stays unchanged.
            return 1M;
        }

        public static decimal IDToPoint(int levelID)
        {
            // FirstOrDefault on decimals yields 0 when no level matches, the same result as a
            // level whose Point is 0.
            return new MemberLevelService().GetModelListByCache().Where<ModelMemberLevel>(m => m.ID == levelID).Select<ModelMemberLevel, decimal>(m => m.Point).FirstOrDefault<decimal>();
        }

        public static void UpdateMemberLevel(int type, ModelMember memInfo)
        {
            ModelMemberLevel level = null;
            List<ModelMemberLevel> memberLevelList = new MemberLevelService().GetModelListByCache();
            // Members whose IsPointAuto is not 1 keep their level and nothing is written.
            if (memInfo.IsPointAuto == 1)
            {
                int highestNeedPoint = 0;
                foreach (ModelMemberLevel candidate in memberLevelList)
                {
                    // NeedPoint is parsed on every comparison, so a tier whose NeedPoint is not an
                    // integer throws a FormatException. The reached tier with the highest
                    // NeedPoint is chosen.
                    if (memInfo.Point >= int.Parse(candidate.NeedPoint))
                    {
                        // A highestNeedPoint of 0 means no tier has been chosen yet, so a reached
                        // tier with NeedPoint 0 is replaced by the next reached tier. Example:
                        // NeedPoints 0, 100 and 500 with Point 300 select tier 0, then tier 100,
                        // skip 500, and end on tier 100.
                        if (highestNeedPoint == 0)
                        {
                            level = candidate;
                            highestNeedPoint = int.Parse(candidate.NeedPoint);
                            continue;
                        }
                        if (highestNeedPoint < int.Parse(candidate.NeedPoint))
                        {
                            level = candidate;
                            highestNeedPoint = int.Parse(candidate.NeedPoint);
                        }
                        continue;
                    }
                    if (memInfo.Point > int.Parse(candidate.NeedPoint))
                    {
                        level = candidate;
                    }
                }
                if (level != null)
                {
                    // Nothing is written when the chosen tier is already the member's level.
                    if (level.ID == memInfo.LevelID)
                    {
                        return;
                    }
                    ModelMemberLevel currentLevel = memberLevelList.FirstOrDefault<ModelMemberLevel>(t => t.ID == memInfo.LevelID);
                    // A target tier with a lower NeedPoint than the current one is a downgrade. It
                    // is applied only when AutoLessenLevel is set, or when the member's LevelID
                    // matches no listed tier.
                    if (((currentLevel != null) && (int.Parse(level.NeedPoint) < int.Parse(currentLevel.NeedPoint))) && !SysConfig.Membership.AutoLessenLevel)
                    {
                        return;
                    }
                    new MemberService().UpdateLevel(memInfo.ID, level.ID);
                }
            }
        }
    }
}
