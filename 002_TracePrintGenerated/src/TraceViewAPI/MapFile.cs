/*
 * Resolves hex addresses found in a message log to symbols from a linker map file. The Analyze
 * handler reads the map into address-sorted symbols, each tagged with its module and that module's
 * .text start. It then scans the log for "uucp.crit" lines, takes the hex address in brackets and
 * appends the matching symbol, module and relative offset. The two browse buttons only fill the
 * path boxes, and the report is written to the multiline box once both files are read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;


namespace TraceViewAPI
{
    public partial class MapFile : Form
    {
        public MapFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One map symbol: Offset is its absolute address, ModuleOffset is the start of the .text
        /// section it was listed under, and Module is the object file's base name with ".lst"
        /// appended.
        /// </summary>
        public class TMapItem
        {
            public int    Offset;
            public String Ident;
            public int    ModuleOffset;
            public String Module;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The dialog opens on the path already typed, and the box changes only if the user
            // confirms with OK.
            openFileDialog1.FileName = textBox1.Text;

            if (openFileDialog1.ShowDialog() == DialogResult.OK) textBox1.Text = openFileDialog1.FileName;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = textBox2.Text;

            if (openFileDialog1.ShowDialog() == DialogResult.OK) textBox2.Text = openFileDialog1.FileName;
        }

        private void MapFile_Shown(object sender, EventArgs e)
        {
            // Runs each time the dialog is shown and replaces the designer's bare file names with
            // absolute paths in the process's current directory.
            String s = System.IO.Directory.GetCurrentDirectory();

            textBox1.Text = System.IO.Path.Combine(s, "messages");
            textBox2.Text = System.IO.Path.Combine(s, "NsPbx.map");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            System.IO.StreamReader sr;
            String s;
            String module;

            StringBuilder sb = new StringBuilder();

            int i1;
            int i2,i3,i5;

            Boolean ok = false;
            int rv;

            // Holds the start address of the latest .text header; each symbol read after that
            // header stores it as its ModuleOffset.
            int tcb = 0;

            module = "";
            // Keyed by address, so Values come out in ascending order, which the range lookup
            // below relies on.
            SortedList<int, TMapItem> sl = new SortedList<int, TMapItem>();

            textBox3.Text = "";

            try
            {
                try
                {
                    sr = System.IO.File.OpenText(textBox2.Text);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(String.Format("Could not open file\n\n{0}",textBox2.Text),"Error");
                    return;
                }

                while ((s = sr.ReadLine()) != null)
                {
                    s = s.Trim();
                    if (s.Length == 0) continue;

                    // A line that starts with a single dot and is longer than two characters is a
                    // section header. Every header clears ok, so symbols under non-.text sections
                    // are skipped until the next valid .text header.
                    if ((s.Length > 2) && (s[0] == '.') && (s[1] != '.'))
                    {
                        ok = false;

                        if (!s.StartsWith(".text")) continue;

                        s = s.Remove(0, 5).Trim();

                        if (!s.StartsWith("0x")) continue;

                        // Exactly eight hex digits after "0x" are read; a shorter line throws into
                        // the outer catch, and addresses of 0x80000000 or more parse as negative
                        // ints.
                        String sTCB = s.Remove(0, 2).Substring(0, 8);
                        tcb = Int32.Parse(sTCB, System.Globalization.NumberStyles.AllowHexSpecifier);

                        module = "unknown";

                        // Example: "0x00401000 0x120 obj/foo.o" is scanned back from ".o" to the
                        // slash, which gives "foo.lst"; with no ".o" the module stays "unknown".
                        i1 = s.IndexOf(".o");
                        if (i1 >= 0)
                        {
                            i5 = i1;
                            
                            while (i1 > 0 && s[i1] != ' ' && s[i1] != '(' && s[i1] != '/' && s[i1] != '\\') i1--;
                            
                            i1++;
                            
                            if (i1 < i5)
                            {
                                module = s.Substring(i1, i5 - i1);
                                module += ".lst";
                            }
                        }

                        ok = true;
                    }
                    else
                    {
                        if (!ok) continue;
                        if (!s.StartsWith("0x")) continue;

                        // A symbol line must start with "0x" and eight hex digits; the name is the
                        // trimmed text after the first ten characters. When two symbols share an
                        // address, the first one read is kept.
                        String sr1 = s.Remove(0, 2).Substring(0, 8);
                        i1 = Int32.Parse(sr1, System.Globalization.NumberStyles.AllowHexSpecifier);

                        s = s.Substring(10).Trim();

                        if (!sl.ContainsKey(i1))
                        {

                            TMapItem rt = new TMapItem();
                            rt.Offset = i1;
                            rt.ModuleOffset = tcb;
                            rt.Ident = s;
                            rt.Module = module;

                            sl.Add(rt.Offset, rt);
                        }
                    }
                }

                sr.Dispose();

                try
                {

                    sr = System.IO.File.OpenText(textBox1.Text);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(String.Format("Could not open file\n\n{0}", textBox1.Text), "Error");
                    return;
                }

                while ((s = sr.ReadLine()) != null)
                {
                    s = s.Trim();
                    if (s.Length == 0) continue;

                    // Only lines containing "uucp.crit" produce output: the text from that marker
                    // on, then a space, then the symbol if one is found, then CRLF.
                    i1 = s.IndexOf("uucp.crit");
                    if (i1 >= 0)
                    {

                        sb.Append(s.Substring(i1));
                        sb.Append(' ');

                        // Finds the first '[' anywhere on the line and skips it plus two more
                        // characters, so "[0x00401234]" yields "00401234"; if there is no ']', the
                        // rest of the line is taken.
                        i2 = s.IndexOf('[');
                        if (i2 >= 0)
                        {
                            i2 += 3;

                            i3 = 0;
                            while ((i2 + i3) < s.Length && s[i2 + i3] != ']') i3++;

                            s = s.Substring(i2, i3);

                            rv = Int32.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier);

                            // Symbol i covers addresses from its own offset up to, but not
                            // including, the next symbol's offset. Addresses below the first
                            // symbol, or at or above the last one, get no name. Example: rv
                            // 0x00401234, with symbols at 0x00401200 and 0x00401300 in a section
                            // starting at 0x00401000, prints offset 0x00000234.
                            for (i5 = 0; i5 < (sl.Count - 1); i5++)
                            {
                                if (rv >= sl.Values[i5].Offset &&
                                    rv < sl.Values[i5 + 1].Offset)
                                {
                                    sb.Append(String.Format("{0} (in '{1}' at offset 0x{2:X8})", sl.Values[i5].Ident, sl.Values[i5].Module, (rv - sl.Values[i5].ModuleOffset)));
                                    break;
                                }
                            }
                        }
                        sb.Append("\r\n");
                    }
                }

                sr.Dispose();

                textBox3.Text = sb.ToString();
            }
            catch
            {
                // Any exception in either pass ends up here, and the result box stays empty
                // because it is filled only after both files are read.
                System.Windows.Forms.MessageBox.Show("Format of files is invlaid!","Error");
            }
        }

    }
}
