/*
 * Turns one typed line into player input on the loaded scene and returns a one-line answer. The
 * words are checked against a table of command names and word counts. wait is handled first
 * because its argument is a number. Other commands find their object among all scene objects,
 * drive the Engine's pointer or SendMessage, and step frames so scripts react before the answer;
 * show reads components through Describe.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Turns one typed command into the player's input on the running game and answers it:
    /// tap NAME, drag NAME TARGET, send NAME MESSAGE [ARG], wait SECONDS, show NAME.
    /// </summary>
    public static class Player
    {
        /// <summary>Frames a drag takes to move from the object to the target.</summary>
        const int DragFrames = 10;

        public static string Execute(string line)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return null;
            }
            // Invariant culture makes 0.5 parse in any locale. If the number fails to parse, a
            // two-word wait is not in the table below and gets the usage text.
            if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
            {
                // Run steps 0.02 s frames until the clock is within 1e-4 of the end. So wait 0.03
                // runs two frames, 0.04 s, while the answer still says 0.03.
                Engine.Run(seconds);
                return $"waited {seconds.ToString(CultureInfo.InvariantCulture)} s";
            }
            var usage = new[] { ("tap", 2), ("drag", 3), ("send", 3), ("send", 4), ("show", 2) };
            if (!usage.Contains((words[0], words.Length)))
            {
                return "commands: tap NAME, drag NAME TARGET, send NAME MESSAGE [ARG], wait SECONDS, show NAME";
            }
            // The scene list includes inactive objects, so show finds hidden ones; with duplicate
            // names the first created wins.
            var o = Engine.scene.FirstOrDefault(g => g.name == words[1]);
            if (o == null)
            {
                return $"no object named {words[1]}";
            }
            switch (words[0])
            {
                case "tap":
                    // Press and Release only set flags: each Step delivers OnMouseDown, then
                    // OnMouseUp, to the object's enabled scripts, and nothing if the object is
                    // inactive.
                    Engine.Press(o);
                    Engine.Step();
                    Engine.Release();
                    Engine.Step();
                    return $"tapped {o.name}";
                case "drag":
                    var target = Engine.scene.FirstOrDefault(g => g.name == words[2]);
                    if (target == null)
                    {
                        return $"no object named {words[2]}";
                    }
                    // The endpoints are taken once, so the pointer ends on the target's starting
                    // position even if scripts move either object.
                    Vector3 from = o.transform.position, to = target.transform.position;
                    Engine.Press(o);
                    Engine.Step();
                    // Fractions run 0.1 to 1.0, so from x 0 to x 10 the pointer sits at 1, 2, ...,
                    // 10 over ten OnMouseDrag frames; with the press and release the drag takes 12
                    // frames.
                    for (int i = 1; i <= DragFrames; i++)
                    {
                        Engine.MovePointer(Vector3.Lerp(from, to, (float)i / DragFrames));
                        Engine.Step();
                    }
                    Engine.Release();
                    Engine.Step();
                    return $"dragged {o.name} to {target.name}";
                case "send":
                    // The argument stays a string: a receiver without a parameter ignores it, and
                    // no receiver only logs to standard error.
                    o.SendMessage(words[2], words.Length == 4 ? words[3] : null);
                    Engine.Step();
                    return $"sent {words[2]} to {o.name}";
                default:
                    return Describe(o);
            }
        }

        /// <summary>One line: active, position, scale, rotation and what the object's components hold.</summary>
        public static string Describe(GameObject o)
        {
            var t = o.transform;
            var line = $"{o.name}: active {o.activeInHierarchy}, position {t.position}, scale {t.localScale}, rotation {t.eulerAngles}";
            var sprite = o.GetComponent<tk2dSprite>();
            if (sprite != null)
            {
                // Alpha keeps up to three decimals, so 1 prints as 1; the frame name is the entry
                // at spriteId.
                line += $", alpha {sprite.color.a.ToString("0.###", CultureInfo.InvariantCulture)}, sprite {sprite.spriteNames[sprite.spriteId]}";
            }
            var renderer = o.GetComponent<Renderer>();
            if (renderer != null)
            {
                line += $", order {renderer.sortingOrder}";
            }
            var button = o.GetComponent<tk2dButton>();
            if (button != null)
            {
                line += $", button {(button.enabled ? "enabled" : "disabled")}";
            }
            var audio = o.GetComponent<AudioSource>();
            var particles = o.GetComponent<ParticleSystem>();
            if (audio != null || particles != null)
            {
                line += $", playing {(audio != null ? audio.isPlaying : particles.isPlaying)}";
            }
            return line;
        }
    }
}
