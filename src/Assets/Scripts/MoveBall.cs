/*
 * Runs one ball from launch to removal: a touch that began on the ball and ends with an upward
 * swipe throws it, a coroutine then shrinks it until the manager enables the edges, any trigger
 * entry scores, and falling low destroys it and spawns the next.
 */
using System.Collections;
using UnityEngine;

public class MoveBall : MonoBehaviour
{
    Rigidbody2D rb;

    Vector2 touchDirection;
    Vector2 endPosition;

    GameManager manager;

    /// <summary>
    /// Set only once shrinking ends, so a new ball sitting at or below y = -1 is not destroyed
    /// before it is thrown.
    /// </summary>
    bool moved;

    bool ballTouched;

    bool thrown;

    SpriteRenderer spriteRenderer;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();

        manager = FindObjectOfType<GameManager>();

        spriteRenderer = GetComponent<SpriteRenderer>();


    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("Edges"))
            manager.PlayCollisionAudio();
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        spriteRenderer.sortingOrder = -1;

        manager.IncreaseScore();
    }

    private void OnMouseDown()
    {
        ballTouched = true;
    }
    // Update is called once per frame
    void Update()
    {
        // cand sfera ajunge jos se distruge si proceadam la urmatoarea minge
        if (transform.position.y <= -1f && moved)
        {
            Destroy(gameObject);
            manager.InitializeBall();
        }
        if (Input.touchCount > 0 && !thrown && Input.GetTouch(0).phase == TouchPhase.Ended  )
        {
            endPosition = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

            // The swipe must have moved at least 10 screen pixels upward in its final frame.
            if (ballTouched && Input.GetTouch(0).deltaPosition.y >=10)
            {
                touchDirection = (endPosition - rb.position).normalized;
                // Normalizing keeps launch speed at 24 whatever the swipe length.
                rb.velocity = touchDirection * 24f;

                
                StartCoroutine("ScaleBall");
                thrown = true;

                ballTouched = false;
            }
            else
            {
                ballTouched = false;
            }

            

        }

    }

    IEnumerator ScaleBall()
    {
        while(true)
        {
            if(transform.localScale.x <= .2f)
            {
                moved = true;

                manager.EnableEdges();
                break;
            }

            // For example, starting from scale 1 this takes 80 frames to reach 0.2.
            transform.localScale -= new Vector3(.01f, .01f, .01f);
            yield return null;
        }
    }

}
