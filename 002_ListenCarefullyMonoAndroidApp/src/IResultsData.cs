/*
 * Supplies stored tests; ResultsTableFragment calls it on a background task.
 */
using System.Collections.Generic;
using HearingTestLogic_MonoTouch;

namespace ListenCarefullyMono.AndroidApp
{
    public interface IResultsData
    {
		List<Test> LoadData();
    }
}
