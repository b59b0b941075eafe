/*
 * Pulses the "Play" label by easing its text and outline colors between black-red and clear.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fade_Text : MonoBehaviour
{
    private Text text;
    private Outline line;
    private float timer = 1f;
    
    public float fade = .4f;

    void Start()
    {
        text = GameObject.Find("Play").GetComponent<Text>();
        line = this.GetComponent<Outline>();

    }

    void Update()
    {
        if (this.gameObject.name == "Play")
        {
            // The timer starts at 1 and resets to 1.5, giving a 1.5 s loop: 0.5 s easing toward
            // clear, then 1 s toward black.
            if (timer <= 0)
            {
                timer = 1.5f;
            }
            timer -= Time.deltaTime;
            text = this.GetComponent<Text>();
            if (timer < 1)
            {
                // Lerp by 0.4·deltaTime covers about 40% of the remaining gap per second, so the
                // colors ease in and never fully arrive.
                text.color = Color.Lerp(text.color, Color.black, fade * Time.deltaTime);
                line.effectColor = Color.Lerp(line.effectColor, Color.red, fade * Time.deltaTime);
            }
            else
            {
                text.color = Color.Lerp(text.color, Color.clear, fade * Time.deltaTime);
                line.effectColor = Color.Lerp(line.effectColor, Color.clear, fade * Time.deltaTime);
            }
        }
    }
}
