/*
 * Drives the player's rigidbody from keys each physics step: left and right push sideways and tilt
 * the jetpack, up pushes upward and shows the fire object. Movement keys also destroy the spawn
 * block, and fullscreen and windowed keys switch display mode.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    [SerializeField] private KeyCode up;
    [SerializeField] private KeyCode dashLeft;
    [SerializeField] private KeyCode dashRight;
    [SerializeField] private KeyCode fullscreen;
    [SerializeField] private KeyCode windowed;

    Rigidbody rb;

    public GameObject SpawnBlock;
    public GameObject myJetPack;
    public GameObject myFire;
    private Vector3 JetPos;
    GameObject fireClone = null;
    public void Start()
    {
        // Without a Rigidbody, rb stays null and the AddForce calls in FixedUpdate throw.
        rb = GetComponent<Rigidbody>();
    }
    void FixedUpdate()
    {
        // Each step destroys the previous fire clone and spawns one a unit below and a unit
        // further along z from the jetpack, so the clone is replaced every step.
        JetPos.x = myJetPack.transform.position.x;
        JetPos.z = myJetPack.transform.position.z + 1;
        JetPos.y = myJetPack.transform.position.y - 1;
        Destroy(fireClone);
        fireClone = Instantiate(myFire, JetPos, Quaternion.Euler(180, 0, 0));
        rb.AddForce(0, 0, 0);
        if (Input.GetKey(dashLeft))
        {
            rb.AddForce(-24, 0f, 0);
            Destroy(SpawnBlock);
            myJetPack.gameObject.transform.Rotate(new Vector3(-1, 0, 0));
        }
        if (Input.GetKey(dashRight))
        {
            rb.AddForce(24, 0f, 0);
            Destroy(SpawnBlock);
            myJetPack.gameObject.transform.Rotate(new Vector3(1, 0, 0));
        }
        if (Input.GetKey(up))
        {
            rb.AddForce(0, 32, 0);
            Destroy(SpawnBlock);
            myFire.SetActive(true);
        }
        else
        {
            myFire.SetActive(false);
        }
        if (Input.GetKey(fullscreen))
        {
            Screen.fullScreen = true;
        }
        if (Input.GetKey(windowed))
        {
            Screen.fullScreen = false;
        }
    }
}
