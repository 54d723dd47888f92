/*
 * Lets the player pick up an object with the mouse or a single touch, drag it and drop it. In the
 * scene at build index 2 it also shows and hides named sprites, changes draw order and pauses
 * iTween motion on pickup. OnMouseDown records the grab offset and the start position. OnMouseDrag
 * moves the object, and when the object enters the rect1 or rect2 bounds it removes this component
 * and calls the DrinkScript method on Drinks that matches the item. OnMouseUp returns the object
 * to the start position and undoes the pickup changes, and each handler ends by raising its
 * matching event.
 */
using UnityEngine;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire on objects with a collider, so Unity adds a
/// BoxCollider2D whenever this component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour {
    /// <summary>
    /// These events are raised at the end of their handlers, after the level-specific changes. They
    /// are null when nothing has subscribed, which is why each call is guarded.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    private float my1;
    private float my2;
    public GameObject Rect1;

    /// <summary>
    /// Nothing in this class assigns screenPoint, so its z stays 0 and every screen-to-world
    /// conversion here uses a depth of 0.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the cursor at press time. Adding it back on each drag
    /// frame keeps the grabbed point under the cursor instead of snapping the centre to it: object
    /// at (2,1) and cursor at (1.5,1) give an offset of (0.5,0), so a cursor at (3,2) places the
    /// object at (3.5,2).
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Pickup state shared by most items: pause this object's iTween tweens so they don't fight the
    /// drag, reset the scale to 1 in case a scale tween stopped midway, and raise sortingOrder to
    /// 20 so the held item draws above the others. The jugg and sugar branches repeat these steps
    /// inline.
    /// </summary>
    private void lvl0Down()
    {
        iTween.Pause(gameObject);
        gameObject.transform.localScale = new Vector2(1f, 1f);
        gameObject.GetComponent<Renderer>().sortingOrder = 20;
    }

    private void OnMouseDown()
    {
        // Turning multi-touch off keeps a second finger from interfering with the single pointer
        // that drives these mouse callbacks.
        Input.multiTouchEnabled = false;
        // GameObject.Find returns null when no active object has the name, so PickUpSound, and
        // every other object looked up by name in this class, must exist and be active or the
        // chained call throws.
        GameObject.Find("PickUpSound").GetComponent<AudioSource>().Play();
        Input.multiTouchEnabled = false;
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Start position saved so OnMouseUp can put the object back if it is released without
        // being dropped into a target rect.
        setPosOnUP = gameObject.transform.position;
        // Only the scene at build index 2 gets the per-item handling; in other scenes the object
        // just follows the pointer and snaps back.
        if (Application.loadedLevel == 2)
        {
            // Names are compared exactly and each item name appears in only one branch, so at most
            // one block runs. An alpha of 0 hides the named sprite and an alpha of 1 shows it.
            if (transform.name == "m1" || transform.name == "m2" || transform.name == "m3")
            {
                GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                lvl0Down();
            }

            if (transform.name == "milkBtl")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                lvl0Down();
            }

            if (transform.name == "jugg")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

                iTween.Pause(gameObject);
                gameObject.transform.localScale = new Vector2(1f, 1f);
                gameObject.GetComponent<Renderer>().sortingOrder = 20;

                // Colours the jugg's children to match its new draw order; they are found by name
                // again on every pass.
                for (int i = 0; i < GameObject.Find("jugg").transform.childCount; i++)
                {
                    GameObject.Find("jugg").transform.GetChild(i).gameObject.GetComponent<Renderer>().sortingOrder = 20;

                    // At index 6, i becomes 70 and the loop's i++ makes it 71, so with up to 71
                    // children only children 0 to 6 (seven in all) are changed.
                    if (i == 6)
                    {
                        i = 70;
                    }
                }
            }

            if (transform.name == "straw")
            {
                GameObject.Find("i5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                lvl0Down();
            }
            if (transform.name == "c1" || transform.name == "c2")
            {
                GameObject.Find("i8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                lvl0Down();
            }

            if (transform.name == "creamPot")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                lvl0Down();
            }

            if (transform.name == "v1" || transform.name == "v2")
            {
                GameObject.Find("i7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                lvl0Down();
            }

            if (transform.name == "sugar")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                iTween.Pause(gameObject);
                gameObject.transform.localScale = new Vector2(1f, 1f);
                gameObject.GetComponent<Renderer>().sortingOrder = 20;
            }

            if (transform.name == "a1" || transform.name == "a2")
            {
                GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                lvl0Down();
            }

            if (transform.name == "s1" || transform.name == "s2")
            {
                GameObject.Find("i8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                lvl0Down();
            }

            if (transform.name == "b1" || transform.name == "b2")
            {
                GameObject.Find("i7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                lvl0Down();
            }
        }
        // Raised after the level-2 changes, so subscribers see the pickup state already applied.
        if (ActionDownEvent != null)
        {
            this.ActionDownEvent();
        }
    }

    /// <summary>
    /// Static, so one value is shared by every Drag instance and each pickup overwrites it. As a
    /// Vector2 it drops z: an object picked up at (1,2,5) is returned to (1,2,0).
    /// </summary>
    public static Vector2 setPosOnUP;
    void OnMouseDrag()
    {
        // Converts the current pointer position to world space at depth screenPoint.z, then adds
        // offset to keep the grab point.
        Vector3 setPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(setPos) + offset;
        // The position is set before the bounds tests, so each test checks where the item is this
        // frame.
        gameObject.transform.position = curPosition;

        if (Application.loadedLevel == 2)
        {
            // Tests the position against rect1's renderer bounds with strict comparisons in x and
            // y, so a position exactly on an edge does not count as inside.
            if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
                        {
                            // Dropping an item hides i2, stops its tweens, removes dragging, gives
                            // the item its final draw order and tells DrinkScript which ingredient
                            // was added.
                            if (transform.name == "m1" || transform.name == "m2" || transform.name == "m3")
                            {
                                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                // Destroy takes effect at the end of the frame, so the rest of
                                // this handler, including ActionMoveEvent, still runs. After that
                                // no mouse callbacks reach this component, so OnMouseUp never
                                // moves the item back and it stays where it entered the rect.
                                Destroy(GetComponent<Drag>());

                                // Final draw orders differ by item (3, 10, 15 or 17), which
                                // decides which added items draw over others.
                                gameObject.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putMangos();
                            }
                            if (transform.name == "milkBtl")
                            {
                                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                Destroy(GetComponent<Drag>());

                                gameObject.GetComponent<Renderer>().sortingOrder = 10;
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putMilk();
                            }

                            if (transform.name == "c1" || transform.name == "c2")
                            {
                                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                Destroy(GetComponent<Drag>());

                                gameObject.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putChocolate();
                            }

                            if (transform.name == "creamPot")
                            {
                                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                Destroy(GetComponent<Drag>());

                                gameObject.GetComponent<Renderer>().sortingOrder = 15;
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putCream();
                            }

                            if (transform.name == "v1" || transform.name == "v2")
                            {
                                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                Destroy(GetComponent<Drag>());

                                gameObject.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putVanilla();
                            }

                            if (transform.name == "sugar")
                            {
                                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                Destroy(GetComponent<Drag>());

                                gameObject.GetComponent<Renderer>().sortingOrder = 17;
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putSugar();
                            }

                            if (transform.name == "a1" || transform.name == "a2")
                            {
                                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                Destroy(GetComponent<Drag>());

                                gameObject.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putApples();
                            }

                            if (transform.name == "s1" || transform.name == "s2")
                            {
                                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                Destroy(GetComponent<Drag>());

                                gameObject.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putStrawberry();
                            }

                            if (transform.name == "b1" || transform.name == "b2")
                            {
                                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                Destroy(GetComponent<Drag>());

                                gameObject.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putBanana();
                            }
                        }
                    }
                }
            }
            // rect2 is tested on every drag frame as well, but only jugg and straw have branches
            // here, so the other items react only to rect1.
            if (curPosition.x > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (transform.name == "jugg")
                            {
                                GameObject.Find("i5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                Destroy(GetComponent<Drag>());

                                gameObject.GetComponent<Renderer>().sortingOrder = 10;

                                // Same seven-child pattern as on pickup, this time dropping the
                                // children to order 10 with the jugg.
                                for (int i = 0; i < GameObject.Find("jugg").transform.childCount; i++)
                                {
                                    GameObject.Find("jugg").transform.GetChild(i).gameObject.GetComponent<Renderer>().sortingOrder = 10;

                                    if (i == 6)
                                    {
                                        i = 70;
                                    }
                                }
                                // Called after the jugg and its children are re-sorted.
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putShake();
                            }

                            if (transform.name == "straw")
                            {
                                GameObject.Find("i5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                                iTween.Pause(gameObject);

                                Destroy(GetComponent<Drag>());

                                gameObject.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("Drinks").GetComponent<DrinkScript>().putStraw();
                            }
                        }
                    }
                }
            }
        }
        // Fires on every drag frame, including the frame on which an item was dropped into a rect.
        if (ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        // Puts the object back at the pickup position; z becomes 0 because setPosOnUP is a
        // Vector2.
        gameObject.transform.position = setPosOnUP;
        GameObject.Find("DropSound").GetComponent<AudioSource>().Play();

        // Reverses the pickup for each item. It hides the sprite shown on pickup, shows again the
        // one that was hidden, resumes the paused tweens and sets a resting draw order (5, 7, 8,
        // 10, 15 or 17) in place of the held order of 20.
        if (Application.loadedLevel == 2)
        {
            if (transform.name == "m1" || transform.name == "m2" || transform.name == "m3")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                // Restarts the tweens paused by iTween.Pause on pickup.
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 7;
            }

            if (transform.name == "milkBtl")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 10;
            }

            // The jugg and its first seven children all return to order 8.
            if (transform.name == "jugg")
            {
                GameObject.Find("i5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 8;

                for (int i = 0; i < GameObject.Find("jugg").transform.childCount; i++)
                {
                    GameObject.Find("jugg").transform.GetChild(i).gameObject.GetComponent<Renderer>().sortingOrder = 8;

                    if (i == 6)
                    {
                        i = 70;
                    }
                }
            }

            if (transform.name == "straw")
            {
                GameObject.Find("i5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 5;
            }

            if (transform.name == "c1" || transform.name == "c2")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 7;
            }

            if (transform.name == "creamPot")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 15;
            }

            if (transform.name == "v1" || transform.name == "v2")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 7;
            }

            if (transform.name == "sugar")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 17;
            }

            if (transform.name == "a1" || transform.name == "a2")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 7;
            }

            if (transform.name == "s1" || transform.name == "s2")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 7;
            }

            if (transform.name == "b1" || transform.name == "b2")
            {
                GameObject.Find("i2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("i7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                iTween.Resume(gameObject);
                gameObject.GetComponent<Renderer>().sortingOrder = 7;
            }
        }
        // Raised last, after the object has already been moved back and its state restored.
        if (ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }
}
