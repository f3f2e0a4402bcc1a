/*
 * Builds a pool of SPKey controls with 30px-wide pictures and arranges them for one phone layout
 * per method. Each method first hides keys (all of them, or those from index 8 up in Entry), then
 * shows a chosen subset and places keys, giving each the label string of its own index. Keys are
 * reused across calls, so switching layouts changes only visibility, positions and sizes. Every
 * method indexes the list directly, so Count must exceed the highest index a method touches, or
 * the indexer throws.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

namespace AdminAPI.SP
{
    public class SPKeys
    {
        internal List<SPKey> m_Keys;

        /// <summary>
        /// Key count from the constructor; the hide loops run up to it.
        /// </summary>
        int Count;

        public SPKeys(SoftphoneButtons prop, Control sp, int count, decimal start_id)
        {
            m_Keys = new List<SPKey>();
            Count = count;

            for (int i = 0; i < Count; i++)
            {
                m_Keys.Add(new SPKey(prop, sp, start_id + i, new Point(0, 0), new Point(0, 0), 30));
            }
        }

        public void Entry()
        {
            int i;

            // Entry touches indices 0..7, so it needs at least 8 keys.
            for (i = 8; i < Count; i++)
                m_Keys[i].Visible(false);

            for (i = 0; i < 8; i++)
                m_Keys[i].Visible(true);

            for (i = 0; i < 4; i++)
                m_Keys[i * 2].Location(Convert.ToString(i * 2), new Point(180, 109 + i * 21), new Point(275, 106 + i * 20));

            // Odd keys are placed counting down, so they continue the same column: top to bottom
            // the order is 0, 2, 4, 6 (y 109..172), then 7, 5, 3, 1 (y 191..254).
            for (i = 3; i > -1; i--)
                m_Keys[i * 2 + 1].Location(Convert.ToString(i * 2 + 1), new Point(180, 254 - i * 21), new Point(275, 252 - i * 20));
        }

        public void OptisetEntry()
        {
            int i;

            for (i = 0; i < Count; i++)
                m_Keys[i].Visible(false);

            // Only keys 0..2 are shown, although the loops below position keys 0..7.
            m_Keys[0].Visible(true);
            m_Keys[1].Visible(true);
            m_Keys[2].Visible(true);

            for (i = 0; i < 4; i++)
                m_Keys[i * 2].Location(Convert.ToString(i * 2), new Point(182, 148 + i * 40), new Point(254, 146 + i * 40), Color.White, 65, 17);

            // Odd keys step 21px while even keys step 40px: key 7 text sits at y 165 and key 1 at
            // y 228, while key 0 is at 148 and key 2 at 188.
            for (i = 3; i > -1; i--)
                m_Keys[i * 2 + 1].Location(Convert.ToString(i * 2 + 1), new Point(182, 228 - i * 21), new Point(254, 226 - i * 20), Color.White, 65, 17);
        }

        public void Advance()
        {
            int i;

            for (i = 0; i < Count; i++)
                m_Keys[i].Visible(false);

            for (i = 0; i < 4; i++)
                m_Keys[i].Visible(true);

            // The odd loop below reaches index 23, so Advance needs Count of at least 24.
            for (i = 8; i < 23; i++)
                m_Keys[i].Visible(true);

            for (i = 0; i < 2; i++)
                m_Keys[i * 2].Location(Convert.ToString(i * 2), new Point(180, 132 + i * 42), new Point(275, 132 + i * 40));

            for (i = 1; i > -1; i--)
                m_Keys[i * 2 + 1].Location(Convert.ToString(i * 2 + 1), new Point(180, 257 - i * 42), new Point(275, 254 - i * 40));

            for (i = 0; i < 8; i++)
                m_Keys[i * 2 + 8].Location(Convert.ToString(i * 2 + 8), new Point(320, 134 + i * 20), new Point(410, 132 + i * 20));

            // i runs from 8 down to 0, giving keys 23, 21, and so on down to 7. Key 23 lands at
            // text y 275 and key 9 at y 415, so higher odd keys sit higher in the right column.
            for (i = 8; i > -1; i--)
                m_Keys[i * 2 + 7].Location(Convert.ToString(i * 2 + 7), new Point(320, 435 - i * 20), new Point(410, 432 - i * 20));
        }

        public void Economy()
        {
            int i;

            for (i = 0; i < Count; i++)
                m_Keys[i].Visible(false);

            for (i = 0; i < 4; i++)
                m_Keys[i].Visible(true);

            for (i = 8; i < 16; i++)
                m_Keys[i].Visible(true);

            for (i = 0; i < 2; i++)
                m_Keys[i * 2].Location(Convert.ToString(i * 2), new Point(180, 132 + i * 42), new Point(275, 132 + i * 40));

            // The +1 moves the lower texts down one pixel: key 1 text is at y 257 and key 3 at y
            // 215.
            for (i = 1; i > -1; i--)
                m_Keys[i * 2 + 1].Location(Convert.ToString(i * 2 + 1), new Point(180, 256 - i * 42 + 1), new Point(275, 254 - i * 40));

            for (i = 0; i < 4; i++)
                m_Keys[i * 2 + 8].Location(Convert.ToString(i * 2 + 8), new Point(320, 132 + i * 41), new Point(410, 132 + i * 40));

            // In the right column, even keys 8..14 run from y 132 to 255, then odd keys 15 down to
            // 9 continue from y 293 to 416.
            for (i = 3; i > -1; i--)
                m_Keys[i * 2 + 9].Location(Convert.ToString(i * 2 + 9), new Point(320, 416 - i * 41), new Point(410, 412 - i * 40));
        }

        public void OpenStage40()
        {
            int i;

            for (i = 0; i < Count; i++)
                m_Keys[i].Visible(false);

            for (i = 8; i < 19; i += 2)
                m_Keys[i].Visible(true);

            int key = 8;
            for (i = 0; i < 6; i++)
            {
                // Six even keys, 8..18, form one list 19px apart, with a fixed ARGB text
                // background, 215px text width and 15px picture height.
                m_Keys[key].Location(Convert.ToString(key), new Point(220, 50 + i * 19), 
                               new Point(452, 49 + i * 19), Color.FromArgb(255, 157, 169, 143), 215, 15);
                key += 2;
            }
        }

        public void OpenStage20()
        {
            int i;

            // Hides every key and positions none.
            for (i = 0; i < Count; i++)
                m_Keys[i].Visible(false);
        }

        public void OpenStage15()
        {
            int i;

            for (i = 0; i < Count; i++)
                m_Keys[i].Visible(false);

            // Shows the eight even keys 8..22, which the loop below stacks 19px apart at text x
            // 388.
            for (i = 8; i < 23; i += 2)
                m_Keys[i].Visible(true);

            int key = 8;
            for (i = 0; i < 8; i++)
            {
                m_Keys[key].Location(Convert.ToString(key), new Point(388, 298 + i * 19), new Point(470, 298 + i * 19));
                key += 2;
            }
        }

        public void OpenStage10()
        {
            int i;

            for (i = 0; i < Count; i++)
                m_Keys[i].Visible(false);

            for (i = 8; i < 13; i += 2)
                m_Keys[i].Visible(true);

            int key = 8;
            for (i = 0; i < 3; i++)
            {
                // A horizontal row: keys 8, 10 and 12 have text at x 270, 319 and 368, y 209, and
                // their pictures sit below at y 230, 6px further right.
                m_Keys[key].Location(Convert.ToString(key), new Point(270 + i * 49, 209), new Point(276 + i * 49, 230), Color.White, 34, 18);
                key += 2;
            }
        }

        public void OptisetStandart()
        {
            int i;

            for (i = 0; i < Count; i++)
                m_Keys[i].Visible(false);

            for (i = 0; i < 4; i++)
                m_Keys[i].Visible(true);

            for (i = 8; i < 16; i++)
                m_Keys[i].Visible(true);

            for (i = 0; i < 2; i++)
                m_Keys[i * 2].Location(Convert.ToString(i * 2), new Point(182, 148 + i * 40), new Point(254, 146 + i * 40), Color.White, 65, 17);

            // Key 3 text lands at y 229 and key 1 at y 269, below even keys 0 and 2 at y 148 and
            // 188 in the same column.
            for (i = 1; i > -1; i--)
                m_Keys[i * 2 + 1].Location(Convert.ToString(i * 2 + 1), new Point(182, 268 - i * 40 + 1), new Point(254, 267 - i * 40), Color.White, 65, 17);

            for (i = 0; i < 4; i++)
                m_Keys[i * 2 + 8].Location(Convert.ToString(i * 2 + 8), new Point(312, 148 + i * 40), new Point(385, 146 + i * 40), Color.White, 65, 17);

            // In the right column at x 312, keys 8..14 sit at y 148..268, then keys 15 down to 9
            // at y 310..430.
            for (i = 3; i > -1; i--)
                m_Keys[i * 2 + 9].Location(Convert.ToString(i * 2 + 9), new Point(312, 430 - i * 40), new Point(385, 429 - i * 40), Color.White, 65, 17);
        }

        /// <summary>
        /// Hides all keys without changing their positions.
        /// </summary>
        public void None()
        {
            for (int i = 0; i < Count; i++)
                m_Keys[i].Visible(false);
        }
    }
}
