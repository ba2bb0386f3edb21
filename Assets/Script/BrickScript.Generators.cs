/*
 * Handles what happens when something strikes a brick, using generators that yield WaitForSeconds
 * pauses. CollisionHandler takes a Collision2D and the BrickScript that owns it. Its enumerator
 * checks the dragon's status, then awards candy, power and combo, then picks a per-brick effect
 * from the brick's GameObject name. Along the way it lowers the brick's shared health field and
 * removes the brick through BrickPositioner once health runs out. Treasure bricks pause between
 * reward, pickup and removal, so the enumerator keeps spawned objects and the item index in fields
 * across MoveNext calls. BrickHitGenerator wraps the brick's OnTriggerEnter2D routine so it can be
 * enumerated the same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

public partial class BrickScript : MonoBehaviour
{
    /// <summary>
    /// Finds every active object tagged Copy and destroys it. Unity's Destroy takes effect at the
    /// end of the frame, so these objects still exist for the rest of this frame. An empty array
    /// leaves the loop with nothing to do.
    /// </summary>
    public virtual void DeleteAllCopyDragons()
    {
        GameObject[] objs = GameObject.FindGameObjectsWithTag("Copy");
        int i = 0;
        for (int count = objs.Length; i < count; i++) UnityEngine.Object.Destroy(objs[i]);
    }

    /// <summary>
    /// Empty and virtual, so calling it does nothing unless a subclass overrides it.
    /// </summary>
    public virtual void Main()
    {
    }

    /// <summary>
    /// Holds one collision and its brick so that each GetEnumerator call can start a fresh
    /// CollisionEnumerator over the same pair. Nothing about the hit is applied until that
    /// enumerator is advanced.
    /// </summary>
    [Serializable]
    internal sealed class CollisionHandler : GenericGenerator<WaitForSeconds>
    {
        internal Collision2D Collision;
        internal BrickScript Owner;

        public CollisionHandler(Collision2D coll, BrickScript owner)
        {
            this.Collision = coll;
            this.Owner = owner;
        }

        /// <summary>
        /// Each call returns a new enumerator that starts from the beginning. Enumerating twice
        /// therefore replays the whole hit, including the health decrement.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator() => new BrickScript.CollisionHandler.CollisionEnumerator(Collision, Owner);

        /// <summary>
        /// State machine for a single hit. MoveNext resumes at the state saved by the last Yield: 2
        /// after the treasure's two-second wait, 3 or 4 after the love or hourglass pause, 5 after
        /// the last half-second before removal, and 1 once finished.
        /// </summary>
        [Serializable]
        internal sealed class CollisionEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Copies of the brick's name, taken once in Begin. The long dispatch chain compares
            /// against CurrentName.
            /// </summary>
            internal string ObjectName;
            internal string CurrentName;
            /// <summary>
            /// Reward index returned by GetReward. The value -1 means no item, which sends the
            /// treasure down the love or hourglass path instead.
            /// </summary>
            internal int ItemIndex;
            internal string ItemName;
            /// <summary>
            /// Pickups spawned just before a half-second pause. They are kept here so that states 3
            /// and 4 can destroy the same instances after the wait.
            /// </summary>
            internal GameObject LoveInstance;
            internal GameObject HourglassInstance;
            internal Collision2D Collision;
            internal BrickScript Owner;

            public CollisionEnumerator(Collision2D coll, BrickScript owner)
            {
                this.Collision = coll;
                this.Owner = owner;
            }

            /// <summary>
            /// Dispatches on _state. Any value outside 1 to 5 runs Begin. That is the entry point
            /// for the first call, because this enumerator's own yields only ever store 1 to 5.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // Finished; every later call keeps returning false.
                    case 1:
                        return false;

                    // Resumed after the two-second wait a treasure takes when its health drops to
                    // 1. Sets the brick animator's status to 1 and ends.
                    case 2:
                        Owner.anim.SetInteger("status", 1);
                        return Finish();

                    // Resumed half a second after the love pickup appeared. Removes it, adds 3 to
                    // the player's life, then counts the treasure.
                    case 3:
                        UnityEngine.Object.Destroy(LoveInstance);
                        Owner.playerScript.life = Owner.playerScript.life + 3;
                        return CountTreasure();

                    // Hourglass counterpart of state 3. Removes the pickup and adds 10 to the
                    // player's Timer before counting the treasure.
                    case 4:
                        UnityEngine.Object.Destroy(HourglassInstance);
                        Owner.playerScript.Timer = Owner.playerScript.Timer + 10;
                        return CountTreasure();

                    // Last step of a broken treasure, half a second after CountTreasure. The brick
                    // is removed through its positioner.
                    case 5:
                        Owner.BrickPositioner.SendEmptyAndDestroy();
                        return Finish();

                    default:
                        return Begin();
                }
            }

            /// <summary>
            /// Moves to state 1 and returns false, which ends enumeration at once. Any later
            /// MoveNext lands on case 1 and also returns false.
            /// </summary>
            private bool Finish()
            {
                YieldDefault(1);
                return false;
            }

            /// <summary>
            /// Runs to completion within the first MoveNext for every brick kind except Treasure,
            /// so all of those effects happen with no pause.
            /// </summary>
            private bool Begin()
            {
                // Only dragon status values 2, 6, 7 and 8 let a hit count. Any other status ends
                // the handler before candy, power, combo or the brick itself is touched.
                if (Owner.dragonScript.status != 2 && Owner.dragonScript.status != 6 && Owner.dragonScript.status != 7 && Owner.dragonScript.status != 8)
                {
                    return Finish();
                }

                // Rolls candy when the hitter is the dragon or its clone, the brick is not
                // mid-crack, and its name is not in the listed special kinds. For example
                // Green(Clone) qualifies, but Treasure(Clone) and Ice(Clone) do not.
                if (Collision.gameObject.name == "dragon" || Collision.gameObject.name == "dragon(Clone)") if (!Owner.crackEffect && Owner.gameObject.name != "Treasure(Clone)" && Owner.gameObject.name != "ToxicBall(Clone)" && Owner.gameObject.name != "ThunderBall(Clone)" && Owner.gameObject.name != "Star3(Clone)" && Owner.gameObject.name != "Star2(Clone)" && Owner.gameObject.name != "Star1(Clone)" && Owner.gameObject.name != "Love(Clone)" && Owner.gameObject.name != "Ice(Clone)" && Owner.gameObject.name != "Hourglass(Clone)" && Owner.gameObject.name != "Bumb(Clone)" && Owner.gameObject.name != "Bell(Clone)" && Owner.gameObject.name != "Black(Clone)" && Owner.gameObject.name != "Fan_R(Clone)" && Owner.gameObject.name != "Fan_L(Clone)")
                    Owner.RC.randCandy();
                // Only the object named exactly dragon, not a clone, can spend its stored power.
                // One powerRange is spawned at the brick, and the flag is cleared so the next hit
                // does not spawn another.
                if (Collision.gameObject.name == "dragon" && ((PlayerSC)Collision.gameObject.GetComponent(typeof(PlayerSC))).powerExsit)
                {
                    UnityEngine.Object.Instantiate(Owner.powerRange, Owner.gameObject.transform.position, Quaternion.identity);
                    ((PlayerSC)Collision.gameObject.GetComponent(typeof(PlayerSC))).powerExsit = false;
                }
                // Combo grows for dragon or clone hits on any brick that is not cracking, except
                // Black and the two fans. Special kinds such as Treasure or Ice therefore add to
                // the combo even though they give no candy.
                if (Collision.gameObject.name == "dragon" || Collision.gameObject.name == "dragon(Clone)") if (!Owner.crackEffect && Owner.gameObject.name != "Black(Clone)" && Owner.gameObject.name != "Fan_R(Clone)" && Owner.gameObject.name != "Fan_L(Clone)")
                    Owner.playerScript.comboNumber = Owner.playerScript.comboNumber + 1;
                // The name is read once, and the chain below tests it in order; the first match
                // wins. A name with no branch here, such as Star1(Clone), falls through to the
                // final Finish with only the steps above applied.
                ObjectName = Owner.gameObject.name;
                CurrentName = ObjectName;
                // Plain brick kinds hand the rest of the hit to the matching Owner method and end.
                // Nothing further is done for them here.
                if (CurrentName == "Green(Clone)")
                {
                    Owner.Green_Effect();
                    return Finish();
                }

                if (CurrentName == "Green_Blue(Clone)")
                {
                    Owner.Green_Blue_Effect();
                    return Finish();
                }

                if (CurrentName == "Green_Green(Clone)")
                {
                    Owner.Green_Green_Effect();
                    return Finish();
                }

                if (CurrentName == "Green_Red(Clone)")
                {
                    Owner.Green_Red_Effect();
                    return Finish();
                }

                if (CurrentName == "Green_Silver(Clone)")
                {
                    Owner.Green_Silver_Effect();
                    return Finish();
                }

                if (CurrentName == "Green_Gold(Clone)")
                {
                    Owner.Green_Gold_Effect();
                    return Finish();
                }

                if (CurrentName == "Green_Bell(Clone)")
                {
                    Owner.Green_Bell_Effect();
                    return Finish();
                }

                if (CurrentName == "Sand(Clone)")
                {
                    Owner.Sand_Effect();
                    return Finish();
                }

                if (CurrentName == "Soil(Clone)")
                {
                    Owner.Soil_Effect();
                    return Finish();
                }

                if (CurrentName == "Rock(Clone)")
                {
                    Owner.Rock_Effect();
                    return Finish();
                }

                if (CurrentName == "Red(Clone)")
                {
                    Owner.Red_Effect();
                    return Finish();
                }

                if (CurrentName == "Valcon(Clone)")
                {
                    Owner.Valcon_Effect();
                    return Finish();
                }

                // Black bricks get no effect. The candy and combo checks above already skip them
                // too.
                if (CurrentName == "Black(Clone)")
                {
                    return Finish();
                }

                if (CurrentName == "Sand_Blue(Clone)")
                {
                    Owner.Sand_Blue_Effect();
                    return Finish();
                }

                if (CurrentName == "Sand_Green(Clone)")
                {
                    Owner.Sand_Green_Effect();
                    return Finish();
                }

                if (CurrentName == "Sand_Red(Clone)")
                {
                    Owner.Sand_Red_Effect();
                    return Finish();
                }

                if (CurrentName == "Sand_Silver(Clone)")
                {
                    Owner.Sand_Silver_Effect();
                    return Finish();
                }

                if (CurrentName == "Sand_Gold(Clone)")
                {
                    Owner.Sand_Gold_Effect();
                    return Finish();
                }

                if (CurrentName == "Soil_Blue(Clone)")
                {
                    Owner.Soil_Blue_Effect();
                    return Finish();
                }

                if (CurrentName == "Soil_Green(Clone)")
                {
                    Owner.Soil_Green_Effect();
                    return Finish();
                }

                if (CurrentName == "Soil_Red(Clone)")
                {
                    Owner.Soil_Red_Effect();
                    return Finish();
                }

                if (CurrentName == "Soil_Silver(Clone)")
                {
                    Owner.Soil_Silver_Effect();
                    return Finish();
                }

                if (CurrentName == "Soil_Gold(Clone)")
                {
                    Owner.Soil_Gold_Effect();
                    return Finish();
                }

                if (CurrentName == "Rock_Blue(Clone)")
                {
                    Owner.Rock_Blue_Effect();
                    return Finish();
                }

                if (CurrentName == "Rock_Green(Clone)")
                {
                    Owner.Rock_Green_Effect();
                    return Finish();
                }

                if (CurrentName == "Rock_Red(Clone)")
                {
                    Owner.Rock_Red_Effect();
                    return Finish();
                }

                if (CurrentName == "Rock_Silver(Clone)")
                {
                    Owner.Rock_Silver_Effect();
                    return Finish();
                }

                if (CurrentName == "Rock_Gold(Clone)")
                {
                    Owner.Rock_Gold_Effect();
                    return Finish();
                }

                if (CurrentName == "Red_Blue(Clone)")
                {
                    Owner.Red_Blue_Effect();
                    return Finish();
                }

                if (CurrentName == "Red_Green(Clone)")
                {
                    Owner.Red_Green_Effect();
                    return Finish();
                }

                if (CurrentName == "Red_Red(Clone)")
                {
                    Owner.Red_Red_Effect();
                    return Finish();
                }

                if (CurrentName == "Red_Silver(Clone)")
                {
                    Owner.Red_Silver_Effect();
                    return Finish();
                }

                if (CurrentName == "Red_Gold(Clone)")
                {
                    Owner.Red_Gold_Effect();
                    return Finish();
                }

                if (CurrentName == "Valcon_Blue(Clone)")
                {
                    Owner.Valcon_Blue_Effect();
                    return Finish();
                }

                if (CurrentName == "Valcon_Green(Clone)")
                {
                    Owner.Valcon_Green_Effect();
                    return Finish();
                }

                if (CurrentName == "Valcon_Red(Clone)")
                {
                    Owner.Valcon_Red_Effect();
                    return Finish();
                }

                if (CurrentName == "Valcon_Silver(Clone)")
                {
                    Owner.Valcon_Silver_Effect();
                    return Finish();
                }

                if (CurrentName == "Valcon_Gold(Clone)")
                {
                    Owner.Valcon_Gold_Effect();
                    return Finish();
                }

                // Treasure is the only kind that can pause, so it leaves Begin through
                // BreakTreasure instead of Finish.
                if (CurrentName == "Treasure(Clone)")
                {
                    return BreakTreasure();
                }

                // ThunderBall, ToxicBall and Bumb share one pattern: each hit costs 1 health. The
                // first hit that leaves health at 0 or below sets Collected, scores, spawns the
                // blast and sound, counts it, and removes the brick. Collected stops a later hit
                // on an already spent brick from paying out again.
                if (CurrentName == "ThunderBall(Clone)")
                {
                    Owner.health = Owner.health - 1;
                    if (Owner.health <= 0 && !Owner.Collected)
                    {
                        Owner.Collected = true;
                        Debug.Log("get ThunderBall");
                        Owner.score.AddScore(14);
                        UnityEngine.Object.Instantiate(Owner.laser, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_LaserBomb, Owner.gameObject.transform.position, Quaternion.identity);
                        // Level counters change only while gameStatus is 5; in any other status
                        // the blast still happens but is not counted.
                        if (Owner.levelScript.gameStatus == 5) Owner.levelScript.ThunderBall_Number = Owner.levelScript.ThunderBall_Number + 1;
                        Owner.BrickPositioner.SendEmptyAndDestroy();
                    }
                }
                else if (CurrentName == "ToxicBall(Clone)")
                {
                    Owner.health = Owner.health - 1;
                    if (Owner.health <= 0 && !Owner.Collected)
                    {
                        Owner.Collected = true;
                        Debug.Log("get ToxicBall");
                        Owner.score.AddScore(15);
                        UnityEngine.Object.Instantiate(Owner.toxicRange, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.PoisonBomb, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_ToxicBallBomb, Owner.gameObject.transform.position, Quaternion.identity);
                        if (Owner.levelScript.gameStatus == 5) Owner.levelScript.ToxicBall_Number = Owner.levelScript.ToxicBall_Number + 1;
                        Owner.BrickPositioner.SendEmptyAndDestroy();
                    }
                }
                else if (CurrentName == "Bumb(Clone)")
                {
                    Owner.health = Owner.health - 1;
                    if (Owner.health <= 0 && !Owner.Collected)
                    {
                        Owner.Collected = true;
                        Debug.Log("get Bumb");
                        Owner.score.AddScore(16);
                        UnityEngine.Object.Instantiate(Owner.bumbRange, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.bigbumb, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_Bomb, Owner.gameObject.transform.position, Quaternion.identity);
                        if (Owner.levelScript.gameStatus == 5) Owner.levelScript.Bumb_Number = Owner.levelScript.Bumb_Number + 1;
                        Owner.BrickPositioner.SendEmptyAndDestroy();
                    }
                }
                else if (CurrentName == "Sand_Bell(Clone)")
                {

                    // Bell bricks break like their base material and also produce a Bell pickup
                    // through ProduceGemAndLove. Setting isTrigger stops the collider from
                    // physically blocking anything while the brick is being removed.
                    Owner.health = Owner.health - 1;
                    if (Owner.health <= 0 && !Owner.Collected)
                    {
                        Owner.Collected = true;
                        Debug.Log("get Sand_Bell");
                        Owner.score.AddScore(0);
                        Owner.collider2D.isTrigger = true;
                        Owner.ProduceGemAndLove("Bell");
                        UnityEngine.Object.Instantiate(Owner.smoke2, Owner.gameObject.transform.position, Quaternion.identity);
                        // Unlike the other bell kinds, this branch stores the spawned sound
                        // instance back into sound_BrickBreak, replacing the reference the field
                        // held before.
                        Owner.sound_BrickBreak = (GameObject)UnityEngine.Object.Instantiate(Owner.sound_BrickBreak, Owner.gameObject.transform.position, Quaternion.identity);
                        if (Owner.levelScript.gameStatus == 5)
                        {
                            // Both the material counter and the Bell counter rise for one broken
                            // bell brick.
                            Owner.levelScript.Sand_Number = Owner.levelScript.Sand_Number + 1;
                            Owner.levelScript.Bell_Number = Owner.levelScript.Bell_Number + 1;
                        }

                        Owner.BrickPositioner.SendEmptyAndDestroy();
                    }
                }
                else if (CurrentName == "Soil_Bell(Clone)")
                {

                    Owner.health = Owner.health - 1;
                    // At health 1 the brick shows its crack: smoke, the crack sound and break
                    // animation status 4. For example, starting from health 2, the first hit
                    // cracks it and the second collects it.
                    if (Owner.health == 1)
                    {
                        UnityEngine.Object.Instantiate(Owner.smoke2, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickCrack, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.anim_child_break.SetInteger("status", 4);
                    }

                    if (Owner.health <= 0 && !Owner.Collected)
                    {
                        Owner.Collected = true;
                        Debug.Log("get Soil_Bell");
                        Owner.score.AddScore(1);
                        Owner.collider2D.isTrigger = true;
                        Owner.ProduceGemAndLove("Bell");
                        UnityEngine.Object.Instantiate(Owner.smoke2, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickBreak, Owner.gameObject.transform.position, Quaternion.identity);
                        if (Owner.levelScript.gameStatus == 5)
                        {
                            Owner.levelScript.Soil_Number = Owner.levelScript.Soil_Number + 1;
                            Owner.levelScript.Bell_Number = Owner.levelScript.Bell_Number + 1;
                        }

                        Owner.BrickPositioner.SendEmptyAndDestroy();
                    }
                }
                else if (CurrentName == "Rock_Bell(Clone)")
                {

                    Owner.health = Owner.health - 1;
                    // Crack stages follow health: 2 sets break status 3 and 1 sets status 4. These
                    // are separate ifs, but only one can match on a given hit.
                    if (Owner.health == 2)
                    {
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickCrack, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.anim_child_break.SetInteger("status", 3);
                    }

                    if (Owner.health == 1)
                    {
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickCrack, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.anim_child_break.SetInteger("status", 4);
                    }

                    if (Owner.health <= 0 && !Owner.Collected)
                    {
                        Owner.Collected = true;
                        Debug.Log("get Rock_Bell");
                        Owner.score.AddScore(2);
                        Owner.collider2D.isTrigger = true;
                        Owner.ProduceGemAndLove("Bell");
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickBreak, Owner.gameObject.transform.position, Quaternion.identity);
                        if (Owner.levelScript.gameStatus == 5)
                        {
                            Owner.levelScript.Rock_Number = Owner.levelScript.Rock_Number + 1;
                            Owner.levelScript.Bell_Number = Owner.levelScript.Bell_Number + 1;
                        }

                        Owner.BrickPositioner.SendEmptyAndDestroy();
                    }
                }
                else if (CurrentName == "Red_Bell(Clone)")
                {
                    Owner.health = Owner.health - 1;
                    // Here the stages form a single else-if chain, and collection needs health to
                    // land exactly on 0. Starting from 4, hits leave 3, 2, 1 and 0, showing break
                    // statuses 2, 3 and 4 before the fourth hit collects. A brick whose health is
                    // already negative gets nothing.
                    if (Owner.health == 3)
                    {
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickCrack, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.anim_child_break.SetInteger("status", 2);
                    }
                    else if (Owner.health == 2)
                    {
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickCrack, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.anim_child_break.SetInteger("status", 3);
                    }

                    else if (Owner.health == 1)
                    {
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickCrack, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.anim_child_break.SetInteger("status", 4);
                    }

                    else if (Owner.health == 0 && !Owner.Collected)
                    {
                        Owner.Collected = true;
                        Debug.Log("get Red_Bell");
                        Owner.score.AddScore(3);
                        Owner.collider2D.isTrigger = true;
                        Owner.ProduceGemAndLove("Bell");
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickBreak, Owner.gameObject.transform.position, Quaternion.identity);
                        if (Owner.levelScript.gameStatus == 5)
                        {
                            Owner.levelScript.Red_Number = Owner.levelScript.Red_Number + 1;
                            Owner.levelScript.Bell_Number = Owner.levelScript.Bell_Number + 1;
                        }

                        Owner.BrickPositioner.SendEmptyAndDestroy();
                    }
                }
                else if (CurrentName == "Valcon_Bell(Clone)")
                {
                    Owner.health = Owner.health - 1;
                    // Adds a first stage at health 4, with break status 1, ahead of the same chain
                    // used by Red_Bell. Starting from 5, five hits go through statuses 1 to 4 and
                    // then collect at exactly 0.
                    if (Owner.health == 4)
                    {
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickCrack, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.anim_child_break.SetInteger("status", 1);
                    }

                    if (Owner.health == 3)
                    {
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickCrack, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.anim_child_break.SetInteger("status", 2);
                    }

                    else if (Owner.health == 2)
                    {
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickCrack, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.anim_child_break.SetInteger("status", 3);
                    }

                    else if (Owner.health == 1)
                    {
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickCrack, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.anim_child_break.SetInteger("status", 4);
                    }

                    else if (Owner.health == 0 && !Owner.Collected)
                    {
                        Owner.Collected = true;
                        Debug.Log("get Valcon_Bell");
                        Owner.score.AddScore(4);
                        Owner.collider2D.isTrigger = true;
                        Owner.ProduceGemAndLove("Bell");
                        UnityEngine.Object.Instantiate(Owner.smoke1, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_BrickBreak, Owner.gameObject.transform.position, Quaternion.identity);
                        if (Owner.levelScript.gameStatus == 5)
                        {
                            Owner.levelScript.Valcon_Number = Owner.levelScript.Valcon_Number + 1;
                            Owner.levelScript.Bell_Number = Owner.levelScript.Bell_Number + 1;
                        }

                        Owner.BrickPositioner.SendEmptyAndDestroy();
                    }
                }
                else if (CurrentName == "Ice(Clone)")
                {

                    // Ice scores and spawns its break effect without writing a log line. It is
                    // counted only while gameStatus is 5.
                    Owner.health = Owner.health - 1;
                    if (Owner.health <= 0 && !Owner.Collected)
                    {
                        Owner.Collected = true;
                        Owner.score.AddScore(6);
                        if (Owner.levelScript.gameStatus == 5) Owner.levelScript.Ice_Number = Owner.levelScript.Ice_Number + 1;
                        UnityEngine.Object.Instantiate(Owner.icebreak, Owner.gameObject.transform.position, Quaternion.identity);
                        Owner.BrickPositioner.SendEmptyAndDestroy();
                    }
                }
                else if (CurrentName == "GunPowder(Clone)")
                {

                    // Same blast pattern as Bumb, but it uses explosiveRange as the area object
                    // and its own score argument.
                    Owner.health = Owner.health - 1;
                    if (Owner.health <= 0 && !Owner.Collected)
                    {
                        Owner.Collected = true;
                        Debug.Log("get GunPowder");
                        Owner.score.AddScore(7);
                        UnityEngine.Object.Instantiate(Owner.explosiveRange, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.bigbumb, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.sound_Bomb, Owner.gameObject.transform.position, Quaternion.identity);
                        if (Owner.levelScript.gameStatus == 5) Owner.levelScript.GunPowder_Number = Owner.levelScript.GunPowder_Number + 1;
                        Owner.BrickPositioner.SendEmptyAndDestroy();
                    }
                }

                // Reached by the health-counting kinds on every hit, spent or not, and by any name
                // with no branch. Ends the handler.
                return Finish();
            }

            /// <summary>
            /// Each hit costs 1 health. Landing on 1 pauses two seconds before state 2 changes the
            /// animator, and any other positive value just ends. At 0 or below the treasure pays
            /// out. For example, from 3 the hits leave 2 (nothing), 1 (pause), then 0 (reward).
            /// </summary>
            private bool BreakTreasure()
            {
                Owner.health = Owner.health - 1;
                if (Owner.health == 1)
                {
                    return Yield(2, new WaitForSeconds(2));
                }

                if (Owner.health > 0)
                {
                    return Finish();
                }

                // The payout scores, plays the treasure sound and makes the collider a trigger
                // before asking eventScript for a reward for the current stage.
                Owner.score.AddScore(25);
                UnityEngine.Object.Instantiate(Owner.sound_Treasure, Owner.gameObject.transform.position, Quaternion.identity);
                Owner.collider2D.isTrigger = true;
                ItemIndex = Owner.eventScript.GetReward(Owner.levelScript.stage);
                if (ItemIndex != -1)
                {
                    Owner.ProduceItem(ItemIndex);
                    // Builds the item name from item0 plus the index padded to two digits: index 7
                    // gives item007 and index 12 gives item012.
                    ItemName = "item0" + string.Format("{0:00}", ItemIndex);
                    Owner.levelScript.gainItem.Add(ItemName);
                }
                if (ItemIndex == -1)
                {
                    // With no item, lifeLimited chooses a love pickup worth 3 life; otherwise an
                    // hourglass worth 10 Timer is spawned, and its level counter grows by 50. Both
                    // pause half a second so the pickup is visible before state 3 or 4 removes it.
                    if (Owner.levelScript.lifeLimited)
                    {
                        if (Owner.levelScript.gameStatus == 5) Owner.levelScript.Love_Number = Owner.levelScript.Love_Number + 1;
                        LoveInstance = (GameObject)UnityEngine.Object.Instantiate(Owner.love, Owner.gameObject.transform.position, Quaternion.identity);
                        UnityEngine.Object.Instantiate(Owner.shiny, Owner.gameObject.transform.position, Quaternion.identity);
                        return Yield(3, new WaitForSeconds(.5f));
                    }

                    if (Owner.levelScript.gameStatus == 5) Owner.levelScript.Hourglass_Number = Owner.levelScript.Hourglass_Number + 50;
                    HourglassInstance = (GameObject)UnityEngine.Object.Instantiate(Owner.hourglass, Owner.gameObject.transform.position, Quaternion.identity);
                    UnityEngine.Object.Instantiate(Owner.shiny, Owner.gameObject.transform.position, Quaternion.identity);
                    return Yield(4, new WaitForSeconds(.5f));
                }

                // gotItem lets listMyItem receive the index at most once per brick. gainItem above
                // receives the name on every payout.
                if (!Owner.gotItem)
                {
                    Owner.levelScript.listMyItem.Add(ItemIndex);
                    Owner.gotItem = true;
                }

                return CountTreasure();
            }

            /// <summary>
            /// Shared by the item path and both pickup paths. Counts the treasure unless the game
            /// is over, sets animator status -1, and waits half a second before state 5 removes the
            /// brick.
            /// </summary>
            private bool CountTreasure()
            {
                if (!Owner.levelScript.isGameOver) Owner.levelScript.Treasure_Number = Owner.levelScript.Treasure_Number + 1;
                Owner.anim.SetInteger("status", -1);
                return Yield(5, new WaitForSeconds(.5f));
            }
        }
    }

    [Serializable]
    internal sealed partial class BrickHitGenerator : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Keeps the trigger collider and its brick so that each GetEnumerator call can wrap a
        /// fresh trigger routine for the same pair.
        /// </summary>
        internal Collider2D Collider;
        internal BrickScript Owner;

        public BrickHitGenerator(Collider2D other, BrickScript owner)
        {
            this.Collider = other;
            this.Owner = owner;
        }

        /// <summary>
        /// Each call makes a new wrapper. The routine inside it is only created on that wrapper's
        /// first MoveNext.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator() => new BrickScript.BrickHitGenerator.BrickHitEnumerator(Collider, Owner);

        [Serializable]
        internal sealed partial class BrickHitEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            internal string ScratchText1;
            internal string ScratchText2;
            internal string ScratchText3;
            internal string ScratchText4;
            internal string ScratchText5;
            internal string ScratchText6;
            internal string ScratchText7;
            internal string ScratchText8;
            internal GameObject ScratchObject1;
            internal GameObject ScratchObject2;
            internal GameObject ScratchObject3;
            internal GameObject ScratchObject4;
            internal GameObject ScratchObject5;
            internal GameObject ScratchObject6;
            internal GameObject ScratchObject7;
            internal string ScratchText9;
            internal GameObject ScratchObject8;
            internal GameObject ScratchObject9;
            internal Collider2D Other;
            internal BrickScript Owner;

            public BrickHitEnumerator(Collider2D other, BrickScript owner)
            {
                this.Other = other;
                this.Owner = owner;
            }

            /// <summary>
            /// Inner routine from OnTriggerEnter2D. It is created lazily, so none of its code runs
            /// before the first MoveNext.
            /// </summary>
            internal IEnumerator Handler;

            public override bool MoveNext()
            {
                // The null check makes the routine start once; every later call keeps advancing
                // the same Handler.
                if (Handler == null) Handler = Owner.OnTriggerEnter2D(Other);
                // Ends together with the inner routine, returning false as soon as it has no more
                // steps.
                if (!Handler.MoveNext()) return false;
                // Each inner step is passed on as the current value. The as cast turns any yielded
                // object that is not a WaitForSeconds into null. State 1 is stored, but this
                // MoveNext never reads it, because progress is tracked inside Handler.
                return Yield(1, Handler.Current as WaitForSeconds);
            }
        }
    }
}
