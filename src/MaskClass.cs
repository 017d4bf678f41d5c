/*
 * A collectible mask stays hidden for half a second after spawning and removes itself after 20
 * seconds if not collected. Touching edges or map objects sets the manager's respawn flag and
 * destroys it. A living player who touches it gets its Masktype, has skillCD cleared and speed set
 * to 1.8, while PickUpSequence plays the frames before destruction.
 */
using System.Collections;
using UnityEngine;

public class MaskClass : MonoBehaviour
{
    [Header("Mask Manager")]
    public MaskSpawningManager Manager;
    public string Masktype;
    public Sprite[] AnimationFrame; 
    public AudioSource pickUpSound;
    private SpriteRenderer sr; // Reference to SpriteRenderer
    private float timer;
    private float spawnedTime;
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.CompareTag("Edges") || other.CompareTag("MapObject") || other.CompareTag("Not Ground"))
        {
            Manager.needRespown = true;
            Destroy(gameObject);
        }

        if (other.CompareTag("Player"))
        {
            PlayerClass player = other.GetComponent<PlayerClass>();
            if (player != null && !player.isDead)
            {
                pickUpSound.Play();
                player.Mask = Masktype;
                player.skillCD = false;

                // Disable interaction immediately
                StartCoroutine(PickUpSequence());

                player.speed = 1.8f;
            }
        }
    }

    IEnumerator PickUpSequence()
    {
        // Disable collider to stop further player interaction
        Collider2D col = GetComponent<Collider2D>();
        // Turning the collider off stops OnTriggerStay2D from firing on every physics step during
        // the 0.75-second animation, which would replay the sound and restart this coroutine.
        if (col != null) col.enabled = false;

        float duration = 0.75f;
        float elapsed = 0f;

        // Start animation from scale 1 (ensure it is set)
        transform.localScale = Vector3.one;

        while (elapsed < duration)
        {
            elapsed += Time.deltaTime;
            float t = elapsed / duration;

            // Advance through animation frames
            if (AnimationFrame != null && AnimationFrame.Length > 0)
            {
                // With 4 frames, t = 0.6 gives floor(2.4) = 2, and the clamp keeps t at or past 1
                // on the last frame, index 3.
                int frameIndex = Mathf.FloorToInt(t * AnimationFrame.Length);
                frameIndex = Mathf.Clamp(frameIndex, 0, AnimationFrame.Length - 1);
                sr.sprite = AnimationFrame[frameIndex];
            }

            yield return null;
        }

        Destroy(gameObject);
    }

    private void Awake()
    {
        sr = GetComponent<SpriteRenderer>();
        if (sr != null) sr.enabled = false; // Temporarily hide the mask

        StartCoroutine(AppearSequence());
    }

    IEnumerator AppearSequence()
    {
        yield return new WaitForSeconds(0.5f); // Wait for 0.5 seconds
        if (sr != null) sr.enabled = true; // Enable the mask after delay
    }

    private void Update()
    {
        // An uncollected mask is destroyed once spawnedTime reaches 20 seconds.
        if (spawnedTime < 20)
            spawnedTime += Time.deltaTime;
        else
            Destroy(gameObject);
    }
}
