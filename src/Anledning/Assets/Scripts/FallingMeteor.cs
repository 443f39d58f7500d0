/*
 * Runs the meteor waves and score: every three seconds the old meteor clones are replaced by new
 * ones at random top positions and tilts, one per wave below 5 points and two from 5, with a point
 * per wave while an object named "Jetpack" exists. Once it is gone, the score text and game-over
 * UI are shown. Keys quit or reload the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class FallingMeteor : MonoBehaviour
{
    public Text myTextTimer2;
    /// <summary>
    /// Reset to 3 per wave; held at 100 after game over so no wave spawns.
    /// </summary>
    private float timer = 3f;
    public void restartScene()
    {
        int sceneIndex = SceneManager.GetActiveScene().buildIndex;
        SceneManager.LoadScene(sceneIndex);
    }
    public GameObject Texten;
    private int points = 0;
    public GameObject UIGameOver;
    /// <summary>
    /// Set on each spawn and cleared when scored, so each wave gives at most one point.
    /// </summary>
    private int allowed = 0;
    private Vector3 PointsPos;
    bool atFive = false;
    [SerializeField] private KeyCode ExitKey;
    [SerializeField] private KeyCode Restart;

    public GameObject myMeteor;
    GameObject meteorClone = null;
    GameObject meteorClone2 = null;

    void Start()
    {
        UIGameOver.gameObject.SetActive(false);

    }

    void Update()

    {
        timer -= Time.deltaTime;
        myTextTimer2.text = "" + points;

        if (points < 5 && timer <= 0)
        {
            Destroy(meteorClone);
            meteorClone = Instantiate(myMeteor, new Vector2(Random.Range(-16, 16), 20), Quaternion.Euler(new Vector3(0, 0, Random.Range(0, 360))));
            timer = 3f;
            allowed = 1;
        }
        if (points >= 10)
        {
            // Changes the prefab itself, so only meteors spawned after reaching 10 points are
            // enlarged.
            myMeteor.transform.localScale = new Vector3(350, 350, 350);
        }

        if (points >= 5 && timer <= 0)
        {
            Destroy(meteorClone);
            Destroy(meteorClone2);
            // Splits the x range: one meteor left of x = 0, one from 0 rightwards.
            meteorClone = Instantiate(myMeteor, new Vector2(Random.Range(-16, 0), 20), Quaternion.Euler(new Vector3(0, 0, Random.Range(0, 360))));
            meteorClone2 = Instantiate(myMeteor, new Vector2(Random.Range(0, 16), 20), Quaternion.Euler(new Vector3(0, 0, Random.Range(0, 360))));
            timer = 3f; 
            allowed = 1;
            atFive = true;
        }
        if (GameObject.Find("Meteor(Clone)") && points < 5)
        {
            meteorClone.gameObject.transform.Rotate(new Vector3(Random.Range(0, 5), Random.Range(0, 5), Random.Range(0, 5)));
        }
        if (GameObject.Find("Meteor(Clone)") && points >= 5 && atFive == true)
        {
            meteorClone.gameObject.transform.Rotate(new Vector3(Random.Range(0, 5), Random.Range(0, 5), Random.Range(0, 5)));
            meteorClone2.gameObject.transform.Rotate(new Vector3(Random.Range(0, 5), Random.Range(0, 5), Random.Range(0, 5)));
        }
        // Scores 2.8 seconds into a wave, just before the next spawn.
        if (timer <= 0.2 && allowed == 1 && GameObject.Find("Jetpack"))
        {
            points += 1;
            allowed = 0;
        }

        if (GameObject.Find("Jetpack") == null)
        {
            PointsPos.x = UIGameOver.transform.position.x;
            PointsPos.y = UIGameOver.transform.position.y;
            // Integer math: height 1080 gives 1080 - 864 = 216, a fifth of the screen height.
            Texten.gameObject.transform.position = new Vector3(PointsPos.x, (Screen.height - Screen.height * 4 / 5));
            Texten.gameObject.transform.localScale = new Vector3(3, 3, 3);
            timer = 100f;
            UIGameOver.gameObject.SetActive(true);
        }
        if (Input.GetKey(ExitKey))
        {
            Application.Quit();
        }
        if (Input.GetKey(Restart))
        {
            restartScene();
        }

    }
}
