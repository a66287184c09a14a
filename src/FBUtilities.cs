/*
 * Wraps the Facebook Unity SDK behind one lazily created shared instance. Login initializes the
 * SDK if needed, then either reuses an existing session or asks for read permissions, and runs a
 * one-shot success callback. After an interactive login, Id and Token come from the current access
 * token, and two Graph API requests fill Friends and Name, Email and Gender when their replies
 * arrive. AppInvite and AppRequest call Login first and open their dialog from its callback. Reset
 * drops the shared instance so that the next access builds a new, empty one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using System;
using SimpleJSON;

public class FBUtilities
{
	private static FBUtilities instance;

	public delegate void FBUtilitiesDelegate (object data);

	/// <summary>
	/// Holds the callback for the latest Login call; it is cleared after one use, so each caller is
	/// notified at most once.
	/// </summary>
	private FBUtilities.FBUtilitiesDelegate m_LoginSuccessCallback;


	public FBUtilities() {
		Id = string.Empty;
		Token = string.Empty;
		Name = string.Empty;
		Email = string.Empty;
		Gender = string.Empty;
		Friends = new List<FBFriend>();
	}

	public static FBUtilities facebook
	{
		get {
			if (instance == null) {
				instance = new FBUtilities();
			}
			return instance;
		}
	}

	/// <summary>
	/// Id and Token live only on the instance, so after Reset the next Login finds an SDK session
	/// without them and logs in again.
	/// </summary>
	public static void Reset() {
		instance = null;
	}

	/// Properties

	public string Id {get; set;}

	public string Token {get; set;}
	
	public string Name {get; set;}

	public string Email {get; set;}

	public string Gender {get; set;}

	public List<FBFriend> Friends;

	public struct FBFriend {
		public string Id {get; set;}

		public string Name {get; set;}
	}


	/// Methods

	private void LoginWithReadPermission()
	{
		List<string> permissions = new List<string> {
			"public_profile", "email", "user_friends"};

		FB.LogInWithReadPermissions(permissions, AuthCallback);
	}


	private void AuthCallback (ILoginResult result) {
		// An error is only logged here; whether login succeeded is decided by FB.IsLoggedIn below.
		if (!string.IsNullOrEmpty (result.Error)) {
			Debug.Log ("FB=>Login error: " + result.Error);
		}

		if (FB.IsLoggedIn) {
			AccessToken aToken = AccessToken.CurrentAccessToken;
			Id = aToken.UserId;
			Token = aToken.TokenString;

			// Both requests are asynchronous, so the success callback below may run while Friends
			// and the profile fields are still empty.
			getFriends();
			getMoreInfo();

			if (m_LoginSuccessCallback != null) {
				// Receives the ILoginResult here, but a bool in continueWithFacebookSDK, so
				// callbacks must not rely on the data type.
				m_LoginSuccessCallback(result);
				m_LoginSuccessCallback = null;
			}

			Debug.Log ("FB=>Current access token's UserID: " + aToken.UserId);
		} else {
			Debug.Log ("FB=>User cancelled login");
		}
	}


	private void InitCallback ()
	{
		if (FB.IsInitialized) {
			FB.ActivateApp();
			continueWithFacebookSDK();

		} else {
			Debug.Log ("FB=>Failed to Initialize the Facebook SDK");
		}
	}

	private void OnHideUnity (bool isGameShown)
	{
		// Pauses game time while the SDK hides the game, for example behind a login dialog, and
		// resumes it when the game is shown again.
		if (!isGameShown) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
	}

	private void continueWithFacebookSDK() {
		Debug.Log ("FB=>IsLoggedIn: " + FB.IsLoggedIn);

		if (FB.IsLoggedIn) {
			// Id and Token are only set in AuthCallback, so a fresh instance with a live SDK
			// session logs out and logs in again to fill them.
			if (string.IsNullOrEmpty (Id) || string.IsNullOrEmpty (Token)) {
				Logout();
				LoginWithReadPermission();
			}
			else {
				if (m_LoginSuccessCallback != null) {
					m_LoginSuccessCallback(FB.IsLoggedIn);
					m_LoginSuccessCallback = null;
				}	
			}											
		}
		else {
			LoginWithReadPermission();
		}
	}



	public void Login(FBUtilities.FBUtilitiesDelegate onLoginSuccessCallback = null) {
		// A second Login call before the first completes replaces the pending callback, so only
		// the newer caller is notified.
		m_LoginSuccessCallback = onLoginSuccessCallback;

		if (!FB.IsInitialized) {
			// Initialize the Facebook SDK
			Debug.Log("FB=>Initialize the Facebook SDK");
			FB.Init(InitCallback, OnHideUnity);
		} else {
			// Already initialized, signal an app activation App Event
			Debug.Log("FB=> Already initialized, signal an app activation App Event");
			FB.ActivateApp();
			continueWithFacebookSDK();
		}
	}


	public void Logout()
	{
		FB.LogOut();
	}

	
	public void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null) {	
		// The dialog opens only when login succeeds; if the user cancels, the callback is never
		// run.
		Login((data) => { 
			FB.Mobile.AppInvite(appLinkUrl, previewImageUrl, callback);
		});
	}




	public void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null,
	                       IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "",
	                       string title = "", FacebookDelegate<IAppRequestResult> callback = null) {

		Login((input) => {
			FB.AppRequest(message, to, filters, excludeIds, maxRecipients, data, title, callback);
		});		
	}


	void getFriends() {
		if (!FB.IsLoggedIn) {
			return;
		}

		// The list is cleared at once and refilled only when the reply arrives.
		Friends.Clear();

		FB.API("/me/friends", HttpMethod.GET, result => {
			JSONNode node = JSON.Parse(result.RawResult);

			var friends = node["data"].AsArray;
			for (int i = 0; i < friends.Count; i++) {
				FBFriend curFriend = new FBFriend();

				curFriend.Id = friends[i]["id"].Value;
				curFriend.Name = friends[i]["name"].Value;

				Friends.Add(curFriend);
			}
		});
	}


	void getMoreInfo() {
		if (!FB.IsLoggedIn) {
			return;
		}

		FB.API("/me?fields=name,email,gender", HttpMethod.GET, result => {
			JSONNode node = JSON.Parse(result.RawResult);

			// Only the name is trimmed; email and gender are stored as returned.
			Name = node["name"].Value.Trim();
			Email = node["email"].Value;
			Gender = node["gender"].Value;
		});
	}



	/// <summary>
	/// For id "42" with default sizes, the query is
	/// "/42/picture?redirect=false&amp;width=100&amp;height=100".
	/// </summary>
	public void getProfilePhotoUrl(string id, FBUtilities.FBUtilitiesDelegate onProfilePhotoSuccessCallback = null, int width = 100, int height = 100) {
		// Each reply goes to the callback passed with its own request, so overlapping requests
		// stay separate.

		string queryString = "/" + id + "/picture?redirect=false&width=" + width + "&height=" + height;
		FB.API(queryString, HttpMethod.GET, result => {
			// On an error or cancellation the callback is never invoked, so callers get no failure
			// signal.
			if (string.IsNullOrEmpty(result.Error) && !result.Cancelled)
			{
				var dict = result.ResultDictionary["data"] as IDictionary;
				string photoUrl = dict["url"] as string;
				
				if (onProfilePhotoSuccessCallback != null) {
					onProfilePhotoSuccessCallback(photoUrl);
				}
			}
		});
	}



}
