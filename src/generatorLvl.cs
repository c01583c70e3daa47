/*
 * Builds a random level when the scene starts by placing room prefabs on a fixed grid of five
 * columns (x = 0, 3, 6, 9, 12) and three rows (y = 0, -2, -4). Awake places prefab16 at (6,-4)
 * first. Start then clears its state and fills the other cells in a snake order: the top row left
 * to right, down the right column, the middle row right to left, then the bottom row. Each
 * komnataN field records a prefab number for its cell, and later cells read those earlier numbers
 * to choose a prefab that fits beside them. The floor1 and floor2 flags are set along the way and
 * read later to choose between alternatives at (0,-4) and (3,-2).
 */
using System;
using UnityEngine;

[Serializable]
public class generatorLvl : MonoBehaviour
{
    /// <summary>
    /// Room prefabs referenced by number; a komnata field stores the number of the prefab placed in
    /// its cell, so a stored 5 means prefab5. Each one must be assigned in the Inspector, because
    /// Instantiate throws on a null original and Start would stop part-way through the level.
    /// </summary>
    public GameObject prefab1;
    public GameObject prefab2;
    public GameObject prefab3;
    public GameObject prefab4;
    public GameObject prefab5;
    public GameObject prefab6;
    public GameObject prefab7;
    public GameObject prefab8;
    public GameObject prefab9;
    public GameObject prefab10;
    public GameObject prefab11;
    public GameObject prefab12;
    public GameObject prefab13;
    public GameObject prefab14;
    public GameObject prefab15;
    public GameObject prefab16;
    /// <summary>
    /// Placed at (6,0) in every level, the cell whose komnata3 value gets no prefab of its own.
    /// </summary>
    public GameObject prefabBoss;
    /// <summary>
    /// Per-cell record of the chosen prefab number, with 0 meaning not chosen yet; the cell
    /// position for each is given where Start sets it.
    /// </summary>
    public int komnata1;
    public int komnata2;
    public int komnata3;
    public int komnata4;
    public int komnata5;
    public int komnata6;
    public int komnata7;
    public int komnata8;
    public int komnata9;
    public int komnata10;
    public int komnata11;
    public int komnata12;
    public int komnata13;
    public int komnata14;
    public int komnata15;
    /// <summary>
    /// Shared scratch value for every random roll; each roll overwrites it, and it is only compared
    /// right after being set.
    /// </summary>
    public int los;
    /// <summary>
    /// Flags set when certain prefabs are placed; floor1 is read only when choosing the (0,-4)
    /// room, and floor2 only when choosing the (3,-2) room.
    /// </summary>
    public bool floor1;
    public bool floor2;

    /// <summary>
    /// Generates the whole level in one pass; each step reads only cells filled before it, so the
    /// order of the blocks below matters.
    /// </summary>
    public virtual void Start()
    {
        // Clear every record before rolling, since these public fields are serialized. Later tests
        // such as komnata11 != 8 read a field before this pass sets it, so a leftover 8 from the
        // Inspector would skip placing a room.
        this.komnata1 = 0;
        this.komnata2 = 0;
        this.komnata3 = 0;
        this.komnata4 = 0;
        this.komnata5 = 0;
        this.komnata6 = 0;
        this.komnata7 = 0;
        this.komnata8 = 0;
        this.komnata9 = 0;
        this.komnata10 = 0;
        this.komnata11 = 0;
        this.komnata12 = 0;
        this.komnata14 = 0;
        this.komnata15 = 0;
        this.floor1 = false;
        this.floor2 = false;
        this.komnata13 = 5;
        // Range(1, 4) excludes 4, so the roll is 1, 2 or 3 and places one of prefab1 to prefab3 at
        // the origin cell (0,0).
        this.komnata1 = UnityEngine.Random.Range(1, 4);
        if (this.komnata1 == 1) UnityEngine.Object.Instantiate(this.prefab1, new Vector3(0, 0, 0), Quaternion.identity);
        if (this.komnata1 == 2) UnityEngine.Object.Instantiate(this.prefab2, new Vector3(0, 0, 0), Quaternion.identity);
        if (this.komnata1 == 3) UnityEngine.Object.Instantiate(this.prefab3, new Vector3(0, 0, 0), Quaternion.identity);
        // Cell (3,0) depends on the first cell: after a 2 it draws again from prefab1 to prefab3,
        // and after a 1 or 3 it draws from prefab5, prefab10 or prefab15. Either way komnata2 ends
        // in {1, 2, 3, 5, 10, 15}.
        if (this.komnata1 == 2)
        {
            this.komnata2 = UnityEngine.Random.Range(1, 4);
            if (this.komnata2 == 1) UnityEngine.Object.Instantiate(this.prefab1, new Vector3(3, 0, 0), Quaternion.identity);
            if (this.komnata2 == 2) UnityEngine.Object.Instantiate(this.prefab2, new Vector3(3, 0, 0), Quaternion.identity);
            if (this.komnata2 == 3) UnityEngine.Object.Instantiate(this.prefab3, new Vector3(3, 0, 0), Quaternion.identity);
        }
        if ((this.komnata1 == 1) || (this.komnata1 == 3))
        {
            // komnata2 stores the prefab number 5, 10 or 15, not the roll, so later tests compare
            // prefab numbers.
            this.los = UnityEngine.Random.Range(1, 4);
            if (this.los == 1)
            {
                this.komnata2 = 5;
                UnityEngine.Object.Instantiate(this.prefab5, new Vector3(3, 0, 0), Quaternion.identity);
            }
            if (this.los == 2)
            {
                this.komnata2 = 10;
                UnityEngine.Object.Instantiate(this.prefab10, new Vector3(3, 0, 0), Quaternion.identity);
            }
            if (this.los == 3)
            {
                this.komnata2 = 15;
                UnityEngine.Object.Instantiate(this.prefab15, new Vector3(3, 0, 0), Quaternion.identity);
            }
        }
        // The boss room fills (6,0) whatever the rolls were.
        UnityEngine.Object.Instantiate(this.prefabBoss, new Vector3(6, 0, 0), Quaternion.identity);
        // komnata3 describes the (6,0) cell to its neighbours but places nothing. After a komnata2
        // of 2 or 10 it is 1, 2 or 3; otherwise it is 5, 10 or 15. The values 1, 3, 5 and 15 set
        // floor2. Example: komnata2 = 5 with roll 2 gives komnata3 = 10 and leaves floor2 false.
        if ((this.komnata2 == 2) || (this.komnata2 == 10))
        {
            this.komnata3 = UnityEngine.Random.Range(1, 4);
            if (this.komnata3 == 1) this.floor2 = true;
            if (this.komnata3 == 3) this.floor2 = true;
        }
        if (((this.komnata2 == 1) || (this.komnata2 == 3)) || ((this.komnata2 == 5) || (this.komnata2 == 15)))
        {
            this.los = UnityEngine.Random.Range(1, 4);
            if (this.los == 1)
            {
                this.komnata3 = 5;
                this.floor2 = true;
            }
            if (this.los == 2) this.komnata3 = 10;
            if (this.los == 3)
            {
                this.komnata3 = 15;
                this.floor2 = true;
            }
        }
        // Cell (9,0) splits on komnata3 the same way (3,0) split on komnata1, so komnata4 also
        // ends in {1, 2, 3, 5, 10, 15} and a prefab is always placed here.
        if ((this.komnata3 == 2) || (this.komnata3 == 10))
        {
            this.komnata4 = UnityEngine.Random.Range(1, 4);
            if (this.komnata4 == 1) UnityEngine.Object.Instantiate(this.prefab1, new Vector3(9, 0, 0), Quaternion.identity);
            if (this.komnata4 == 2) UnityEngine.Object.Instantiate(this.prefab2, new Vector3(9, 0, 0), Quaternion.identity);
            if (this.komnata4 == 3) UnityEngine.Object.Instantiate(this.prefab3, new Vector3(9, 0, 0), Quaternion.identity);
        }
        if (((this.komnata3 == 1) || (this.komnata3 == 3)) || ((this.komnata3 == 5) || (this.komnata3 == 15)))
        {
            this.los = UnityEngine.Random.Range(1, 4);
            if (this.los == 1)
            {
                this.komnata4 = 5;
                UnityEngine.Object.Instantiate(this.prefab5, new Vector3(9, 0, 0), Quaternion.identity);
            }
            if (this.los == 2)
            {
                this.komnata4 = 10;
                UnityEngine.Object.Instantiate(this.prefab10, new Vector3(9, 0, 0), Quaternion.identity);
            }
            if (this.los == 3)
            {
                this.komnata4 = 15;
                UnityEngine.Object.Instantiate(this.prefab15, new Vector3(9, 0, 0), Quaternion.identity);
            }
        }
        // The top-right cell (12,0) has no roll: a komnata4 of 2 or 10 gives prefab2, and any
        // other value gives prefab10.
        if ((this.komnata4 == 2) || (this.komnata4 == 10))
        {
            this.komnata5 = 2;
            UnityEngine.Object.Instantiate(this.prefab2, new Vector3(12, 0, 0), Quaternion.identity);
        }
        else
        {
            this.komnata5 = 10;
            UnityEngine.Object.Instantiate(this.prefab10, new Vector3(12, 0, 0), Quaternion.identity);
        }
        // Cell (12,-2), directly below, starts the middle row. Rolls 1 and 2 (prefab6, prefab9)
        // set floor1; roll 3 (prefab12) does not.
        this.los = UnityEngine.Random.Range(1, 4);
        if (this.los == 1)
        {
            this.komnata6 = 6;
            this.floor1 = true;
            UnityEngine.Object.Instantiate(this.prefab6, new Vector3(12, -2, 0), Quaternion.identity);
        }
        if (this.los == 2)
        {
            this.komnata6 = 9;
            this.floor1 = true;
            UnityEngine.Object.Instantiate(this.prefab9, new Vector3(12, -2, 0), Quaternion.identity);
        }
        if (this.los == 3)
        {
            this.komnata6 = 12;
            UnityEngine.Object.Instantiate(this.prefab12, new Vector3(12, -2, 0), Quaternion.identity);
        }
        // Cell (9,-2) depends on both komnata6 to its right and komnata4 above. A komnata4 of 2,
        // 3, 10 or 15 uses the first inner table, and the remaining values 1 and 5 use the else
        // table.
        if (this.komnata6 == 6)
        {
            if (((this.komnata4 == 2) || (this.komnata4 == 10)) || ((this.komnata4 == 3) || (this.komnata4 == 15)))
            {
                // Rolls 1 and 3 both give prefab9, so prefab9 comes up two times in three and
                // prefab12 one time in three.
                this.los = UnityEngine.Random.Range(1, 4);
                if (this.los == 1)
                {
                    this.komnata7 = 9;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab9, new Vector3(9, -2, 0), Quaternion.identity);
                }
                if (this.los == 2)
                {
                    this.komnata7 = 12;
                    UnityEngine.Object.Instantiate(this.prefab12, new Vector3(9, -2, 0), Quaternion.identity);
                }
                if (this.los == 3)
                {
                    this.komnata7 = 9;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab9, new Vector3(9, -2, 0), Quaternion.identity);
                }
            }
            else
            {
                // In this table prefab10 and prefab2 set floor1; prefab11 does not.
                this.los = UnityEngine.Random.Range(1, 4);
                if (this.los == 1)
                {
                    this.komnata7 = 10;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab10, new Vector3(9, -2, 0), Quaternion.identity);
                }
                if (this.los == 2)
                {
                    this.komnata7 = 2;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab2, new Vector3(9, -2, 0), Quaternion.identity);
                }
                if (this.los == 3)
                {
                    this.komnata7 = 11;
                    UnityEngine.Object.Instantiate(this.prefab11, new Vector3(9, -2, 0), Quaternion.identity);
                }
            }
        }
        if ((this.komnata6 == 9) || (this.komnata6 == 12))
        {
            if (((this.komnata4 == 2) || (this.komnata4 == 10)) || ((this.komnata4 == 3) || (this.komnata4 == 15)))
            {
                // With komnata6 of 9 or 12, prefab7 and prefab13 set floor1; prefab14 does not.
                this.los = UnityEngine.Random.Range(1, 4);
                if (this.los == 1)
                {
                    this.komnata7 = 7;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab7, new Vector3(9, -2, 0), Quaternion.identity);
                }
                if (this.los == 2)
                {
                    this.komnata7 = 13;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab13, new Vector3(9, -2, 0), Quaternion.identity);
                }
                if (this.los == 3)
                {
                    this.komnata7 = 14;
                    UnityEngine.Object.Instantiate(this.prefab14, new Vector3(9, -2, 0), Quaternion.identity);
                }
            }
            else
            {
                // With komnata4 of 1 or 5, roll 1 gives prefab5 without setting floor1, while
                // rolls 2 and 3 set it.
                this.los = UnityEngine.Random.Range(1, 4);
                if (this.los == 1)
                {
                    this.komnata7 = 5;
                    UnityEngine.Object.Instantiate(this.prefab5, new Vector3(9, -2, 0), Quaternion.identity);
                }
                if (this.los == 2)
                {
                    this.komnata7 = 3;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab3, new Vector3(9, -2, 0), Quaternion.identity);
                }
                if (this.los == 3)
                {
                    this.komnata7 = 15;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab15, new Vector3(9, -2, 0), Quaternion.identity);
                }
            }
        }
        // Cell (6,-2), under the boss room, has no roll: it reads komnata3 above and checks
        // whether komnata7 is 6, 2, 13 or 3. The non-matching choices, prefab5 and prefab14, set
        // floor2, and this must happen before the (3,-2) choice reads it.
        if ((this.komnata3 == 1) || (this.komnata3 == 5))
        {
            if (((this.komnata7 == 6) || (this.komnata7 == 2)) || ((this.komnata7 == 13) || (this.komnata7 == 3)))
            {
                this.komnata8 = 11;
                UnityEngine.Object.Instantiate(this.prefab11, new Vector3(6, -2, 0), Quaternion.identity);
            }
            else
            {
                this.komnata8 = 5;
                this.floor2 = true;
                UnityEngine.Object.Instantiate(this.prefab5, new Vector3(6, -2, 0), Quaternion.identity);
            }
        }
        if (((this.komnata3 == 2) || (this.komnata3 == 3)) || ((this.komnata3 == 15) || (this.komnata3 == 10)))
        {
            if (((this.komnata7 == 6) || (this.komnata7 == 2)) || ((this.komnata7 == 13) || (this.komnata7 == 3)))
            {
                this.komnata8 = 12;
                UnityEngine.Object.Instantiate(this.prefab12, new Vector3(6, -2, 0), Quaternion.identity);
            }
            else
            {
                this.komnata8 = 14;
                this.floor2 = true;
                UnityEngine.Object.Instantiate(this.prefab14, new Vector3(6, -2, 0), Quaternion.identity);
            }
        }
        // Cell (3,-2) reads komnata2 above and komnata8 to its right.
        if (((this.komnata2 == 2) || (this.komnata2 == 3)) || ((this.komnata2 == 15) || (this.komnata2 == 10)))
        {
            if (((this.komnata8 == 5) || (this.komnata8 == 11)) || ((this.komnata8 == 12) || (this.komnata8 == 14)))
            {
                // Range(1, 3) gives only 1 or 2. Roll 1 places prefab7 and sets floor1. Roll 2
                // places prefab14 when floor2 was set earlier, and otherwise prefab7 without
                // setting floor1. Example: komnata3 = 10 and komnata8 = 12 leave floor2 false, so
                // roll 2 yields prefab7.
                this.los = UnityEngine.Random.Range(1, 3);
                if (this.los == 1)
                {
                    this.komnata9 = 7;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab7, new Vector3(3, -2, 0), Quaternion.identity);
                }
                if (this.los == 2)
                {
                    if (this.floor2)
                    {
                        this.komnata9 = 14;
                        UnityEngine.Object.Instantiate(this.prefab14, new Vector3(3, -2, 0), Quaternion.identity);
                    }
                    else
                    {
                        this.komnata9 = 7;
                        UnityEngine.Object.Instantiate(this.prefab7, new Vector3(3, -2, 0), Quaternion.identity);
                    }
                }
            }
            else
            {
                this.los = UnityEngine.Random.Range(1, 4);
                if (this.los == 1)
                {
                    this.komnata9 = 12;
                    UnityEngine.Object.Instantiate(this.prefab12, new Vector3(3, -2, 0), Quaternion.identity);
                }
                if (this.los == 2)
                {
                    this.komnata9 = 6;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab6, new Vector3(3, -2, 0), Quaternion.identity);
                }
                if (this.los == 3)
                {
                    this.komnata9 = 9;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab9, new Vector3(3, -2, 0), Quaternion.identity);
                }
            }
        }
        // A komnata2 of 1 or 5 uses these tables instead; together with the block above this
        // covers every value komnata2 can take, so komnata9 is always set.
        if ((this.komnata2 == 1) || (this.komnata2 == 5))
        {
            if (((this.komnata8 == 5) || (this.komnata8 == 11)) || ((this.komnata8 == 12) || (this.komnata8 == 14)))
            {
                this.los = UnityEngine.Random.Range(1, 4);
                if (this.los == 1)
                {
                    this.komnata9 = 5;
                    UnityEngine.Object.Instantiate(this.prefab5, new Vector3(3, -2, 0), Quaternion.identity);
                }
                if (this.los == 2)
                {
                    this.komnata9 = 3;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab3, new Vector3(3, -2, 0), Quaternion.identity);
                }
                if (this.los == 3)
                {
                    this.komnata9 = 15;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab15, new Vector3(3, -2, 0), Quaternion.identity);
                }
            }
            else
            {
                this.los = UnityEngine.Random.Range(1, 4);
                if (this.los == 1)
                {
                    this.komnata9 = 2;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab2, new Vector3(3, -2, 0), Quaternion.identity);
                }
                if (this.los == 2)
                {
                    this.komnata9 = 10;
                    this.floor1 = true;
                    UnityEngine.Object.Instantiate(this.prefab10, new Vector3(3, -2, 0), Quaternion.identity);
                }
                if (this.los == 3)
                {
                    this.komnata9 = 11;
                    UnityEngine.Object.Instantiate(this.prefab11, new Vector3(3, -2, 0), Quaternion.identity);
                }
            }
        }
        // Cell (0,-2) has no roll. Whether komnata9 to its right is 2, 8, 3, 13 or 6 selects a
        // pair, and komnata1 above selects within that pair. Example: komnata1 = 3 and komnata9 =
        // 7 give prefab13.
        if ((((this.komnata9 == 2) || (this.komnata9 == 8)) || ((this.komnata9 == 3) || (this.komnata9 == 13))) || (this.komnata9 == 6))
        {
            if (this.komnata1 == 1)
            {
                this.komnata10 = 2;
                UnityEngine.Object.Instantiate(this.prefab2, new Vector3(0, -2, 0), Quaternion.identity);
            }
            else
            {
                this.komnata10 = 6;
                UnityEngine.Object.Instantiate(this.prefab6, new Vector3(0, -2, 0), Quaternion.identity);
            }
        }
        else if (this.komnata1 == 1)
        {
            this.komnata10 = 3;
            UnityEngine.Object.Instantiate(this.prefab3, new Vector3(0, -2, 0), Quaternion.identity);
        }
        else
        {
            this.komnata10 = 13;
            UnityEngine.Object.Instantiate(this.prefab13, new Vector3(0, -2, 0), Quaternion.identity);
        }
        // Cell (0,-4) starts the bottom row. Only a komnata10 of 3 or 13 gets a roll here; 6 or 2
        // always leads to prefab8.
        if ((this.komnata10 != 6) && (this.komnata10 != 2))
        {
            // Roll 1 with komnata9 other than 14 chooses by floor1: prefab4 if any earlier step
            // set it, otherwise prefab8. Every other case ends at prefab8.
            this.los = UnityEngine.Random.Range(1, 3);
            if ((this.los == 1) && (this.komnata9 != 14))
            {
                if (this.floor1)
                {
                    this.komnata11 = 4;
                    UnityEngine.Object.Instantiate(this.prefab4, new Vector3(0, -4, 0), Quaternion.identity);
                }
                else
                {
                    this.komnata11 = 8;
                    UnityEngine.Object.Instantiate(this.prefab8, new Vector3(0, -4, 0), Quaternion.identity);
                }
            }
            else
            {
                // The != 8 guards let several paths reach prefab8 while placing it once. On roll 2
                // this else places it, and the roll-2 test below then sees 8 and does nothing.
                if (this.komnata11 != 8)
                {
                    this.komnata11 = 8;
                    UnityEngine.Object.Instantiate(this.prefab8, new Vector3(0, -4, 0), Quaternion.identity);
                }
            }
            if ((this.los == 2) && (this.komnata11 != 8))
            {
                this.komnata11 = 8;
                UnityEngine.Object.Instantiate(this.prefab8, new Vector3(0, -4, 0), Quaternion.identity);
            }
        }
        else
        {
            if (this.komnata11 != 8)
            {
                this.komnata11 = 8;
                UnityEngine.Object.Instantiate(this.prefab8, new Vector3(0, -4, 0), Quaternion.identity);
            }
        }
        // Cell (3,-4) has no roll: the set that komnata9 falls in picks a pair, and whether (0,-4)
        // holds prefab4 picks within it. Example: komnata9 = 7 and komnata11 = 8 give prefab14.
        if ((((((this.komnata9 == 14) || (this.komnata9 == 5)) || (this.komnata9 == 12)) || (this.komnata9 == 8)) || ((this.komnata9 == 1) || (this.komnata9 == 4))) || (this.komnata9 == 11))
        {
            if (this.komnata11 == 4)
            {
                this.komnata12 = 1;
                UnityEngine.Object.Instantiate(this.prefab1, new Vector3(3, -4, 0), Quaternion.identity);
            }
            else
            {
                this.komnata12 = 5;
                UnityEngine.Object.Instantiate(this.prefab5, new Vector3(3, -4, 0), Quaternion.identity);
            }
        }
        else if (this.komnata11 == 4)
        {
            this.komnata12 = 8;
            UnityEngine.Object.Instantiate(this.prefab8, new Vector3(3, -4, 0), Quaternion.identity);
        }
        else
        {
            this.komnata12 = 14;
            UnityEngine.Object.Instantiate(this.prefab14, new Vector3(3, -4, 0), Quaternion.identity);
        }
        // Cell (9,-4) gets prefab5 when komnata7 above is in the listed set; otherwise it rolls 1
        // or 2.
        if ((((((this.komnata7 == 14) || (this.komnata7 == 5)) || (this.komnata7 == 12)) || (this.komnata7 == 8)) || ((this.komnata7 == 1) || (this.komnata7 == 4))) || (this.komnata7 == 11))
        {
            this.komnata14 = 5;
            UnityEngine.Object.Instantiate(this.prefab5, new Vector3(9, -4, 0), Quaternion.identity);
        }
        else
        {
            this.los = UnityEngine.Random.Range(1, 3);
            if (this.los == 1)
            {
                this.komnata14 = 14;
                UnityEngine.Object.Instantiate(this.prefab14, new Vector3(9, -4, 0), Quaternion.identity);
            }
            // On roll 1, prefab14 is already placed, so the else below sees komnata14 = 14 and
            // skips. On roll 2, prefab12 needs komnata6 to be 9, since komnata6 is only ever 6, 9
            // or 12; with 6 or 12 it falls back to prefab14.
            if ((this.los == 2) && ((this.komnata6 != 12) && (this.komnata6 != 6)))
            {
                this.komnata14 = 12;
                UnityEngine.Object.Instantiate(this.prefab12, new Vector3(9, -4, 0), Quaternion.identity);
            }
            else
            {
                if (this.komnata14 != 14)
                {
                    this.komnata14 = 14;
                    UnityEngine.Object.Instantiate(this.prefab14, new Vector3(9, -4, 0), Quaternion.identity);
                }
            }
        }
        // The last cell, (12,-4), has no roll. It takes prefab4 beside a prefab12 at (9,-4),
        // otherwise prefab11 under a prefab12 at (12,-2), otherwise prefab12.
        if (this.komnata14 == 12)
        {
            this.komnata15 = 4;
            UnityEngine.Object.Instantiate(this.prefab4, new Vector3(12, -4, 0), Quaternion.identity);
        }
        else if (this.komnata6 == 12)
        {
            this.komnata15 = 11;
            UnityEngine.Object.Instantiate(this.prefab11, new Vector3(12, -4, 0), Quaternion.identity);
        }
        else
        {
            this.komnata15 = 12;
            UnityEngine.Object.Instantiate(this.prefab12, new Vector3(12, -4, 0), Quaternion.identity);
        }
    }

    /// <summary>
    /// Unity calls Awake before Start, so prefab16 at (6,-4) exists before any other room. It is
    /// the only bottom-row cell that no roll or earlier cell affects.
    /// </summary>
    public virtual void Awake() => UnityEngine.Object.Instantiate(this.prefab16, new Vector3(6, -4, 0), Quaternion.identity);
}
