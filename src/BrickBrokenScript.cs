/*
 * Runs the step sequence that follows when the crane ball hits a wall object, by level and by
 * wall. The level is read from the "levelConditions" PlayerPrefs integer (2 to 8), and the step
 * from this object's name (Wall1, Wall2 or Wall3). A wall that is not the last one does several
 * things: it frees its child bricks to physics, stops crane rotation and hides its arrow. It then
 * hands over from one entry of GamePlayScript's crane array to the next while Next is shown,
 * places the next broker crane with moveCrane and restarts control. The last wall stops the crane
 * and, unless the game is already over, records the win and slides in a completion panel. Shared
 * state lives in the GameManager singleton and in the GamePlayScript found on "TimerBg".
 */
using System.Collections;
using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Each object carrying this script keeps its own isHit, so every wall gets exactly one chance to
/// run its step.
/// </summary>
public class BrickBrokenScript : MonoBehaviour
{

    /// <summary>
    /// Shown for three seconds between turning off one crane and turning on the next, and hidden
    /// again before the switch completes.
    /// </summary>
    public GameObject Next;
    public CraneController cc;
    /// <summary>
    /// Set by the ball's first hit, so a bounce or a later hit does not play this wall's step again.
    /// </summary>
    bool isHit;
    /// <summary>
    /// Zeroes the shared GameManager counter that the level 7 branch uses to act only on the first
    /// ball contact across all objects.
    /// </summary>
    private void Start()
    {
        GameManager.Instance.CounterForTank = 0;
    }

    /// <summary>
    /// Declared as a coroutine so Unity runs it across frames; every wait below pauses only this
    /// collision's handling. Only the ball's first hit on this object acts.
    /// </summary>
    IEnumerator OnCollisionEnter(Collision other)
    {
        // yield break ends the coroutine before any work, so a contact from any other collider
        // does not set isHit and cannot block the ball's later hit.
        if (isHit || other.gameObject.name != "Crane_Ball")
        {
            yield break;
        }
        // Set before the first wait, so a second ball contact during the several seconds of
        // waiting below returns at the check above. Because it is also set before the level and
        // name checks, a ball hit whose level or name matches no branch still uses up this
        // object's one hit.
        isHit = true;
        // Each level block is a separate if that reads the setting again, after any waits in
        // earlier blocks, rather than an else-if chain.
        if (PlayerPrefs.GetInt("levelConditions") == 2)
        {
            if (this.gameObject.name == "Wall1" && other.gameObject.name == "Crane_Ball")
            {
                // Clearing isKinematic on each direct child hands that brick to the physics engine
                // so it can fall. A child without a Rigidbody makes GetComponent return null, and
                // the coroutine stops with an exception at that point.
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                // Clearing both flags stops CraneController.Update from turning Crane_Cylinder1.
                // CraneController's accumulated speed is not reset here; only its own stop methods
                // do that.
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow2.1").GetComponent<MeshRenderer>().enabled = false;
                // The Wall1 handover takes 0.3 + 3.0 + 0.2 = 3.5 s from the hit until crane[1] is
                // switched on.
                yield return new WaitForSeconds(0.3f);
                // The crane array is indexed by step: Wall1 turns off index 0 and turns on 1, and
                // an intermediate Wall2 turns off 1 and turns on 2. CraneControllerZero follows
                // each switch-off, and CraneController follows each switch-on and repositioning.
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(false);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                Next.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                Next.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(true);
                // Runs after crane[1] is activated. GameObject.Find skips inactive objects, so if
                // Broker_Crane1 sits under crane[1], this order is what lets the lookup succeed.
                moveCrane("Broker_Crane1", new Vector3(81.26f, 1.461621f, 687.85f), new Vector3(0f, 164.2f, 0f));
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
                yield return new WaitForSeconds(1.0f);

            }
            // In level 2, Wall2 is the final wall, so it ends the level instead of handing over to
            // another crane.
            if (this.gameObject.name == "Wall2" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow2.2").GetComponent<MeshRenderer>().enabled = false;
                // Final walls wait 0.2 s, while handover walls wait 0.3 s before switching the
                // crane off.
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(false);
                // If the game was lost during the wait, no win is recorded and the crane is left
                // off.
                if (GameManager.Instance.gameover == false)
                {
                    GameManager.Instance.win = true;
                    // AudioListener.pause pauses all playing audio sources at once.
                    AudioListener.pause = true;
                    // Slides LevelComplete to local (0, 0) over 0.3 s, starting after 0.5 s, so it
                    // settles about 0.8 s after this call; easeInCirc starts slowly and speeds up.
                    iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.3f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeInCirc));
                    // onetime on GamePlayScript is set before CraneControllerZero and before
                    // NextLevel are called.
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                    GameObject.Find("Crane").GetComponent<DeliveryPointScript>().NextLevel();
                }
            }
        }

        // Level 3 follows level 2's two-wall pattern with its own arrows and crane placement,
        // without the trailing one-second wait.
        if (PlayerPrefs.GetInt("levelConditions") == 3)
        {
            if (this.gameObject.name == "Wall1" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow3.1").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.3f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(false);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                Next.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                Next.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(true);
                // Each level places Broker_Crane1 at its own spot; only the Y rotation differs
                // between the levels.
                moveCrane("Broker_Crane1", new Vector3(620.66f, 1.461621f, 561.37f), new Vector3(0f, 56.4f, 0f));
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
            }
            if (this.gameObject.name == "Wall2" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow3.2").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(false);
                if (GameManager.Instance.gameover == false)
                {
                    GameManager.Instance.win = true;
                    AudioListener.pause = true;
                    iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.3f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeInCirc));
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                    GameObject.Find("Crane").GetComponent<DeliveryPointScript>().NextLevel();
                }
            }
        }
        // Level 4 follows the same two-wall pattern as levels 2 and 3.
        if (PlayerPrefs.GetInt("levelConditions") == 4)
        {
            if (this.gameObject.name == "Wall1" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow4.1").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.3f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(false);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                Next.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                Next.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(true);
                moveCrane("Broker_Crane1", new Vector3(573.75f, 1.461621f, 586.23f), new Vector3(0f, 190f, 0f));
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
            }
            if (this.gameObject.name == "Wall2" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow4.2").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(false);
                if (GameManager.Instance.gameover == false)
                {
                    GameManager.Instance.win = true;
                    AudioListener.pause = true;
                    iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.3f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeInCirc));
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                    GameObject.Find("Crane").GetComponent<DeliveryPointScript>().NextLevel();
                }
            }



        }
        // Level 5 has three walls: Wall1 hands over from crane[0] to crane[1], Wall2 from crane[1]
        // to crane[2], and Wall3 ends the level.
        if (PlayerPrefs.GetInt("levelConditions") == 5)
        {
            if (this.gameObject.name == "Wall1" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow5.1").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.3f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(false);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                Next.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                Next.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(true);
                moveCrane("Broker_Crane1", new Vector3(301.31f, 1.461621f, 101.33f), new Vector3(0f, 250.9f, 0f));
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();

            }
            if (this.gameObject.name == "Wall2" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow5.2").GetComponent<MeshRenderer>().enabled = false;
                // As an intermediate wall, this Wall2 uses the longer 0.3 s wait and the Next
                // display rather than the level-ending steps.
                yield return new WaitForSeconds(0.3f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(false);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                Next.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                Next.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[2].SetActive(true);
                // The second handover places Broker_Crane2 instead of Broker_Crane1.
                moveCrane("Broker_Crane2", new Vector3(318.41f, 1.461621f, 111.4f), new Vector3(0f, 164.2f, 0f));
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
            }
            // Wall3 is final here, so crane[2], the last one switched on, is the crane turned off.
            if (this.gameObject.name == "Wall3" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow5.3").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[2].SetActive(false);
                if (GameManager.Instance.gameover == false)
                {
                    GameManager.Instance.win = true;
                    AudioListener.pause = true;
                    iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.3f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeInCirc));
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                    GameObject.Find("Crane").GetComponent<DeliveryPointScript>().NextLevel();
                }
            }
        }
        // Level 6 is two walls again, with Broker_Crane1's Y angle given as -17.8.
        if (PlayerPrefs.GetInt("levelConditions") == 6)
        {
            if (this.gameObject.name == "Wall1" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow6.1").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.3f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(false);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                Next.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                Next.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(true);
                // A negative Euler angle is accepted; reading it back gives the equivalent 342.2
                // degrees.
                moveCrane("Broker_Crane1", new Vector3(614.9f, 1.461621f, 380.63f), new Vector3(0f, -17.8f, 0f));
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();

            }
            if (this.gameObject.name == "Wall2" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow6.2").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(false);
                if (GameManager.Instance.gameover == false)
                {
                    GameManager.Instance.win = true;
                    AudioListener.pause = true;
                    iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.3f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeInCirc));
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                    GameObject.Find("Crane").GetComponent<DeliveryPointScript>().NextLevel();
                }
            }
        }
        // This branch checks no wall name, so any ball contact on an object with this script
        // counts. isHit guards only one object, so the shared counter is what stops a second
        // object from running the sequence again.
        if (PlayerPrefs.GetInt("levelConditions") == 7)
        {
            if (other.gameObject.name == "Crane_Ball")
            {
                // CounterForTank is set to zero in Start, so the first hit makes it 1; a count
                // past 1 is ignored, which stops the sequence from running twice.
                GameManager.Instance.CounterForTank += 1;
                if (GameManager.Instance.CounterForTank == 1)
                {
                    GameManager.Instance.is_craneRotate = false;
                    GameManager.Instance.is_craneRotateLeft = false;
                    // Making the object named Ball kinematic takes it out of physics, so forces
                    // and collisions no longer move it.
                    GameObject.Find("Ball").GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("Arrow7.1").GetComponent<MeshRenderer>().enabled = false;

                    // Starts the particle system on the object named Water.
                    GameObject.Find("Water").GetComponent<ParticleSystem>().Play();

                    // Control is stopped here, before the tower animations; this branch's win step
                    // does not call CraneControllerZero again.
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                    // The move and the rotation both run linearly for 4 s, starting after 0.8 s
                    // and 0.3 s. So the rotation finishes at 4.3 s and the move at 4.8 s.
                    iTween.MoveTo(GameObject.Find("Crane_Tower"), iTween.Hash("x", -25.85f, "y", 18.6f, "z", -380.4482f, "time", 4.0f, "islocal", true, "delay", 0.8f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(GameObject.Find("Crane_Tower"), iTween.Hash("x", 95.7f, "y", 0.0f, "time", 4.0f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.linear));
                    // Six seconds covers both tweens, which end by 4.8 s, before the win panel is
                    // shown.
                    yield return new WaitForSeconds(6.0f);
                    if (GameManager.Instance.gameover == false)
                    {
                        GameManager.Instance.win = true;
                        AudioListener.pause = true;
                        iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.3f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeInCirc));
                        GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                        GameObject.Find("Crane").GetComponent<DeliveryPointScript>().NextLevel();
                    }
                }

            }

        }
        // Level 8 has three walls like level 5, but its final wall shows a different panel.
        if (PlayerPrefs.GetInt("levelConditions") == 8)
        {
            if (this.gameObject.name == "Wall1" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow8.1").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.3f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[0].SetActive(false);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                Next.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                Next.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(true);

                // The integer 90 is converted to float for the Y angle.
                moveCrane("Broker_Crane1", new Vector3(382.29f, 1.461621f, 432.47f), new Vector3(0f, 90, 0f));
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();

            }
            if (this.gameObject.name == "Wall2" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow8.2").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.3f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[1].SetActive(false);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                Next.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                Next.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[2].SetActive(true);
                // Broker_Crane2 is placed close to the spot Broker_Crane1 was given for Wall1 in
                // this level.
                moveCrane("Broker_Crane2", new Vector3(374.87f, 1.461621f, 433.06f), new Vector3(0f, 69.54f, 0f));
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneController();
            }
            if (this.gameObject.name == "Wall3" && other.gameObject.name == "Crane_Ball")
            {
                for (int i = 0; i < this.gameObject.transform.childCount; i++)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
                }
                GameManager.Instance.is_craneRotate = false;
                GameManager.Instance.is_craneRotateLeft = false;
                GameObject.Find("Arrow8.3").GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(0.2f);
                GameObject.Find("TimerBg").GetComponent<GamePlayScript>().crane[2].SetActive(false);
                if (GameManager.Instance.gameover == false)
                {
                    GameManager.Instance.win = true;
                    AudioListener.pause = true;
                    // This final step slides in the object named Win rather than LevelComplete and
                    // does not call NextLevel.
                    iTween.MoveTo(GameObject.Find("Win"), iTween.Hash("x", 0.0f, "y", 0.0f, "time", 0.3f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeInCirc));
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().onetime = true;
                    GameObject.Find("TimerBg").GetComponent<GamePlayScript>().CraneControllerZero();
                }
            }
        }


    }

    /// <summary>
    /// Sets the local position (relative to the parent) but the world-space Euler rotation, looking
    /// the object up by name once for each. If no active object has that name, Find returns null
    /// and the assignment throws.
    /// </summary>
    void moveCrane(string name, Vector3 pos, Vector3 rot)
    {
        GameObject.Find(name).transform.localPosition = pos;
        GameObject.Find(name).transform.eulerAngles = rot;
    }


}
