// Stand-in for the Google Play services plugin (Android Native / Google Mobile Social by Stan's Assets): holds only what
// src/ calls. The sign-in service is not rebuilt: the player is never signed in, so connect() does nothing and the state
// stays STATE_DISCONNECTED, until a test's own call signs in (GooglePlayConnection.TestSignIn()), which sets
// STATE_CONNECTED and dispatches GooglePlayConnection.PLAYER_CONNECTED ("player_connected") to its listeners.
// GooglePlayManager.reportAchievement records the achievement id (GooglePlayManager.reportedAchievements) only while
// connected; otherwise the service refuses it and nothing is recorded.
// The event methods come, as in the plugin, from a dispatcher base class in namespace UnionAssets.FLE.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UnionAssets.FLE
{
	/// <summary>Keeps listeners by event name and calls them when the event is dispatched.</summary>
	public class EventDispatcherBase
	{
		private readonly Dictionary<string, List<Action>> listeners = new Dictionary<string, List<Action>>();

		public void addEventListener(string eventName, Action handler)
		{
			List<Action> list;
			if (!listeners.TryGetValue(eventName, out list))
			{
				list = new List<Action>();
				listeners[eventName] = list;
			}
			if (!list.Contains(handler))
				list.Add(handler);
		}

		public void removeEventListener(string eventName, Action handler)
		{
			List<Action> list;
			if (listeners.TryGetValue(eventName, out list))
				list.Remove(handler);
		}

		// Calls a copy of the listeners, so a listener may remove itself while called.
		protected void dispatch(string eventName)
		{
			List<Action> list;
			if (!listeners.TryGetValue(eventName, out list))
				return;
			foreach (Action handler in list.ToArray())
				handler();
		}
	}
}

/// <summary>The plugin's singleton base: one shared instance per type.</summary>
public abstract class SA_Singleton<T> : UnionAssets.FLE.EventDispatcherBase where T : SA_Singleton<T>, new()
{
	private static T _instance;

	public static T instance
	{
		get
		{
			// This stub makes the instance with new and no GameObject, unlike the plugin, whose
			// singleton is a component on its own GameObject.
			if (_instance == null)
				_instance = new T();
			return _instance;
		}
	}
}

/// <summary>States of the connection to Google Play services.</summary>
public enum GPConnectionState
{
	STATE_DISCONNECTED,
	STATE_CONNECTED
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	/// <summary>Event dispatched when the player has signed in.</summary>
	public const string PLAYER_CONNECTED = "player_connected";

	private static GPConnectionState _state = GPConnectionState.STATE_DISCONNECTED;

	public static GPConnectionState state
	{
		get { return _state; }
	}

	/// <summary>Asks to sign the player in. Nobody signs in here, so nothing happens (see TestSignIn).</summary>
	public void connect()
	{
	}

	/// <summary>Only a test's own call: the player signs in. Sets STATE_CONNECTED and dispatches PLAYER_CONNECTED.
	/// Does nothing when already connected.</summary>
	public static void TestSignIn()
	{
		if (_state == GPConnectionState.STATE_CONNECTED)
			return;
		_state = GPConnectionState.STATE_CONNECTED;
		instance.dispatch(PLAYER_CONNECTED);
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	private readonly List<string> reported = new List<string>();
	private readonly ReadOnlyCollection<string> reportedView;

	public GooglePlayManager()
	{
		reportedView = reported.AsReadOnly();
	}

	/// <summary>The achievement ids reported while connected, in order (for tests to read).</summary>
	public ReadOnlyCollection<string> reportedAchievements
	{
		get { return reportedView; }
	}

	/// <summary>Unlocks an achievement: recorded only while connected; the service refuses it otherwise.</summary>
	public void reportAchievement(string achievementId)
	{
		if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
			return;
		reported.Add(achievementId);
	}
}
