using UnityEngine;

public class score : MonoBehaviour {

	private static int Score = 0;
	private static int HighScore;
	private static score instance;
	//sound files
	public AudioClip[] scoreaudio;
	private playermovement player;
	
	public static void addpoint() {
		// Projectiles destroyed after death, or after this object is gone, add no point.
		if (instance == null || instance.player.dead)
			return;
		Score++;
		if (Score > HighScore) {
			HighScore = Score;
		}
	}


	
	void Start () {
		HighScore = PlayerPrefs.GetInt("hi",0);
		// addpoint ignores calls until this is set.
		instance = this;
		GameObject hero = GameObject.FindGameObjectWithTag ("Player"); //for lcoating player value dynamically by considering tag attribute of 
																		//player
		player = hero.GetComponent<playermovement> (); //get the player script value as a sepreate reference to the player object
		Score = 0; //initial score is set to 0
	}

	void PlaySound(int clip) { //playsound function, not in use here
		audio.clip = scoreaudio[clip];
		audio.Play();
	}

	void OnDestroy() { //for recording and storing high score
		instance = null;
		// The high score is written only when this object is destroyed, such as on a scene change.
		PlayerPrefs.SetInt("hi",HighScore);
	}

	void Update () {
		guiText.text = " Score: " + Score + "\n High Score: " + HighScore; //gui text can be updated
	}


}
