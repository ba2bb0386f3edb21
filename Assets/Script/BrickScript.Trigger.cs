/*
 * Runs as a Unity coroutine on each trigger contact and picks the outcome from this object's tag
 * and name and from the other collider's tag and name. Range contacts (gunpowder, big bomb, ice,
 * laser, bomb, toxic, power crack) either call per-type effect methods, collect the brick at once,
 * arm its cover, or swap it for a green variant. Direct dragon contact collects pickups and breaks
 * material bricks. Most branches use the Collected flag as a one-shot latch, set before any wait
 * so that coroutines started by later contacts skip the same work, and use addExplose so the
 * explosion prefab appears once. Results go to score, levelScript counters, playerScript and
 * dragonScript, and removal goes through BrickPositioner.SendEmptyAndDestroy or, for green bricks,
 * levelScript.getEmptyMessage followed by Destroy.
 */
using System.Collections;
using UnityEngine;

public partial class BrickScript : MonoBehaviour
{
    /// <summary>
    /// Unity starts this as a coroutine on each trigger entry, so each WaitForSeconds below pauses
    /// only this call while the game keeps running, and several calls for the same brick can be
    /// suspended at the same time. The blocks are separate if statements, not an else chain, so one
    /// contact can match more than one of them. Code after a yield resumes against fields that may
    /// have changed during the wait.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        // Nothing happens unless an object tagged Player exists; FindGameObjectWithTag returns
        // null when none is found, and the coroutine then ends without acting on the contact.
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {
            // The four strings are read once up front and every later comparison uses these
            // snapshots. The local name hides the inherited name property for the rest of the
            // method, so plain name below means this object's name as read here.
            string myTag = gameObject.tag;
            // Unity appends (Clone) to the names of instantiated objects, which is why most name
            // tests below compare against strings such as Sand(Clone) rather than bare prefab
            // names.
            string name = gameObject.name;
            string otherNmae = other.gameObject.name;
            string otherTag = other.gameObject.tag;

            // This gunpowder-range block is outside the dragon-status gate further down, so it
            // acts whatever state the dragon is in. Any tag other than the four special ones is
            // collected on the spot, with no wait, provided Collected is still false. That
            // includes pickups such as Bell or Love.
            if (otherTag == "GunpodwerRange")
            {
                // ThunderBall, ToxicBall, Bumb and Gunpodwer each start their own effect method,
                // and this branch never marks them Collected.
                if (myTag == "ThunderBall") ThunderBallEffect();
                else if (myTag == "ToxicBall") ToxicEffect();
                else if (myTag == "Bumb") BumbEffect();
                else if (myTag == "Gunpodwer") GunpowderEffect();
                else if (!Collected)
                {
                    // Collected is set before anything else, so a second contact in the same frame
                    // or a later one skips this branch. Health is forced to 0 whatever value it
                    // held.
                    Collected = true;
                    health = 0;
                    // addExplose caps the explose prefab at one instance per brick even when
                    // several paths reach it. Unlike the Green bomb paths below, this branch
                    // spawns no bumbRangeEx.
                    if (!addExplose)
                    {
                        Instantiate(explose, gameObject.transform.position, Quaternion.identity);
                        addExplose = true;
                    }
                    // NumberAdd is given this object's name, and removal is handed to
                    // BrickPositioner.SendEmptyAndDestroy in the same frame as the contact.
                    NumberAdd(name);
                    BrickPositioner.SendEmptyAndDestroy();
                }
            }

            // Mall_Love is matched by its exact name, with no (Clone) suffix, and only against an
            // object named exactly dragon, so a dragon(Clone) cannot take it here. Because
            // Collected is set on entry, this block runs at most once per object and lowers health
            // only once.
            if ((name == "Mall_Love") && (otherNmae == "dragon") && !Collected)
            {
                Collected = true;
                // Lives go to both levelScript.dragonLife and playerScript.life before the health
                // check. Worked example: with both at 2 before the pickup, both become 5. When
                // health then reaches zero, Love_Number rises by 3, three times what the ordinary
                // Love pickup adds further down.
                score.AddScore(17);
                levelScript.dragonLife = (levelScript.dragonLife + 3);
                playerScript.life = (playerScript.life + 3);
                health--;
                // The item is cleared only when that single decrement takes health to zero or
                // below, for example from 1 to 0.
                if (health <= 0)
                {
                    levelScript.Love_Number = (levelScript.Love_Number + 3);
                    Instantiate(shiny, gameObject.transform.position, Quaternion.identity);
                    // The Mall_Number marker is loaded by path from a Resources folder at run
                    // time, not from a serialized field, and is spawned at this object's position.
                    Instantiate(Resources.Load("Game_Mall_Items/Mall_Number"), gameObject.transform.position, Quaternion.identity);
                    // The object held in Mall_Love_Father is destroyed, not this one. Unity's
                    // Destroy also removes every child of that object, so this object goes with it
                    // if it is one of those children.
                    Destroy(Mall_Love_Father.gameObject);
                }
            }

            // Mall_Hourglass follows the same one-shot pattern as Mall_Love, but it sets
            // levelScript.isMall_Hourglass instead of granting lives. When its health runs out it
            // destroys this object itself rather than a father reference.
            if ((name == "Mall_Hourglass") && (otherNmae == "dragon") && !Collected)
            {
                Collected = true;
                Debug.Log("get Hourglass");
                score.AddScore(17);
                levelScript.isMall_Hourglass = true;
                health--;
                if (health <= 0)
                {
                    // Hourglass_Number rises here whatever gameStatus is, as does Love_Number in
                    // the Mall_Love block. Most other counters in this method rise only when
                    // gameStatus is 5.
                    levelScript.Hourglass_Number = (levelScript.Hourglass_Number + 1);
                    Instantiate(shiny, gameObject.transform.position, Quaternion.identity);
                    Instantiate(Resources.Load("Game_Mall_Items/Mall_Number2"), gameObject.transform.position, Quaternion.identity);
                    Destroy(gameObject);
                }
            }

            // Mall_Star1 sets frameground.isPlay and playerScript.GoMall_Star1 and calls
            // DeleteAllCopyDragons before the health check, so those steps run even when the item
            // is not removed on this contact.
            if ((name == "Mall_Star1") && (otherNmae == "dragon") && !Collected)
            {
                Collected = true;
                score.AddScore(18);
                frameground.isPlay = true;
                playerScript.GoMall_Star1 = true;
                DeleteAllCopyDragons();
                health--;
                if (health <= 0)
                {
                    // Star1_Number counts only when gameStatus is 5. sound_SUPER and shiny spawn
                    // in every status before the object held in Mall_Star1_Father is destroyed.
                    if (levelScript.gameStatus == 5) levelScript.Star1_Number = (levelScript.Star1_Number + 1);
                    Instantiate(sound_SUPER, gameObject.transform.position, Quaternion.identity);
                    Instantiate(shiny, gameObject.transform.position, Quaternion.identity);
                    Destroy(Mall_Star1_Father.gameObject);
                }
            }

            // Big-bomb contacts are also handled in every dragon state. Green-tagged bricks run
            // the delayed collection together with a bumbRangeEx spawn, the five pickup tags are
            // left alone, and every other brick goes to its effect method by instance name.
            if (otherTag == "Mall_BigBomb")
            {
                if (myTag == "Green")
                {
                    // For a Green brick the whole collection is guarded by Collected, so a second
                    // big bomb, or any other source that sets the flag first, leaves it alone.
                    if (!Collected)
                    {
                        Collected = true;
                        health = 0;
                        if (!addExplose)
                        {
                            // bumbRangeEx and explose are both spawned at this brick's position.
                            // The addExplose guard means repeated hits never add a second pair.
                            Instantiate(bumbRangeEx, gameObject.transform.position, Quaternion.identity);
                            Instantiate(explose, gameObject.transform.position, Quaternion.identity);
                            addExplose = true;
                        }
                        // Green_Number is tallied before the wait, only under gameStatus 5, so the
                        // count already stands even if the object is gone before the wait ends.
                        if (levelScript.gameStatus == 5) levelScript.Green_Number = (levelScript.Green_Number + 1);
                        // The half-second pause runs with Collected already true, so other
                        // contacts stay out in the meantime. If the object is destroyed during the
                        // wait, Unity stops this coroutine and the steps after it never run.
                        yield return new WaitForSeconds(0.5f);
                        NumberAdd(name);
                        // The float position is cast to int, which truncates toward zero. A brick
                        // at (3.7, -2.4) reports (3, -2), and one at (-0.6, 0.9) reports (0, 0).
                        levelScript.getEmptyMessage((int)gameObject.transform.position.x, (int)gameObject.transform.position.y);
                        // Green bricks remove themselves with Destroy after notifying levelScript,
                        // instead of going through BrickPositioner.SendEmptyAndDestroy as the
                        // other collection paths do.
                        Destroy(gameObject);
                    }
                }
                else if ((myTag == "Bell") || (myTag == "Fan") || (myTag == "Hourglass") || (myTag == "Love") || (myTag == "Treasure"))
                {
                }
                else
                {
                    // Every tag other than Green and the five pickup tags ends up here. Special
                    // bricks such as ThunderBall(Clone) match no case and are left untouched, and
                    // any name missing from the table is also ignored without error.
                    switch (name)
                    {
                        // Each case calls the matching effect method. The same name-to-method
                        // table appears again for power-crack, laser and bomb-range hits, so a new
                        // brick type must be added to every copy to react to all of them.
                        case "Green(Clone)": Green_Effect(); break;
                        case "Green_Blue(Clone)": Green_Blue_Effect(); break;
                        case "Green_Green(Clone)": Green_Green_Effect(); break;
                        case "Green_Red(Clone)": Green_Red_Effect(); break;
                        case "Green_Silver(Clone)": Green_Silver_Effect(); break;
                        case "Green_Gold(Clone)": Green_Gold_Effect(); break;
                        case "Green_Bell(Clone)": Green_Bell_Effect(); break;
                        case "Sand(Clone)": Sand_Effect(); break;
                        case "Soil(Clone)": Soil_Effect(); break;
                        case "Rock(Clone)": Rock_Effect(); break;
                        case "Red(Clone)": Red_Effect(); break;
                        case "Valcon(Clone)": Valcon_Effect(); break;
                        // Black(Clone) is listed but does nothing here. Only the laser table
                        // further down calls Black_Effect.
                        case "Black(Clone)": break;
                        case "Sand_Blue(Clone)": Sand_Blue_Effect(); break;
                        case "Sand_Green(Clone)": Sand_Green_Effect(); break;
                        case "Sand_Red(Clone)": Sand_Red_Effect(); break;
                        case "Sand_Silver(Clone)": Sand_Silver_Effect(); break;
                        case "Sand_Gold(Clone)": Sand_Gold_Effect(); break;
                        case "Soil_Blue(Clone)": Soil_Blue_Effect(); break;
                        case "Soil_Green(Clone)": Soil_Green_Effect(); break;
                        case "Soil_Red(Clone)": Soil_Red_Effect(); break;
                        case "Soil_Silver(Clone)": Soil_Silver_Effect(); break;
                        case "Soil_Gold(Clone)": Soil_Gold_Effect(); break;
                        case "Rock_Blue(Clone)": Rock_Blue_Effect(); break;
                        case "Rock_Green(Clone)": Rock_Green_Effect(); break;
                        case "Rock_Red(Clone)": Rock_Red_Effect(); break;
                        case "Rock_Silver(Clone)": Rock_Silver_Effect(); break;
                        case "Rock_Gold(Clone)": Rock_Gold_Effect(); break;
                        case "Red_Blue(Clone)": Red_Blue_Effect(); break;
                        case "Red_Green(Clone)": Red_Green_Effect(); break;
                        case "Red_Red(Clone)": Red_Red_Effect(); break;
                        case "Red_Silver(Clone)": Red_Silver_Effect(); break;
                        case "Red_Gold(Clone)": Red_Gold_Effect(); break;
                        case "Valcon_Blue(Clone)": Valcon_Blue_Effect(); break;
                        case "Valcon_Green(Clone)": Valcon_Green_Effect(); break;
                        case "Valcon_Red(Clone)": Valcon_Red_Effect(); break;
                        case "Valcon_Silver(Clone)": Valcon_Silver_Effect(); break;
                        case "Valcon_Gold(Clone)": Valcon_Gold_Effect(); break;
                    }
                }
            }

            // Ice-range contact arms the brick's cover by enabling its BoxCollider2D and setting
            // the cover animator's status to 1. Ice bricks are excluded. Unity's object truth test
            // on child_cover and anim_child_cover skips bricks that have no cover or whose cover
            // has already been destroyed.
            if ((otherTag == "IceRange") && (name != "Ice(Clone)") && child_cover && anim_child_cover)
            {
                ((BoxCollider2D)child_cover.GetComponent(typeof(BoxCollider2D))).enabled = true;
                anim_child_cover.SetInteger("status", 1);
            }

            // IceRange2 acts exactly like IceRange. A single contact carries only one tag, so one
            // entry never arms the cover twice.
            if ((otherTag == "IceRange2") && (name != "Ice(Clone)") && child_cover && anim_child_cover)
            {
                ((BoxCollider2D)child_cover.GetComponent(typeof(BoxCollider2D))).enabled = true;
                anim_child_cover.SetInteger("status", 1);
            }

            // Every check from here down requires dragonScript.status to be 2, 6, 7 or 8; in any
            // other state only the blocks above can act. The condition is evaluated once at this
            // point, so a status change made later in this call, such as the Star3 case setting 2,
            // does not reopen or close the gate.
            if ((dragonScript.status == 2) || (dragonScript.status == 6) || (dragonScript.status == 7) || (dragonScript.status == 8))
            {
                // When the main dragon or a dragon(Clone) touches a brick while crackEffect is
                // false, RC.randCandy is called, unless this object's instance name is in the
                // excluded list of pickups and special bricks. Ordinary bricks such as Sand(Clone)
                // or Green(Clone) qualify.
                if ((other.gameObject.name == "dragon") || (other.gameObject.name == "dragon(Clone)"))
                    if (!crackEffect && (gameObject.name != "Mall_Love(Clone)") && (gameObject.name != "Treasure(Clone)") && (gameObject.name != "ToxicBall(Clone)") && (gameObject.name != "ThunderBall(Clone)") && (gameObject.name != "Star3(Clone)") && (gameObject.name != "Star2(Clone)") && (gameObject.name != "Star1(Clone)") && (gameObject.name != "Love(Clone)") && (gameObject.name != "Ice(Clone)") && (gameObject.name != "Hourglass(Clone)") && (gameObject.name != "Bumb(Clone)") && (gameObject.name != "Bell(Clone)") && (gameObject.name != "Black(Clone)") && (gameObject.name != "Fan_R(Clone)") && (gameObject.name != "Fan_L(Clone)"))
                        RC.randCandy();

                // A power-crack contact is skipped entirely once crackEffect is true.
                if ((otherTag == "PowerCrackRange") && !crackEffect)
                {
                    // comboNumber rises once per qualifying entry, even for bricks with no case in
                    // the table. When PowerCrackIce is set, the coroutine only waits one second
                    // and applies no effect for this contact. Otherwise the name table runs as in
                    // the big-bomb block.
                    playerScript.comboNumber = (playerScript.comboNumber + 1);
                    if (PowerCrackIce)
                        yield return new WaitForSeconds(1);
                    else
                        switch (name)
                        {
                            case "Green(Clone)": Green_Effect(); break;
                            case "Green_Blue(Clone)": Green_Blue_Effect(); break;
                            case "Green_Green(Clone)": Green_Green_Effect(); break;
                            case "Green_Red(Clone)": Green_Red_Effect(); break;
                            case "Green_Silver(Clone)": Green_Silver_Effect(); break;
                            case "Green_Gold(Clone)": Green_Gold_Effect(); break;
                            case "Green_Bell(Clone)": Green_Bell_Effect(); break;
                            case "Sand(Clone)": Sand_Effect(); break;
                            case "Soil(Clone)": Soil_Effect(); break;
                            case "Rock(Clone)": Rock_Effect(); break;
                            case "Red(Clone)": Red_Effect(); break;
                            case "Valcon(Clone)": Valcon_Effect(); break;
                            case "Black(Clone)": break;
                            case "Sand_Blue(Clone)": Sand_Blue_Effect(); break;
                            case "Sand_Green(Clone)": Sand_Green_Effect(); break;
                            case "Sand_Red(Clone)": Sand_Red_Effect(); break;
                            case "Sand_Silver(Clone)": Sand_Silver_Effect(); break;
                            case "Sand_Gold(Clone)": Sand_Gold_Effect(); break;
                            case "Soil_Blue(Clone)": Soil_Blue_Effect(); break;
                            case "Soil_Green(Clone)": Soil_Green_Effect(); break;
                            case "Soil_Red(Clone)": Soil_Red_Effect(); break;
                            case "Soil_Silver(Clone)": Soil_Silver_Effect(); break;
                            case "Soil_Gold(Clone)": Soil_Gold_Effect(); break;
                            case "Rock_Blue(Clone)": Rock_Blue_Effect(); break;
                            case "Rock_Green(Clone)": Rock_Green_Effect(); break;
                            case "Rock_Red(Clone)": Rock_Red_Effect(); break;
                            case "Rock_Silver(Clone)": Rock_Silver_Effect(); break;
                            case "Rock_Gold(Clone)": Rock_Gold_Effect(); break;
                            case "Red_Blue(Clone)": Red_Blue_Effect(); break;
                            case "Red_Green(Clone)": Red_Green_Effect(); break;
                            case "Red_Red(Clone)": Red_Red_Effect(); break;
                            case "Red_Silver(Clone)": Red_Silver_Effect(); break;
                            case "Red_Gold(Clone)": Red_Gold_Effect(); break;
                            case "Valcon_Blue(Clone)": Valcon_Blue_Effect(); break;
                            case "Valcon_Green(Clone)": Valcon_Green_Effect(); break;
                            case "Valcon_Red(Clone)": Valcon_Red_Effect(); break;
                            case "Valcon_Silver(Clone)": Valcon_Silver_Effect(); break;
                            case "Valcon_Gold(Clone)": Valcon_Gold_Effect(); break;
                        }
                }

                // Laser contact treats the special tags differently from the range blocks:
                // ThunderBall calls ThunderBallEffect_siimple rather than ThunderBallEffect, while
                // Gunpodwer, ToxicBall and Bumb call their usual effects.
                if (otherTag == "Laser")
                {
                    // Pickups tagged Bell, Fan, Hourglass, Love or Treasure pass through laser
                    // contact untouched.
                    if ((myTag == "Bell") || (myTag == "Fan") || (myTag == "Hourglass") || (myTag == "Love") || (myTag == "Treasure"))
                    {
                    }
                    else if (myTag == "ThunderBall") ThunderBallEffect_siimple();
                    else if (myTag == "Gunpodwer") GunpowderEffect();
                    else if (myTag == "ToxicBall") ToxicEffect();
                    else if (myTag == "Bumb") BumbEffect();
                    else
                    {
                        // Every other brick has health set to 1 before its effect method runs,
                        // whatever it held, so a brick with health 3 enters its effect with 1.
                        // This is the only table that calls Black_Effect.
                        health = 1;
                        switch (name)
                        {
                            case "Green(Clone)": Green_Effect(); break;
                            case "Green_Blue(Clone)": Green_Blue_Effect(); break;
                            case "Green_Green(Clone)": Green_Green_Effect(); break;
                            case "Green_Red(Clone)": Green_Red_Effect(); break;
                            case "Green_Silver(Clone)": Green_Silver_Effect(); break;
                            case "Green_Gold(Clone)": Green_Gold_Effect(); break;
                            case "Green_Bell(Clone)": Green_Bell_Effect(); break;
                            case "Sand(Clone)": Sand_Effect(); break;
                            case "Soil(Clone)": Soil_Effect(); break;
                            case "Rock(Clone)": Rock_Effect(); break;
                            case "Red(Clone)": Red_Effect(); break;
                            case "Valcon(Clone)": Valcon_Effect(); break;
                            case "Black(Clone)": Black_Effect(); break;
                            case "Sand_Blue(Clone)": Sand_Blue_Effect(); break;
                            case "Sand_Green(Clone)": Sand_Green_Effect(); break;
                            case "Sand_Red(Clone)": Sand_Red_Effect(); break;
                            case "Sand_Silver(Clone)": Sand_Silver_Effect(); break;
                            case "Sand_Gold(Clone)": Sand_Gold_Effect(); break;
                            case "Soil_Blue(Clone)": Soil_Blue_Effect(); break;
                            case "Soil_Green(Clone)": Soil_Green_Effect(); break;
                            case "Soil_Red(Clone)": Soil_Red_Effect(); break;
                            case "Soil_Silver(Clone)": Soil_Silver_Effect(); break;
                            case "Soil_Gold(Clone)": Soil_Gold_Effect(); break;
                            case "Rock_Blue(Clone)": Rock_Blue_Effect(); break;
                            case "Rock_Green(Clone)": Rock_Green_Effect(); break;
                            case "Rock_Red(Clone)": Rock_Red_Effect(); break;
                            case "Rock_Silver(Clone)": Rock_Silver_Effect(); break;
                            case "Rock_Gold(Clone)": Rock_Gold_Effect(); break;
                            case "Red_Blue(Clone)": Red_Blue_Effect(); break;
                            case "Red_Green(Clone)": Red_Green_Effect(); break;
                            case "Red_Red(Clone)": Red_Red_Effect(); break;
                            case "Red_Silver(Clone)": Red_Silver_Effect(); break;
                            case "Red_Gold(Clone)": Red_Gold_Effect(); break;
                            case "Valcon_Blue(Clone)": Valcon_Blue_Effect(); break;
                            case "Valcon_Green(Clone)": Valcon_Green_Effect(); break;
                            case "Valcon_Red(Clone)": Valcon_Red_Effect(); break;
                            case "Valcon_Silver(Clone)": Valcon_Silver_Effect(); break;
                            case "Valcon_Gold(Clone)": Valcon_Gold_Effect(); break;
                        }
                    }
                }

                // Bomb-range contact checks the special tags first, in the same order as the
                // ungated gunpowder block, so each special reacts the same way to either range.
                // After that come the Green test, the pickup tags and the name table.
                if (otherTag == "BumbRange")
                {
                    if (myTag == "ThunderBall") ThunderBallEffect();
                    else if (myTag == "ToxicBall") ToxicEffect();
                    else if (myTag == "Bumb") BumbEffect();
                    else if (myTag == "Gunpodwer") GunpowderEffect();
                    else if (myTag == "Green")
                    {
                        // The Green test comes before the pickup tags and the name table, so a
                        // Green-tagged brick hit by a bomb range takes this delayed collection
                        // path and never reaches an effect method from here.
                        if (!Collected)
                        {
                            Collected = true;
                            health = 0;
                            if (!addExplose)
                            {
                                Instantiate(bumbRangeEx, gameObject.transform.position, Quaternion.identity);
                                Instantiate(explose, gameObject.transform.position, Quaternion.identity);
                                addExplose = true;
                            }
                            // As in the big-bomb path, the counter rises before the wait. A second
                            // bomb range arriving during the wait finds Collected set and does
                            // nothing more.
                            if (levelScript.gameStatus == 5) levelScript.Green_Number = (levelScript.Green_Number + 1);
                            yield return new WaitForSeconds(0.5f);
                            NumberAdd(name);
                            // These are the same truncated coordinates as in the big-bomb path.
                            // Because the cast truncates, a position stored as 4.9999 reports 4,
                            // not 5.
                            levelScript.getEmptyMessage((int)gameObject.transform.position.x, (int)gameObject.transform.position.y);
                            Destroy(gameObject);
                        }
                    }
                    else if ((myTag == "Bell") || (myTag == "Fan") || (myTag == "Hourglass") || (myTag == "Love") || (myTag == "Treasure"))
                    {
                    }
                    else
                        switch (name)
                        {
                            case "Green(Clone)": Green_Effect(); break;
                            case "Green_Blue(Clone)": Green_Blue_Effect(); break;
                            case "Green_Green(Clone)": Green_Green_Effect(); break;
                            case "Green_Red(Clone)": Green_Red_Effect(); break;
                            case "Green_Silver(Clone)": Green_Silver_Effect(); break;
                            case "Green_Gold(Clone)": Green_Gold_Effect(); break;
                            case "Green_Bell(Clone)": Green_Bell_Effect(); break;
                            case "Sand(Clone)": Sand_Effect(); break;
                            case "Soil(Clone)": Soil_Effect(); break;
                            case "Rock(Clone)": Rock_Effect(); break;
                            case "Red(Clone)": Red_Effect(); break;
                            case "Valcon(Clone)": Valcon_Effect(); break;
                            case "Black(Clone)": break;
                            case "Sand_Blue(Clone)": Sand_Blue_Effect(); break;
                            case "Sand_Green(Clone)": Sand_Green_Effect(); break;
                            case "Sand_Red(Clone)": Sand_Red_Effect(); break;
                            case "Sand_Silver(Clone)": Sand_Silver_Effect(); break;
                            case "Sand_Gold(Clone)": Sand_Gold_Effect(); break;
                            case "Soil_Blue(Clone)": Soil_Blue_Effect(); break;
                            case "Soil_Green(Clone)": Soil_Green_Effect(); break;
                            case "Soil_Red(Clone)": Soil_Red_Effect(); break;
                            case "Soil_Silver(Clone)": Soil_Silver_Effect(); break;
                            case "Soil_Gold(Clone)": Soil_Gold_Effect(); break;
                            case "Rock_Blue(Clone)": Rock_Blue_Effect(); break;
                            case "Rock_Green(Clone)": Rock_Green_Effect(); break;
                            case "Rock_Red(Clone)": Rock_Red_Effect(); break;
                            case "Rock_Silver(Clone)": Rock_Silver_Effect(); break;
                            case "Rock_Gold(Clone)": Rock_Gold_Effect(); break;
                            case "Red_Blue(Clone)": Red_Blue_Effect(); break;
                            case "Red_Green(Clone)": Red_Green_Effect(); break;
                            case "Red_Red(Clone)": Red_Red_Effect(); break;
                            case "Red_Silver(Clone)": Red_Silver_Effect(); break;
                            case "Red_Gold(Clone)": Red_Gold_Effect(); break;
                            case "Valcon_Blue(Clone)": Valcon_Blue_Effect(); break;
                            case "Valcon_Green(Clone)": Valcon_Green_Effect(); break;
                            case "Valcon_Red(Clone)": Valcon_Red_Effect(); break;
                            case "Valcon_Silver(Clone)": Valcon_Silver_Effect(); break;
                            case "Valcon_Gold(Clone)": Valcon_Gold_Effect(); break;
                        }
                }

                // A BumbRangeEx contact collects Green bricks the same way as a bomb range, but
                // Green_Number is not counted. Each Green brick collected here still spawns its
                // own bumbRangeEx, limited by addExplose.
                if ((otherTag == "BumbRangeEx") && (myTag == "Green") && !Collected)
                {
                    Collected = true;
                    health = 0;
                    if (!addExplose)
                    {
                        Instantiate(bumbRangeEx, gameObject.transform.position, Quaternion.identity);
                        Instantiate(explose, gameObject.transform.position, Quaternion.identity);
                        addExplose = true;
                    }
                    // The half-second pause before scoring matches the other Green paths.
                    // Collected is already set, so a bomb range touching the same brick meanwhile
                    // finds nothing left to do.
                    yield return new WaitForSeconds(0.5f);
                    NumberAdd(name);
                    levelScript.getEmptyMessage((int)gameObject.transform.position.x, (int)gameObject.transform.position.y);
                    Destroy(gameObject);
                }

                if (otherTag == "GunpodwerRange")
                {
                    if (myTag == "ThunderBall") ThunderBallEffect();
                    else if (myTag == "ToxicBall") ToxicEffect();
                    else if (myTag == "Bumb") BumbEffect();
                    else if (myTag == "Gunpodwer") GunpowderEffect();
                    else if (!Collected)
                    {
                        Collected = true;
                        health = 0;
                        if (!addExplose)
                        {
                            Instantiate(explose, gameObject.transform.position, Quaternion.identity);
                            addExplose = true;
                        }
                        yield return new WaitForSeconds(0.5f);
                        NumberAdd(name);
                        BrickPositioner.SendEmptyAndDestroy();
                    }
                }

                // Toxic-range contact converts a brick into its green counterpart at most once.
                // chageGreen is set first, so a repeated contact or a second coroutine does
                // nothing. Names outside the lists below, such as Green or Ice bricks, still get
                // the flag set but are not replaced.
                if ((otherTag == "ToxicRange") && !chageGreen)
                {
                    chageGreen = true;
                    // Plain bricks of every material, Black included, become the gemless
                    // green_none brick. The branches that follow keep the gem or bell, so
                    // Rock_Gold(Clone) becomes a green_GoldGem brick and Valcon_Blue(Clone)
                    // becomes green_BlueGem.
                    if (name == "Sand(Clone)" || name == "Soil(Clone)" || name == "Rock(Clone)" || name == "Red(Clone)" || name == "Valcon(Clone)" || name == "Black(Clone)")
                    {
                        // The replacement is spawned at the same world position and given
                        // BrickPositioner's XBrick and YBrick, so the brick coordinates pass to
                        // the new object before this one is destroyed.
                        GameObject green = (GameObject)Instantiate(green_none, gameObject.transform.position, Quaternion.identity);
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).XBrick = BrickPositioner.XBrick;
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).YBrick = BrickPositioner.YBrick;
                        // Removal here is a plain Destroy. SendEmptyAndDestroy is not called,
                        // because a new brick now holds the same coordinates.
                        Destroy(gameObject);
                    }
                    else if (name == "Sand_Blue(Clone)" || name == "Soil_Blue(Clone)" || name == "Rock_Blue(Clone)" || name == "Red_Blue(Clone)" || name == "Valcon_Blue(Clone)")
                    {
                        Debug.Log("im here");
                        GameObject green = (GameObject)Instantiate(green_BlueGem, gameObject.transform.position, Quaternion.identity);
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).XBrick = BrickPositioner.XBrick;
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).YBrick = BrickPositioner.YBrick;
                        Destroy(gameObject);
                    }
                    else if (name == "Sand_Green(Clone)" || name == "Soil_Green(Clone)" || name == "Rock_Green(Clone)" || name == "Red_Green(Clone)" || name == "Valcon_Green(Clone)")
                    {
                        GameObject green = (GameObject)Instantiate(green_GreenGem, gameObject.transform.position, Quaternion.identity);
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).XBrick = BrickPositioner.XBrick;
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).YBrick = BrickPositioner.YBrick;
                        Destroy(gameObject);
                    }
                    else if (name == "Sand_Red(Clone)" || name == "Soil_Red(Clone)" || name == "Rock_Red(Clone)" || name == "Red_Red(Clone)" || name == "Valcon_Red(Clone)")
                    {
                        GameObject green = (GameObject)Instantiate(green_RedGem, gameObject.transform.position, Quaternion.identity);
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).XBrick = BrickPositioner.XBrick;
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).YBrick = BrickPositioner.YBrick;
                        Destroy(gameObject);
                    }
                    else if (name == "Sand_Silver(Clone)" || name == "Soil_Silver(Clone)" || name == "Rock_Silver(Clone)" || name == "Red_Silver(Clone)" || name == "Valcon_Silver(Clone)")
                    {
                        GameObject green = (GameObject)Instantiate(green_SilverGem, gameObject.transform.position, Quaternion.identity);
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).XBrick = BrickPositioner.XBrick;
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).YBrick = BrickPositioner.YBrick;
                        Destroy(gameObject);
                    }
                    else if (name == "Sand_Gold(Clone)" || name == "Soil_Gold(Clone)" || name == "Rock_Gold(Clone)" || name == "Red_Gold(Clone)" || name == "Valcon_Gold(Clone)")
                    {
                        GameObject green = (GameObject)Instantiate(green_GoldGem, gameObject.transform.position, Quaternion.identity);
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).XBrick = BrickPositioner.XBrick;
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).YBrick = BrickPositioner.YBrick;
                        Destroy(gameObject);
                    }
                    else if (name == "Sand_Bell(Clone)" || name == "Soil_Bell(Clone)" || name == "Rock_Bell(Clone)" || name == "Red_Bell(Clone)" || name == "Valcon_Bell(Clone)")
                    {
                        GameObject green = (GameObject)Instantiate(green_Bell, gameObject.transform.position, Quaternion.identity);
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).XBrick = BrickPositioner.XBrick;
                        ((SetBrickPosition)green.GetComponent(typeof(SetBrickPosition))).YBrick = BrickPositioner.YBrick;
                        Destroy(gameObject);
                    }
                }

                // Direct contact from the main dragon or a copy is resolved by this object's
                // instance name. Within the gate, material bricks also need status 6, stars need a
                // status other than 6, 7 or 8 (which leaves 2), and Ice, Bell, Love, Hourglass and
                // Green bricks need nothing more.
                if ((otherNmae == "dragon") || (otherNmae == "dragon(Clone)"))
                {
                    switch (name)
                    {
                        // Ice loses one health on every dragon contact, outside the Collected
                        // test, so it takes several hits: with health 3, the third contact breaks
                        // it. The Collected test keeps the break from repeating when later
                        // contacts push health below zero.
                        case "Ice(Clone)":
                            health--;
                            if (health <= 0 && !Collected)
                            {
                                Collected = true;
                                score.AddScore(6);
                                if (levelScript.gameStatus == 5) levelScript.Ice_Number = (levelScript.Ice_Number + 1);
                                Instantiate(icebreak, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        // A star is refused while the dragon is in status 6, 7 or 8 or already
                        // under Star3. Inside the gate, that means a star is collected only at
                        // status 2.
                        case "Star1(Clone)":
                            if (!Collected && (dragonScript.status != 6) && (dragonScript.status != 7) && (dragonScript.status != 8) && !dragonScript.isStar3)
                            {
                                Collected = true;
                                score.AddScore(18);
                                frameground.isPlay = true;
                                // OnStar1 and DeleteAllCopyDragons run as soon as the star is
                                // collected, before the health check.
                                dragonScript.OnStar1();
                                DeleteAllCopyDragons();
                                health--;
                                if (health <= 0)
                                {
                                    // star1Timer has 10 added to its current value rather than
                                    // being reset, so 4 becomes 14. isChangedMusic is cleared as
                                    // well.
                                    playerScript.star1Timer = (playerScript.star1Timer + 10);
                                    playerScript.isChangedMusic = false;
                                    if (levelScript.gameStatus == 5) levelScript.Star1_Number = (levelScript.Star1_Number + 1);
                                    Instantiate(sound_SUPER, gameObject.transform.position, Quaternion.identity);
                                    Instantiate(shiny, gameObject.transform.position, Quaternion.identity);
                                    // The animator status is set to -1, and removal through
                                    // BrickPositioner follows 0.2 seconds later.
                                    anim.SetInteger("status", -1);
                                    yield return new WaitForSeconds(0.2f);
                                    BrickPositioner.SendEmptyAndDestroy();
                                }
                            }
                            // yield break ends the coroutine here. Because the switch is the last
                            // statement in the method, this has the same effect as the plain break
                            // used by the other cases.
                            yield break;
                        // Star2 matches Star1 except for OnStar2, star2Timer, Star2_Number and the
                        // value 19 passed to AddScore, where Star1 passes 18 and Star3 passes 20.
                        case "Star2(Clone)":
                            if (!Collected && (dragonScript.status != 6) && (dragonScript.status != 7) && (dragonScript.status != 8) && !dragonScript.isStar3)
                            {
                                Collected = true;
                                score.AddScore(19);
                                frameground.isPlay = true;
                                dragonScript.OnStar2();
                                DeleteAllCopyDragons();
                                health--;
                                if (health <= 0)
                                {
                                    playerScript.isChangedMusic = false;
                                    playerScript.star2Timer = (playerScript.star2Timer + 10);
                                    if (levelScript.gameStatus == 5) levelScript.Star2_Number = (levelScript.Star2_Number + 1);
                                    Instantiate(sound_SUPER, gameObject.transform.position, Quaternion.identity);
                                    Instantiate(shiny, gameObject.transform.position, Quaternion.identity);
                                    anim.SetInteger("status", -1);
                                    yield return new WaitForSeconds(0.2f);
                                    BrickPositioner.SendEmptyAndDestroy();
                                }
                            }
                            break;
                        // Star3 sets dragonScript.isStar3, after which all three star cases here
                        // refuse new pickups while it stays true. It also clears GoMall_Star1 and
                        // calls CloseStar1And2. These steps all run before the health check.
                        case "Star3(Clone)":
                            if (!Collected && (dragonScript.status != 6) && (dragonScript.status != 7) && (dragonScript.status != 8) && !dragonScript.isStar3)
                            {
                                Collected = true;
                                playerScript.GoMall_Star1 = false;
                                Debug.Log("get Star3");
                                score.AddScore(20);
                                frameground.isPlay = true;
                                health--;
                                playerScript.avatarbool = true;
                                playerScript.isChangedMusic = false;
                                // The main player's star3Timer gets 10 added here. Each copy
                                // spawned below gets its own 10 added to whatever its PlayerSC
                                // held when it was created.
                                playerScript.star3Timer = (playerScript.star3Timer + 10);
                                // dragonScript.status is forced to 2 whatever gated state the
                                // dragon was in when it touched the star.
                                dragonScript.status = 2;
                                dragonScript.isStar3 = true;
                                playerScript.CloseStar1And2();
                                if (health <= 0)
                                {
                                    if (levelScript.gameStatus == 5) levelScript.Star3_Number = (levelScript.Star3_Number + 1);
                                    // DeleteAllCopyDragons runs before the two new copies are
                                    // instantiated, so the copies made just below are not affected
                                    // by this call.
                                    DeleteAllCopyDragons();
                                    Instantiate(sound_SUPER, gameObject.transform.position, Quaternion.identity);
                                    // Each copy is a dragonOb instance placed at the current
                                    // Player position. It is switched to Star3 through its Dragon
                                    // component, flagged as copy on its PlayerSC, and pushed with
                                    // a force of 450 on each axis: the first toward negative x and
                                    // y, the second toward positive.
                                    GameObject copyDragon1 = (GameObject)Instantiate(dragonOb, GameObject.FindGameObjectWithTag("Player").gameObject.transform.position, Quaternion.identity);
                                    ((Dragon)copyDragon1.transform.GetComponent(typeof(Dragon))).OnStar3();
                                    ((PlayerSC)copyDragon1.GetComponent(typeof(PlayerSC))).copy = true;
                                    copyDragon1.transform.rigidbody2D.AddForce(new Vector2(-450, -450));
                                    ((PlayerSC)copyDragon1.transform.GetComponent(typeof(PlayerSC))).star3Timer = (((PlayerSC)copyDragon1.transform.GetComponent(typeof(PlayerSC))).star3Timer + 10);
                                    GameObject copyDragon2 = (GameObject)Instantiate(dragonOb, GameObject.FindGameObjectWithTag("Player").gameObject.transform.position, Quaternion.identity);
                                    ((Dragon)copyDragon2.transform.GetComponent(typeof(Dragon))).OnStar3();
                                    ((PlayerSC)copyDragon2.GetComponent(typeof(PlayerSC))).copy = true;
                                    copyDragon2.transform.rigidbody2D.AddForce(new Vector2(450, 450));
                                    ((PlayerSC)copyDragon2.transform.GetComponent(typeof(PlayerSC))).star3Timer = (((PlayerSC)copyDragon2.transform.GetComponent(typeof(PlayerSC))).star3Timer + 10);
                                    anim.SetInteger("status", -1);
                                    yield return new WaitForSeconds(0.2f);
                                    BrickPositioner.SendEmptyAndDestroy();
                                }
                            }
                            break;
                        // The material bricks below break only while dragonScript.status is 6. In
                        // statuses 2, 7 and 8, a contact with them does nothing in this switch.
                        case "Sand(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                // AddScore receives the Sand base value 0. The base values by
                                // material are Sand 0, Soil 1, Rock 2, Red 3, Valcon 4 and Black
                                // 5. Gem variants make a second call with Red 9, Blue 10, Green
                                // 11, Silver 12 or Gold 13.
                                score.AddScore(0);
                                // Per-type counters move only when levelScript.gameStatus is 5. In
                                // other game statuses the brick still breaks and AddScore is still
                                // called, but nothing is tallied.
                                if (levelScript.gameStatus == 5) levelScript.Sand_Number = (levelScript.Sand_Number + 1);
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                // Sand and Soil bricks spawn smoke2. Rock, Red, Valcon and Black
                                // spawn smoke1. Every material plays sound_BrickBreak first.
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        // Bell variants count both the material counter and Bell_Number, make only
                        // the base AddScore call, and pass Bell to ProduceGemAndLove.
                        case "Sand_Bell(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Sand_Bell");
                                score.AddScore(0);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Sand_Number = (levelScript.Sand_Number + 1);
                                    levelScript.Bell_Number = (levelScript.Bell_Number + 1);
                                }
                                ProduceGemAndLove("Bell");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        // Gem variants all follow one shape: two AddScore calls, material and gem
                        // counters under gameStatus 5, ProduceGemAndLove with the gem colour, then
                        // sound, smoke and removal. Sand_Blue, for example, calls AddScore(0) then
                        // AddScore(10) and bumps Sand_Number and BlueGem_Number.
                        case "Sand_Blue(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                score.AddScore(0);
                                score.AddScore(10);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Sand_Number = (levelScript.Sand_Number + 1);
                                    levelScript.BlueGem_Number = (levelScript.BlueGem_Number + 1);
                                }
                                ProduceGemAndLove("Blue");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Sand_Green(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Sand_Green");
                                score.AddScore(0);
                                score.AddScore(11);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Sand_Number = (levelScript.Sand_Number + 1);
                                    levelScript.GreenGem_Number = (levelScript.GreenGem_Number + 1);
                                }
                                ProduceGemAndLove("Green");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Sand_Red(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Sand_Red");
                                score.AddScore(0);
                                score.AddScore(9);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Sand_Number = (levelScript.Sand_Number + 1);
                                    levelScript.RedGem_Number = (levelScript.RedGem_Number + 1);
                                }
                                ProduceGemAndLove("Red");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Sand_Silver(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Sand_Silver");
                                score.AddScore(0);
                                score.AddScore(12);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Sand_Number = (levelScript.Sand_Number + 1);
                                    levelScript.SilverGem_Number = (levelScript.SilverGem_Number + 1);
                                }
                                ProduceGemAndLove("Silver");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Sand_Gold(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Sand_Gold");
                                score.AddScore(0);
                                score.AddScore(13);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Sand_Number = (levelScript.Sand_Number + 1);
                                    levelScript.GoldGem_Number = (levelScript.GoldGem_Number + 1);
                                }
                                ProduceGemAndLove("Gold");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        // Soil bricks use base value 1. Soil_Gold, for instance, passes 1 and then
                        // 13, and counts Soil_Number and GoldGem_Number.
                        case "Soil(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Soil");
                                score.AddScore(1);
                                if (levelScript.gameStatus == 5) levelScript.Soil_Number = (levelScript.Soil_Number + 1);
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Soil_Bell(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Soil_Bell");
                                score.AddScore(1);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Soil_Number = (levelScript.Soil_Number + 1);
                                    levelScript.Bell_Number = (levelScript.Bell_Number + 1);
                                }
                                ProduceGemAndLove("Bell");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Soil_Blue(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Soil_Blue");
                                score.AddScore(1);
                                score.AddScore(10);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Soil_Number = (levelScript.Soil_Number + 1);
                                    levelScript.BlueGem_Number = (levelScript.BlueGem_Number + 1);
                                }
                                ProduceGemAndLove("Blue");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Soil_Green(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Soil_Green");
                                score.AddScore(1);
                                score.AddScore(11);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Soil_Number = (levelScript.Soil_Number + 1);
                                    levelScript.GreenGem_Number = (levelScript.GreenGem_Number + 1);
                                }
                                ProduceGemAndLove("Green");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Soil_Red(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Soil_Red");
                                score.AddScore(1);
                                score.AddScore(9);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Soil_Number = (levelScript.Soil_Number + 1);
                                    levelScript.RedGem_Number = (levelScript.RedGem_Number + 1);
                                }
                                ProduceGemAndLove("Red");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Soil_Silver(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Soil_Silver");
                                score.AddScore(1);
                                score.AddScore(12);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Soil_Number = (levelScript.Soil_Number + 1);
                                    levelScript.SilverGem_Number = (levelScript.SilverGem_Number + 1);
                                }
                                ProduceGemAndLove("Silver");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Soil_Gold(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Soil_Gold");
                                score.AddScore(1);
                                score.AddScore(13);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Soil_Number = (levelScript.Soil_Number + 1);
                                    levelScript.GoldGem_Number = (levelScript.GoldGem_Number + 1);
                                }
                                ProduceGemAndLove("Gold");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        // Rock is the first material to spawn smoke1. Apart from that, its cases
                        // follow the Sand and Soil pattern with 2 as the base AddScore value.
                        case "Rock(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                score.AddScore(2);
                                if (levelScript.gameStatus == 5) levelScript.Rock_Number = (levelScript.Rock_Number + 1);
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Rock_Bell(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Rock_Bell");
                                score.AddScore(2);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Rock_Number = (levelScript.Rock_Number + 1);
                                    levelScript.Bell_Number = (levelScript.Bell_Number + 1);
                                }
                                ProduceGemAndLove("Bell");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Rock_Blue(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Rock_Blue");
                                score.AddScore(2);
                                score.AddScore(10);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Rock_Number = (levelScript.Rock_Number + 1);
                                    levelScript.BlueGem_Number = (levelScript.BlueGem_Number + 1);
                                }
                                ProduceGemAndLove("Blue");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Rock_Green(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Rock_Green");
                                score.AddScore(2);
                                score.AddScore(11);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Rock_Number = (levelScript.Rock_Number + 1);
                                    levelScript.GreenGem_Number = (levelScript.GreenGem_Number + 1);
                                }
                                ProduceGemAndLove("Green");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Rock_Red(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Rock_Red");
                                score.AddScore(2);
                                score.AddScore(9);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Rock_Number = (levelScript.Rock_Number + 1);
                                    levelScript.RedGem_Number = (levelScript.RedGem_Number + 1);
                                }
                                ProduceGemAndLove("Red");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Rock_Silver(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Rock_Silver");
                                score.AddScore(2);
                                score.AddScore(12);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Rock_Number = (levelScript.Rock_Number + 1);
                                    levelScript.SilverGem_Number = (levelScript.SilverGem_Number + 1);
                                }
                                ProduceGemAndLove("Silver");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Rock_Gold(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Rock_Gold");
                                score.AddScore(2);
                                score.AddScore(13);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Rock_Number = (levelScript.Rock_Number + 1);
                                    levelScript.GoldGem_Number = (levelScript.GoldGem_Number + 1);
                                }
                                ProduceGemAndLove("Gold");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        // Red bricks use base value 3. Red_Red passes 3 then 9 and counts
                        // Red_Number and RedGem_Number, which are separate counters despite the
                        // shared colour.
                        case "Red(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Red");
                                score.AddScore(3);
                                if (levelScript.gameStatus == 5) levelScript.Red_Number = (levelScript.Red_Number + 1);
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Red_Bell(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Red_Bell");
                                score.AddScore(3);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Red_Number = (levelScript.Red_Number + 1);
                                    levelScript.Bell_Number = (levelScript.Bell_Number + 1);
                                }
                                ProduceGemAndLove("Bell");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Red_Blue(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Red_Blue");
                                score.AddScore(3);
                                score.AddScore(10);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Red_Number = (levelScript.Red_Number + 1);
                                    levelScript.BlueGem_Number = (levelScript.BlueGem_Number + 1);
                                }
                                ProduceGemAndLove("Blue");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Red_Green(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Red_Green");
                                score.AddScore(3);
                                score.AddScore(11);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Red_Number = (levelScript.Red_Number + 1);
                                    levelScript.GreenGem_Number = (levelScript.GreenGem_Number + 1);
                                }
                                ProduceGemAndLove("Green");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Red_Red(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Red_Red");
                                score.AddScore(3);
                                score.AddScore(9);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Red_Number = (levelScript.Red_Number + 1);
                                    levelScript.RedGem_Number = (levelScript.RedGem_Number + 1);
                                }
                                ProduceGemAndLove("Red");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Red_Silver(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Red_Silver");
                                score.AddScore(3);
                                score.AddScore(12);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Red_Number = (levelScript.Red_Number + 1);
                                    levelScript.SilverGem_Number = (levelScript.SilverGem_Number + 1);
                                }
                                ProduceGemAndLove("Silver");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Red_Gold(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Red_Gold");
                                score.AddScore(3);
                                score.AddScore(13);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Red_Number = (levelScript.Red_Number + 1);
                                    levelScript.GoldGem_Number = (levelScript.GoldGem_Number + 1);
                                }
                                ProduceGemAndLove("Gold");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        // Valcon bricks use base value 4, so Valcon_Silver passes 4 and then 12
                        // and counts Valcon_Number and SilverGem_Number.
                        case "Valcon(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Valcon");
                                score.AddScore(4);
                                if (levelScript.gameStatus == 5) levelScript.Valcon_Number = (levelScript.Valcon_Number + 1);
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Valcon_Bell(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Valcon_Bell");
                                score.AddScore(4);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Valcon_Number = (levelScript.Valcon_Number + 1);
                                    levelScript.Bell_Number = (levelScript.Bell_Number + 1);
                                }
                                ProduceGemAndLove("Bell");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Valcon_Blue(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Valcon_Blue");
                                score.AddScore(4);
                                score.AddScore(10);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Valcon_Number = (levelScript.Valcon_Number + 1);
                                    levelScript.BlueGem_Number = (levelScript.BlueGem_Number + 1);
                                }
                                ProduceGemAndLove("Blue");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Valcon_Green(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Valcon_Green");
                                score.AddScore(4);
                                score.AddScore(11);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Valcon_Number = (levelScript.Valcon_Number + 1);
                                    levelScript.GreenGem_Number = (levelScript.GreenGem_Number + 1);
                                }
                                ProduceGemAndLove("Green");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Valcon_Red(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Valcon_Red");
                                score.AddScore(4);
                                score.AddScore(9);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Valcon_Number = (levelScript.Valcon_Number + 1);
                                    levelScript.RedGem_Number = (levelScript.RedGem_Number + 1);
                                }
                                ProduceGemAndLove("Red");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Valcon_Silver(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Valcon_Silver");
                                score.AddScore(4);
                                score.AddScore(12);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Valcon_Number = (levelScript.Valcon_Number + 1);
                                    levelScript.SilverGem_Number = (levelScript.SilverGem_Number + 1);
                                }
                                ProduceGemAndLove("Silver");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        case "Valcon_Gold(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Valcon_Gold");
                                score.AddScore(4);
                                score.AddScore(13);
                                if (levelScript.gameStatus == 5)
                                {
                                    levelScript.Valcon_Number = (levelScript.Valcon_Number + 1);
                                    levelScript.GoldGem_Number = (levelScript.GoldGem_Number + 1);
                                }
                                ProduceGemAndLove("Gold");
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        // Black has only a plain case, with base value 5 and Black_Number as its
                        // counter. No Black gem or bell name appears anywhere in this method.
                        case "Black(Clone)":
                            if (dragonScript.status == 6 && !Collected)
                            {
                                Collected = true;
                                Debug.Log("get Black");
                                score.AddScore(5);
                                if (levelScript.gameStatus == 5) levelScript.Black_Number = (levelScript.Black_Number + 1);
                                Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
                                Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
                                BrickPositioner.SendEmptyAndDestroy();
                            }
                            break;
                        // The pickups from here on do not need status 6; any gated status lets the
                        // dragon collect them. Bell passes 21 to AddScore and, once its health is
                        // spent, gets animator status -1 and is removed half a second later.
                        case "Bell(Clone)":
                            if (!Collected)
                            {
                                Collected = true;
                                score.AddScore(21);
                                health--;
                                if (health <= 0)
                                {
                                    anim.SetInteger("status", -1);
                                    if (levelScript.gameStatus == 5) levelScript.Bell_Number = (levelScript.Bell_Number + 1);
                                    Instantiate(shiny, gameObject.transform.position, Quaternion.identity);
                                    yield return new WaitForSeconds(0.5f);
                                    BrickPositioner.SendEmptyAndDestroy();
                                }
                            }
                            break;
                        // Love adds one life to both levelScript.dragonLife and playerScript.life
                        // before the health check, so the lives are granted even when the pickup
                        // is not removed. Love_Number rises by one, and only under gameStatus 5.
                        case "Love(Clone)":
                            if (!Collected)
                            {
                                Collected = true;
                                Debug.Log("get Love");
                                score.AddScore(17);
                                levelScript.dragonLife = (levelScript.dragonLife + 1);
                                playerScript.life = (playerScript.life + 1);
                                health--;
                                if (health <= 0)
                                {
                                    if (levelScript.gameStatus == 5) levelScript.Love_Number = (levelScript.Love_Number + 1);
                                    Instantiate(shiny, gameObject.transform.position, Quaternion.identity);
                                    Debug.Log("im here");
                                    yield return new WaitForSeconds(0.5f);
                                    BrickPositioner.SendEmptyAndDestroy();
                                }
                            }
                            break;
                        // Hourglass sets levelScript.isHourglass, which is a different flag from
                        // the isMall_Hourglass set by the Mall_Hourglass item. Its counter rises
                        // only under gameStatus 5.
                        case "Hourglass(Clone)":
                            if (!Collected)
                            {
                                Collected = true;
                                Debug.Log("get Hourglass");
                                score.AddScore(17);
                                levelScript.isHourglass = true;
                                health--;
                                if (health <= 0)
                                {
                                    if (levelScript.gameStatus == 5) levelScript.Hourglass_Number = (levelScript.Hourglass_Number + 1);
                                    Instantiate(shiny, gameObject.transform.position, Quaternion.identity);
                                    anim.SetInteger("status", -1);
                                    yield return new WaitForSeconds(0.5f);
                                    BrickPositioner.SendEmptyAndDestroy();
                                }
                            }
                            break;
                        // Green bricks go straight to their effect methods on dragon contact, in
                        // any gated status, with no Collected test in this switch.
                        case "Green(Clone)": Green_Effect(); break;
                        case "Green_Blue(Clone)": Green_Blue_Effect(); break;
                        case "Green_Green(Clone)": Green_Green_Effect(); break;
                        case "Green_Red(Clone)": Green_Red_Effect(); break;
                        case "Green_Silver(Clone)": Green_Silver_Effect(); break;
                        case "Green_Gold(Clone)": Green_Gold_Effect(); break;
                        case "Green_Bell(Clone)": Green_Bell_Effect(); break;
                    }
                }
            }
        }
    }
}
