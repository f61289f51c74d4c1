// Stand-in for the Pollfish SDK (paid surveys): holds what src/ calls (ShowPollfish, HidePollfish, ShouldQuit) and what
// the game's own PollfishEventListener needs to start the service and hear of surveys (Init, SetEventObjectPollfish).
// The survey service is not rebuilt: it answers as Pollfish does when it has no survey to offer, and only a test's own
// call offers one.
//
// How the game hears of surveys (as the real plugin's UnitySendMessage does): every message goes to
// GameObject.Find(<name given to SetEventObjectPollfish>).SendMessage(<message>), with no argument. When no name was
// given, or no active object has it, the message is lost (as in the real plugin).
//   "surveyReceived"  - a survey is on offer (sent by Pollfish.TestOfferSurvey, once the service was started by Init).
//   "surveyOpened"    - the survey panel opened (ShowPollfish while a survey is on offer).
//   "surveyCompleted" - the player finished the survey (Pollfish.TestCompleteSurvey while the panel is open); the
//                       survey is used up. "surveyClosed" follows at once.
//   "surveyClosed"    - the survey panel closed (after surveyCompleted, or by ShouldQuit / HidePollfish while the panel
//                       is open; a survey closed unfinished stays on offer).
// Nothing is sent before Init. Every call answers at once, during the call.
public static class Pollfish
{
	private static bool started;
	private static string eventObjectName;
	private static bool surveyOffered;
	private static bool panelOpen;

	/// <summary>Starts the survey service for the app with that API key.</summary>
	public static void Init(string apiKey)
	{
		// The key is ignored in this stub, and no service is reached.
		started = true;
	}

	/// <summary>Names the GameObject that receives the survey messages listed at the top of this file.</summary>
	public static void SetEventObjectPollfish(string gameObjectName)
	{
		eventObjectName = gameObjectName;
	}

	/// <summary>Opens the survey on offer (sends "surveyOpened"); does nothing when none is on offer.</summary>
	public static void ShowPollfish()
	{
		if (!started || !surveyOffered || panelOpen)
			return;
		panelOpen = true;
		Send("surveyOpened");
	}

	/// <summary>Hides Pollfish: closes the survey panel if open (sends "surveyClosed"; the survey stays on offer).</summary>
	public static void HidePollfish()
	{
		ClosePanel();
	}

	/// <summary>The back button: closes the survey panel if open (sends "surveyClosed"; the survey stays on offer).
	/// When no panel is open Pollfish has nothing to close and leaves the decision to the game.</summary>
	public static void ShouldQuit()
	{
		ClosePanel();
	}

	/// <summary>Only a test's own call: a survey becomes available (sends "surveyReceived"). Does nothing before Init
	/// or while a survey is already on offer.</summary>
	public static void TestOfferSurvey()
	{
		if (!started || surveyOffered)
			return;
		surveyOffered = true;
		Send("surveyReceived");
	}

	/// <summary>Only a test's own call: the player finishes the open survey (sends "surveyCompleted" then
	/// "surveyClosed"; the survey is used up). Does nothing when no survey panel is open.</summary>
	public static void TestCompleteSurvey()
	{
		if (!panelOpen)
			return;
		panelOpen = false;
		surveyOffered = false;
		Send("surveyCompleted");
		Send("surveyClosed");
	}

	private static void ClosePanel()
	{
		if (!panelOpen)
			return;
		panelOpen = false;
		Send("surveyClosed");
	}

	private static void Send(string message)
	{
		UnityEngine.GameObject receiver = string.IsNullOrEmpty(eventObjectName) ? null : UnityEngine.GameObject.Find(eventObjectName);
		if (receiver != null)
			receiver.SendMessage(message);
	}
}
