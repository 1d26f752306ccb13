/*
 * Turns a character into a physics ragdoll on request. Awake gathers every child rigidbody and
 * collider and, for those on layers 13 and 14, makes the bodies kinematic and the colliders
 * triggers so the limbs stay inert. Setting goRagdoll to false makes the next Update release those
 * parts to physics, detach the object from its parent and destroy it three seconds later.
 */
using UnityEngine;

public class RagdollHandler : MonoBehaviour
{
    public Collider[] cols;
    public Rigidbody[] rigids;
    /// <summary>
    /// True means idle; false requests the ragdoll, and Update sets it back to true so the switch
    /// happens only once.
    /// </summary>
    public bool goRagdoll = true;

    private void Awake()
    {
        rigids = GetComponentsInChildren<Rigidbody>();
        cols = GetComponentsInChildren<Collider>();

        foreach (Rigidbody item in rigids)
        {
            if (item.gameObject.layer == 13 || item.gameObject.layer == 14)
            {
                item.isKinematic = true;
            }
        }

        foreach (Collider item in cols)
        {

            if (item.gameObject.layer == 13 || item.gameObject.layer == 14)
            {
                item.isTrigger = true;
            }

        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!goRagdoll)
        {
            RagdollCharacter();
            // Detaching lets the body fall on its own instead of moving with its former parent.
            transform.parent = null;
            goRagdoll = true;
        }
    }

    public void RagdollCharacter()
    {
        // Checked here too, so calling this while goRagdoll is true does nothing.
        if (!goRagdoll)
        {
            foreach (Rigidbody item in rigids)
            {
                if (item.gameObject.layer == 13 || item.gameObject.layer == 14)
                {
                    item.isKinematic = false;
                    // Only objects named FrontRight or FrontLeft get the forward push of 100,
                    // applied to each released limb.
                    if(gameObject.name == "FrontRight" || gameObject.name == "FrontLeft")
                    {
                        print("FORWORD");
                        item.AddForce(transform.forward * 100);
                    }
                }
            }

            foreach (Collider item in cols)
            {
                if (item.gameObject.layer == 13 || item.gameObject.layer == 14)
                {
                    item.isTrigger = false;
                }
            }
            // Destroy removes the whole object with all its limbs.
            Invoke("DestroRagdoll", 3f);
        
        }
    }

    private void DestroRagdoll()
    {
        Destroy(transform.gameObject);
    }
           
}
