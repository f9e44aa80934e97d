/*
 * Connects the game to Google Play Games through Unity's Social API. Start activates the platform
 * and fills the achievement table. The public methods sign in, open the leaderboard and
 * achievement screens, report achievement progress and open a share dialog in the browser.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class mySocialMedia : MonoBehaviour {

	public GameObject GPG;
	private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
	public string appID;
	public string imageURL;
	public string GameName;
	public string GameDescription;
	public string GamePictureUrl;
	public string scoreWithTitle;
	
	private string _1stAchivementID = "ACHIEVEMENT_ID_1";
	private string _2ndAchivementID = "ACHIEVEMENT_ID_2";
	private string _3rdAchivementID = "ACHIEVEMENT_ID_3";
	private string _4thAchivementID = "ACHIEVEMENT_ID_4";
	private string _5thAchivementID = "ACHIEVEMENT_ID_5";


	/// <summary>
	/// Only slots 1 to 5 get IDs, so unlockAchivements takes an achievement number from 1 to 5 and
	/// slot 0 stays null.
	/// </summary>
	private string[] AchivemntsIds = new string[6];
	void Start ()
	{
		PlayGamesPlatform.Activate();
		AchivemntsIds[1] = _1stAchivementID;
		AchivemntsIds[2] = _2ndAchivementID;
		AchivemntsIds[3] = _3rdAchivementID;
		AchivemntsIds[4] = _4thAchivementID;
		AchivemntsIds[5] = _5thAchivementID;

	}
	
	void Update (){
	}

	public void authenticateUser()
	{
		// The bool is compared as text. A user who is already signed in sees GPG at once;
		// otherwise GPG appears only if the sign-in callback reports success.
		string result = Social.localUser.authenticated.ToString();
		print(result);
		if(result=="True")
		{
			GPG.SetActive(true);
		}
		else
		{
			Social.localUser.Authenticate((bool success) =>
			                              {
				if(success)
				{
					GPG.SetActive(true);
				}
			});
		}
	}

	void authenticateUserForLeaderBoard()
	{

	}
	
	public void shareTOFB ()
	{
		// Each value is URL-escaped before being joined into the feed dialog's query string.
		Application.OpenURL (FACEBOOK_URL+'?'
		                     + "app_id=" + appID
		                     + "&link=" + WWW.EscapeURL(imageURL)
		                     + "&name=" + WWW.EscapeURL(GameName)
		                     + "&caption=" + WWW.EscapeURL(scoreWithTitle)
		                     + "&description=" + WWW.EscapeURL(GameDescription)
		                     + "&picture=" + WWW.EscapeURL(GamePictureUrl)
		                     + "&redirect_uri="+WWW.EscapeURL("https://www.facebook.com/"));       
	}
	
	public void showMyLeaderBoard()
	{
		Social.ShowLeaderboardUI();
	}
	
	public void showMyAchivements()
	{
		Social.ShowAchievementsUI();
		
	}
	
	private void reportScore(double score) 
	{
		
	}

	public void unlockAchivements(int no)
	{
		// Without a signed-in user, nothing is reported.
		if(Social.localUser.authenticated)
		{
			Social.ReportProgress(AchivemntsIds[no], 1000, onAchivementUnLock);
		}
	}

	void onAchivementUnLock(bool result)
	{
	}
}
