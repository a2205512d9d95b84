/*
 * Deletes backup files that fall outside the history window, walking down from the newest index
 * minus HistoryLimit until a name is missing. For example, HistoryCount 8 with limit 5 starts at
 * Stup_Bk_2, then tries Stup_Bk_1, and stops at the first gap.
 */
using Android.App;
using Android.Content;
using Syravo.Auxiliary;
using File = Java.IO.File;
using Debug = System.Diagnostics.Debug;

namespace Syravo.Core
{
    public class SyncHelper
    {
		public static void SyncHistory()
		{			
			int newHist = AppSettings.RetriveInt("HistoryCount") - 1;
			if (newHist < 0 || newHist < Auxiliary.VariableInstances.HistoryLimit)
				return;
			int oldHist = newHist - Auxiliary.VariableInstances.HistoryLimit;
			FileHelper helper = new FileHelper();
			while(true)
			{
				string name = $"{"Stup_Bk"}_{oldHist}";
				if(helper.CheckFile(name))
				{
					helper.RemoveFile(name);
					oldHist--;
				}
				else
				{
					break;
				}				
			}		
		}     
    }
}
