/*
 * Destroys the assigned jetpack object when a collider tagged "Jetpack" enters this object's
 * trigger.
 */
using UnityEngine;

public class JetpackDelete : MonoBehaviour
{
    public GameObject myJetpack;

    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Jetpack")
        {
            Destroy(myJetpack);
        }
    }
    void Start()
    {

    }

    void Update()
    {

    }
}
