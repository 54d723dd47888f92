/*
 * Builds each of four scenes in code when the Engine loads its build index. Register wraps every
 * builder so the load also prints its level. Each builder first sets the shared frames array,
 * which Sprite reads to fill every sprite's name list. It then creates objects through helpers
 * that stack: Obj places a GameObject, Renderer and Sprite add components, and Button points a
 * tk2dButton at the scene's script object. Many parts start at alpha 0, at zero scale or inactive,
 * and nested objects take positions local to their parent.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Builds the game's four scenes in code, in place of engine scene files: every object the
    /// scripts look up, with the components they ask for and the starting state their comments
    /// give. No art: sprites only keep a colour and a frame name.
    /// </summary>
    public static class Scenes
    {
        /// <summary>The sprite names of the scene being built; each sprite's own name is its frame 0.</summary>
        static string[] frames = new string[0];

        /// <summary>Registers the scenes by build index; each load prints "level N".</summary>
        public static void Register()
        {
            // Array order is the build index: Title 0, Selection 1, DrinkTruck 2, CupcakeTruck 3.
            Action[] builders = { Title, Selection, DrinkTruck, CupcakeTruck };
            for (int i = 0; i < builders.Length; i++)
            {
                // A copy for each pass: a lambda capturing i would see 4 after the loop and index
                // past the array.
                int level = i;
                Engine.RegisterScene(level, () =>
                {
                    builders[level]();
                    // Printed after the objects exist; their scripts' Start runs only in the next
                    // Step.
                    Console.WriteLine($"level {level}");
                });
            }
        }

        static void Title()
        {
            frames = new string[0];
            var menu = new GameObject("MainMenu");
            menu.AddComponent<MainMenu>();
            // playBtn sits at (0, -2) and sends the message playBtn to the MainMenu object.
            var play = Button(Sprite("playBtn", null, 0, -2), menu);
            play.AddComponent<BoxCollider>();
            // Zero scale gives its renderer an empty bounds box at its position.
            play.transform.localScale = new Vector3(0, 0, 0);
            Sprite("Cheff", null, -8, -1);
        }

        static void Selection()
        {
            frames = new string[0];
            var selection = new GameObject("Selection");
            selection.AddComponent<SelectionScript>();
            // Plain objects made buttons: they send rect1 and rect2 to the Selection object.
            Button(Obj("rect1", null, -3, 0), selection);
            Button(Obj("rect2", null, 3, 0), selection);
            Sprite("i1", null, -3, 1.5f, 0);
            Sprite("i2", null, 3, 1.5f, 0);
            Obj("Text", null, 0, 6);
            Obj("DrinkTruck", null, -1, -1);
            Obj("cupcakeTruck", null, 1, -1);
            Components<AudioSource>(null, "SelectionSound");
        }

        static void DrinkTruck()
        {
            // These names follow each sprite's own name in this scene, so every list has 19
            // entries: spriteId 0 is the sprite's name, 1 is customers_03.
            frames = new[] { "customers_03", "customers_04", "customers_05", "customers_0_03", "customers_0_04",
                "text (1)", "text (2)", "text (3)", "text (5)", "recipe_02", "recipe_11", "recipes_02", "recipes_05",
                "recipes_08", "straws (1)", "straws (2)", "straws (4)", "straws (6)" };
            var drinks = new GameObject("Drinks");
            drinks.AddComponent<DrinkScript>();
            // Drinks stays at the origin, so positions under it equal world positions;
            // deactivating it would make activeInHierarchy false for every child.
            var d = drinks.transform;
            // The drop targets: rect1 over the jug, rect2 over the glass's serving place.
            Renderer(Obj("rect1", d, 2.5f, 0.6f)).transform.localScale = new Vector3(1.4f, 1.8f, 1);
            // With scale 1.2 by 1.6, Renderer.bounds is centred on (-2.33, 0.4), spanning x -2.93
            // to -1.73 and y -0.4 to 1.2.
            Renderer(Obj("rect2", d, -2.33f, 0.4f)).transform.localScale = new Vector3(1.2f, 1.6f, 1);
            foreach (var name in new[] { "i1", "i2", "i4", "i5", "i7", "i8", "cloud", "cloudText", "cloudText1", "recipe" })
            {
                Sprite(name, d, 0, 3, 0);
            }
            Sprite("customer1", d, -7.5f, -0.39f);
            // Children of jugg are placed relative to (2.6, 0.8): appleshake ends at world (2.6,
            // 0.6).
            var jugg = Renderer(Obj("jugg", d, 2.6f, 0.8f)).transform;
            // Zero y scale: this shake starts with no height.
            Sprite("appleshake", jugg, 0, -0.2f).transform.localScale = new Vector3(0.75f, 0, 1);
            foreach (var name in new[] { "mangoShake", "ChocolateShake", "VanillaShake", "StrawberryShake" })
            {
                Sprite(name, jugg, 0, -0.2f, 0);
            }
            // juggCap is at world (2.6, 1.7) and sends juggCap to the Drinks object.
            Button(Sprite("juggCap", jugg, 0, 0.9f), drinks);
            Button(Sprite("button", d, 3.9f, -0.6f), drinks);
            // Starts transparent with its button disabled, which show reports.
            Button(Sprite("nextBtn", d, 5, -3, 0), drinks).GetComponent<tk2dButton>().enabled = false;
            // The mango pieces lie in their crate, which the mango order's jug positions count from.
            var mangoCrate = Sprite("mangoCrate", d, -5.7f, -3).transform;
            // Positions count from the crate at (-5.7, -3): m1, m2 and m3 land at world x -5.4,
            // -5.0 and -4.6, y -2.4.
            Row(mangoCrate, 0.3f, 0.6f, 1, "m1", "m2", "m3");
            Sprite("chocolateCrate", d, -3.4f, -3);
            Row(d, -3.6f, -2.4f, 1, "c1", "c2");
            Sprite("vanillaCrate", d, -1.4f, -3);
            Row(d, -1.6f, -2.4f, 1, "v1", "v2");
            // The crates of the last three orders wait off screen, their pieces hidden.
            Obj("appleCrate", d, -9, -3);
            Obj("strawberryCrate", d, 0, -6);
            Obj("bananaCrate", d, 9, -3);
            Row(d, -3.5f, -2, 0, "a1", "a2");
            Row(d, -0.2f, -1.7f, 0, "s1", "s2");
            Row(d, 2.7f, -2, 0, "b1", "b2");
            Renderer(Obj("milkBtl", d, 1.55f, -0.04f));
            Renderer(Obj("sugar", d, 0.03f, -0.37f));
            var creamPot = Renderer(Obj("creamPot", d, 0.855f, -0.5f)).transform;
            // cream is placed relative to the pot and lands at world (0.815, -0.41).
            Sprite("cream", creamPot, -0.04f, 0.09f);
            Sprite("straw", d, -9, 0.08f);
            Obj("Text1", d, 0, 5);
            Obj("Text2", d, 0, 5);
            var glass = Obj("glass", d, -5.91f, 0.17f).transform;
            foreach (var name in new[] { "glassShake", "chocolateShake", "vanillaShake", "AppleShake", "strawberryShake", "bananaShake" })
            {
                Sprite(name, glass, 0, 0).transform.localScale = new Vector3(1, 0, 1);
            }
            // Each name gets its own object under Drinks, at its origin.
            Components<AudioSource>(d, "Sound1", "Sound2", "JucierSound", "MilkSound", "PickUpSound", "DropSound");
            Components<ParticleSystem>(d, "Redeffect", "milkParticles", "sugarParticle", "mangoParticles", "chocolateParticles",
                "vanillaParticles", "appleParticles", "strawberryParticles", "bananaParticles");
        }

        static void CupcakeTruck()
        {
            frames = new[] { "bg_final" };
            var cupcake = new GameObject("cupcake");
            var script = cupcake.AddComponent<cupcakeScript>();
            // The grids go into the script's fields right after AddComponent, before its Start
            // runs at the next Step.
            script.scrollViewforWrapperGrid = Grid("wrapperGrid");
            script.scrollViewforCreamGrid = Grid("creamGrid");
            script.scrollViewforSprinkleGrid = Grid("sprinkleGrid");
            script.scrollViewforCandyGrid = Grid("candyGrid");
            script.scrollViewforBiscutGrid = Grid("biscutGrid");
            script.scrollViewforCandleGrid = Grid("candleGrid");
            script.scrollViewforFruitGrid = Grid("fruitGrid");
            Button(Sprite("cupcakeButton", null, -8, -2.6f), cupcake);
            Button(Sprite("creamButton", null, 0, -6), cupcake);
            Button(Sprite("sprinkleButton", null, 8, -2.6f), cupcake);
            foreach (var name in new[] { "candyButton", "biscutButton", "candleButton", "decorButton" })
            {
                // candyButton and candleButton start with c and go to x -8; biscutButton and
                // decorButton go to 8.
                Button(Obj(name, null, name.StartsWith("c") ? -8 : 8, -2.6f), cupcake);
            }
            Button(Sprite("nextBtn", null, 5, -3, 0), cupcake);
            // Each set's numbered sprites, first to last inclusive, for 53 transparent sprites at
            // the origin; cndle0 to cndle9 alone is ten.
            foreach (var (set, first, last) in new[] { ("w", 1, 8), ("c", 1, 6), ("s", 1, 8), ("cndy", 1, 8), ("b", 1, 8), ("cndle", 0, 9), ("f", 1, 5) })
            {
                for (int i = first; i <= last; i++)
                {
                    Sprite(set + i, null, 0, 0, 0);
                }
            }
            foreach (var name in new[] { "wraper", "cream", "sprinkle", "BG" })
            {
                Sprite(name, null, 0, 0);
            }
            Obj("Text1", null, 0, 5);
            Obj("Text2", null, 0, 5);
            Components<AudioSource>(null, "Sound1", "Sound2", "InSound", "SparkleSound");
            Components<ParticleSystem>(null, "SparkleEffect", "Redeffect");
        }

        static GameObject Obj(string name, Transform parent, float x, float y)
        {
            var o = new GameObject(name);
            // The parent is set before localPosition because the parent setter keeps world
            // position. Setting it second would treat (x, y) as a world spot, giving appleshake
            // local (-2.6, -1.0).
            o.transform.parent = parent;
            o.transform.localPosition = new Vector3(x, y, 0);
            return o;
        }

        static GameObject Renderer(GameObject o)
        {
            o.AddComponent<Renderer>();
            return o;
        }

        static GameObject Sprite(string name, Transform parent, float x, float y, float alpha = 1)
        {
            var o = Renderer(Obj(name, parent, x, y));
            var sprite = o.AddComponent<tk2dSprite>();
            sprite.color = new Color(1, 1, 1, alpha);
            // Reads frames at call time, so a builder must set frames before its first Sprite.
            sprite.spriteNames = new[] { name }.Concat(frames).ToArray();
            return o;
        }

        /// <summary>A tk2dButton whose message, sent to the scene's script object, is the object's own name.</summary>
        static GameObject Button(GameObject o, GameObject script)
        {
            var button = o.AddComponent<tk2dButton>();
            button.targetObject = script;
            button.messageName = o.name;
            return o;
        }

        /// <summary>Sprites in a row, 0.4 apart.</summary>
        static void Row(Transform parent, float x, float y, float alpha, params string[] names)
        {
            foreach (var name in names)
            {
                Sprite(name, parent, x, y, alpha);
                x += 0.4f;
            }
        }

        static GameObject Grid(string name)
        {
            var grid = Obj(name, null, 0, -3);
            // Inactive, so GameObject.Find misses it, though Engine.scene still lists it.
            grid.SetActive(false);
            return grid;
        }

        static void Components<T>(Transform parent, params string[] names) where T : Component
        {
            foreach (var name in names)
            {
                // Each component gets its own object at the parent's origin, named for it.
                Obj(name, parent, 0, 0).AddComponent<T>();
            }
        }
    }
}
