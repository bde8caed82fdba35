// Stand-in for the Android Native plug-in's Google Play types (global namespace): a plain in-memory stand-in.
// Connect succeeds for a local player; players, friends, game requests, achievements and scores are held in memory
// and written out when shown; a dialog waits until the host answers it (AndroidDialog.AnswerLast).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class SA_Singleton<T> where T : class, new()
{
	static T shared;
	public static T Instance => shared ?? (shared = new T());
	public static T instance => Instance;
	internal static void Reset() => shared = null;
}

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }
public enum GP_ConnectionResultCode { SUCCESS, SIGN_IN_REQUIRED }
public enum GP_GamesStatusCodes { SUCCESS }
public enum GPGameRequestType { TYPE_GIFT, TYPE_WISH }
public enum AndroidDialogResult { YES, NO, CLOSED }

public class GooglePlayConnectionResult
{
	public GP_ConnectionResultCode code;
	public bool IsSuccess => code == GP_ConnectionResultCode.SUCCESS;
}

public class GooglePlayResult
{
	public GP_GamesStatusCodes Response;
}

public class GooglePlayConnection
{
	public static GPConnectionState State { get; private set; } = GPConnectionState.STATE_DISCONNECTED;
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived = delegate { };

	internal static void Reset()
	{
		State = GPConnectionState.STATE_DISCONNECTED;
		ActionConnectionResultReceived = delegate { };
		SA_Singleton<GooglePlayConnection>.Reset();
	}

	public void Connect()
	{
		// Connects at once and raises the result inside this call, with no sign-in step and no
		// network; the plug-in reaches Google Play and reports the result later.
		State = GPConnectionState.STATE_CONNECTED;
		Debug.Log("GooglePlay: connected as the local player");
		ActionConnectionResultReceived(new GooglePlayConnectionResult { code = GP_ConnectionResultCode.SUCCESS });
	}

	public void Disconnect()
	{
		State = GPConnectionState.STATE_DISCONNECTED;
		Debug.Log("GooglePlay: disconnected");
	}
}

public class GooglePlayerTemplate
{
	public string playerId, name;
	public Texture2D icon;
	public bool hasIconImage => icon != null;
}

public class GPGameRequest
{
	public GPGameRequestType type;
	public int amount;
	public string sender, description, playload;
	public override string ToString() => type + " x" + amount + " '" + playload + "'" + (sender == null ? "" : " from " + sender) + (description == null ? "" : ": " + description);
}

public class GooglePlayManager
{
	public static event Action<GooglePlayResult> ActionFriendsListLoaded = delegate { };
	public static event Action<List<GPGameRequest>> ActionPendingGameRequestsDetected = delegate { };

	readonly List<GooglePlayerTemplate> players = new List<GooglePlayerTemplate>();
	readonly List<GPGameRequest> pending = new List<GPGameRequest>();
	readonly HashSet<string> achievements = new HashSet<string>();
	readonly Dictionary<string, int> scores = new Dictionary<string, int>();
	public readonly List<GPGameRequest> sentRequests = new List<GPGameRequest>();
	public List<string> friendsList = new List<string>();

	internal static void Reset()
	{
		ActionFriendsListLoaded = delegate { };
		ActionPendingGameRequestsDetected = delegate { };
		SA_Singleton<GooglePlayManager>.Reset();
	}

	// Stand-in only (host or test): a player the local player knows as a friend.
	public void AddPlayer(string id, string name, Texture2D icon)
	{
		players.RemoveAll(p => p.playerId == id);
		players.Add(new GooglePlayerTemplate { playerId = id, name = name, icon = icon });
	}

	// Stand-in only (host or test): a game request waiting for the local player.
	public void AddPendingRequest(string sender, GPGameRequestType type, int amount, string playload)
	{
		pending.Add(new GPGameRequest { sender = sender, type = type, amount = amount, playload = playload });
	}

	// Stand-in only (host or test): the service reports the waiting requests, if there are any.
	public void DetectPendingRequests()
	{
		if (pending.Count > 0) ActionPendingGameRequestsDetected(new List<GPGameRequest>(pending));
	}

	public void LoadFriends()
	{
		friendsList = players.ConvertAll(p => p.playerId);
		ActionFriendsListLoaded(new GooglePlayResult { Response = GP_GamesStatusCodes.SUCCESS });
	}

	public GooglePlayerTemplate GetPlayerById(string id) => players.Find(p => p.playerId == id);

	/// <summary>
	/// The image is ignored and no screen opens: the request is only kept in sentRequests and
	/// logged, where the plug-in shows Google Play's send-request screen.
	/// </summary>
	public void SendGiftRequest(GPGameRequestType type, int amount, Texture2D image, string description, string playload)
	{
		var request = new GPGameRequest { type = type, amount = amount, description = description, playload = playload };
		sentRequests.Add(request);
		Debug.Log("GooglePlay: gift request " + request);
	}

	public void ShowRequestsAccepDialog()
	{
		Debug.Log("GooglePlay: pending requests (" + pending.Count + ")");
		foreach (var r in pending) Debug.Log("  " + r);
	}

	public void UnlockAchievementById(string id)
	{
		achievements.Add(id);
	}

	public void SubmitScoreById(string id, int score)
	{
		if (!scores.TryGetValue(id, out int best) || score > best) scores[id] = score;
	}

	/// <summary>
	/// Only logs the unlocked ids, where the plug-in opens Google Play's achievements screen.
	/// </summary>
	public void ShowAchievementsUI()
	{
		Debug.Log("GooglePlay: achievements unlocked (" + achievements.Count + ")");
		foreach (var a in achievements) Debug.Log("  " + a);
	}

	/// <summary>
	/// Only logs each id's best score, where the plug-in opens Google Play's leaderboards screen.
	/// </summary>
	public void ShowLeaderBoardsUI()
	{
		Debug.Log("GooglePlay: leaderboards (" + scores.Count + ")");
		foreach (var s in scores) Debug.Log("  " + s.Key + ": " + s.Value);
	}
}

public class AndroidDialog
{
	static AndroidDialog open;
	public event Action<AndroidDialogResult> ActionComplete = delegate { };

	internal static void Reset() => open = null;

	/// <summary>
	/// No dialog is drawn: the text is logged, and ActionComplete fires only when AnswerLast is
	/// called.
	/// </summary>
	public static AndroidDialog Create(string title, string message)
	{
		Debug.Log("Dialog: " + title + ": " + message + " [YES/NO]");
		return open = new AndroidDialog();
	}

	// Stand-in only (host or test): answers the dialog still open; false when none is.
	public static bool AnswerLast(AndroidDialogResult result)
	{
		var dialog = open;
		if (dialog == null) return false;
		open = null;
		Debug.Log("Dialog answered " + result);
		dialog.ActionComplete(result);
		return true;
	}
}

public static class AN_PoupsProxy
{
	public static void showMessage(string title, string message) { Debug.Log("Popup: " + title + ": " + message); }
}

public static class SA_StatusBar
{
	static string shown;
	public static string text { get => shown; set { shown = value; Debug.Log("StatusBar: " + value); } }
}
