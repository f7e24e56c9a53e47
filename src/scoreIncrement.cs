using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each target carries its own score, so several targets each count separately.
/// </summary>
public class scoreIncrement : MonoBehaviour
{
    //script for if you hit a block, the score updates +1
    //to use this script in Unity, attach UI text element / textmesh is recommended too
    //have the textmesh listed in this script
    //attach the script to the object that will destroy when hit by the ball (cube)

    public int score;

    public Text scoreText;


    private void OnCollisionEnter(Collision collision)
    {
        // Only objects tagged Bullet score; scoreText must be assigned or this throws.
        if (collision != null && collision.gameObject.CompareTag("Bullet"))
        {
            score += 1;
            scoreText.text = "Score: " + score.ToString();
        }
    }
}
