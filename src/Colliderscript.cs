/*
 * Handles trigger contacts between tagged sprites, moving a step-by-step building scene forward
 * through counters shared on GameManager.Instance. When a frame touches its matching piece, both
 * colliders are turned off, the frame's sprite is hidden and the piece's sprite is shown, and
 * GameManager.Instance.ct counts placements. When ct reaches a threshold set for that pair,
 * GameManager.Instance.pointer advances and Active_blocks is called on the Animal component of the
 * object named JungleScene. A hammer-to-bolt contact animates the hammer and returns dragging to
 * Animal through a coroutine, while crane-to-stone contacts count stones in noOfStone, with
 * check_s and roll choosing what each stone reveals. Objects are looked up by name with
 * GameObject.Find on every contact, so those names must exist in the scene whenever a contact
 * fires.
 */
using UnityEngine;

/// <summary>
/// Behaviour depends only on the tag of the object this component sits on, so one script serves
/// every frame, the hammer and the crane alike.
/// </summary>
public class Colliderscript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Unity calls this when another collider enters this object's trigger. The tag pairs are
    /// tested one after another rather than with else-if, but this object carries a single tag, so
    /// at most one branch can match per call.
    /// </summary>
    void OnTriggerEnter (Collider other) {
        Debug.Log("OnTriggerEnter");
        // A frame tagged Frame accepts only a piece tagged object; the steps below repeat in most
        // of the pair branches that follow.
        if(gameObject.transform.tag == "Frame" && other.transform.tag == "object") {
            Debug.Log("gameObject:"+gameObject);
            // Turning off both colliders stops this pair from triggering again, so a placement is
            // counted once even if the objects stay overlapped.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Debug.Log("other gameObject:" +other.gameObject);
            // The frame's outline sprite is swapped for the piece's own sprite, which makes the
            // piece look fixed in place.
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            // The hint marker is hidden after each successful placement.
            GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false; 
            // ct is a single counter shared by every pair branch, so it counts the placements made
            // since the last reset, whatever pairs they came from.
            GameManager.Instance.ct++;
            Debug.Log("ct:" + GameManager.Instance.ct);
            // With a threshold of 2 the first placement only raises ct to 1. The second raises it
            // to 2, which advances pointer and resets ct to 0.
            if (GameManager.Instance.ct == 2)   
            {
              GameManager.Instance.pointer += 1;
              Debug.Log("pointer:" + GameManager.Instance.pointer);
              // pointer is raised before Active_blocks is called, so that call already sees the
              // advanced value.
              GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

              // Resetting ct here lets the next stage count its own placements from zero.
              GameManager.Instance.ct = 0;

            }
        }
        // Same placement steps for the RightFrame and RightObject pair, again advancing after two
        // placements.
        if (gameObject.transform.tag == "RightFrame" && other.transform.tag == "RightObject")
        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
           GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 2)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;

            }
        }

        // Middletri1 and Middletri2 pair, advancing after two placements.
        if (gameObject.transform.tag == "Middletri1" && other.transform.tag == "Middletri2")
        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 2)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;

                }
        }
        // Leftside1 and Leftside2 pair, advancing after two placements.
        if (gameObject.transform.tag == "Leftside1" && other.transform.tag == "Leftside2")

        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 2)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;

                }
        }
        // RightSide1 and RightSide2 pair, advancing after two placements.
        if (gameObject.transform.tag == "RightSide1" && other.transform.tag == "RightSide2")


        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 2)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;

                }
        }



        // This stage needs four placements: ct must reach 4 before pointer advances, so the first
        // three Middlesq contacts only add to the count.
        if (gameObject.transform.tag == "Middlesq1" && other.transform.tag == "Middlesq2")
        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 4)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;
                }
        }

        // FrontLower1 and FrontLower2 pair, advancing after two placements.
        if (gameObject.transform.tag == "FrontLower1" && other.transform.tag == "FrontLower2")
        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 2)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;
                }
        }
        // The door stage advances on the third placement, when ct reaches 3.
        if (gameObject.transform.tag == "door1" && other.transform.tag == "door2")
        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 3)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;

                }
        }
        // The stairs stage needs five placements and, on the last one, also makes the hammer
        // draggable.
        if (gameObject.transform.tag == "stairs1" && other.transform.tag == "stairs2")
        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 5)
                {
                  GameManager.Instance.pointer ++;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  // Adds a Drag component to the object named Hammer. The hammer-on-bolts branch
                  // below removes it again, so the component is present only while the hammer can
                  // be moved.
                  GameObject.Find("Hammer").AddComponent<Drag>();
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;
                }
        }

        // Unlike the other pairs, the decor stage neither advances pointer nor resets ct, so ct is
        // left at 3 or above once this stage completes.
        if (gameObject.transform.tag == "decor1" && other.transform.tag == "decor2")
        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
           gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          Debug.Log("pointer:" + GameManager.Instance.pointer);
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct++;
          if (GameManager.Instance.ct == 3)
          {
            // The third decor placement shows the bolt button held by Animal.
            GameObject.Find("JungleScene").GetComponent<Animal>().boltbtn.SetActive(true);
              // Pulses the bolt button between its current scale and 1.2 with a one-second linear
              // ping-pong loop that keeps running until it is stopped elsewhere.
              iTween.ScaleTo(GameObject.Find("JungleScene").GetComponent<Animal>().boltbtn, iTween.Hash("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
          }
        }
        // FrontUpper1 and FrontUpper2 pair, advancing after two placements.
        if (gameObject.transform.tag == "FrontUpper1" && other.transform.tag == "FrontUpper2")
        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 2)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;

                }
        }
        // FrontUpperGrill1 and FrontUpperGrill2 pair, advancing after two placements.
        if (gameObject.transform.tag == "FrontUpperGrill1" && other.transform.tag == "FrontUpperGrill2")
        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 2)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;

                }
        }
        // The other object's tag must match the string RigntSide2In exactly as written for this
        // pair to register.
        if (gameObject.transform.tag == "RightSide1In" && other.transform.tag == "RigntSide2In")
        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 2)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;

                }
        }
        // Leftside1In and Leftside2In pair, advancing after two placements.
        if (gameObject.transform.tag == "Leftside1In" && other.transform.tag == "Leftside2In")

        {
          Debug.Log("gameObject:" + gameObject);
          gameObject.GetComponent<BoxCollider>().enabled = false;
          other.gameObject.GetComponent<BoxCollider>().enabled = false;
          Debug.Log("other gameObject:" + other.gameObject);
          gameObject.GetComponent<SpriteRenderer>().enabled = false;
          other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
          GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
          GameManager.Instance.ct += 1;
          if (GameManager.Instance.ct == 2)
                {
                  GameManager.Instance.pointer += 1;
                  Debug.Log("pointer:" + GameManager.Instance.pointer);
                  GameObject.Find("JungleScene").GetComponent<Animal>().Active_blocks();

                  GameManager.Instance.ct = 0;

                }
        }
        {
            // Fires when the hammer reaches a bolt. It touches neither ct nor pointer and only
            // animates and consumes the bolt.
            if (gameObject.transform.tag == "hammer" && other.transform.tag == "bolts")
            {


                Debug.Log("In hammer coll");

                // First straightens the hammer to a z rotation of 0 over 0.2 seconds, after a 0.1
                // second delay.
                iTween.RotateTo(GameObject.Find("JungleScene").GetComponent<Animal>().hammer, iTween.Hash("z", 0f, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
                // Moves the hammer in local space to a point offset from the bolt. For example, a
                // bolt at local (2, 1) sends the hammer to (0.95, 0.64) over one second.
                iTween.MoveTo(GameObject.Find("JungleScene").GetComponent<Animal>().hammer, iTween.Hash("x", other.gameObject.transform.localPosition.x - 1.05, "y", other.gameObject.transform.localPosition.y - 0.36, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("hammer_sound").GetComponent<AudioSource>().Play();
                 // Disabling both colliders keeps this bolt from triggering the hammer a second
                 // time while its animation plays.
                 gameObject.GetComponent<BoxCollider>().enabled = false;
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
                // Swings the hammer towards a z rotation of 52 and back in a repeating ping-pong
                // loop, which gives the striking motion.
                iTween.RotateTo(GameObject.Find("JungleScene").GetComponent<Animal>().hammer, iTween.Hash("z", 52f, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
                // The struck bolt shrinks to zero scale over three seconds.
                iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
                // Dragging is taken away from Hammer during the strike. The AttachDragtoHammer
                // coroutine, started by name on Animal, is what the script relies on to give it
                // back.
                Destroy(GameObject.Find("Hammer").GetComponent<Drag>());
                GameObject.Find("JungleScene").GetComponent<Animal>().StartCoroutine("AttachDragtoHammer");
            }
        }
        // The crane collecting stones behaves in one of two modes chosen by
        // GameManager.Instance.check_s. Any other value of check_s makes this contact do nothing
        // beyond logging.
        if (gameObject.transform.tag == "crane" && other.transform.tag == "stone")
        {
          Debug.Log("gameObject:" + gameObject);
          Debug.Log("check_s:" + GameManager.Instance.check_s);
          // In mode 1 each stone is consumed and the pile sprite held by Animal is shown. The
          // tenth stone ends the crane phase.
          if (GameManager.Instance.check_s == 1)
          {

            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Debug.Log("other gameObject:" + other.gameObject);
            // The stone's collider is already off, so the 0.2 second shrink runs without the stone
            // being counted again.
            iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear));
            GameObject.Find("JungleScene").GetComponent<Animal>().stones.GetComponent<SpriteRenderer>().enabled = true;

            GameManager.Instance.noOfStone++;
            Debug.Log("no.f stones:" + GameManager.Instance.noOfStone);
            // On the tenth stone the crane button is hidden and the crane is driven in local space
            // to (96.2, -0.3) over three seconds.
            if (GameManager.Instance.noOfStone == 10)
            {
              GameObject.Find("JungleScene").GetComponent<Animal>().cranebtn.SetActive(false);
              iTween.MoveTo(GameObject.Find("crane"), iTween.Hash("x", 96.2, "y", -0.3, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
              // The count is cleared before move_loader2 starts, so the next phase that uses
              // noOfStone begins counting from zero.
              GameManager.Instance.noOfStone = 0;

                      GameObject.Find("JungleScene").GetComponent<Animal>().StartCoroutine("move_loader2");
            }
          }
          else if (GameManager.Instance.check_s == 2)
          {
            // In mode 2 each stone shrinks over one second and is counted toward a batch of four.
            Debug.Log("In else if");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));

            GameManager.Instance.noOfStone++;




                // While roll is false, each stone reveals one road piece from Animal's road_p
                // array.
                if (GameManager.Instance.roll == false)
                {
                    Debug.Log("Finally there");
                    // Each branch shows road_p at noOfStone minus one. For example, the third
                    // stone gives 3 - 1 = 2 and reveals road_p[2].
                    if (GameManager.Instance.noOfStone == 1)
                    {
                        GameObject.Find("JungleScene").GetComponent<Animal>().road_p[GameManager.Instance.noOfStone - 1].GetComponent<SpriteRenderer>().enabled = true;
                    }
                    else if (GameManager.Instance.noOfStone == 2)
                    {
                        GameObject.Find("JungleScene").GetComponent<Animal>().road_p[GameManager.Instance.noOfStone - 1].GetComponent<SpriteRenderer>().enabled = true;
                    }
                    else if (GameManager.Instance.noOfStone == 3)
                    {
                        GameObject.Find("JungleScene").GetComponent<Animal>().road_p[GameManager.Instance.noOfStone - 1].GetComponent<SpriteRenderer>().enabled = true;
                    }
                    else if (GameManager.Instance.noOfStone == 4)
                    {
                        // The fourth stone reveals both road_p[3] and road_p[4], so road_p needs
                        // at least five entries.
                        GameObject.Find("JungleScene").GetComponent<Animal>().road_p[GameManager.Instance.noOfStone - 1].GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("JungleScene").GetComponent<Animal>().road_p[GameManager.Instance.noOfStone].GetComponent<SpriteRenderer>().enabled = true;
                        // stamp is set on GameManager once the last road pieces are shown.
                        GameManager.Instance.stamp = true;
                    }

                }
            // The fourth stone finishes the batch whatever the value of roll: the road roller
            // moves in local space to (87.51, -0.71) over three seconds and its button is hidden.
            if (GameManager.Instance.noOfStone == 4)
            {
                iTween.MoveTo(GameObject.Find("RoadRoller"), iTween.Hash("x", 87.51, "y", -0.71, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));

                    GameObject.Find("JungleScene").GetComponent<Animal>().rollerbtn.SetActive(false);


                    // This check runs after the road-piece block above, so a single contact takes
                    // either the road-piece path or this loader path, never both.
                    if (GameManager.Instance.roll == true)
                    {
                        // Shows the loader, its top, the three mud pieces and the luk sprite, then
                        // slides the loader in local space to (69.57, -1.32) over one second.
                        GameObject.Find("Loader2").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("JungleScene").GetComponent<Animal>().loader_top.GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("JungleScene").GetComponent<Animal>().mud_w1.GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("JungleScene").GetComponent<Animal>().mud_w2.GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("JungleScene").GetComponent<Animal>().mud_w3.GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("JungleScene").GetComponent<Animal>().luk.GetComponent<SpriteRenderer>().enabled = true;

                        iTween.MoveTo(GameObject.Find("Loader2"), iTween.Hash("x", 69.57, "y", -1.32, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

                        GameObject.Find("JungleScene").GetComponent<Animal>().mudbtn.SetActive(true);
                        // Clearing roll means stones counted after this contact take the
                        // road-piece path.
                        GameManager.Instance.roll = false;
                    }
                    // The roller coroutine starts and the stone count returns to zero, so the next
                    // batch of four is counted from the start.
                    GameObject.Find("JungleScene").GetComponent<Animal>().StartCoroutine("move_roller_atStart");
                    GameManager.Instance.noOfStone = 0;
          }
          }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
