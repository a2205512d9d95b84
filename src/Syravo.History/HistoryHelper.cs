/*
 * Builds the list of recent wallpaper backups shown by the history grid. Backups are files named
 * Stup_Bk_<index>, and the newest index is the HistoryCount setting minus one. GetRecents walks
 * down from that index, checks at most HistoryLimit indices and skips missing files. HistoryData
 * wraps the result in leading and trailing placeholder entries and reorders it for the adapter's
 * layout.
 */
using System.Collections.Generic;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Core;

namespace Syravo.History
{
    public class HistoryHelper
    {
        private readonly FileHelper _fileHelper;
        private readonly List<RecentFile> _recents;

        public HistoryHelper()
        {
            _recents = new List<RecentFile>();

            // Index 0 is a placeholder that the adapter renders as a 34 dp spacer.
            _recents.Add(new RecentFile { Name = "FakeImage" });
            _fileHelper = new FileHelper();
        }

        public List<RecentFile> GetRecents()
        {
            var limit = VariableInstances.HistoryLimit;
            // A HistoryCount of 0 or less gives a negative newest index, which means there is no
            // history.
            var count = AppSettings.RetriveInt("HistoryCount") - 1 ;

            if(count < 0)
                return null;

            if (count < limit)
            {
                for (var i = count; i >= 0; i--)
                {
                    RetriveRecentImage(i);
                }
            }
            else
            {
                // Example: count 24 and limit 20 check indices 24 down to 5.
                for (var i = count; i > count - limit; i--)
                {
                    RetriveRecentImage(i);
                }
            }

            return _recents;
        }

        public bool HistoryData(out List<RecentFile> recentList)
        {
            // Only the newest backup is probed, and no list is built if it is missing; because
            // that file exists, index 1 is filled below.
            recentList = _fileHelper.CheckFile(GetBackUpImageName()) ? GetRecents() : null;

            if (recentList == null)
                return false;

            // With a single image the list is [placeholder, image], so a SpaceImage is added to
            // make index 2 exist for the swap.
            if (recentList.Count == 2)
                recentList.Add(new RecentFile { Name = "SpaceImage" });

            // Swaps indices 1 and 2 to move the newest backup to index 2, e.g. [Fake, Bk_5, Bk_4]
            // becomes [Fake, Bk_4, Bk_5]; the appended FakeImage is the adapter's last-position
            // spacer and the decorator's bottom-inset target.
            var tempItem = recentList[1];
            var currentItem = recentList[2];
            recentList[1] = currentItem;
            recentList[2] = tempItem;
            recentList.Add(new RecentFile { Name = "FakeImage" });

            return recentList != null;
        }

        private static string GetBackUpImageName()
        {
            var count = AppSettings.RetriveInt("HistoryCount") - 1;
            return string.Format("{0}_{1}", "Stup_Bk", count);
        }

        private void RetriveRecentImage(int index)
        {
            var name = string.Format("{0}_{1}", "Stup_Bk", index);

            if (!_fileHelper.CheckFile(name))
                return;

            _recents.Add(new RecentFile { Name = name });
        }
    }

    public class RecentFile
    {
        public string Name { get; set; }
    }
}
