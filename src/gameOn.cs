/*
 * Holds the game-wide state that other scripts read through statics: alive, gameStart, GameOver,
 * score, speed and timreload. Start resets them for a new run. Update keeps the start screen up
 * until the first tap, and once GameOver is true it shows the game-over screen and saves the best
 * score, wave and pattern to PlayerPrefs.
 */
using UnityEngine;

public class gameOn : MonoBehaviour {

    public static float score;
    float tim;
    float timB;
    public static bool alive;
    public static bool gameStart;
    public static bool GameOver;
    public GameObject GameOverScreen;
    public GameObject Gamestart;
    public GameObject[] ads;
    public static float   adcount;
    public float count_limit;
    public float shho_ads;
    float adtim;
    public float finalscore;
    public gameOn()
    {

        tim = 1;
        timB = 1;
        count_limit = 2;
        shho_ads = 1;
    
    }
    /// <summary>
    /// Start overwrites these to 50 and 0.5, so the values here hold only until it runs.
    /// </summary>
    public static float speed = 150;
    public static float timreload = 1;
	// Use this for initialization
    void Start()
    {
        timreload = 0.5f;
        speed = 50;
        GameOverScreen.SetActive(false);
        GameOver = false;
        score = 00;
        tim = 0;
        timB = 0;
        alive = true;
        gameStart = false;
    }
	
	// Update is called once per frame
    void Update()
    {

        if (alive == true && gameStart == false)
        {
            Gamestart.SetActive(true);
            // A tap starts the game and hides the start screen.
            if (Input.GetMouseButtonDown(0))
            {
                gameStart = true;
                Gamestart.SetActive(false);
            }
        }
        if (GameOver == true)
        {
            GameOverScreen.SetActive(true);
            // Here tim counts game-over frames up to 10: the score is captured on frame 2 and
            // saved on frame 5, only while it beats the stored best; once it is saved, this test
            // fails and the count stops.
            if (PlayerPrefs.GetFloat("score") < score)
            {
                if (tim < 10)
                {
                    tim = tim + 1;
                }
                if (tim == 2)
                {
                    finalscore = score;


                }
                if (tim == 5)
                {

                    PlayerPrefs.SetFloat("score", finalscore);
                
                }
                
            }
             // Wave and pattern are kept as maximums, while enemylimit is overwritten on every
             // game-over frame.
             if (PlayerPrefs.GetFloat("wave") < wave.number)
             {
                 PlayerPrefs.SetFloat("wave", wave.number);
             }
             if (PlayerPrefs.GetFloat("pattern") < wave.pattern)
             {
                 PlayerPrefs.SetFloat("pattern", wave.pattern);
             }
             PlayerPrefs.SetFloat("enemylimit", createobs1.enemylimit);
        
        }
      
     

    }

    void Main()
    {
        AudioListener.pause = false;
      
    }
}
