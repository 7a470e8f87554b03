using UnityEngine;
using UnityEngine.UI;


public class GameManager : MonoBehaviour
{
    // aici ar fi sfera curenta, in functie de ce meci jucam vom sti ce sfera sa instantiem
    public GameObject[] Balls;

    GameObject currentBall;

    public BoxCollider2D rightEdge;
    public BoxCollider2D leftEdge;
    public EdgeCollider2D inNet;
    public Text scoreText;
    public AudioSource scoreAudio;
    public AudioSource collisionAudio;
    Vector3 newNetPosition;

    public GameObject Net;

    private void Awake()
    {
        // Generam o pozitie random pentru a doua plasa
        newNetPosition = new Vector3(Random.Range(-2f, 2f), Random.Range(1f, 2.5f), Net.transform.position.z);
    }
    /// <summary>
    /// Start runs after Awake, so newNetPosition is already set when InitializeBall moves the net.
    /// CURRENT_BALL is 1-based: the default 1 selects Balls[0], and a stored value outside
    /// 1..Balls.Length throws. SCORE must hold an integer string, since IncreaseScore parses this
    /// text and adds 2.
    /// </summary>
    void Start()
    {
        // punctajul de la jocul anterior
        scoreText.text = PlayerPrefs.GetString("SCORE", "0");

        // alegem cu ce sfera jucam
        currentBall = Balls[PlayerPrefs.GetInt("CURRENT_BALL", 1) - 1];

        InitializeBall();
    }
    private void Update()
    {
        // Daca apasa pe Escape inchidem jocul
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    // mingea apeleaza aceasta metoda cand intra in plasa, apoi incrementam punctajul
    public void IncreaseScore()
    {
        // Generam o pozitie random pentru a doua plasa
        newNetPosition = new Vector3(Random.Range(-2f, 2f), Random.Range(1f, 2.5f), Net.transform.position.z);

        // Crestem punctajul
        scoreText.text = (int.Parse(scoreText.text) + 2).ToString();

        // Ii spunem persistentei
        PlayerPrefs.SetString("SCORE", scoreText.text);

        // la final, reda sunetul
        scoreAudio.Play();
    }

    /// <summary>
    /// This applies the position rolled in Awake or at the last score, so after scoring the net
    /// only moves when the next ball is initialized.
    /// </summary>
    public void MoveNet()
    {
        Net.transform.position = newNetPosition;
    }

    public void PlayCollisionAudio()
    {
        collisionAudio.Play();
    }

    public void InitializeBall()
    {
        // Instantiem o noua minge
        Instantiate(currentBall);

        // The edges and the net collider stay off until the new ball finishes shrinking and calls
        // EnableEdges.
        MoveNet();

        // si dezactivam marginile
        leftEdge.enabled = false;
        rightEdge.enabled = false;
        inNet.enabled = false;
    }

    public void EnableEdges()
    {
        // activam marginile
        leftEdge.enabled = true;
        rightEdge.enabled = true;

        inNet.enabled = true;
    }

}
