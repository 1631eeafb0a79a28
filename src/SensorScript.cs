/*
 * Plays proximity beeps. OnTriggerStay records a non-trigger collider inside this sensor's
 * trigger, and Update measures the gap from it to carCollider and unpauses the one audio level
 * that matches.
 */
using UnityEngine;


[System.Serializable]
public class SensorLevel
{
    public AudioSource AS;
    public float rate;
}
public class SensorScript : MonoBehaviour
{
    private Collider myCol;
    public Collider carCollider;

    [SerializeField]
    public SensorLevel[] levels;

    private Vector3 point;
    private Vector3 collidePoint;


    public bool mute = false;
    
	// Use this for initialization
	void Start ()
    {
        myCol = GetComponent<Collider>();
        foreach (SensorLevel l in levels)
        {
            // Starting and then pausing each source lets Update resume it later with UnPause.
            l.AS.Play();
            l.AS.Pause();
        }
	}

    Collider col;

    private bool colliding;

    public float maxdistance = 1f;

    private float distance = 2f;

    void Update()
    {
        if (carCollider == null)
            return;

        if (col == null)
            return;
        point = col.ClosestPointOnBounds(myCol.transform.position);
        // The obstacle point nearest the sensor, then the car point nearest that point, give the
        // car-to-obstacle gap.
        collidePoint = carCollider.ClosestPointOnBounds(point);
        distance = Vector3.Distance(point, collidePoint);


        // With maxdistance 1 and distance 0.4, level is 0.4. The first entry in array order whose
        // rate is above level wins, so rates 0.3, 0.6 and 1 pick the second.
        float level = distance / maxdistance;

        if (level == 0f)
            level = 2f;

        AudioSource levelAudio = null;

        foreach (SensorLevel l in levels)
        {
            // Every source is paused each frame, so at most one plays, and silence follows
            // whenever a check below returns.
            l.AS.Pause();
            if (level < l.rate && levelAudio == null)
                levelAudio = l.AS;
        }

        if (!colliding)
            return;

        if (mute)
            return;


        if (!Database.Instance.Sensor)
            return;

        if (levelAudio != null)
            levelAudio.UnPause();


    }
    void OnTriggerStay(Collider collider)
    {
        if (collider.isTrigger)
            return;
        col = collider;
        colliding = true; 
    }
    /// <summary>
    /// col is kept after exit, so Update still measures distances but plays nothing until the next
    /// stay.
    /// </summary>
    void OnTriggerExit()
    {
        colliding = false;

    }
    void OnDrawGizmos()
    {
        if (!colliding)
            return;

        Gizmos.color = Color.yellow;
        Gizmos.color = Color.red;
        Gizmos.DrawSphere(point, 0.1f);

        Gizmos.DrawLine(point, myCol.transform.position);

        Gizmos.color = Color.black;
        Gizmos.DrawSphere(collidePoint, 0.1f);

        Gizmos.color = Color.blue;
        Gizmos.DrawLine(collidePoint, point);


    }
}
