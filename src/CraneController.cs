/*
 * Turns Crane_Cylinder1 about its local Y axis each frame while a GameManager flag is set, faster
 * the longer the flag stays on. Those flags are shared: the rotate methods here set one and clear
 * the other, and BrickBrokenScript clears both when a wall is hit.
 */
using UnityEngine;

public class CraneController : MonoBehaviour
{
    private GameObject C_rotation;
    private float crane_Rotation;
    private bool rotateLeft;
    private bool rotateRight;

    private void Start()
    {
        GameManager.Instance.is_craneRotate = false;
        GameManager.Instance.is_craneRotateLeft = false;
        C_rotation = GameObject.Find("Crane_Cylinder1");
    }

    private void Update()
    {

        if (GameManager.Instance.is_craneRotateLeft == true)
        {
            crane_Rotation -= 0.006f;
            GameObject.Find("Crane_Cylinder1").transform.localEulerAngles = new Vector3(GameObject.Find("Crane_Cylinder1").transform.localEulerAngles.x, GameObject.Find("Crane_Cylinder1").transform.localEulerAngles.y + (crane_Rotation), GameObject.Find("Crane_Cylinder1").transform.localEulerAngles.z);
        }
        if (GameManager.Instance.is_craneRotate == true)
        {
            // crane_Rotation grows by 0.006 per frame and is added to the angle. After three
            // frames the turn is 0.006 + 0.012 + 0.018 = 0.036 degrees; only the stop methods
            // reset it.
            crane_Rotation = crane_Rotation + 0.006f;
            GameObject.Find("Crane_Cylinder1").transform.localEulerAngles = new Vector3(GameObject.Find("Crane_Cylinder1").transform.localEulerAngles.x, GameObject.Find("Crane_Cylinder1").transform.localEulerAngles.y + (crane_Rotation), GameObject.Find("Crane_Cylinder1").transform.localEulerAngles.z);
        }


    }

    private void rotate_Left()
    {
        GameManager.Instance.is_craneRotateLeft = true;
        GameManager.Instance.is_craneRotate = false;

    }

    private void rotate_Right()
    {
        GameManager.Instance.is_craneRotate = true;
        GameManager.Instance.is_craneRotateLeft = false;
    }

    private void stopRotationLeft()
    {
        GameManager.Instance.is_craneRotateLeft = false;
        crane_Rotation = 0f;
    }

    private void stopRotationRight()
    {
        GameManager.Instance.is_craneRotate = false;
        crane_Rotation = 0f;

    }
}
