/*
 * Builds a fixed set of SPKey controls on one parent and arranges them for one extender style at a
 * time. The constructor creates Count hidden keys at the origin, with consecutive ids starting at
 * start_id. Extender then chooses which keys show, their picture width, and their positions and
 * label strings (the key index plus 256). Calling Extender again reuses the same key objects
 * instead of creating new ones.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

namespace AdminAPI.SP
{
    public class SPExKeys
    {
        internal List<SPKey> m_Keys;

        /// <summary>
        /// Number of keys built in the constructor; the layouts hide or show indices up to this
        /// value.
        /// </summary>
        int Count;

        public SPExKeys(SoftphoneButtons prop, Control sp, int count, decimal start_id)
        {
            m_Keys = new List<SPKey>();
            Count = count;

            for(int i = 0; i < Count; i++)
            {
                // Ids run start_id, start_id+1, and so on; the picture width of 16 is replaced by
                // PictureBoxSize in every layout that shows keys.
                m_Keys.Add(new SPKey(prop, sp, start_id + i, new Point(0, 0), new Point(0, 0), 16));
            }
        }

        public void Extender(SPExtenderType type)
        {
            Extender(type, 0);
        }

        /// <summary>
        /// offset is used only by S18, where it moves both the text and the picture vertically by
        /// that many pixels; S16 and S90 ignore it.
        /// </summary>
        public void Extender(SPExtenderType type, int offset)
        {
            int i;

            switch (type)
            {
                // S16 and S18 index keys 0..15 or 0..17 directly, so Count must be at least that
                // large or the list indexer throws ArgumentOutOfRangeException.
                case SPExtenderType.S16:

                    for (i = 0; i < 16; i++)
                    {
                        m_Keys[i].Visible(true);
                        m_Keys[i].PictureBoxSize(30);
                    }

                    for (i = 16; i < Count; i++)
                        m_Keys[i].Visible(false);

                    for (i = 0; i < 2; i ++)
                        m_Keys[i].Location(Convert.ToString(i + 256), new Point(22, 112 + i * 20), new Point(130, 112 + i * 20));

                    // From key 2 onward the base y is 114 instead of 112, leaving a 2px larger gap
                    // after the first pair: key 1 text sits at y 132 and key 2 at y 154.
                    for (i = 2; i < 16; i ++)
                        m_Keys[i].Location(Convert.ToString(i + 256), new Point(22, 114 + i * 20), new Point(130, 114 + i * 20));

                    break;

                case SPExtenderType.S18:

                    for (i = 0; i < 18; i++)
                    {
                        m_Keys[i].Visible(true);
                        m_Keys[i].PictureBoxSize(30);
                    }

                    for (i = 18; i < Count; i++)
                        m_Keys[i].Visible(false);

                    // With offset 0, key 3 gets label "259", its text at (54, 163) and its picture
                    // at (170, 167); text width 110 and picture height 16 replace the defaults.
                    for (i = 0; i < 18; i++)
                        m_Keys[i].Location(Convert.ToString(i + 256), new Point(54, offset + 106 + i * 19), new Point(170, offset + 110 + i * 19), Color.White, 110, 16);

                    break;

                case SPExtenderType.S90:

                    // Every key up to Count is shown, but the column loop below positions only
                    // indices 0..89, so Count must be at least 90.
                    for (i = 0; i < Count; i++)
                    {
                        m_Keys[i].Visible(true);
                        m_Keys[i].PictureBoxSize(15);
                    }

                    // Five columns of 18 keys, 120px apart; each block of six rows adds 2px to the
                    // gap. For example, j=2, i=7 is key 43 with label "299", text at (265, 206)
                    // and picture at (360, 200).
                    for (int j = 0; j < 5; j++)
                    {
                        for (i = 0; i < 6; i++)
                            m_Keys[i + j * 18].Location(Convert.ToString(i + 256 + j * 18), new Point(25 + j * 120, 64 + i * 20), new Point(120 + j * 120, 58 + i * 20));

                        for (i = 6; i < 12; i++)
                            m_Keys[i + j * 18].Location(Convert.ToString(i + 256 + j * 18), new Point(25 + j * 120, 66 + i * 20), new Point(120 + j * 120, 60 + i * 20));

                        for (i = 12; i < 18; i++)
                            m_Keys[i + j * 18].Location(Convert.ToString(i + 256 + j * 18), new Point(25 + j * 120, 68 + i * 20), new Point(120 + j * 120, 62 + i * 20));
                    }

                    break;

                // Any other type hides every key and leaves positions unchanged.
                default:
                    for(i = 0; i < Count; i ++)
                        m_Keys[i].Visible(false);
                    break;
            }
        }
    }
}
