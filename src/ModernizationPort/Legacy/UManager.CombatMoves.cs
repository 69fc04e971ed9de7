/*
 * Retunes a unit's combat-move object in place, based on which unit the move belongs to.
 * EditCombatMoves runs a flat series of independent if blocks. Each block matches the unit by
 * comparing UFunctions.ModName of its entity with UFunctions.ModNamify of a unit name, and also
 * needs the move hierarchy to hold a given component type; it then overwrites or scales fields on
 * the first such component. Several blocks can fire in one call, in top-to-bottom order, so when
 * two blocks write the same field the later one wins.
 */
using UModLoader;
using UnityEngine;


namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        /// <summary>
        /// unit, unit.Entity and move are dereferenced by every condition, so none may be null. If
        /// no block matches, move is left as it was. The multiplicative changes compound: a second
        /// call on the same move halves the Parry force again and scales flightForce again, so each
        /// move should pass through here once.
        /// </summary>
        public void EditCombatMoves(GameObject move, int index, Landfall.TABS.Unit unit, Landfall.TABS.LandfallUnitDatabase db)
        {
            // GetComponentInChildren searches move and its children and returns the first match.
            // Its Unity-object-to-bool conversion makes the block skip moves that lack the
            // component. Each repeated call in the body runs a fresh search.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && move.GetComponentInChildren<Parry>())
            {
                // Halves the parry push, e.g. 10 becomes 5.
                move.GetComponentInChildren<Parry>().force *= 0.5f;
                move.GetComponentInChildren<Parry>().soundRef = "Modernization/metalclang";
            }

            // Sets extraRange to 0 and turns on player control. The next block has the same
            // condition and runs straight after, so extraRange ends at 25 and the 0 never survives
            // the call.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower") && move.GetComponentInChildren<ConditionalEvent>())
            {
                move.GetComponentInChildren<ConditionalEvent>().extraRange = 0;
                move.GetComponentInChildren<ConditionalEvent>().controllableByPlayer = true;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower") && move.GetComponentInChildren<ConditionalEvent>()) // maintained range 25
            {
                // The range is written onto the component and also passed as a float to
                // PortRuntime.SetConditionalRange, so both places hold 25.
                move.GetComponentInChildren<ConditionalEvent>().extraRange = 25;
                PortRuntime.SetConditionalRange(move.GetComponentInChildren<ConditionalEvent>(), 25f);
            }

            // Only the presence of a ParticleSystem gates this block, but the tint loop below
            // covers every Renderer under move, not just the particles.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower") && move.GetComponentInChildren<ParticleSystem>()) // Particles, flames of fire
            {
                move.GetComponentInChildren<ParticleSystem>().transform.localScale *= 1;

                foreach (Renderer renderer in move.GetComponentsInChildren<Renderer>())
                {
                    // Renderer.materials hands back this renderer's own material instances, so the
                    // tint stays off other objects that share the source asset.
                    foreach (Material material in renderer.materials)
                    {
                        // The float cast must come before the division. With integer division, 255
                        // / 256 would be 0 and the colour black. As written the channels are about
                        // 0.996, 0.949 and 0.277, and the three-argument Color constructor leaves
                        // alpha at 1.
                        material.color = new Color((float)255 / 256, (float)243 / 256, (float)71 / 256);
                    }
                }

                move.GetComponentInChildren<ParticleSystem>().playbackSpeed *= 1;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Flamethrower") && move.GetComponentInChildren<AudioSource>())
            {
                // Looping keeps the flame sound repeating for as long as the source plays.
                move.GetComponentInChildren<AudioSource>().loop = true;
                move.GetComponentInChildren<AudioSource>().name = "Modernization/flamethrower";
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Riot Police") && move.GetComponentInChildren<DodgeMove>()) // Roll!! 
            {
                // Disabling the component stops Unity from running its update callbacks, while the
                // component stays attached.
                move.GetComponentInChildren<DodgeMove>().enabled = false;
            }

            // Drone wing setup. Flight force is scaled by 1.35 (10 becomes 13.5), leg force is cut
            // to 0.001, and height variance, rotation torque and variation speed are each fixed at
            // 1.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Drone") && move.GetComponentInChildren<Wings>()) // Make wings, useless
            {
                // Zero scale shrinks the transform that holds Wings, and every child of it, to
                // nothing. Only the visual size changes; the component stays enabled and its
                // fields are still set below.
                move.GetComponentInChildren<Wings>().transform.localScale *= 0;

                move.GetComponentInChildren<Wings>().flightForce *= 1.35f;
                move.GetComponentInChildren<Wings>().heightVariance = 1;
                move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                move.GetComponentInChildren<Wings>().rotationTorque = 1;
                move.GetComponentInChildren<Wings>().variationSpeed = 1;
            }

            // RotationSpring is marked stuck, and its drag and gravity are both set to -100.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Drone") && move.GetComponentInChildren<RotationSpring>()) // Balance code which makes the drone rotation method suitable for flying
            {
                move.GetComponentInChildren<RotationSpring>().stuck = true;
                move.GetComponentInChildren<RotationSpring>().drag = -100;
                move.GetComponentInChildren<RotationSpring>().gravity = -100;
            }

            // Both GoToBodyPart flags are switched on for this unit.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Drone") && move.GetComponentInChildren<GoToBodyPart>()) // Aerial targetting & levitation
            {
                move.GetComponentInChildren<GoToBodyPart>().useCenterOfMass = true;
                move.GetComponentInChildren<GoToBodyPart>().setRotation = true;
            }

            // Along with disabling the dodge, its forceMultiplier is reset to 1.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Drone") && move.GetComponentInChildren<DodgeMove>()) // Roll!!
            {
                move.GetComponentInChildren<DodgeMove>().enabled = false;
                move.GetComponentInChildren<DodgeMove>().forceMultiplier = 1;
            }

            // The transport plane uses exactly the same wing values as the drone block, including
            // the 1.35 force scale.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Transport plane") && move.GetComponentInChildren<Wings>()) // Make wings, useless
            {
                move.GetComponentInChildren<Wings>().transform.localScale *= 0;

                move.GetComponentInChildren<Wings>().flightForce *= 1.35f;
                move.GetComponentInChildren<Wings>().heightVariance = 1;
                move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                move.GetComponentInChildren<Wings>().rotationTorque = 1;
                move.GetComponentInChildren<Wings>().variationSpeed = 1;
            }

            // Same RotationSpring values as the drone: stuck, with drag and gravity at -100.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Transport plane") && move.GetComponentInChildren<RotationSpring>()) // Useless Balance code
            {
                move.GetComponentInChildren<RotationSpring>().stuck = true;
                move.GetComponentInChildren<RotationSpring>().drag = -100;
                move.GetComponentInChildren<RotationSpring>().gravity = -100;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Transport plane") && move.GetComponentInChildren<GoToBodyPart>()) // Aerial targetting & levitation
            {
                move.GetComponentInChildren<GoToBodyPart>().useCenterOfMass = true;
                move.GetComponentInChildren<GoToBodyPart>().setRotation = true;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Transport plane") && move.GetComponentInChildren<DodgeMove>()) // Roll!!
            {
                move.GetComponentInChildren<DodgeMove>().enabled = false;
                move.GetComponentInChildren<DodgeMove>().forceMultiplier = 1;
            }

            // Shield block: impulse 0.8, friendly projectiles no longer blocked, and the slice
            // effect fetched from the shared pool by that exact key string.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield") && move.GetComponentInChildren<BlockMove>())
            {
                move.GetComponentInChildren<BlockMove>().blockMoveImpulse = 0.8f;
                move.GetComponentInChildren<BlockMove>().blockFriendlyProjectiles = false;
                move.GetComponentInChildren<BlockMove>().sliceEffect = UModLoader.UPool.MyPool.GetObject("Small Calliber Bullet hit");
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Blitz shield") && move.GetComponentInChildren<Counter>())
            {
                // Counter gets a 0.05 cooldown and a counter value of 2.
                move.GetComponentInChildren<Counter>().cooldown = 0.05f;
                move.GetComponentInChildren<Counter>().counter = 2;
            }

            // Unlike the shield block, this one raises blockPower to 2.1 and leaves
            // blockFriendlyProjectiles at its prefab value.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Tank") && move.GetComponentInChildren<BlockMove>())
            {
                move.GetComponentInChildren<BlockMove>().blockMoveImpulse = 0.8f;
                move.GetComponentInChildren<BlockMove>().blockPower = 2.1f;
                move.GetComponentInChildren<BlockMove>().sliceEffect = UModLoader.UPool.MyPool.GetObject("Small Calliber Bullet hit");
            }

            // Jet wing setup. This differs from the drone in two ways: flightForce is scaled by
            // 3.5 (10 becomes 35), and rotationTorque is 10 instead of 1.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("F16") && move.GetComponentInChildren<Wings>()) // Make wings, useful for aerial roll
            {
                move.GetComponentInChildren<Wings>().transform.localScale *= 0;

                move.GetComponentInChildren<Wings>().flightForce *= 3.5f;
                move.GetComponentInChildren<Wings>().heightVariance = 1;
                move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                move.GetComponentInChildren<Wings>().rotationTorque = 10;
                move.GetComponentInChildren<Wings>().variationSpeed = 1;
            }

            // Only stuck and drag are set here. Gravity keeps the prefab value, unlike the drone
            // and transport plane blocks, which force it to -100.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("F16") && move.GetComponentInChildren<RotationSpring>()) // Balance code for flying
            {
                move.GetComponentInChildren<RotationSpring>().stuck = true;
                move.GetComponentInChildren<RotationSpring>().drag = -100;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("F16") && move.GetComponentInChildren<GoToBodyPart>()) // Aerial targetting & levitation
            {
                move.GetComponentInChildren<GoToBodyPart>().useCenterOfMass = true;
                move.GetComponentInChildren<GoToBodyPart>().setRotation = true;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("F16") && move.GetComponentInChildren<DodgeMove>()) // Roll!!
            {
                move.GetComponentInChildren<DodgeMove>().enabled = false;
            }

            // Same pattern as the previous jet, but flight force is scaled by 1.5 (10 becomes 15).
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("B2 Stealth Bomber") && move.GetComponentInChildren<Wings>()) // Make wings, useful for aerial roll
            {
                move.GetComponentInChildren<Wings>().transform.localScale *= 0;

                move.GetComponentInChildren<Wings>().flightForce *= 1.5f;
                move.GetComponentInChildren<Wings>().heightVariance = 1;
                move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                move.GetComponentInChildren<Wings>().rotationTorque = 10;
                move.GetComponentInChildren<Wings>().variationSpeed = 1;
            }

            // As with the other jets, gravity is left untouched.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("B2 Stealth Bomber") && move.GetComponentInChildren<RotationSpring>()) // Balance code for flying
            {
                move.GetComponentInChildren<RotationSpring>().stuck = true;
                move.GetComponentInChildren<RotationSpring>().drag = -100;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("B2 Stealth Bomber") && move.GetComponentInChildren<GoToBodyPart>()) // Aerial targetting & levitation
            {
                move.GetComponentInChildren<GoToBodyPart>().useCenterOfMass = true;
                move.GetComponentInChildren<GoToBodyPart>().setRotation = true;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("B2 Stealth Bomber") && move.GetComponentInChildren<DodgeMove>()) // Roll!!
            {
                move.GetComponentInChildren<DodgeMove>().enabled = false;
            }

            // Flight force doubles here (10 becomes 20); rotationTorque is again 10.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SR-71 Blackbird") && move.GetComponentInChildren<Wings>()) // Make wings, useful for aerial roll
            {
                move.GetComponentInChildren<Wings>().transform.localScale *= 0;

                move.GetComponentInChildren<Wings>().flightForce *= 2;
                move.GetComponentInChildren<Wings>().heightVariance = 1;
                move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                move.GetComponentInChildren<Wings>().rotationTorque = 10;
                move.GetComponentInChildren<Wings>().variationSpeed = 1;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SR-71 Blackbird") && move.GetComponentInChildren<RotationSpring>()) // Balance code for flying
            {
                move.GetComponentInChildren<RotationSpring>().stuck = true;
                move.GetComponentInChildren<RotationSpring>().drag = -100;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SR-71 Blackbird") && move.GetComponentInChildren<GoToBodyPart>()) // Aerial targetting & levitation
            {
                move.GetComponentInChildren<GoToBodyPart>().useCenterOfMass = true;
                move.GetComponentInChildren<GoToBodyPart>().setRotation = true;
            }

            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("SR-71 Blackbird") && move.GetComponentInChildren<DodgeMove>()) // Roll!!
            {
                move.GetComponentInChildren<DodgeMove>().enabled = false;
            }

            // Helicopter wings use heightVariance 2 instead of 1, and flight force is scaled by
            // 1.15 (10 becomes 11.5). Torque stays at 1.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Attack helicopter") && move.GetComponentInChildren<Wings>()) // Make wings, useful for vertical velocity
            {
                move.GetComponentInChildren<Wings>().transform.localScale *= 0;

                move.GetComponentInChildren<Wings>().flightForce *= 1.15f;
                move.GetComponentInChildren<Wings>().heightVariance = 2;
                move.GetComponentInChildren<Wings>().variationSpeed = 1;
                move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                move.GetComponentInChildren<Wings>().rotationTorque = 1;
            }

            // No RotationSpring or GoToBodyPart block exists for either helicopter, so those
            // components keep their prefab settings.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Attack helicopter") && move.GetComponentInChildren<DodgeMove>()) // Roll!!
            {
                move.GetComponentInChildren<DodgeMove>().enabled = false;
            }

            // Same height variance, variation speed, leg force and torque as the attack helicopter
            // block.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Transport helicopter") && move.GetComponentInChildren<Wings>()) // Make wings, useful for vertical velocity
            {
                move.GetComponentInChildren<Wings>().transform.localScale *= 0;

                move.GetComponentInChildren<Wings>().flightForce *= 1;
                move.GetComponentInChildren<Wings>().heightVariance = 2;
                move.GetComponentInChildren<Wings>().variationSpeed = 1;
                move.GetComponentInChildren<Wings>().legForceMultiplier = 0.001f;
                move.GetComponentInChildren<Wings>().rotationTorque = 1;
            }

            // Last block: only the dodge is turned off for this unit.
            if (UFunctions.ModName(unit.Entity) == UFunctions.ModNamify("Transport helicopter") && move.GetComponentInChildren<DodgeMove>()) // Roll!!
            {
                move.GetComponentInChildren<DodgeMove>().enabled = false;
            }

        }
    }
}
