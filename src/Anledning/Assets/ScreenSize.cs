/*
 * Keeps the main orthographic camera's visible half-width constant as the aspect ratio changes,
 * rescaling its size each frame.
 */
using UnityEngine;


public class ScreenSize : MonoBehaviour
{
    private float defaultWidth;
    private float defaultHeight;
    public bool OnOffAutoResize = true;
    private void Start()
    {

        defaultWidth = Camera.main.orthographicSize * Camera.main.aspect;
        defaultHeight = Camera.main.orthographicSize;
    }

    private void Update()
    {
        if (OnOffAutoResize)
        {
            // E.g. half-width 10 at aspect 2 gives size 5.
            Camera.main.orthographicSize = defaultWidth / Camera.main.aspect;
        }
    }
}
