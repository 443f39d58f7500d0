/*
 * Declares fields for a fire object, the jetpack and a timer; its Start and Update methods are
 * empty.
 */
using UnityEngine;

public class FireJetpack : MonoBehaviour
{
    public GameObject myFire;
    public GameObject myJetpack;
    private Vector3 JetPos;
    GameObject fireClone = null;
    private float timer = 0.2f;

    void Start()
    {

    }

    void Update()
    {


    }
}
