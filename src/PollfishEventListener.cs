/*
 * Creates an inactive listener object that survives scene loads, gives Pollfish its name and
 * starts the SDK; its survey methods then set the static flags and the StaticScript fields the
 * rest of the game reads.
 */
using UnityEngine;

public class PollfishEventListener : MonoBehaviour {

	public static bool isSurveyActive;
	public static bool rewardForSurvey;

	public static void pollfishStartUp(bool isAppFree)
	{
		GameObject listener = new GameObject("PollfishEventListener");
		listener.AddComponent<PollfishEventListener>();
		DontDestroyOnLoad(listener);
		StaticScript.pollfishListener = listener;
		listener.SetActive(false);
		
		Pollfish.SetEventObjectPollfish(listener.name);
		if(isAppFree)
			Pollfish.Init("YOUR_POLLFISH_FREE_API_KEY");
		else
			Pollfish.Init("YOUR_POLLFISH_PAID_API_KEY");
	}

	void surveyReceived()
	{
		StaticScript.isSurveyAvailable = true;
	}

	void surveyOpened()
	{
		isSurveyActive = true;
	}

	void surveyCompleted()
	{
		StaticScript.isSurveyAvailable = false;
		// rewardForSurvey is set only when updateValues reports that it stored the surveyReward
		// coins.
		if(StaticScript.updateValues("extraCoin", null, null, null, null, StaticScript.surveyReward))
			rewardForSurvey = true;
	}

	void surveyClosed()
	{
		isSurveyActive = false;
	}
}
